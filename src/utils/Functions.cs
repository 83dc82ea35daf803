/*
 * The jobs of the qq command. Each works on the model space of the working drawing inside the
 * transaction it is given and reports what it found or changed through the editor. Rebar is any
 * entity on a layer whose name contains 钢筋, openings are circles on layers containing 洞口, and
 * round columns are circles on layers containing 柱.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Lorbevel;

namespace utils
{
    public class Functions
    {
        const String Rebar = "钢筋";

        /// <summary>Layer of the quantity texts that AddCJTJ adds and UpdatePivotTableCell refreshes.</summary>
        const String SumLayer = "算量统计";

        const String StairBlock = "楼梯详图";

        /// <summary>Concrete cover between a column's edge and the rebar ring C010 adds inside it.</summary>
        const double Cover = 25;

        Editor Ed { get { return Application.DocumentManager.MdiActiveDocument.Editor; } }

        /// <summary>The entities of the model space of db, listed first so jobs can add to it while going through them.</summary>
        List<Entity> Model(Transaction trans, Database db)
        {
            List<Entity> list = new List<Entity>();
            BlockTableRecord model = (BlockTableRecord)trans.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForRead);
            foreach (ObjectId id in model)
                list.Add((Entity)trans.GetObject(id, OpenMode.ForRead));
            return list;
        }

        List<Entity> Model(Transaction trans)
        {
            return Model(trans, HostApplicationServices.WorkingDatabase);
        }

        static void Add(Transaction trans, BlockTableRecord owner, Entity e)
        {
            owner.AppendEntity(e);
            trans.AddNewlyCreatedDBObject(e, true);
        }

        void Append(Transaction trans, Entity e)
        {
            Add(trans, (BlockTableRecord)trans.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(HostApplicationServices.WorkingDatabase), OpenMode.ForWrite), e);
        }

        /// <summary>
        /// Defines the model space of the drawing at path as a block of db named after the file,
        /// bringing along the blocks it references, and returns that name, or "" when there is no
        /// such file. Backslashes become the platform's separator so the path also works on Mono.
        /// </summary>
        public String ReturnBlockBase(String path, Database db)
        {
            path = path.Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(path))
                return "";
            String name = Path.GetFileNameWithoutExtension(path);
            Database source = new Database(false, true);
            source.ReadDwgFile(path, FileShare.Read, true, "");
            db.Insert(name, source, false);
            return name;
        }

        /// <summary>Counts the rebar entities per layer and reports the total and the counts.</summary>
        public void mEJSM(Transaction trans)
        {
            Tally t = new Tally();
            foreach (Entity e in Model(trans))
                if (e.Layer.IndexOf(Rebar) > -1)
                    t.Add(e.Layer);
            Ed.WriteMessage("\n钢筋数量 " + t.Total + " " + t + "\n");
        }

        /// <summary>Lists the title-block references, those whose block name contains 图签 or 图框, with their positions.</summary>
        public void mFind(Transaction trans, Database dwg)
        {
            Tally t = new Tally();
            foreach (Entity e in Model(trans, dwg))
            {
                BlockReference br = e as BlockReference;
                if (br == null || (br.Name.IndexOf("图签") < 0 && br.Name.IndexOf("图框") < 0))
                    continue;
                t.Add(br.Name);
                Ed.WriteMessage("\n图签 " + br.Name + " " + br.Position);
            }
            Ed.WriteMessage("\n图签共 " + t.Total + " 个 " + t + "\n");
        }

        /// <summary>
        /// Sets entity colours back to the default ByLayer; with electric set, only on layers
        /// whose name contains 电气.
        /// </summary>
        public void Publish3(Transaction trans, bool electric)
        {
            int n = 0;
            foreach (Entity e in Model(trans))
            {
                if ((electric && e.Layer.IndexOf("电气") < 0) || e.Color.ColorMethod == ColorMethod.ByLayer)
                    continue;
                e.UpgradeOpen();
                e.Color = Color.FromColorMethod(ColorMethod.ByLayer);
                n++;
            }
            Ed.WriteMessage("\n恢复默认颜色 " + n + " 个\n");
        }

        /// <summary>
        /// Inserts the stair detail block at the origin. A drawing without it first gets it
        /// defined as ten steps of 150 rise and 300 run.
        /// </summary>
        public void Stair(Transaction trans)
        {
            BlockTable bt = (BlockTable)trans.GetObject(HostApplicationServices.WorkingDatabase.BlockTableId, OpenMode.ForRead);
            if (!bt.Has(StairBlock))
            {
                BlockTableRecord r = new BlockTableRecord();
                r.Name = StairBlock;
                bt.UpgradeOpen();
                bt.Add(r);
                trans.AddNewlyCreatedDBObject(r, true);
                for (int i = 0; i < 10; i++)
                {
                    Add(trans, r, new Line(new Point3d(i * 300, i * 150, 0), new Point3d(i * 300, (i + 1) * 150, 0)));
                    Add(trans, r, new Line(new Point3d(i * 300, (i + 1) * 150, 0), new Point3d((i + 1) * 300, (i + 1) * 150, 0)));
                }
            }
            Append(trans, new BlockReference(new Point3d(0, 0, 0), bt[StairBlock]));
            Ed.WriteMessage("\n已插入" + StairBlock + "\n");
        }

        /// <summary>Counts entities by kind, leaving out the quantity texts, and adds the total length of the lines.</summary>
        String Summary(Transaction trans)
        {
            Tally t = new Tally();
            double length = 0;
            foreach (Entity e in Model(trans))
            {
                if (e.Layer == SumLayer)
                    continue;
                t.Add(e.GetType().Name);
                if (e is Line)
                    length += ((Line)e).Length;
            }
            return "工程算量 " + t + " 线长:" + Math.Round(length, 2);
        }

        /// <summary>Adds the quantity summary as a text on the SumLayer layer and reports it.</summary>
        public void AddCJTJ(Transaction trans)
        {
            DBText text = new DBText();
            text.Layer = SumLayer;
            text.TextString = Summary(trans);
            Append(trans, text);
            Ed.WriteMessage("\n" + text.TextString + "\n");
        }

        /// <summary>Rewrites every quantity text with the summary of the drawing as it is now.</summary>
        public void UpdatePivotTableCell(Transaction trans)
        {
            String s = Summary(trans);
            int n = 0;
            foreach (Entity e in Model(trans))
            {
                if (!(e is DBText) || e.Layer != SumLayer)
                    continue;
                e.UpgradeOpen();
                ((DBText)e).TextString = s;
                n++;
            }
            Ed.WriteMessage("\n已刷新 " + n + " 个统计表格\n");
        }

        /// <summary>Reports the number of openings and their total area, which is to be deducted.</summary>
        public void DecreaseBuild(Transaction trans)
        {
            int n = 0;
            double area = 0;
            foreach (Entity e in Model(trans))
            {
                Circle c = e as Circle;
                if (c == null || c.Layer.IndexOf("洞口") < 0)
                    continue;
                n++;
                area += Math.PI * c.Radius * c.Radius;
            }
            Ed.WriteMessage("\n洞口 " + n + " 个 扣减面积 " + Math.Round(area, 2) + "\n");
        }

        /// <summary>Reports the number and total length of the rebar lines and how many have no length.</summary>
        public void MSG(Transaction trans)
        {
            int n = 0, zero = 0;
            double length = 0;
            foreach (Entity e in Model(trans))
            {
                Line l = e as Line;
                if (l == null || l.Layer.IndexOf(Rebar) < 0)
                    continue;
                n++;
                length += l.Length;
                if (l.Length == 0)
                    zero++;
            }
            Ed.WriteMessage("\n钢筋 " + n + " 根 总长 " + Math.Round(length, 2) + " 零长度 " + zero + " 根\n");
        }

        /// <summary>
        /// Reports the mean spacing of the horizontal (X) and of the vertical (Y) rebar lines: the
        /// spread of their distinct positions divided by the gaps between them, 0 for fewer than two.
        /// </summary>
        public void audit(Transaction trans)
        {
            List<double> xBars = new List<double>(), yBars = new List<double>();
            foreach (Entity e in Model(trans))
            {
                Line l = e as Line;
                if (l == null || l.Layer.IndexOf(Rebar) < 0 || l.Length == 0)
                    continue;
                if (l.StartPoint.Y == l.EndPoint.Y)
                {
                    if (!xBars.Contains(l.StartPoint.Y))
                        xBars.Add(l.StartPoint.Y);
                }
                else if (l.StartPoint.X == l.EndPoint.X && !yBars.Contains(l.StartPoint.X))
                    yBars.Add(l.StartPoint.X);
            }
            Ed.WriteMessage("\n板钢筋间距 X向@" + Spacing(xBars) + " Y向@" + Spacing(yBars) + "\n");
        }

        static double Spacing(List<double> at)
        {
            if (at.Count < 2)
                return 0;
            at.Sort();
            return Math.Round((at[at.Count - 1] - at[0]) / (at.Count - 1), 2);
        }

        /// <summary>Adds a rebar ring on the 钢筋 layer inside each round column, Cover inside its edge.</summary>
        public void C010(Transaction trans)
        {
            int n = 0;
            foreach (Entity e in Model(trans))
            {
                Circle c = e as Circle;
                if (c == null || c.Layer.IndexOf("柱") < 0 || c.Radius <= Cover)
                    continue;
                Circle ring = new Circle();
                ring.Center = c.Center;
                ring.Radius = c.Radius - Cover;
                ring.Layer = Rebar;
                Append(trans, ring);
                n++;
            }
            Ed.WriteMessage("\n已添加构件钢筋 " + n + " 处\n");
        }
    }
}
