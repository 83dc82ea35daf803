/*
 * Adds two AutoCAD commands: one shows or hides a single dockable palette set kept in a static
 * field, and one asks which jobs to run on the active drawing and runs the chosen ones in one
 * transaction. The job command prompts twice. It then joins the second reply and the internal job
 * codes into one string of numbered entries. It tests that string once per job in a fixed order
 * and commits at the end.
 */
using utils;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Web.Services;
using System.IO;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;

using Microsoft.VisualBasic;
using Lorbevel;

using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.EditorInput;

using Autodesk.AutoCAD.ApplicationServices;

[assembly: CommandClass(typeof(GARDEVEX.StartUp))]

namespace GARDEVEX
{
    public class StartUp
    {

        [Autodesk.AutoCAD.Runtime.CommandMethod("gardevex")]
        public void ShowPalette()
        {
            
            // The palette set is built only on the first call and then kept in the static field,
            // so later calls reuse it and only flip its visibility.
            if (set == null)
            {
                PaletteSet ps;
                // The fixed Guid lets AutoCAD recognise this palette set across sessions and
                // restore its saved size and docking.
                ps = new PaletteSet("我的算量图库", new Guid("D8749DF4-4ABC-485e-A306-8A5F84F53ACB"));
                ps.Style = PaletteSetStyles.ShowAutoHideButton | PaletteSetStyles.ShowCloseButton | PaletteSetStyles.ShowPropertiesMenu | PaletteSetStyles.ShowTabForSingle | PaletteSetStyles.Snappable;
                // Docking is limited to the left and right edges by combining the two flags.
                ps.DockEnabled = DockSides.Left | DockSides.Right;

                ps.MinimumSize = new System.Drawing.Size(300, 300);
                ps.Add("我的算量图库", new View());
                
                set = ps;
            }
            // Each run of the command toggles visibility, so an odd number of runs leaves the
            // palette shown.
            if (set.Visible)
                set.Visible = false;
            else
                set.Visible = true;

        }
        [Autodesk.AutoCAD.Runtime.CommandMethod("qq")]				
		public void QQ()
        {

            Autodesk.AutoCAD.EditorInput.Editor ed = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
            Database dwg = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;

            PromptStringOptions pso = new PromptStringOptions("\n 确认要运行下面命令");
            pso.DefaultValue = "统计钢筋图中钢筋数量EJS;查找全图图签;恢复系统默认值电气;加楼梯详图建筑;加标准图集做法建筑;综合统计并输出工程算量;,定时刷新;扣减增加洞口建筑;校核钢筋总信息;计算板钢筋间距;添加构件钢筋";
            PromptResult pr = ed.GetString(pso);

            if (pr.Status != PromptStatus.OK)
                return;
            // This first reply is used only to clear job codes below; it does not choose jobs by
            // itself.
            string firstReply = pr.StringResult;

            Functions jobs = new Functions();
            {
                using (Transaction trans = dwg.TransactionManager.StartTransaction())
                {
                    // The path points to gaiguide.dwg in the same folder as the open drawing file.
                    jobs.ReturnBlockBase(Path.GetDirectoryName(dwg.Filename) + "\\gaiguide.dwg", dwg);
                    if (dwg.Filename != Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Name)
                        Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.GetDocument(dwg);

                    // There are eleven internal job codes, and a code's position plus one is the
                    // number the checks below search for, e.g. "mFind" at index 1 gets the number
                    // 2 when every code is listed.
                    String[] codes = new String[] { "mEJS", "mFind", "mXISO", "Stair", "自定义", "AddCJTJ", "UpdatePivotTableCell", "DecreaseBuild", "MSG", "audit", "C010" };

                    // offered holds one flag per code, where 1 means the code is still offered; named
                    // collects the indices of codes named in the first reply.
                    ArrayList offered = new ArrayList();
                    ArrayList named = new ArrayList();
                    for (int i = 0; i < codes.Length; i++)
                    {
                        offered.Add(1);
                        // This is a case-insensitive substring test, so typing "mfind" anywhere in
                        // the first reply matches "mFind" and clears its flag.
                        if (firstReply.ToLower().IndexOf(codes[i].ToLower()) > -1)
                            named.Add(i);
                    }

                    if (named.Count > 0)
                    {
                        foreach (int i in named)
                        {
                            offered[i] = 0;
                        }
                    }

                    String defstring = "统计钢筋图中钢筋数量EJS;查找全图图签;恢复系统默认值电气;加楼梯详图建筑;加标准图集做法建筑;综合统计并输出工程算量;定时刷新;扣减增加洞口建筑;校核钢筋总信息;计算板钢筋间距;添加构件钢筋";
                    ArrayList listed = new ArrayList();

                    // Only codes still flagged 1 that also appear verbatim in defstring are listed
                    // in the second prompt; this test is case-sensitive.
                    for (int i = 0; i < offered.Count; i++)
                    {
                        if ((int)offered[i] == 1)
                        {
                            if (defstring.IndexOf(codes[i]) > -1)
                                listed.Add(codes[i]);
                        }
                    }

                    pso = new PromptStringOptions("\n 确认要运行下面命令["
                        + String.Join(";", (String[])listed.ToArray(typeof(string))));


                    // The keywords are the job labels, and several are shorter than their entries
                    // in defstring, such as 恢复系统默认值 without its trailing 电气.
                    pso.Keywords.Add("统计钢筋图中钢筋数量EJS");
                    pso.Keywords.Add("查找全图图签");
                    pso.Keywords.Add("恢复系统默认值");
                    pso.Keywords.Add("加楼梯详图");
                    pso.Keywords.Add("加标准图集做法");
                    pso.Keywords.Add("综合统计并输出工程算量");
                    pso.Keywords.Add("定时刷新");
                    pso.Keywords.Add("扣减增加洞口");
                    pso.Keywords.Add("校核钢筋总信息");
                    pso.Keywords.Add("计算板钢筋间距");
                    pso.Keywords.Add("添加构件钢筋");


                    pso.DefaultValue = defstring;

                    pso.AllowNone = false;

                    // With spaces allowed, a space no longer ends the reply, so a whole list can
                    // be typed.
                    pso.AllowSpaces = true;

                    pr = ed.GetString(pso);

                    if (pr.Status != PromptStatus.OK)
                        return;
                    String reply = pr.StringResult;
                    int k = 0;
                    // An empty reply becomes a numbered list of only the codes still flagged,
                    // numbered from 1 and skipping cleared codes, so if only mEJS was cleared the
                    // list starts "1,mFind,2,mXISO".
                    if (reply == "")
                    {

                        for (int i = 0; i < offered.Count; i++)
                        {
                            if ((int)offered[i] == 1)
                            {
                                k = k + 1;
                                if (reply != "")
                                    reply = reply + ",";
                                reply = reply + k.ToString() + "," + codes[i];

                            }
                        }
                    }
                    else
                    {
                        // For a typed reply, only the codes it names that are still flagged are
                        // appended with their positions, e.g. "查找全图图签;audit" becomes
                        // "查找全图图签;audit,10,audit"; labels are found by the checks below as typed.
                        for (int i = 0; i < offered.Count; i++)
                        {

                            k = k + 1;
                            if ((int)offered[i] == 1 && reply.IndexOf(codes[i]) > -1)
                                reply = reply + "," + k.ToString() + "," + codes[i];


                        }

                    }

                    // Each job runs when its number followed by a comma, or its label, occurs
                    // anywhere in reply; IndexOf is a plain substring search, so "1," also matches
                    // inside "11,".
                    if (reply.IndexOf("1,") > -1 || reply.IndexOf("统计钢筋图中钢筋数量EJS") > -1)
                        jobs.mEJSM(trans);
                    if (reply.IndexOf("2,") > -1 || reply.IndexOf("查找全图图签") > -1)
                        jobs.mFind(trans, dwg);

                    if (reply.IndexOf("3,") > -1 || reply.IndexOf("恢复系统默认值") > -1)
                        jobs.Publish3(trans, true);

                    // k only builds the "n," search text, and the checks run one after another in
                    // this fixed order inside the same transaction.
                    k = 4;
                    if (reply.IndexOf(k.ToString() + ",") > -1 || reply.IndexOf("加楼梯详图") > -1)
                        jobs.Stair(trans);

                    k = 5;
                    k = 6;
                    if (reply.IndexOf(k.ToString() + ",") > -1 || reply.IndexOf("综合统计并输出工程算量") > -1)
                        jobs.AddCJTJ(trans);

                    k = 7;
                    if (reply.IndexOf(k.ToString() + ",") > -1 || reply.IndexOf("定时刷新") > -1)
                        jobs.UpdatePivotTableCell(trans);

                    k = 8;
                    if (reply.IndexOf(k.ToString() + ",") > -1 || reply.IndexOf("扣减增加洞口") > -1)
                        jobs.DecreaseBuild(trans);
                    k = 9;
                    if (reply.IndexOf(k.ToString() + ",") > -1 || reply.IndexOf("校核钢筋总信息") > -1)
                        jobs.MSG(trans);

                    k = 10;
                    if (reply.IndexOf(k.ToString() + ",") > -1 || reply.IndexOf("计算板钢筋间距") > -1)
                        jobs.audit(trans);
                    k = 11;
                    if (reply.IndexOf(k.ToString() + ",") > -1 || reply.IndexOf("添加构件钢筋") > -1)
                        jobs.C010(trans);



                    // The commit happens only after every chosen job returns; an early return or
                    // an exception leaves the using block with the transaction uncommitted, and
                    // its changes are discarded.
                    trans.Commit();

                }


            }


        }
       
        /// <summary>
        /// Because the field is static, one palette set is shared by every StartUp instance and
        /// lasts between commands in the session.
        /// </summary>
        public static PaletteSet set;

        

	}
}
