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
    }
}
