namespace synoTro
{
    using System;
    using System.Windows.Forms;

    // 按Tab键时发出exPressTab事件,焦点不离开的ComboBox
    public class exCombox : ComboBox
    {
        public event Action exPressTab;

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Returning true swallows Tab so focus never moves. Shift+Tab carries a modifier and
            // goes to the base.
            if (keyData == Keys.Tab)
            {
                if (this.exPressTab != null)
                {
                    this.exPressTab();
                }
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        // Mono的ComboBox在它自己先加的KeyDown里用↑↓PgUp PgDn翻历史,不管Handled;
        // 这些键已被处理(提示列表在用)时保留文本和光标。Windows上文本不会变,什么也不做
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The snapshot is taken before the base call, because that call runs the KeyDown
            // handlers that may change the text.
            string text = this.Text;
            int start = this.SelectionStart;
            int length = this.SelectionLength;
            base.OnKeyDown(e);
            if (e.Handled && this.Text != text
                && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown))
            {
                this.Text = text;
                this.Select(start, length);
            }
        }
    }
}
