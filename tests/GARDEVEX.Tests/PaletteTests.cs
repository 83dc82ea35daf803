using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Xunit;

namespace GARDEVEX.Tests
{
    [Collection("KDPM service")]
    public class PaletteTests
    {
        [Fact]
        public void TreesShowServerAndLocalLibraries_AndBlocksCopyBetweenThem()
        {
            string dir = Path.Combine(Path.GetTempPath(), "palette" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("KDPM_SERVICE_URL", "http://127.0.0.1:18733/KDPMService.asmx");
            Environment.SetEnvironmentVariable("KDPM_SUPERKEY", "key");
            Environment.SetEnvironmentVariable("GARDEVEX_LIBRARY", Path.Combine(dir, "lib"));
            KDPMServer.Server server = new KDPMServer.Server("http://127.0.0.1:18733/KDPMService.asmx", Path.Combine(dir, "server"));
            server.Start();
            try
            {
                Setting.Service.Url = "http://127.0.0.1:18733/KDPMService.asmx";
                Setting.Service.SuperKey = "key";
                string dwg = Path.Combine(dir, "door.dwg");
                new Database(true, true).SaveAs(dwg, DwgVersion.Newest);
                Assert.True(Setting.Service.AddXKTreeNode(null, "门窗", 0, "blocktype"));
                KDPM网络服务.用户分类 type = Setting.Service.SearchUserType(null, 0, "blocktype")[0];
                Assert.True(Setting.Service.InsertFileBlock2Database(null, type, dwg));

                View view = new View();
                typeof(View).GetMethod("View_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { null, EventArgs.Empty });
                TreeView server_ = (TreeView)typeof(View).GetField("treeViewServer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
                TreeView client = (TreeView)typeof(View).GetField("treeViewClient", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
                Assert.Equal("http://127.0.0.1", Setting.URL);
                Assert.Equal("门窗", server_.Nodes[0].Text);
                Assert.Equal("door", server_.Nodes[0].Nodes[0].Text);
                Assert.Single(client.Nodes);

                // A server block copied into the local library, and back up to the server.
                KDPM网络服务.FileBlock block = (KDPM网络服务.FileBlock)server_.Nodes[0].Nodes[0].Tag;
                BRAVIDOR.BlockDwg local = new BRAVIDOR.TrialLCS("t" + Guid.NewGuid().ToString("N"), "2013/1/1", "2013/12/30", "/SPM:", "/EPM:").CommonService.AddBlock(null, Setting.Service.GetFileBlock(null, block.id), (BRAVIDOR.BlockType)client.Nodes[0].Tag);
                Assert.Equal(File.ReadAllBytes(dwg), local.data);
                KDPM网络服务.FileBlock up = Setting.Service.AddFileBlock(null, local, type);
                Assert.Equal("door", up.name);
                Assert.NotEqual(block.id, up.id);
                Assert.True(Setting.Service.DelFileBlock(null, up.id));
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
