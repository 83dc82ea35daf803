/*
 * Drives the View palette through its private menu, load and drag-drop handlers, called by
 * reflection, against a local KDPMServer.Server and a folder made for each test. The constructor
 * starts the server, grants rights through Setting and starts a 50 ms Windows Forms timer. That
 * timer ticks inside any modal dialog's loop, records the dialog's text in shown and applies the
 * next queued answer. Run queues answers, calls a handler and requires every answer to be used.
 * Library uploads door.dwg and loads the trees; tests then check results through the service, the
 * local library and the tree nodes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Xunit;
using AcadApp = Autodesk.AutoCAD.ApplicationServices.Application;

namespace GARDEVEX.Tests
{
    /// <summary>
    /// Each palette job run through View's own menu and drop handlers, against the server stand-in
    /// and a fresh local library; the dialogs they open are answered by a timer in their loop.
    /// </summary>
    [Collection("KDPM service")]
    public class PaletteTests : IDisposable
    {
        /// <summary>
        /// Port 18733 stays apart from the 18734 that CommandTests uses; the same address feeds the
        /// server and Setting.Service.
        /// </summary>
        const string Url = "http://127.0.0.1:18733/KDPMService.asmx";
        /// <summary>
        /// One folder per test instance holds the server's data, the local library and the drawings
        /// made by Dwg.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "palette" + Guid.NewGuid().ToString("N"));
        readonly KDPMServer.Server server;
        /// <summary>
        /// Built per instance, so each test starts with a palette that has not been loaded.
        /// </summary>
        readonly View view = new View();
        readonly TreeView serverTree, clientTree;
        /// <summary>
        /// Answers for upcoming modal dialogs, which the timer applies in order; Run and the drag
        /// tests check that the queue ends empty.
        /// </summary>
        readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        /// <summary>
        /// For each answered dialog, holds its title plus the values of its private string fields,
        /// in the order the dialogs appeared.
        /// </summary>
        readonly List<string> shown = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks through whichever message loop is running, including a modal
        /// dialog's. This is how dialogs opened by a synchronous handler get answered.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 50 };
        /// <summary>
        /// Created by the first Load and disposed along with the test.
        /// </summary>
        Form window;

        public PaletteTests()
        {
            // Set before the server is built. The same "key" is given to Setting.Service below and
            // typed by the super-login test.
            Environment.SetEnvironmentVariable("KDPM_SUPERKEY", "key");
            Environment.SetEnvironmentVariable("GARDEVEX_LIBRARY", Path.Combine(dir, "lib"));
            server = new KDPMServer.Server(Url, Path.Combine(dir, "server"));
            server.Start();
            Setting.Service.Url = Url;
            Setting.Service.SuperKey = "key";
            // Permission 1 together with the matching key lets the palette change the library;
            // SuperLogin_IsNeededToChangeTheLibrary resets both to check the refusal.
            Setting.Permiss = 1;
            serverTree = (TreeView)Field("treeViewServer");
            clientTree = (TreeView)Field("treeViewClient");
            timer.Tick += (s, e) =>
            {
                // The last visible modal form is the one opened most recently. Ticks with no
                // dialog or no queued answer do nothing, so extra ticks are harmless.
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (form == null || answers.Count == 0) return;
                // A message box keeps its text in a field of its own.
                shown.Add(form.Text + string.Join("", form.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                    .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(form))));
                // The answer closes the dialog, which ends its loop and lets the handler carry on.
                answers.Dequeue()(form);
            };
            timer.Start();
        }

        public void Dispose()
        {
            // The timer is disposed first so that no tick fires on a form being torn down.
            timer.Dispose();
            window?.Dispose();
            server.Stop();
        }

        /// <summary>
        /// The local library hangs off View's private static field trial, so every View instance
        /// shares it.
        /// </summary>
        static BRAVIDOR.BlockLibrary Local => ((BRAVIDOR.TrialLCS)typeof(View).GetField("trial", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).CommonService;

        object Field(string name) => typeof(View).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);

        void Run(string handler, params Action<Form>[] replies)
        {
            foreach (Action<Form> r in replies) answers.Enqueue(r);
            // Handlers get a null sender. The call returns only after the timer has answered every
            // dialog it opened.
            typeof(View).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { null, EventArgs.Empty });
            // A leftover answer means that a dialog the test expected never opened.
            Assert.Empty(answers);
        }

        /// <summary>
        /// Lists every descendant control depth-first, excluding the root itself.
        /// </summary>
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>Types the text into the dialog's first text field and accepts it.</summary>
        static Action<Form> Type(string text) => f =>
        {
            // A combo box only counts when it is in DropDown style, where its text can be edited.
            All(f).First(c => c is TextBox || (c as ComboBox)?.DropDownStyle == ComboBoxStyle.DropDown).Text = text;
            Ok(f);
        };

        static void Ok(Form f)
        {
            Button ok = (f.AcceptButton as Button) ?? All(f).OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.OK);
            // Prefers the accept button, then any button returning OK. With neither, setting
            // DialogResult closes the modal form directly.
            if (ok != null) ok.PerformClick();
            else f.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Loads the palette: the first time by showing it in a window, for the pointer and the
        /// focus, which raises its Load event; later by calling the handler that event runs.
        /// </summary>
        void Load()
        {
            // Later calls refill both trees, for example to pick up gate.dwg after it is uploaded
            // once the palette is already shown.
            if (window == null)
            {
                window = new Form { Size = new Size(300, 600), StartPosition = FormStartPosition.Manual };
                window.Controls.Add(view);
                window.Show();
            }
            else
                typeof(View).GetMethod("View_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { null, EventArgs.Empty });
        }

        string Dwg(string name)
        {
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name + ".dwg");
            // An empty drawing is enough for uploads and for local blocks that only need a file.
            new Database(true, true).SaveAs(path, DwgVersion.Newest);
            return path;
        }

        /// <summary>The server's first category holding door.dwg, shown in a loaded palette.</summary>
        KDPM网络服务.用户分类 Library()
        {
            // The first blocktype category that the service lists;
            // Categories_AreAddedRenamedAndDeleted shows it is "通用图块".
            KDPM网络服务.用户分类 type = Setting.Service.SearchUserType(null, 0, "blocktype")[0];
            // Uploaded under the super key set in the constructor, so it is listed at once;
            // Approve_PublishesTheCheckedUpload shows that a keyless upload is not.
            Assert.True(Setting.Service.InsertFileBlock2Database(null, type, Dwg("door")));
            Load();
            return type;
        }

        /// <summary>Drops the block on the tree, over the node `on` when given.</summary>
        void Drop(TreeView tree, object block, int keyState, TreeNode on = null)
        {
            // Over the node, or over the tree's empty corner, which drops on the first category.
            on?.EnsureVisible();
            // The event's own coordinates are 0,0, so the drop target reaches the handler only
            // through the cursor position.
            Cursor.Position = tree.PointToScreen(on == null ? new Point(tree.Width - 2, tree.Height - 2) : new Point(on.Bounds.X + 2, on.Bounds.Y + 2));
            // The data is keyed by the block's full type name. As the drag tests assert, keyState
            // 1 (left button) copies and keyState 10 (the right-button and Ctrl bits) moves.
            DragEventArgs e = new DragEventArgs(new DataObject(block.GetType().FullName, block), keyState, 0, 0, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.Copy);
            // The handler is named after the tree, for example treeViewClient_DragDrop, and
            // receives the tree as its sender.
            typeof(View).GetMethod(tree.Name + "_DragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { tree, e });
        }

        /// <summary>Opens the node menu over the tree, focused as a right-click leaves it; false when it stays shut.</summary>
        bool Menu(string menu, TreeView tree)
        {
            tree.Focus();
            ContextMenuStrip strip = (ContextMenuStrip)Field(menu);
            strip.Show(tree, Point.Empty);
            // Read before Close, since only a strip that actually opened is visible.
            bool open = strip.Visible;
            strip.Close();
            return open;
        }

        /// <summary>
        /// Reads a private menu item of the view; the tests check it after Menu has opened and
        /// closed the strip.
        /// </summary>
        bool Enabled(string item) => ((ToolStripMenuItem)Field(item)).Enabled;

        [Fact]
        public void Browse_ShowsServerCategoriesWithTheirBlocksAndTheLocalLibrary()
        {
            Library();
            // Only the scheme and host survive; the port and service path of Url are dropped.
            Assert.Equal("http://127.0.0.1", Setting.URL);
            Assert.Equal("door", serverTree.Nodes[0].Nodes[0].Text);
            Assert.Equal("我的图块", clientTree.Nodes[0].Text);
        }

        [Fact]
        public void NodeMenus_FollowTheSelectionOfTheTreeThatOpensThem()
        {
            Library();
            // A local copy of door gives the client tree a block to select.
            Drop(clientTree, serverTree.Nodes[0].Nodes[0].Tag, 1);
            // With the server selection cleared, the result rests on the client tree's state.
            serverTree.SelectedNode = null;
            Assert.True(Menu("contextMenuStrip1", clientTree));
            Assert.True(Enabled("删除图块ToolStripMenuItem"));

            // contextMenuStrip2 serves both trees: deleting a category is enabled for a server
            // category but not for the local root.
            serverTree.SelectedNode = serverTree.Nodes[0];
            Assert.True(Menu("contextMenuStrip2", serverTree));
            Assert.True(Enabled("修改分类名称ToolStripMenuItem") && Enabled("删除分类ToolStripMenuItem"));
            clientTree.SelectedNode = clientTree.Nodes[0];
            Assert.True(Menu("contextMenuStrip2", clientTree));
            Assert.False(Enabled("删除分类ToolStripMenuItem"));
        }

        [Fact]
        public void SuperLogin_IsNeededToChangeTheLibrary()
        {
            Setting.Permiss = 0;
            Setting.Service.SuperKey = "";
            // The refusal comes as a message box; Ok closes it, and its text lands in shown.
            Run("添加分类ToolStripMenuItem_Click", Ok);
            Assert.Contains("您没有权限或未登录", shown[0]);
            // Typing the key set through KDPM_SUPERKEY raises Permiss to 1.
            Run("超级权限登录ToolStripMenuItem_Click", Type("key"));
            Assert.Equal(1, Setting.Permiss);
            Run("添加分类ToolStripMenuItem_Click", Type("门窗"));
            // The new category follows the server's first one.
            Assert.Equal("门窗", serverTree.Nodes[1].Text);
        }

        [Fact]
        public void Categories_AreAddedRenamedAndDeleted()
        {
            Load();
            Run("添加分类ToolStripMenuItem_Click", Type("门窗"));
            // This handler opens two dialogs: a name prompt, then one that only needs accepting.
            Run("ToolStripMenuItemAddType_Click", Type("楼梯"), Ok);
            // The names appear in creation order after the server's first category.
            Assert.Equal(new[] { "通用图块", "门窗", "楼梯" }, serverTree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            serverTree.SelectedNode = serverTree.Nodes[1];
            Run("修改分类名称ToolStripMenuItem_Click", Type("门"));
            // Checked on the server side, where the second entry is the renamed category.
            Assert.Equal("门", Setting.Service.SearchUserType(null, 0, "blocktype")[1].name);
            // Selected again before the delete, which acts on the selected node.
            serverTree.SelectedNode = serverTree.Nodes[1];
            // Ok confirms the deletion.
            Run("删除分类ToolStripMenuItem_Click", Ok);
            Assert.Equal(new[] { "通用图块", "楼梯" }, Setting.Service.SearchUserType(null, 0, "blocktype").Select(t => t.name));
        }

        [Fact]
        public void Blocks_AreUploadedRenamedAndDeleted()
        {
            KDPM网络服务.用户分类 type = Library();
            serverTree.SelectedNode = serverTree.Nodes[0];
            string window = Dwg("window");
            // The typed path of window.dwg is uploaded into the selected category and becomes its
            // second block.
            Run("ToolStripMenuItemAddDwg_Click", Type(window));
            Assert.Equal("window", serverTree.Nodes[0].Nodes[1].Text);
            // The stored bytes must equal the uploaded file byte for byte.
            Assert.Equal(File.ReadAllBytes(window), Setting.Service.GetFileBlock(null, Setting.Service.GetFileBlocksToArray(null, type.id, 0)[1].id).data);

            serverTree.SelectedNode = serverTree.Nodes[0].Nodes[0];
            // Renaming answers a name prompt and then one more dialog.
            Run("重命名图块ToolStripMenuItem_Click", Type("门1"), Ok);
            Assert.Equal("门1", Setting.Service.GetFileBlocksToArray(null, type.id, 0)[0].name);

            Drop(clientTree, serverTree.Nodes[0].Nodes[0].Tag, 1);
            clientTree.SelectedNode = clientTree.Nodes[0].Nodes[0];
            // Opened over the client tree before the delete, as a right-click would open it.
            Menu("contextMenuStrip1", clientTree);
            // Two dialogs are accepted; afterwards the block is gone from the tree and from the
            // local library.
            Run("删除图块ToolStripMenuItem_Click", Ok, Ok);
            Assert.Empty(clientTree.Nodes[0].Nodes);
            Assert.Empty(Local.GetBlocksToArray(null, ((BRAVIDOR.BlockType)clientTree.Nodes[0].Tag).blocktypeid, 0));
        }
            [Fact]
        public void Drag_CopiesAndMovesBlocksBothWays()
        {
            KDPM网络服务.用户分类 type = Library();
            KDPM网络服务.FileBlock door = (KDPM网络服务.FileBlock)serverTree.Nodes[0].Nodes[0].Tag;
            // A copy: the local block holds the same bytes, and the server keeps its single block.
            Drop(clientTree, door, 1);
            BRAVIDOR.BlockDwg copy = (BRAVIDOR.BlockDwg)clientTree.Nodes[0].Nodes[0].Tag;
            Assert.Equal(Setting.Service.GetFileBlock(null, door.id).data, Local.GetDBFileBlock(copy.objectid).data);
            Assert.Single(Setting.Service.GetFileBlocksToArray(null, type.id, 0));

            // Moving it back with keyState 10 gives the server a second door and empties the local
            // category.
            Drop(serverTree, copy, 10);
            Assert.Equal(new[] { "door", "door" }, Setting.Service.GetFileBlocksToArray(null, type.id, 0).Select(b => b.name));
            Assert.Empty(Local.GetBlocksToArray(null, copy.blocktypeid, 0));

            // A new local window dropped with keyState 1 is copied, so the server holds three
            // blocks and one stays local.
            Drop(serverTree, Local.AddBlock(Dwg("window"), (BRAVIDOR.BlockType)clientTree.Nodes[0].Tag, "window", true), 1);
            Assert.Equal(3, Setting.Service.GetFileBlocksToArray(null, type.id, 0).Length);
            Assert.Single(Local.GetBlocksToArray(null, copy.blocktypeid, 0));

            // Moving the server door down takes the server from 3 blocks to 2 and the local
            // category from 1 to 2.
            Drop(clientTree, door, 10);
            Assert.Equal(2, Setting.Service.GetFileBlocksToArray(null, type.id, 0).Length);
            Assert.Equal(2, Local.GetBlocksToArray(null, copy.blocktypeid, 0).Length);

            // A move whose upload fails, here into a category since deleted, keeps the local block.
            Assert.True(Setting.Service.DelUserType(null, type.name, "blocktype"));
            // The target category is gone, so the upload fails and the local count stays at 2.
            Drop(serverTree, Local.GetBlocksToArray(null, copy.blocktypeid, 0)[0], 10);
            Assert.Equal(2, Local.GetBlocksToArray(null, copy.blocktypeid, 0).Length);
        }

        [Fact]
        public void Drag_OntoABlockGoesToItsCategoryAndOverwritesTheSameName()
        {
            KDPM网络服务.用户分类 type = Library();
            KDPM网络服务.FileBlock door = (KDPM网络服务.FileBlock)serverTree.Nodes[0].Nodes[0].Tag;
            Drop(clientTree, door, 1);
            // Dropping on an existing node with the same name opens one dialog, which is accepted
            // to overwrite.
            answers.Enqueue(Ok);
            Drop(clientTree, door, 1, clientTree.Nodes[0].Nodes[0]);
            Assert.Empty(answers);
            // There is still a single local node, and its tag is a local block.
            Assert.IsType<BRAVIDOR.BlockDwg>(clientTree.Nodes[0].Nodes.Cast<TreeNode>().Single().Tag);
            BRAVIDOR.BlockDwg local = Local.GetBlocksToArray(null, ((BRAVIDOR.BlockType)clientTree.Nodes[0].Tag).blocktypeid, 0).Single();

            answers.Enqueue(Ok);
            Drop(serverTree, local, 1, serverTree.Nodes[0].Nodes[0]);
            Assert.Empty(answers);
            Assert.IsType<KDPM网络服务.FileBlock>(serverTree.Nodes[0].Nodes.Cast<TreeNode>().Single().Tag);
            // The server block was replaced: its id differs from that of the door uploaded by
            // Library.
            Assert.NotEqual(door.id, Setting.Service.GetFileBlocksToArray(null, type.id, 0).Single().id);
            // The upload leaves the local side unchanged.
            Assert.Single(clientTree.Nodes[0].Nodes);
        }

        [Fact]
        public void InsertBlock_PlacesTheLocalBlockAtThePickedPoint()
        {
            KDPM网络服务.用户分类 type = Library();
            Database db = AcadApp.DocumentManager.Open(Dwg("drawing")).Database;
            Drop(clientTree, serverTree.Nodes[0].Nodes[0].Tag, 1);
            clientTree.SelectedNode = clientTree.Nodes[0].Nodes[0];
            Menu("contextMenuStrip1", clientTree);
            // The point prompt is answered with 10,20.
            AcadApp.ReadLine = prompt => "10,20";
            // No dialog is expected, so Run gets no answers.
            Run("插入图块ToolStripMenuItem_Click");
            BlockReference placed = CommandTests.Model(db).OfType<BlockReference>().Single();
            Assert.Equal(new Point3d(10, 20, 0), placed.Position);

            // A server block is inserted from the server tree's own selection.
            Assert.True(Setting.Service.InsertFileBlock2Database(null, type, Dwg("gate")));
            // Reloaded so that the server tree lists gate.
            Load();
            serverTree.SelectedNode = serverTree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "gate");
            Menu("contextMenuStrip1", serverTree);
            AcadApp.ReadLine = prompt => "30,40";
            // dir holds gate.dwg, written there by Dwg; the folder is removed again even if the
            // insert fails.
            AcadApp.SearchFolders.Add(dir);
            try { Run("插入图块ToolStripMenuItem_Click"); }
            finally { AcadApp.SearchFolders.Remove(dir); }
            Assert.Equal(new Point3d(30, 40, 0), CommandTests.Model(db).OfType<BlockReference>().Single(r => r.Name == "gate").Position);
        }

        [Fact]
        public void BlockFromSelection_TurnsTheDrawingIntoALocalBlock()
        {
            // Loaded first so that the client tree holds the local root to select.
            Load();
            Database db = AcadApp.DocumentManager.Open(Dwg("drawing")).Database;
            using (Transaction t = db.TransactionManager.StartTransaction())
            {
                BlockTableRecord ms = (BlockTableRecord)t.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForWrite);
                ms.AppendEntity(new Line(new Point3d(0, 0, 0), new Point3d(5, 0, 0)));
                BlockTable bt = (BlockTable)t.GetObject(db.BlockTableId, OpenMode.ForWrite);
                bt.Add(new BlockTableRecord { Name = "图签" });
                // A reference to an empty definition at 100,50, which is the first reference in
                // model space.
                ms.AppendEntity(new BlockReference(new Point3d(100, 50, 0), bt["图签"]));
                t.Commit();
            }
            clientTree.SelectedNode = clientTree.Nodes[0];
            BRAVIDOR.BlockType mine = (BRAVIDOR.BlockType)clientTree.Nodes[0].Tag;
            // The selection prompt is answered with "all", and Type gives the new block its name.
            AcadApp.ReadLine = prompt => "all";
            Run("从当前插入图元ToolStripMenuItem_Click", Type("线"));
            Assert.Equal("线", Local.GetBlocksToArray(null, mine.blocktypeid, 0).Single().objname);
            // The category node keeps the same BlockType tag.
            Assert.Equal(mine, clientTree.Nodes[0].Tag);
            Assert.Equal("线", clientTree.Nodes[0].Nodes[0].Text);
            // Both the line and the reference were replaced by one reference to the new block.
            BlockReference placed = Assert.IsType<BlockReference>(CommandTests.Model(db).Single());
            Assert.Equal("线", placed.Name);
            // The reference sits at the first reference's position, so the definition's origin is there too.
            using (Transaction t = db.TransactionManager.StartTransaction())
                Assert.Equal(placed.Position, ((BlockTableRecord)t.GetObject(placed.BlockTableRecord, OpenMode.ForRead)).Origin);
        }

        [Fact]
        public void Approve_PublishesTheCheckedUpload()
        {
            KDPM网络服务.用户分类 type = Library();
            // Uploaded without the super key, the block waits for approval and is not listed yet.
            Setting.Service.SuperKey = "";
            Assert.True(Setting.Service.InsertFileBlock2Database(null, type, Dwg("window")));
            Setting.Service.SuperKey = "key";
            Assert.Single(Setting.Service.GetFileBlocksToArray(null, type.id, 0));
            Run("未审批列表ToolStripMenuItem_Click", f =>
            {
                CheckedListBox list = All(f).OfType<CheckedListBox>().Single();
                // Unapproved items read as /category/name.
                Assert.Equal("/" + type.name + "/window", list.GetItemText(list.Items[0]));
                list.SetItemChecked(0, true);
                All(f).OfType<Button>().Single(b => b.Text == "审批").PerformClick();
                // Approving removes the checked item from the list; closing the dialog uses up
                // Run's single answer.
                Assert.Equal(0, list.Items.Count);
                f.Close();
            });
            // The approved window now follows door.
            Assert.Equal(new[] { "door", "window" }, Setting.Service.GetFileBlocksToArray(null, type.id, 0).Select(b => b.name));
        }

        [Fact]
        public void About_ShowsTheManagementId()
        {
            Load();
            Run("关于注册ToolStripMenuItem_Click", Ok);
            // shown holds the single dialog's title and text, which must include this address.
            Assert.Contains("http://127.0.0.1:443/", shown.Single());
        }
    }
}
