/*
 * Hosts a docked panel of two trees of drawing blocks. The upper tree is filled from the web
 * service and the lower one from the local library, reached through the shared static trial
 * object. On load it cuts Setting.URL from the trial's user name, then builds the server tree and
 * then the client tree. Category nodes carry their category object in Tag and block nodes carry
 * their block record, and handlers read those Tags to get the ids they send back. Per-node context
 * menus route to handlers that check Setting.Permiss, call the service, and then rebuild a tree or
 * patch the affected node. Drags carry the block record itself, so the drop handlers copy or move
 * blocks between the libraries, while insertion and block creation work on the active drawing
 * inside a transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;

namespace GARDEVEX
{
    public class View : UserControl
    {
        /// <summary>
        /// Shared by every View instance. It supplies the user name that Setting.URL is cut from,
        /// plus the COMInterface and CommonService objects through which every local-library call
        /// goes.
        /// </summary>
        private static BRAVIDOR.TrialLCS trial = new BRAVIDOR.TrialLCS("31209D7F21B", "2013/1/1", "2013/12/30", "/SPM:", "/EPM:", "ATOZ-123", "管理标识：  GARDEVEX");

        ClientDwgsForm dwgform = null;

        private IContainer components = null;
        /// <summary>
        /// Lower tree. Its roots carry BRAVIDOR.BlockType tags and their children carry BRAVIDOR.BlockDwg
        /// tags; it only accepts drops of server FileBlock records.
        /// </summary>
        private TreeView treeViewClient;
        /// <summary>
        /// Upper tree. Its roots carry KDPM网络服务.用户分类 tags and their children carry
        /// KDPM网络服务.FileBlock tags; it only accepts drops of local BRAVIDOR.BlockDwg records.
        /// </summary>
        private TreeView treeViewServer;
        private Splitter splitter1;
        /// <summary>
        /// Attached to each block node when the trees are built, so right-clicking a block opens
        /// the insert, rename and delete items.
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem ToolStripMenuItemOpenType;
        private ToolStripMenuItem ToolStripMenuItemAddType;
        private ToolStripMenuItem ToolStripMenuItemDeleteType;
        private ToolStripMenuItem ToolStripMenuItemAddDwg;
        private OpenFileDialog openFileDialog1;
        /// <summary>
        /// Attached to each category root, so right-clicking a category opens the category items,
        /// file upload and block creation.
        /// </summary>
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem ToolStripMenuItemRenameType;
        private ToolStripMenuItem 添加分类ToolStripMenuItem;
        private ToolStripMenuItem 打开分类ToolStripMenuItem;
        private ToolStripMenuItem 修改分类名称ToolStripMenuItem;
        private ToolStripMenuItem 删除分类ToolStripMenuItem;
        private ToolStripMenuItem 修改分类ToolStripMenuItem;
        private ToolStripMenuItem 超级权限登录ToolStripMenuItem;
        private ToolStripMenuItem 未审批列表ToolStripMenuItem;
        private ToolStripMenuItem 插入图块ToolStripMenuItem;
        private ToolStripMenuItem 删除图块ToolStripMenuItem;
        private ToolStripMenuItem 重命名图块ToolStripMenuItem;
        private ToolStripMenuItem 从当前插入图元ToolStripMenuItem;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 访问我们ToolStripMenuItem;
        private ToolStripMenuItem 在线订购ToolStripMenuItem;
        private ToolStripMenuItem qQ联系ToolStripMenuItem;
        private ToolStripMenuItem 关于注册ToolStripMenuItem;
        private Timer timer1;
        private Label label1;
        private Panel panel1;
        private Label label2;

        public View()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting.URL becomes the part of trial.UserName before ":443", so a name like
        /// "abc:443/def" gives "abc". If ":443" is absent, IndexOf returns -1 and Substring throws
        /// ArgumentOutOfRangeException, which stops loading before either tree is built.
        /// </summary>
        private void View_Load(object sender, EventArgs e)
        {
            //Web网络服务地址
            Setting.URL = trial.UserName.Substring(0, trial.UserName.IndexOf(":443"));
            InitServer();
            InitClient();
        }
        /// <summary>
        /// 初始化服务器端图块库
        /// </summary>
        private void InitServer()
        {
            // Categories are requested with parent 0 and kind "blocktype". Each category then gets
            // its own GetFileBlocksToArray call, so a tree with N categories costs N+1 service
            // calls.
            KDPM网络服务.用户分类[] types = Setting.Service.SearchUserType(null, 0, "blocktype");
            TreeNode[] rootnode = new TreeNode[types.Length];
            // Clearing first lets this method serve as a full refresh, but expansion and selection
            // state are lost and every category comes back collapsed.
            treeViewServer.Nodes.Clear();
            for (int k = 0; k < types.Length; k++)
            {
                // Image index 1 is the unselected category icon and 2 the selected one; blocks use
                // 3 in both states.
                rootnode[k] = new TreeNode(types[k].name, 1, 2);
                rootnode[k].ContextMenuStrip = this.contextMenuStrip2;
                // Handlers later cast this Tag back to 用户分类 to read the category id or pass the
                // whole object to the service.
                rootnode[k].Tag = types[k];
                this.treeViewServer.Nodes.Add(rootnode[k]);
                Cursor.Current = Cursors.WaitCursor;
                KDPM网络服务.FileBlock[] items = Setting.Service.GetFileBlocksToArray(null, types[k].id, 0);

                Cursor.Current = Cursors.Default;
                for (int i = 0; i < items.Length; i++)
                {
                    TreeNode node = new TreeNode(items[i].name, 3, 3);
                    node.ContextMenuStrip = this.contextMenuStrip1;
                    node.Tag = items[i];
                    rootnode[k].Nodes.Add(node);
                }
            }
        }

        /// <summary>
        /// 初始化客户端图块库
        /// </summary>
        public void InitClient()
        {
            // Same build as InitServer, but over the local library: categories are keyed by
            // blocktypeid, and blocks are shown by objname instead of name.
            BRAVIDOR.BlockType[] types = View.trial.COMInterface.GetBlockTypes(null, 0);
            TreeNode[] rootnode = new TreeNode[types.Length];
            treeViewClient.Nodes.Clear();
            for (int k = 0; k < types.Length; k++)
            {
                rootnode[k] = new TreeNode(types[k].name, 1, 2);
                rootnode[k].ContextMenuStrip = this.contextMenuStrip2;
                rootnode[k].Tag = types[k];
                this.treeViewClient.Nodes.Add(rootnode[k]);
                Cursor.Current = Cursors.WaitCursor;
                BRAVIDOR.BlockDwg[] items = View.trial.COMInterface.GetBlocksToArray(null, types[k].blocktypeid, 0);

                Cursor.Current = Cursors.Default;
                for (int i = 0; i < items.Length; i++)
                {
                    TreeNode node = new TreeNode(items[i].objname, 3, 3);
                    node.ContextMenuStrip = this.contextMenuStrip1;
                    node.Tag = items[i];
                    rootnode[k].Nodes.Add(node);
                }
            }
        }

        private void ToolStripMenuItemAddType_Click(object sender, EventArgs e)
        {
            // Only Setting.Permiss equal to 1 may change the library. Any other value, including
            // 2, gets the login message and nothing else happens.
            if (Setting.Permiss != 1)
            {
                MessageBox.Show("您没有权限或未登录,请登录!");
                return;
            }

            string name = InputBox.ShowInputDialog("请输入分类名称:", "添加图块分类");
            // An empty answer cancels before any service call.
            if (name == "") return;
            Cursor.Current = Cursors.WaitCursor;
            // Parent id 0 makes the new category a root. On false the tree is left as it was and
            // no message is shown.
            bool retvalue = Setting.Service.AddXKTreeNode(null, name, 0, "blocktype");
            if (retvalue)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("添加成功!");
                InitServer();
            }
            Cursor.Current = Cursors.Default;
        }

        private void ToolStripMenuItemDeleteType_Click(object sender, EventArgs e)
        {
            if (Setting.Permiss != 1)
            {
                MessageBox.Show("您没有权限或未登录,请登录!");
                return;
            }

            if (MessageBox.Show("被删除分类下所有节点将被删除,确定要删除分类下的所有节点吗?", "提示", MessageBoxButtons.OKCancel) != DialogResult.OK)
                return;
            Cursor.Current = Cursors.WaitCursor;
            // The id sent is the selected root's position plus one, so the third root (Index 2)
            // sends 3. A missing selection makes SelectedNode null and throws here.
            bool retvalue = Setting.Service.DelUserType(null, treeViewServer.SelectedNode.Index + 1, "blocktype");
            if (retvalue)
            {
                Cursor.Current = Cursors.Default;
                InitServer();
            }
            Cursor.Current = Cursors.Default;
        }

        private void ToolStripMenuItemAddDwg_Click(object sender, EventArgs e)
        {
            if (Setting.Permiss != 1)
            {
                MessageBox.Show("您没有权限或未登录,请登录!");
                return;
            }
            openFileDialog1.Filter = "CAD图形文件|*.dwg|All Files|*.*";
            openFileDialog1.Multiselect = true;
            DialogResult result = openFileDialog1.ShowDialog();

            if (result != DialogResult.OK)
                return;
            Cursor.Current = Cursors.WaitCursor;
            // Each chosen file is uploaded on its own into the category held in the selected
            // node's Tag. A failed upload adds no node for that file, and the loop carries on with
            // the next one.
            for (int i = 0; i < openFileDialog1.FileNames.Length; i++)
            {
                bool retvalue = Setting.Service.InsertFileBlock2Database(null, treeViewServer.SelectedNode.Tag as KDPM网络服务.用户分类, openFileDialog1.FileNames[i]);
                if (retvalue)
                {
                    KDPM网络服务.FileBlock item = new KDPM网络服务.FileBlock();
                    // For "door.dwg" the type becomes ".dwg" and the name "door". Only these two
                    // fields are filled on this locally built record; the rest keep their defaults
                    // until the tree is rebuilt from the service.
                    item.type = Path.GetExtension(openFileDialog1.FileNames[i]);
                    item.name = Path.GetFileNameWithoutExtension(openFileDialog1.FileNames[i]);
                    TreeNode node = new TreeNode(item.name, 3, 3);
                    node.ContextMenuStrip = this.contextMenuStrip1;
                    node.Tag = item;
                    this.treeViewServer.SelectedNode.Nodes.Add(node);
                    this.treeViewServer.SelectedNode.Expand();
                }
            }
            Cursor.Current = Cursors.Default;
        }

        private void 修改分类ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs the same action as ToolStripMenuItemRenameType, including its permission check.
            ToolStripMenuItemRenameType_Click(sender, e);
        }

        private void ToolStripMenuItemOpenType_Click(object sender, EventArgs e)
        {
            // Blocks are loaded lazily: a category that already has children is only expanded,
            // with no service call.
            if (treeViewServer.SelectedNode.Nodes.Count != 0)
            {
                treeViewServer.SelectedNode.Expand();
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            KDPM网络服务.FileBlock[] items = Setting.Service.GetFileBlocksToArray(null, (treeViewServer.SelectedNode.Tag as KDPM网络服务.用户分类).id, 0);
            Cursor.Current = Cursors.Arrow;
            for (int i = 0; i < items.Length; i++)
            {
                // Nodes added here get no ContextMenuStrip, unlike the block nodes built by
                // InitServer.
                TreeNode node = new TreeNode(items[i].name, 3, 3);
                node.Tag = items[i];
                treeViewServer.SelectedNode.Nodes.Add(node);
            }
            treeViewServer.SelectedNode.Expand();
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Both checks read the selection of the focused tree, the one right-clicked to open the
            // menu, and with nothing selected there the menu stays shut. Parent != null and
            // Level != 0 are the same test, so rename and delete are enabled together, and only for
            // nodes below a root.
            TreeNode selected = (ActiveControl as TreeView).SelectedNode;
            if (selected == null)
            {
                e.Cancel = true;
                return;
            }
            if (selected.Parent != null)
                this.重命名图块ToolStripMenuItem.Enabled = true;
            else
                this.重命名图块ToolStripMenuItem.Enabled = false;

            if (selected.Level == 0)
                this.删除图块ToolStripMenuItem.Enabled = false;
            else
                this.删除图块ToolStripMenuItem.Enabled = true;
        }

        private void contextMenuStrip2_Opening(object sender, CancelEventArgs e)
        {
            // With a category (a root) selected, adding a category is offered, and renaming and
            // deleting it too when it is a server category; with a block selected, none of them
            // is. With nothing selected in the focused tree, the one right-clicked to open the menu,
            // it stays shut.
            TreeView tv = ActiveControl as TreeView;
            if (tv.SelectedNode == null)
            {
                e.Cancel = true;
                return;
            }
            if (tv.SelectedNode.Level == 0)
            {
                this.添加分类ToolStripMenuItem.Enabled = true;
                this.修改分类名称ToolStripMenuItem.Enabled = tv == treeViewServer;
                this.删除分类ToolStripMenuItem.Enabled = tv == treeViewServer;
            }
            else
            {
                this.添加分类ToolStripMenuItem.Enabled = false;
                this.修改分类名称ToolStripMenuItem.Enabled = false;
                this.删除分类ToolStripMenuItem.Enabled = false;
            }
        }

        private void ToolStripMenuItemRenameType_Click(object sender, EventArgs e)
        {
            if (Setting.Permiss != 1)
            {
                MessageBox.Show("您没有权限或未登录,请登录!");
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            // Sends the node's current Text as the name and its position plus one as the id, the
            // same positional id ToolStripMenuItemDeleteType_Click uses. On success RefreshServerTree
            // rebuilds the tree.
            bool retvalue = Setting.Service.RenameXKTreeNode(null, treeViewServer.SelectedNode.Text, treeViewServer.SelectedNode.Index + 1, "blocktype");
            if (retvalue)
            {
                Cursor.Current = Cursors.Default;
                RefreshServerTree();
            }
            Cursor.Current = Cursors.Default;
        }

        #region 服务器树带刷新
        /// <summary>
        /// Same rebuild as InitServer, with the same N+1 service calls, except that each category
        /// is expanded after its blocks are added, so the refreshed tree opens fully.
        /// </summary>
        private void RefreshServerTree()
        {
            KDPM网络服务.用户分类[] types = Setting.Service.SearchUserType(null, 0, "blocktype");
            TreeNode[] rootnode = new TreeNode[types.Length];
            treeViewServer.Nodes.Clear();
            for (int k = 0; k < types.Length; k++)
            {
                rootnode[k] = new TreeNode(types[k].name, 1, 2);
                rootnode[k].ContextMenuStrip = this.contextMenuStrip2;
                rootnode[k].Tag = types[k];
                this.treeViewServer.Nodes.Add(rootnode[k]);
                Cursor.Current = Cursors.WaitCursor;
                KDPM网络服务.FileBlock[] items = Setting.Service.GetFileBlocksToArray(null, types[k].id, 0);

                Cursor.Current = Cursors.Default;

                for (int i = 0; i < items.Length; i++)
                {
                    TreeNode node = new TreeNode(items[i].name, 3, 3);
                    node.ContextMenuStrip = this.contextMenuStrip1;
                    node.Tag = items[i];
                    rootnode[k].Nodes.Add(node);
                }
                rootnode[k].Expand();
            }
        }
        #endregion
        private void 添加分类ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Setting.Permiss != 1)
            {
                MessageBox.Show("您没有权限或未登录,请登录!");
                return;
            }

            string name = InputBox.ShowInputDialog("请输入分类名称:", "添加图块分类");
            if (name == "") return;
            Cursor.Current = Cursors.WaitCursor;
            // Identical to ToolStripMenuItemAddType_Click except that the refresh goes through
            // RefreshServerTree, which leaves every category expanded.
            bool retvalue = Setting.Service.AddXKTreeNode(null, name, 0, "blocktype");
            if (retvalue)
            {
                Cursor.Current = Cursors.Default;
                RefreshServerTree();
            }
            Cursor.Current = Cursors.Default;
        }

        private void 修改分类名称ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Setting.Permiss != 1)
            {
                MessageBox.Show("您没有权限或未登录,请登录!");
                return;
            }

            string name = InputBox.ShowInputDialog("请输入分类名称:", "修改分类名称");
            if (name == "") return;
            Cursor.Current = Cursors.WaitCursor;
            // Sends the new name together with the old node Text and the category object. The
            // refresh goes through InitServer, so the tree comes back collapsed.
            bool retvalue = Setting.Service.RenameXKTreeNode(null, name, treeViewServer.SelectedNode.Text, treeViewServer.SelectedNode.Tag as KDPM网络服务.用户分类, "blocktype");
            if (retvalue)
            {
                Cursor.Current = Cursors.Default;
                InitServer();
            }
            Cursor.Current = Cursors.Default;
        }

        private void 删除分类ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Setting.Permiss != 1)
            {
                MessageBox.Show("您没有权限或未登录,请登录!");
                return;
            }

            if (MessageBox.Show("被删除分类下所有节点将被删除,确定要删除分类下的所有节点吗?", "提示", MessageBoxButtons.OKCancel) != DialogResult.OK)
                return;
            Cursor.Current = Cursors.WaitCursor;
            // Identifies the category by its Text rather than by position, using a different
            // DelUserType overload from ToolStripMenuItemDeleteType_Click.
            bool retvalue = Setting.Service.DelUserType(null, treeViewServer.SelectedNode.Text, "blocktype");
            if (retvalue)
            {
                Cursor.Current = Cursors.Default;
                RefreshServerTree();
            }
            Cursor.Current = Cursors.Default;
        }

        private void treeViewServer_DragEnter(object sender, DragEventArgs e)
        {
            // DoDragDrop with a plain object stores it under its type's full name, so this check
            // accepts only local BRAVIDOR.BlockDwg records. Anything else, including a server block
            // dragged within this tree, shows no drop cursor.
            if (e.Data.GetDataPresent(typeof(BRAVIDOR.BlockDwg).FullName))
                e.Effect = DragDropEffects.Copy;//显示复制效果
            else
                e.Effect = DragDropEffects.None;

        }

        private void treeViewServer_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(BRAVIDOR.BlockDwg).FullName))
            {
                TreeView tv = sender as TreeView;
                // KeyState is a bit set: 1 is the left button, 2 the right, and 8 Ctrl, so 9 means
                // Ctrl+left and 10 means Ctrl+right. Only 10 makes the drop a Move; the other
                // listed states set Copy, and unlisted states leave e.Effect as it was.
                if (e.KeyState.ToString() == "9")//CTRL+左键
                    e.Effect = DragDropEffects.Copy;
                else if (e.KeyState.ToString() == "1")//单左键
                    e.Effect = DragDropEffects.Copy;
                else if (e.KeyState.ToString() == "10")//CTRL+右键
                    e.Effect = DragDropEffects.Move;
                else if (e.KeyState.ToString() == "2")//单右键
                    e.Effect = DragDropEffects.Copy;

                // If the point over the tree hits no node, the drop goes to the first root; a tree
                // with no nodes ignores the drop.
                Point targetPoint = tv.PointToClient(Cursor.Position);
                TreeNode targetNode = tv.GetNodeAt(targetPoint);
                TreeViewHitTestInfo info = treeViewServer.HitTest(treeViewServer.PointToClient(Cursor.Position));
                if (info.Location == TreeViewHitTestLocations.None)
                {
                    if (this.treeViewServer.Nodes.Count != 0)
                        targetNode = treeViewServer.Nodes[0];
                    else
                        return;
                }

                // Only a category (Level 0) or a block (Level 1) can be a drop target.
                if (targetNode.Level == 0 || targetNode.Level == 1)
                {
                    BRAVIDOR.BlockDwg item = e.Data.GetData(typeof(BRAVIDOR.BlockDwg).FullName) as BRAVIDOR.BlockDwg;
                    TreeNode node;
                    if (targetNode.Level == 0)
                    {
                        KDPM网络服务.FileBlock resultitem;
                        // Copy reads the block file from the local database by objectid and
                        // uploads it. Move uploads the dragged record itself and then, once the
                        // upload succeeded, deletes the local block by its entity id, guid and
                        // name. A failed upload ends the drop.
                        if (e.Effect == DragDropEffects.Copy)
                            resultitem = Setting.Service.AddFileBlock(null, View.trial.CommonService.GetDBFileBlock(item.objectid), targetNode.Tag as KDPM网络服务.用户分类);
                        else
                        {
                            resultitem = Setting.Service.AddFileBlock(null, item, targetNode.Tag as KDPM网络服务.用户分类);
                            if (resultitem != null)
                                View.trial.CommonService.DeleteBlock(item.entityid, item.entityguid, item.objname);
                        }
                        if (resultitem == null)
                            return;
                        // The new node is built from the record the service returns, so it shows
                        // the name the server stored rather than the dragged name.
                        node = new TreeNode(resultitem.name, 3, 3);
                        node.Tag = resultitem;
                        node.ContextMenuStrip = this.contextMenuStrip1;
                        targetNode.Nodes.Add(node);
                        tv.SelectedNode = node;
                    }
                    else
                    {
                        targetNode.ContextMenuStrip = this.contextMenuStrip1;
                        // A block was hit, so the drop goes to its category.
                        targetNode = targetNode.Parent;
                        foreach (TreeNode existing in targetNode.Nodes)
                        {
                            // Names compare case-insensitively, so "Door" matches "door". Cancel
                            // aborts the whole drop, while OK first removes the existing entry
                            // through 删除图块(true, tv) and aborts if that returns false; only the first
                            // match is handled.
                            if (item.objname.ToLower() == existing.Text.ToLower())
                            {
                                DialogResult result = MessageBox.Show("该图块已存在,是否覆盖?", "提示", MessageBoxButtons.OKCancel);
                                if (result != DialogResult.OK)
                                    return;

                                tv.SelectedNode = existing;

                                if (!删除图块(true, tv))
                                    return;
                                break;
                            }
                        }
                        KDPM网络服务.FileBlock resultitem;
                        if (e.Effect == DragDropEffects.Copy)
                            resultitem = Setting.Service.AddFileBlock(null, View.trial.CommonService.GetDBFileBlock(item.objectid), targetNode.Tag as KDPM网络服务.用户分类);
                        else
                        {
                            resultitem = Setting.Service.AddFileBlock(null, item, targetNode.Tag as KDPM网络服务.用户分类);
                            if (resultitem != null)
                                View.trial.CommonService.DeleteBlock(item.entityid, item.entityguid, item.objname);
                        }
                        if (resultitem == null)
                            return;
                        node = new TreeNode(resultitem.name, 3, 3);
                        node.Tag = resultitem;
                        node.ContextMenuStrip = this.contextMenuStrip1;
                        targetNode.Nodes.Add(node);
                        tv.SelectedNode = node;
                    }
                }
            }
        }

        private void treeViewClient_DragEnter(object sender, DragEventArgs e)
        {
            // Mirror of the server-side check: only a server FileBlock record can be dropped on
            // the local tree.
            if (e.Data.GetDataPresent(typeof(KDPM网络服务.FileBlock).FullName))
                e.Effect = DragDropEffects.Copy;//显示复制效果
            else
                e.Effect = DragDropEffects.None;
        }

        private void treeViewClient_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(KDPM网络服务.FileBlock).FullName))
            {
                TreeView tv = sender as TreeView;
                if (e.KeyState.ToString() == "9")//CTRL+左键
                    e.Effect = DragDropEffects.Copy;
                else if (e.KeyState.ToString() == "1")//单左键
                    e.Effect = DragDropEffects.Copy;
                else if (e.KeyState.ToString() == "10")//CTRL+右键
                    e.Effect = DragDropEffects.Move;
                else if (e.KeyState.ToString() == "2")//单右键
                    e.Effect = DragDropEffects.Copy;

                Point targetPoint = tv.PointToClient(Cursor.Position);
                TreeNode targetNode = tv.GetNodeAt(targetPoint);
                TreeViewHitTestInfo info = treeViewClient.HitTest(treeViewClient.PointToClient(Cursor.Position));
                if (info.Location == TreeViewHitTestLocations.None)
                {
                    if (this.treeViewClient.Nodes.Count != 0)
                        targetNode = treeViewClient.Nodes[0];
                    else
                        return;
                }

                // Targets at Level 0, 1 or 2 are accepted here, one level deeper than on the
                // server tree.
                if (targetNode.Level == 0 || targetNode.Level == 1 || targetNode.Level == 2)
                {
                    KDPM网络服务.FileBlock item = e.Data.GetData(typeof(KDPM网络服务.FileBlock).FullName) as KDPM网络服务.FileBlock;
                    TreeNode node;
                    if (targetNode.Level == 0)
                    {
                        BRAVIDOR.BlockDwg resultitem;
                        // Copy fetches the full block from the server by id before adding it
                        // locally. Move adds the dragged record and then deletes it from the
                        // server by id.
                        if (e.Effect == DragDropEffects.Copy)
                            resultitem = View.trial.CommonService.AddBlock(null, Setting.Service.GetFileBlock(null, item.id), targetNode.Tag as BRAVIDOR.BlockType);
                        else
                        {
                            resultitem = View.trial.CommonService.AddBlock(null, item, targetNode.Tag as BRAVIDOR.BlockType);
                            Setting.Service.DelFileBlock(null, item.id);
                        }
                        node = new TreeNode(resultitem.objname, 3, 3);
                        node.Tag = resultitem;
                        node.ContextMenuStrip = this.contextMenuStrip1;
                        targetNode.Nodes.Add(node);
                        tv.SelectedNode = node;
                    }
                    else
                    {
                        targetNode.ContextMenuStrip = this.contextMenuStrip1;
                        // A block was hit, so the drop goes to its category.
                        targetNode = targetNode.Parent;
                        foreach (TreeNode existing in targetNode.Nodes)
                        {
                            if (item.name.ToLower() == existing.Text.ToLower())
                            {
                                DialogResult result = MessageBox.Show("该图块已存在,是否覆盖?", "提示", MessageBoxButtons.OKCancel);
                                if (result != DialogResult.OK)
                                    return;

                                tv.SelectedNode = existing;

                                if (!删除图块(true, tv))
                                    return;
                                break;
                            }
                        }
                        BRAVIDOR.BlockDwg resultitem;
                        if (e.Effect == DragDropEffects.Copy)
                            resultitem = View.trial.CommonService.AddBlock(null, Setting.Service.GetFileBlock(null, item.id), targetNode.Tag as BRAVIDOR.BlockType);
                        else
                        {
                            resultitem = View.trial.CommonService.AddBlock(null, item, targetNode.Tag as BRAVIDOR.BlockType);
                            Setting.Service.DelFileBlock(null, item.id);
                        }
                        node = new TreeNode(resultitem.objname, 3, 3);
                        node.Tag = resultitem;
                        node.ContextMenuStrip = this.contextMenuStrip1;
                        targetNode.Nodes.Add(node);
                        tv.SelectedNode = node;
                    }
                }
            }
        }

        private void 打开分类ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only expands a category that already has children; unlike
            // ToolStripMenuItemOpenType_Click, it never loads from the service.
            if (treeViewServer.SelectedNode.Nodes.Count == 0)
                return;
            treeViewServer.SelectedNode.Expand();
        }

        /// <summary>
        /// 超级权限登录界面
        /// </summary>
        private void 超级权限登录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modally, so the palette waits until the form closes.
            new PasswordForm().ShowDialog();
        }

        private void 未审批列表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new NoPassBlockForm().ShowDialog();
        }

        private void treeViewServer_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The drag carries the selected node's Tag, not e.Item. A category's 用户分类 tag can be
            // dragged too, but neither tree's DragEnter accepts that type.
            this.treeViewServer.DoDragDrop(this.treeViewServer.SelectedNode.Tag, DragDropEffects.Copy | DragDropEffects.Move);
        }

        private void treeViewClient_ItemDrag(object sender, ItemDragEventArgs e)
        {
            this.treeViewClient.DoDragDrop(this.treeViewClient.SelectedNode.Tag, DragDropEffects.Copy | DragDropEffects.Move);
        }

        private void 删除图块ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Setting.Permiss != 1)
            {
                MessageBox.Show("您没有权限或未登录,请登录!");
                return;
            }
            // Interactive path: after confirmation it calls 删除图块(false) on the focused tree, the one
            // right-clicked to open the menu, so the success message is shown. The tree is read
            // before the confirmation, which moves the focus.
            TreeView tv = ActiveControl as TreeView;
            if (MessageBox.Show("您确定要删除图块吗?", "提示", MessageBoxButtons.OKCancel) != DialogResult.OK)
                return;

            删除图块(false, tv);
        }

        /// <summary>
        /// Works on the selection of the given tree. It returns true only after the service reports
        /// success and the node has been removed, while a category node returns false with no
        /// message. hidetip silences only the success message; a failure shows its message either
        /// way.
        /// </summary>
        private bool 删除图块(bool hidetip, TreeView tv)
        {
            bool retvalue;

            TreeNode targetNode = tv.SelectedNode;
            if (targetNode.Level == 0)
                return false;

            Cursor.Current = Cursors.WaitCursor;
            if (tv.Name == "treeViewServer")
            {
                retvalue = Setting.Service.DelFileBlock(null, (treeViewServer.SelectedNode.Tag as KDPM网络服务.FileBlock).id);

            }
            else
            {
                // With Permiss 2 the block is not removed; instead its status is set to
                // ModifyType.Del with the current time. Any other value deletes it by id.
                if (Setting.Permiss == 2)
                {
                    retvalue = View.trial.CommonService.CUFileBlockStatus(null, (targetNode.Tag as BRAVIDOR.BlockDwg).id, ModifyType.Del, "", DateTime.Now);
                }
                else
                {
                    retvalue = View.trial.CommonService.DeleteBlock(null, (treeViewClient.SelectedNode.Tag as BRAVIDOR.BlockDwg).id);
                }
            }
            if (retvalue)
            {
                tv.SelectedNode.Remove();
                Cursor.Current = Cursors.Default;
                if (!hidetip)
                    MessageBox.Show("删除成功!");
                return true;
            }
            else
                MessageBox.Show("删除失败!");
            Cursor.Current = Cursors.Default;
            return false;
        }

        private void 重命名图块ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Renaming a server block requires Permiss 1 and a selected non-root node in
            // treeViewServer; an empty answer cancels.
            if (Setting.Permiss != 1)
            {
                MessageBox.Show("您没有权限或未登录,请登录!");
                return;
            }
            bool retvalue;

            TreeNode targetNode = treeViewServer.SelectedNode;
            if (targetNode.Level == 0)
                return;
            string name = InputBox.ShowInputDialog("请输入图块名称:", "重命名图块");
            if (name == "") return;

            TreeView tv = treeViewServer;
            Cursor.Current = Cursors.WaitCursor;
            if (tv.Name == "treeViewServer")
            {
                // On success the Tag's name is updated as well, so later code that reads
                // FileBlock.name, such as insertion, sees the new name.
                retvalue = Setting.Service.RenKFileBlock(null, (treeViewServer.SelectedNode.Tag as KDPM网络服务.FileBlock).id, name);
                if (retvalue)
                    (treeViewServer.SelectedNode.Tag as KDPM网络服务.FileBlock).name = name;
            }
            else
            {
                if (MessageBox.Show("客户端图块不支持重命名,是否添加到服务器端并重命名?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }
                BRAVIDOR.BlockDwg item = treeViewClient.SelectedNode.Tag as BRAVIDOR.BlockDwg;
                retvalue = Setting.Service.AddFileBlock(null, View.trial.CommonService.GetDBFileBlock(item.objectid), item.name, targetNode.Tag as KDPM网络服务.用户分类) != null;
            }
            if (retvalue)
            {
                tv.SelectedNode.Text = name;
                Cursor.Current = Cursors.Default;
                MessageBox.Show("重命名成功!");
            }
            else
                MessageBox.Show("重命名失败!");
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Drives AutoCAD through SendKeys, which queues keystrokes for the active window; in its
        /// syntax "+" is Shift, so "+{INSERT}" is Shift+Insert. For a name ending in ".dwg", each
        /// comma-separated part is sent followed by Enter. Other names keep only the text after the
        /// last "-" and drop their extension, so "lib-door.blk" becomes "door", sent as "-INSERT "
        /// then "*door" and four Enters, repeated once for each comma-separated part of blockname.
        /// </summary>
        public static void InsertBlock(string blockname)
        {
            string[] arr = blockname.Split(',');
            if (blockname.EndsWith(".dwg"))
            {
                System.Windows.Forms.SendKeys.Send("+{INSERT}");
                foreach (string s in arr)
                {
                    System.Windows.Forms.SendKeys.Send(s + "\r");
                }
            }
            else
            {
                blockname = blockname.Substring(blockname.LastIndexOf("-") + 1);
                if (blockname.LastIndexOf(".") >= 0)
                    blockname = blockname.Remove(blockname.LastIndexOf("."));
                System.Windows.Forms.SendKeys.Send("-INSERT ");

                foreach (string s in arr)
                {
                    System.Windows.Forms.SendKeys.Send("*" + blockname + "\r\r\r\r");
                }
            }

        }
        private void 插入图块ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reads the selection of the focused tree, the one right-clicked to open the menu; a
            // category node (Level 0) does nothing.
            TreeNode targetNode = (ActiveControl as TreeView).SelectedNode;
            if (targetNode.Level == 0)
                return;

            Cursor.Current = Cursors.WaitCursor;
            KDPM网络服务.FileBlock item;
            // A local BlockDwg is first sent to the server with its parent category's blocktypeid
            // and 2, and the returned FileBlock supplies the name. A server FileBlock tag is used
            // directly, and any other tag ends the handler.
            if (targetNode.Tag is BRAVIDOR.BlockDwg)
            {
                item = Setting.Service.AddFileBlock(null, View.trial.CommonService.GetDBFileBlock((targetNode.Tag as BRAVIDOR.BlockDwg).objectid), (targetNode.Tag as BRAVIDOR.BlockDwg).name, (targetNode.Parent.Tag as BRAVIDOR.BlockType).blocktypeid, 2);
            }
            else if (targetNode.Tag is KDPM网络服务.FileBlock)
                item = targetNode.Tag as KDPM网络服务.FileBlock;
            else
                return;
            DocumentCollection docmgr = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager;
            Document doc = docmgr.MdiActiveDocument;
            Editor ed = doc.Editor;
            Database curdb = HostApplicationServices.WorkingDatabase;
            // The transaction only reads the block table. Any return without Commit, including
            // when the command throws, lets the using block dispose and abort it.
            using (Transaction tr = curdb.TransactionManager.StartTransaction())
            {
                BlockTable bt = (BlockTable)tr.GetObject(curdb.BlockTableId, OpenMode.ForRead);

                // If the drawing already defines a block of that name, the user must confirm;
                // Cancel leaves the drawing untouched.
                if (bt.Has(item.name))
                {
                    DialogResult result = MessageBox.Show("该图块已存在当前图形中,是否重新插入并覆盖?", "提示", MessageBoxButtons.OKCancel);
                    if (result != DialogResult.OK)
                        return;
                }

                PromptPointResult pr = ed.GetPoint("\n请选择插入点");
                if (pr.Status != PromptStatus.OK)
                    return;
                Point3d pt = pr.Value;
                System.Windows.Forms.SendKeys.Send("+{INSERT}");

                View.InsertBlock(item.name);

                try
                {
                    // The command receives the block name and the picked point as "X,Y", so a
                    // point (10.5, 20, 0) gives "10.5,20" and the Z value is dropped.
                    ed.Command(item.name + "\n" + pt.X.ToString() + "," + pt.Y.ToString());
                }
                catch
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("插入失败!");
                    return;
                }
                tr.Commit();
                Cursor.Current = Cursors.Default;
            }
        }

        private void 从当前插入图元ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Setting.Permiss != 1)
            {
                MessageBox.Show("您没有权限或未登录,请登录!");
                return;
            }

            // The new block is registered under this node's Tag as a BRAVIDOR.BlockType. Afterwards a
            // node for the new block is added under it.
            TreeNode targetNode = treeViewClient.SelectedNode;

            DocumentCollection docmgr = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager;
            Document doc = docmgr.MdiActiveDocument;
            Editor ed = doc.Editor;
            Database curdb = HostApplicationServices.WorkingDatabase;

            using (Transaction tr = curdb.TransactionManager.StartTransaction())
            {
                PromptSelectionOptions pso = new PromptSelectionOptions();
                pso.MessageForAdding = "请选择块对象";
                PromptSelectionResult psr = ed.GetSelection(pso);
                // Cancelling the selection, entering an empty name, or choosing a name already in
                // the block table ends the command before the drawing changes.
                if (psr.Status != PromptStatus.OK)
                    return;

                SelectionSet sSet = psr.Value;
                ObjectId[] objIds = sSet.GetObjectIds();

                string blkname = InputBox.ShowInputDialog("请输入图块名称:", "新建图块名称");
                if (blkname == "") return;

                BlockTable bt = (BlockTable)tr.GetObject(curdb.BlockTableId, OpenMode.ForRead);
                if (bt.Has(blkname))
                {
                    MessageBox.Show("图块名称已存在请重新命名!");
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;

                // A separate drawing with default content and no document, which receives the
                // selection so it can be saved as a file of its own.
                Database tmpdb = new Database(true, true);

                // Base point: the position of the first block reference found in model space, or
                // the origin if there is none. It is the base of the exported drawing and the
                // later insertion point.
                Point3d pt = new Point3d(0, 0, 0);
                using (BlockTableRecord model = tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(curdb), OpenMode.ForRead) as BlockTableRecord)
                {
                    foreach (ObjectId id in model)
                    {
                        if (id.ObjectClass.IsDerivedFrom(RXObject.GetClass(typeof(BlockReference))))
                        {
                            BlockReference refer = (BlockReference)tr.GetObject(id, OpenMode.ForRead);
                            pt = refer.Position;
                            break;
                        }
                    }
                }

                // Replace means symbol records already present in tmpdb, such as layers, are
                // overwritten by those from the current drawing.
                curdb.Wblock(tmpdb, new ObjectIdCollection(objIds), pt, DuplicateRecordCloning.Replace);

                // The definition is built in the current drawing as an empty record with origin
                // pt, explodable and in millimetre units, so a reference at pt keeps the geometry
                // in place. It is added once the block table has been upgraded to write.
                BlockTableRecord br = new BlockTableRecord();
                br.Name = blkname;
                br.Origin = pt;
                br.Explodable = true;
                br.Units = UnitsValue.Millimeters;
                bt.UpgradeOpen();
                bt.Add(br);
                tr.AddNewlyCreatedDBObject(br, true);

                IdMapping mapping = new IdMapping();
                // The selected entities are copied into the new record as owner, and the originals
                // are then erased, so the selection is turned into a definition rather than
                // duplicated.
                curdb.DeepCloneObjects(new ObjectIdCollection(objIds), br.ObjectId, mapping, false);
                foreach (ObjectId id in br)
                {
                    Entity en = tr.GetObject(id, OpenMode.ForWrite) as Entity;
                    if (en == null)
                        continue;
                    // ByBlock colour makes each copied entity take the colour of whatever
                    // reference inserts the block.
                    en.Color = Autodesk.AutoCAD.Colors.Color.FromColorMethod(Autodesk.AutoCAD.Colors.ColorMethod.ByBlock);
                }

                foreach (ObjectId id in objIds)
                {
                    DBObject ent = tr.GetObject(id, OpenMode.ForWrite);
                    ent.Erase();
                }
                // Commit comes before the save and library calls, so the new definition and the
                // erasures stay in the drawing even if AddBlock later returns null.
                tr.Commit();

                // The file name is fixed, so every run writes to the same path in the temp folder.
                string filepath = Path.Combine(Path.GetTempPath(), "tmpblock.dwg");
                tmpdb.SaveAs(filepath, DwgVersion.Newest);
                tmpdb.Dispose();

                BRAVIDOR.BlockDwg item = View.trial.CommonService.AddBlock(filepath, targetNode.Tag as BRAVIDOR.BlockType, blkname, true);
                // A null result means the local library already holds this block; the definition
                // already committed to the drawing is kept and nothing is inserted.
                if (item == null)
                {
                    MessageBox.Show("当前图元已存在,请重新选取符号!");
                    Cursor.Current = Cursors.Default;
                    return;
                }
                TreeNode node = new TreeNode(blkname, 3, 3);
                node.Tag = item;
                node.ContextMenuStrip = this.contextMenuStrip1;
                targetNode.Nodes.Add(node);

                System.Windows.Forms.SendKeys.Send("+{INSERT}");

                View.InsertBlock(blkname);

                // Inserts the new block at pt, the same base point used for the exported drawing.
                ed.Command(blkname + "\n" + pt.X.ToString() + "," + pt.Y.ToString());
                Cursor.Current = Cursors.Default;
            }
        }

        private void 访问我们ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Process.Start with an address opens it in the system's default handler.
            System.Diagnostics.Process.Start(Setting.URL);
        }

        private void 在线订购ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same address as the "visit" item with a fixed query string appended.
            System.Diagnostics.Process.Start(Setting.URL + "?lb=wzdg");
        }

        private void qQ联系ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tipForm1 tipForm = new tipForm1();
            tipForm.ShowDialog();
        }

        private void 关于注册ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the trial's full user name, the same value Setting.URL was cut from.
            MessageBox.Show("【青岛博源之星 PM平台  GARDEVEX 3.0】\n\n 管理标识：" + trial.UserName + "\n");
        }

        private void timer1_Tick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// components owns both context menus and the timer, so disposing it releases them along
        /// with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls docked in the same container are laid out from the last added to the first.
        /// label1 therefore docks at the top of panel1, followed by the server tree, the splitter
        /// and label2, and the client tree fills what is left. In the control itself, the menu
        /// strip docks above panel1 for the same reason. The context menus are not assigned to the
        /// trees; the Init methods attach them to each node.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.treeViewClient = new TreeView();
            this.treeViewServer = new TreeView();
            this.splitter1 = new Splitter();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.插入图块ToolStripMenuItem = new ToolStripMenuItem();
            this.重命名图块ToolStripMenuItem = new ToolStripMenuItem();
            this.删除图块ToolStripMenuItem = new ToolStripMenuItem();
            this.ToolStripMenuItemOpenType = new ToolStripMenuItem();
            this.ToolStripMenuItemAddType = new ToolStripMenuItem();
            this.ToolStripMenuItemDeleteType = new ToolStripMenuItem();
            this.ToolStripMenuItemAddDwg = new ToolStripMenuItem();
            this.ToolStripMenuItemRenameType = new ToolStripMenuItem();
            this.修改分类ToolStripMenuItem = new ToolStripMenuItem();
            this.openFileDialog1 = new OpenFileDialog();
            this.contextMenuStrip2 = new ContextMenuStrip(this.components);
            this.打开分类ToolStripMenuItem = new ToolStripMenuItem();
            this.添加分类ToolStripMenuItem = new ToolStripMenuItem();
            this.修改分类名称ToolStripMenuItem = new ToolStripMenuItem();
            this.删除分类ToolStripMenuItem = new ToolStripMenuItem();
            this.从当前插入图元ToolStripMenuItem = new ToolStripMenuItem();
            this.menuStrip1 = new MenuStrip();
            this.超级权限登录ToolStripMenuItem = new ToolStripMenuItem();
            this.未审批列表ToolStripMenuItem = new ToolStripMenuItem();
            this.访问我们ToolStripMenuItem = new ToolStripMenuItem();
            this.在线订购ToolStripMenuItem = new ToolStripMenuItem();
            this.qQ联系ToolStripMenuItem = new ToolStripMenuItem();
            this.关于注册ToolStripMenuItem = new ToolStripMenuItem();
            this.timer1 = new Timer(this.components);
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.label2 = new Label();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = DockStyle.Top;
            this.label1.Name = "label1";
            this.label1.Size = new Size(220, 20);
            this.label1.Text = "服务器端图块库";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // treeViewServer
            // 
            this.treeViewServer.AllowDrop = true;
            this.treeViewServer.Dock = DockStyle.Top;
            this.treeViewServer.HideSelection = false;
            this.treeViewServer.Name = "treeViewServer";
            this.treeViewServer.Size = new Size(220, 260);
            this.treeViewServer.TabIndex = 0;
            this.treeViewServer.ItemDrag += new ItemDragEventHandler(this.treeViewServer_ItemDrag);
            this.treeViewServer.DragDrop += new DragEventHandler(this.treeViewServer_DragDrop);
            this.treeViewServer.DragEnter += new DragEventHandler(this.treeViewServer_DragEnter);
            // 
            // splitter1
            // 
            this.splitter1.Dock = DockStyle.Top;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new Size(220, 4);
            this.splitter1.TabStop = false;
            // 
            // label2
            // 
            this.label2.Dock = DockStyle.Top;
            this.label2.Name = "label2";
            this.label2.Size = new Size(220, 20);
            this.label2.Text = "客户端图块库";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // treeViewClient
            // 
            this.treeViewClient.AllowDrop = true;
            this.treeViewClient.Dock = DockStyle.Fill;
            this.treeViewClient.HideSelection = false;
            this.treeViewClient.Name = "treeViewClient";
            this.treeViewClient.TabIndex = 1;
            this.treeViewClient.ItemDrag += new ItemDragEventHandler(this.treeViewClient_ItemDrag);
            this.treeViewClient.DragDrop += new DragEventHandler(this.treeViewClient_DragDrop);
            this.treeViewClient.DragEnter += new DragEventHandler(this.treeViewClient_DragEnter);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.treeViewClient);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.treeViewServer);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.插入图块ToolStripMenuItem,
            this.重命名图块ToolStripMenuItem,
            this.删除图块ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Opening += new CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // 插入图块ToolStripMenuItem
            // 
            this.插入图块ToolStripMenuItem.Name = "插入图块ToolStripMenuItem";
            this.插入图块ToolStripMenuItem.Text = "插入图块";
            this.插入图块ToolStripMenuItem.Click += new EventHandler(this.插入图块ToolStripMenuItem_Click);
            // 
            // 重命名图块ToolStripMenuItem
            // 
            this.重命名图块ToolStripMenuItem.Name = "重命名图块ToolStripMenuItem";
            this.重命名图块ToolStripMenuItem.Text = "重命名图块";
            this.重命名图块ToolStripMenuItem.Click += new EventHandler(this.重命名图块ToolStripMenuItem_Click);
            // 
            // 删除图块ToolStripMenuItem
            // 
            this.删除图块ToolStripMenuItem.Name = "删除图块ToolStripMenuItem";
            this.删除图块ToolStripMenuItem.Text = "删除图块";
            this.删除图块ToolStripMenuItem.Click += new EventHandler(this.删除图块ToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemOpenType
            // 
            this.ToolStripMenuItemOpenType.Name = "ToolStripMenuItemOpenType";
            this.ToolStripMenuItemOpenType.Text = "打开分类";
            this.ToolStripMenuItemOpenType.Click += new EventHandler(this.ToolStripMenuItemOpenType_Click);
            // 
            // ToolStripMenuItemAddType
            // 
            this.ToolStripMenuItemAddType.Name = "ToolStripMenuItemAddType";
            this.ToolStripMenuItemAddType.Text = "添加分类";
            this.ToolStripMenuItemAddType.Click += new EventHandler(this.ToolStripMenuItemAddType_Click);
            // 
            // ToolStripMenuItemDeleteType
            // 
            this.ToolStripMenuItemDeleteType.Name = "ToolStripMenuItemDeleteType";
            this.ToolStripMenuItemDeleteType.Text = "删除分类";
            this.ToolStripMenuItemDeleteType.Click += new EventHandler(this.ToolStripMenuItemDeleteType_Click);
            // 
            // ToolStripMenuItemAddDwg
            // 
            this.ToolStripMenuItemAddDwg.Name = "ToolStripMenuItemAddDwg";
            this.ToolStripMenuItemAddDwg.Text = "添加图块";
            this.ToolStripMenuItemAddDwg.Click += new EventHandler(this.ToolStripMenuItemAddDwg_Click);
            // 
            // ToolStripMenuItemRenameType
            // 
            this.ToolStripMenuItemRenameType.Name = "ToolStripMenuItemRenameType";
            this.ToolStripMenuItemRenameType.Text = "重命名";
            this.ToolStripMenuItemRenameType.Click += new EventHandler(this.ToolStripMenuItemRenameType_Click);
            // 
            // 修改分类ToolStripMenuItem
            // 
            this.修改分类ToolStripMenuItem.Name = "修改分类ToolStripMenuItem";
            this.修改分类ToolStripMenuItem.Text = "修改分类";
            this.修改分类ToolStripMenuItem.Click += new EventHandler(this.修改分类ToolStripMenuItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "";
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new ToolStripItem[] {
            this.打开分类ToolStripMenuItem,
            this.添加分类ToolStripMenuItem,
            this.修改分类名称ToolStripMenuItem,
            this.删除分类ToolStripMenuItem,
            this.ToolStripMenuItemAddDwg,
            this.从当前插入图元ToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Opening += new CancelEventHandler(this.contextMenuStrip2_Opening);
            // 
            // 打开分类ToolStripMenuItem
            // 
            this.打开分类ToolStripMenuItem.Name = "打开分类ToolStripMenuItem";
            this.打开分类ToolStripMenuItem.Text = "打开分类";
            this.打开分类ToolStripMenuItem.Click += new EventHandler(this.打开分类ToolStripMenuItem_Click);
            // 
            // 添加分类ToolStripMenuItem
            // 
            this.添加分类ToolStripMenuItem.Name = "添加分类ToolStripMenuItem";
            this.添加分类ToolStripMenuItem.Text = "添加分类";
            this.添加分类ToolStripMenuItem.Click += new EventHandler(this.添加分类ToolStripMenuItem_Click);
            // 
            // 修改分类名称ToolStripMenuItem
            // 
            this.修改分类名称ToolStripMenuItem.Name = "修改分类名称ToolStripMenuItem";
            this.修改分类名称ToolStripMenuItem.Text = "修改分类名称";
            this.修改分类名称ToolStripMenuItem.Click += new EventHandler(this.修改分类名称ToolStripMenuItem_Click);
            // 
            // 删除分类ToolStripMenuItem
            // 
            this.删除分类ToolStripMenuItem.Name = "删除分类ToolStripMenuItem";
            this.删除分类ToolStripMenuItem.Text = "删除分类";
            this.删除分类ToolStripMenuItem.Click += new EventHandler(this.删除分类ToolStripMenuItem_Click);
            // 
            // 从当前插入图元ToolStripMenuItem
            // 
            this.从当前插入图元ToolStripMenuItem.Name = "从当前插入图元ToolStripMenuItem";
            this.从当前插入图元ToolStripMenuItem.Text = "从当前插入图元";
            this.从当前插入图元ToolStripMenuItem.Click += new EventHandler(this.从当前插入图元ToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.超级权限登录ToolStripMenuItem,
            this.未审批列表ToolStripMenuItem,
            this.访问我们ToolStripMenuItem,
            this.在线订购ToolStripMenuItem,
            this.qQ联系ToolStripMenuItem,
            this.关于注册ToolStripMenuItem});
            this.menuStrip1.Dock = DockStyle.Top;
            this.menuStrip1.Name = "menuStrip1";
            // 
            // 超级权限登录ToolStripMenuItem
            // 
            this.超级权限登录ToolStripMenuItem.Name = "超级权限登录ToolStripMenuItem";
            this.超级权限登录ToolStripMenuItem.Text = "超级权限登录";
            this.超级权限登录ToolStripMenuItem.Click += new EventHandler(this.超级权限登录ToolStripMenuItem_Click);
            // 
            // 未审批列表ToolStripMenuItem
            // 
            this.未审批列表ToolStripMenuItem.Name = "未审批列表ToolStripMenuItem";
            this.未审批列表ToolStripMenuItem.Text = "未审批列表";
            this.未审批列表ToolStripMenuItem.Click += new EventHandler(this.未审批列表ToolStripMenuItem_Click);
            // 
            // 访问我们ToolStripMenuItem
            // 
            this.访问我们ToolStripMenuItem.Name = "访问我们ToolStripMenuItem";
            this.访问我们ToolStripMenuItem.Text = "访问我们";
            this.访问我们ToolStripMenuItem.Click += new EventHandler(this.访问我们ToolStripMenuItem_Click);
            // 
            // 在线订购ToolStripMenuItem
            // 
            this.在线订购ToolStripMenuItem.Name = "在线订购ToolStripMenuItem";
            this.在线订购ToolStripMenuItem.Text = "在线订购";
            this.在线订购ToolStripMenuItem.Click += new EventHandler(this.在线订购ToolStripMenuItem_Click);
            // 
            // qQ联系ToolStripMenuItem
            // 
            this.qQ联系ToolStripMenuItem.Name = "qQ联系ToolStripMenuItem";
            this.qQ联系ToolStripMenuItem.Text = "QQ联系";
            this.qQ联系ToolStripMenuItem.Click += new EventHandler(this.qQ联系ToolStripMenuItem_Click);
            // 
            // 关于注册ToolStripMenuItem
            // 
            this.关于注册ToolStripMenuItem.Name = "关于注册ToolStripMenuItem";
            this.关于注册ToolStripMenuItem.Text = "关于注册";
            this.关于注册ToolStripMenuItem.Click += new EventHandler(this.关于注册ToolStripMenuItem_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // View
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.Name = "View";
            this.Size = new Size(220, 600);
            this.Load += new EventHandler(this.View_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
