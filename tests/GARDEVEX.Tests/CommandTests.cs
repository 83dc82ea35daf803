/*
 * Drives the plug-in's registered commands and its Functions jobs against generated drawings, and
 * checks what they print and what they leave in model space. The constructor routes
 * Application.Output into a buffer owned by the test. Drawing builds a known set of eleven
 * entities in a temporary file. Qq feeds scripted replies to Application.ReadLine before running a
 * command, and Model reads model space back for the assertions. Output and ReadLine are static
 * hooks, and one test points Setting.Service at a local KDPMServer.Server, so these tests must not
 * overlap with the palette tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Host;
using utils;
using Xunit;

namespace GARDEVEX.Tests
{
    /// <summary>
    /// Tests that point the shared Setting.Service at a server stand-in; they run on their own,
    /// after the parallel ones.
    /// </summary>
    [CollectionDefinition("KDPM service", DisableParallelization = true)]
    public class KdpmServiceCollection { }

    [Collection("KDPM service")]
    public class CommandTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this buffer only holds text written during
        /// the current test.
        /// </summary>
        readonly StringBuilder output = new StringBuilder();
        /// <summary>
        /// Maps command names to their handlers, which Program.LoadCommands finds in the assembly
        /// holding StartUp; the tests look up "qq" and "gardevex" here.
        /// </summary>
        readonly Dictionary<string, Action> commands = Program.LoadCommands(typeof(StartUp).Assembly);

        public CommandTests()
        {
            // Application.Output is static, so each new instance points it at its own buffer.
            Application.Output = s => output.Append(s);
        }

        /// <summary>Opens a new drawing in a fresh folder holding a title block, seven slab rebars, a round column, an opening and a red electrical line.</summary>
        static Database Drawing()
        {
            // A unique folder per call keeps each test.dwg apart, and gives Jobs_ChangeTheDrawing
            // an empty folder for gaiguide.dwg.
            string dir = Path.Combine(Path.GetTempPath(), "qq" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Database db = Application.DocumentManager.Open(Path.Combine(dir, "test.dwg")).Database;
            using (Transaction t = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = (BlockTable)t.GetObject(db.BlockTableId, OpenMode.ForWrite);
                BlockTableRecord ms = (BlockTableRecord)t.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                // The definition must exist before the next line looks it up through bt["A3图签"].
                bt.Add(new BlockTableRecord { Name = "A3图签" });
                ms.AppendEntity(new BlockReference(new Point3d(5, 5, 0), bt["A3图签"]));
                // Four horizontal rebars, each 3000 long, at y = 0, 200, 400 and 600, for 12000 of
                // length.
                for (int i = 0; i < 4; i++)
                    ms.AppendEntity(new Line(new Point3d(0, i * 200, 0), new Point3d(3000, i * 200, 0)) { Layer = "板钢筋" });
                // Three vertical rebars, each 600 long and 150 apart, add 1800; the seven rebars
                // total 13800.
                for (int i = 0; i < 3; i++)
                    ms.AppendEntity(new Line(new Point3d(i * 150, 0, 0), new Point3d(i * 150, 600, 0)) { Layer = "板钢筋" });
                ms.AppendEntity(new Circle { Center = new Point3d(500, 500, 0), Radius = 300, Layer = "柱" });
                // Radius 10 gives the opening an area of π·100 ≈ 314.16, the figure asserted
                // later.
                ms.AppendEntity(new Circle { Center = new Point3d(900, 500, 0), Radius = 10, Layer = "洞口" });
                // This is the only entity with an explicit colour (index 1). Its length of 10 is
                // why the later total line length is 13810.
                ms.AppendEntity(new Line(new Point3d(0, 0, 0), new Point3d(10, 0, 0)) { Layer = "电气", Color = Color.FromColorIndex(ColorMethod.ByAci, 1) });
                // Committed so that the entities persist for the commands and jobs run afterwards.
                t.Commit();
            }
            return db;
        }

        /// <summary>
        /// PaletteTests also uses this. It returns the model-space entities in the order that model
        /// space enumerates them.
        /// </summary>
        internal static List<Entity> Model(Database db)
        {
            List<Entity> list = new List<Entity>();
            // Committed, as the stand-in's abort reloads the drawing and the listed entities would
            // no longer belong to it.
            using (Transaction t = db.TransactionManager.StartTransaction())
            {
                foreach (ObjectId id in (BlockTableRecord)t.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForRead))
                    list.Add((Entity)t.GetObject(id, OpenMode.ForRead));
                t.Commit();
            }
            return list;
        }

        void Qq(params string[] replies)
        {
            Queue<string> lines = new Queue<string>(replies);
            // The prompt text is ignored: replies come back in the order given, and then null once
            // the queue is empty.
            Application.ReadLine = prompt => lines.Count > 0 ? lines.Dequeue() : null;
            // Runs the handler registered as "qq" with these replies in place.
            commands["qq"]();
        }

        /// <summary>Showing the palette loads its trees, so the server stand-in must answer.</summary>
        [Fact]
        public void Gardevex_TogglesThePalette()
        {
            string dir = Path.Combine(Path.GetTempPath(), "toggle" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("GARDEVEX_LIBRARY", Path.Combine(dir, "lib"));
            KDPMServer.Server server = new KDPMServer.Server("http://127.0.0.1:18734/KDPMService.asmx", Path.Combine(dir, "server"));
            server.Start();
            try
            {
                // Set before the first toggle, which loads the palette's trees from this address.
                // Port 18734 keeps it apart from the 18733 used by PaletteTests.
                Setting.Service.Url = "http://127.0.0.1:18734/KDPMService.asmx";
                commands["gardevex"]();
                Assert.True(StartUp.set.Visible);
                // A second call on the same shown palette hides it.
                commands["gardevex"]();
                Assert.False(StartUp.set.Visible);
            }
            finally
            {
                // Left open, the window can crash Mono as the runner unloads.
                if (StartUp.set != null)
                    StartUp.set.Window.Dispose();
                // Cleared so that StartUp.set no longer holds the palette whose window was just
                // disposed.
                StartUp.set = null;
                // Stopped in finally so that the listener is released even when an assertion
                // fails.
                server.Stop();
            }
        }

        [Fact]
        public void Qq_TypedReplyRunsTheNamedJobsAndCommits_EmptyReplyRunsNone()
        {
            Database db = Drawing();
            // With two empty replies, nothing may be printed (newlines aside), and the eleven
            // entities from Drawing stay as they are.
            Qq("", "");
            Assert.Equal("", output.ToString().Replace("\n", ""));
            Assert.Equal(11, Model(db).Count);

            // A typed reply runs the jobs it names by label, or by a code the first reply left.
            Qq("mEJS", "查找全图图签;audit;添加构件钢筋;mEJS");
            Assert.Contains("图签共 1 个 A3图签:1", output.ToString());
            Assert.Contains("板钢筋间距 X向@200 Y向@150", output.ToString());
            Assert.Contains("已添加构件钢筋 1 处", output.ToString());
            // Jobs_ReportTheDrawing gets these last two texts from this same drawing; here they
            // must not appear.
            Assert.DoesNotContain("钢筋数量", output.ToString());
            Assert.DoesNotContain("钢筋 7 根", output.ToString());
            // The count is 11 + 1, because the one added instance reported above was committed.
            Assert.Equal(12, Model(db).Count);
        }

        [Fact]
        public void Jobs_ReportTheDrawing()
        {
            Database db = Drawing();
            Functions f = new Functions();
            // This transaction is never committed: disposing it aborts it, and only the printed
            // text is checked.
            using (Transaction t = db.TransactionManager.StartTransaction())
            {
                f.mEJSM(t);
                f.mFind(t, db);
                f.DecreaseBuild(t);
                f.MSG(t);
                f.audit(t);
            }
            // 7 = 4 horizontal + 3 vertical lines on the rebar layer.
            Assert.Contains("钢筋数量 7 板钢筋:7", output.ToString());
            Assert.Contains("图签 A3图签 (5,5,0)", output.ToString());
            Assert.Contains("洞口 1 个 扣减面积 314.16", output.ToString());
            // 13800 = 4·3000 + 3·600, and none of the lines has zero length.
            Assert.Contains("钢筋 7 根 总长 13800 零长度 0 根", output.ToString());
            // 200 and 150 are the gaps between the horizontal rebars and between the vertical
            // rebars that Drawing builds.
            Assert.Contains("板钢筋间距 X向@200 Y向@150", output.ToString());
        }

        [Fact]
        public void Jobs_ChangeTheDrawing()
        {
            Database db = Drawing();
            Functions f = new Functions();
            // Before the file exists the result is empty. Once an empty drawing is saved under
            // that name, the result is the name without its extension.
            Assert.Equal("", f.ReturnBlockBase(Path.GetDirectoryName(db.Filename) + "\\gaiguide.dwg", db));
            new Database(true, true).SaveAs(Path.Combine(Path.GetDirectoryName(db.Filename), "gaiguide.dwg"), DwgVersion.Newest);
            Assert.Equal("gaiguide", f.ReturnBlockBase(Path.GetDirectoryName(db.Filename) + "\\gaiguide.dwg", db));
            using (Transaction t = db.TransactionManager.StartTransaction())
            {
                f.Publish3(t, true);
                f.Stair(t);
                f.AddCJTJ(t);
                f.C010(t);
                f.UpdatePivotTableCell(t);
                t.Commit();
            }
            List<Entity> model = Model(db);
            // This includes the electrical line, which Drawing gave an explicit colour index.
            Assert.All(model, e => Assert.Equal(ColorMethod.ByLayer, e.Color.ColorMethod));
            Assert.Contains(model, e => e is BlockReference && ((BlockReference)e).Name == "楼梯详图");
            Assert.Contains(model, e => e is Circle && e.Layer == "钢筋" && ((Circle)e).Radius == 275);
            // The text counts 2 references (the title block and the stair detail), 3 circles (the
            // column, the opening and the radius-275 circle) and 8 lines (seven rebars plus the
            // electrical line), with 13800 + 10 = 13810.
            Assert.Contains(model, e => e is DBText && ((DBText)e).TextString == "工程算量 BlockReference:2;Circle:3;Line:8 线长:13810");
        }
    }
}
