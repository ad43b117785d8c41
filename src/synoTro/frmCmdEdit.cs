/*
 * Tree editor for the command list loaded from dataClass.MainXml. Top-level nodes are commands,
 * and under each come its subcommands and then its parameters. Every node's Tag holds the object
 * it displays, so adding, deleting and editing change cmdList and the nested lists in step with
 * the tree. Selecting a node fills the three text boxes, and typing in them writes back to that
 * object. DataChangeYn marks unsaved edits and is cleared only by SaveData; closing the form
 * offers to save while it is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static synoTro.xmlData;

namespace synoTro
{
    // 编辑命令: 命令、子命令、参数及它们的值列表
    public partial class frmCmdEdit : Form
    {
        /// <summary>
        /// Top-level commands; the root nodes' Tags refer to these same objects.
        /// </summary>
        List<cmdInfo> cmdList;
        bool DataChangeYn;
        /// <summary>
        /// While set, Edit_textBox_TextChanged returns early. Without it, the first box filled
        /// during AfterSelect would write the other boxes' stale values from the previous node into
        /// the newly selected object.
        /// </summary>
        bool FillYn;  // 正在填写编辑框

        public frmCmdEdit()
        {
            InitializeComponent();
        }

        private void frmCmdEdit_Load(object sender, EventArgs e)
        {
            Icon = synoTro.Properties.Resources._205;
            cmdList = dataClass.MainXml.cmd_GetInfos();
            foreach (cmdInfo info in cmdList) {
                cmd_treeView.Nodes.Add(NewNode(info));
            }
        }

        // 节点: 命令下是子命令和参数,子命令下是参数
        private TreeNode NewNode(cmdBaseInfo info)
        {
            TreeNode node = new TreeNode(info.cmdName);
            node.Tag = info;
            cmdInfo cmd = info as cmdInfo;
            if (cmd != null) {
                foreach (cmdInfo child in cmd.childCmdLst) {
                    node.Nodes.Add(NewNode(child));
                }
                foreach (cmdBaseInfo param in cmd.paramLst) {
                    node.Nodes.Add(NewNode(param));
                }
            }
            return node;
        }

        /// <summary>
        /// Selecting the inserted node fires AfterSelect, which fills the boxes. The name is then
        /// selected so it can be replaced at once.
        /// </summary>
        private void AddNode(TreeNodeCollection nodes, int index, cmdBaseInfo info)
        {
            TreeNode node = NewNode(info);
            nodes.Insert(index, node);
            cmd_treeView.SelectedNode = node;
            Name_textBox.Focus();
            Name_textBox.SelectAll();
            DataChangeYn = true;
        }

        private void AddCmd()
        {
            cmdInfo info = new cmdInfo();
            info.cmdName = "newcmd";
            // Appending to both cmdList and the root nodes keeps their indices aligned.
            cmdList.Add(info);
            AddNode(cmd_treeView.Nodes, cmd_treeView.Nodes.Count, info);
        }

        // 子命令加在所选节点的命令下
        private void AddChild()
        {
            TreeNode node = cmd_treeView.SelectedNode;
            if (node == null)
                return;
            // Climbs to the root, so the subcommand always goes under the top-level command, even
            // when a parameter or subcommand is selected.
            while (node.Parent != null) {
                node = node.Parent;
            }
            cmdInfo cmd = (cmdInfo)node.Tag;
            cmdInfo info = new cmdInfo();
            info.cmdName = "newsub";
            cmd.childCmdLst.Add(info);
            // Example: with 2 subcommands and 3 parameters, the count becomes 3 and the node is
            // inserted at index 2, after the existing subcommands and before the first parameter.
            AddNode(node.Nodes, cmd.childCmdLst.Count - 1, info);
        }

        // 参数加在所选的命令或子命令下
        private void AddParam()
        {
            TreeNode node = cmd_treeView.SelectedNode;
            if (node == null)
                return;
            // A parameter is selected, so its parent command or subcommand becomes the owner.
            if (!(node.Tag is cmdInfo)) {
                node = node.Parent;
            }
            cmdInfo cmd = (cmdInfo)node.Tag;
            cmdBaseInfo info = new cmdBaseInfo();
            info.cmdName = "/";
            cmd.paramLst.Add(info);
            // Parameters go last, after any subcommand nodes, matching paramLst's order.
            AddNode(node.Nodes, node.Nodes.Count, info);
        }

        private void Delete()
        {
            TreeNode node = cmd_treeView.SelectedNode;
            if (node == null)
                return;
            // A root node is a command in cmdList. Any other node is removed from its parent's
            // subcommand or parameter list according to its Tag type.
            if (node.Parent == null) {
                cmdList.Remove((cmdInfo)node.Tag);
            }
            else {
                cmdInfo cmd = (cmdInfo)node.Parent.Tag;
                if (node.Tag is cmdInfo)
                    cmd.childCmdLst.Remove((cmdInfo)node.Tag);
                else
                    cmd.paramLst.Remove((cmdBaseInfo)node.Tag);
            }
            // Removing a command node also removes its subtree; its children go with the removed
            // command object.
            node.Remove();
            DataChangeYn = true;
        }

        private void SaveData()
        {
            // Passes the whole cmdList, which already holds every edit made through the node Tags.
            dataClass.MainXml.SaveCmdXml(cmdList);
            DataChangeYn = false;
        }

        private void cmd_treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Every Tag is a cmdBaseInfo or a cmdInfo, so this cast holds for all nodes.
            cmdBaseInfo info = (cmdBaseInfo)e.Node.Tag;
            FillYn = true;
            Name_textBox.Text = info.cmdName;
            Title_textBox.Text = info.cmdTitle;
            XData_textBox.Text = info.xData;
            FillYn = false;
        }

        private void Edit_textBox_TextChanged(object sender, EventArgs e)
        {
            TreeNode node = cmd_treeView.SelectedNode;
            if (FillYn || node == null)
                return;
            cmdBaseInfo info = (cmdBaseInfo)node.Tag;
            // Only the name is trimmed; the trimmed name also becomes the node's text. Title and
            // data are kept as typed.
            info.cmdName = Name_textBox.Text.Trim();
            info.cmdTitle = Title_textBox.Text;
            info.xData = XData_textBox.Text;
            node.Text = info.cmdName;
            DataChangeYn = true;
        }

        private void AddCmd_toolStripButton_Click(object sender, EventArgs e)
        {
            AddCmd();
        }

        private void AddChild_toolStripButton_Click(object sender, EventArgs e)
        {
            AddChild();
        }

        private void AddParam_toolStripButton_Click(object sender, EventArgs e)
        {
            AddParam();
        }

        private void Del_toolStripButton_Click(object sender, EventArgs e)
        {
            Delete();
        }

        private void Save_toolStripButton_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        private void Exit_toolStripButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmCmdEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DataChangeYn) {
                // Answering No discards the edits; closing is never cancelled.
                if (MessageBox.Show("数据发生了变化，是否保存数据?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    SaveData();
            }
        }
    }
}
