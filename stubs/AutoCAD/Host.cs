/*
 * Stand-in for the CAD host program: loads the plug-in assembly, finds its [assembly: CommandClass]
 * classes, opens a drawing and runs each typed command name on the window thread; replies to the
 * command's prompts are the lines typed after it. Usage: AutoCAD.exe plugin.dll drawing.dwg
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Autodesk.AutoCAD.Runtime;
using AcadApp = Autodesk.AutoCAD.ApplicationServices.Application;

namespace Autodesk.AutoCAD.Host
{
    public static class Program
    {
        /// <summary>Finds every [CommandMethod] of the assembly's command classes by its lower-case name.</summary>
        public static Dictionary<string, Action> LoadCommands(Assembly plugin)
        {
            Dictionary<string, Action> commands = new Dictionary<string, Action>();
            foreach (CommandClassAttribute cc in plugin.GetCustomAttributes<CommandClassAttribute>())
                foreach (MethodInfo m in cc.Type.GetMethods())
                {
                    CommandMethodAttribute cm = m.GetCustomAttribute<CommandMethodAttribute>();
                    if (cm == null) continue;
                    object instance = m.IsStatic ? null : Activator.CreateInstance(cc.Type);
                    commands[cm.GlobalName.ToLower()] = () => m.Invoke(instance, null);
                }
            return commands;
        }

        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: AutoCAD.exe plugin.dll drawing.dwg");
                return 2;
            }
            Dictionary<string, Action> commands = LoadCommands(Assembly.LoadFrom(args[0]));
            string drawing = Path.GetFullPath(args[1]);
            AcadApp.DocumentManager.Open(drawing);
            AcadApp.SearchFolders.Insert(0, Path.GetDirectoryName(drawing));
            AcadApp.SearchFolders.AddRange((Environment.GetEnvironmentVariable("ACAD") ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));

            BlockingCollection<string> lines = new BlockingCollection<string>();
            AcadApp.ReadLine = prompt =>
            {
                Console.Write(prompt);
                string line;
                return lines.TryTake(out line, Timeout.Infinite) ? line : null;
            };
            Form host = new Form { Text = "Drawing - " + drawing, Width = 400, Height = 120 };
            host.Shown += (s, e) => new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    Action command;
                    if (commands.TryGetValue(line.Trim().ToLower(), out command))
                        host.BeginInvoke((Action)(() => Run(line.Trim(), command)));
                    else
                        lines.Add(line);
                }
                lines.CompleteAdding();
                host.BeginInvoke((Action)(() => { if (lines.Count == 0) host.Close(); }));
            }) { IsBackground = true }.Start();
            Console.WriteLine("Commands: " + string.Join(", ", commands.Keys));
            // As the host does, an exception from a window's event is reported and the session goes on.
            Application.ThreadException += (s, e) => Console.WriteLine("; error: " + e.Exception.Message);
            Application.Run(host);
            return 0;
        }

        static void Run(string name, Action command)
        {
            Console.WriteLine("Command: " + name);
            try { command(); }
            catch (TargetInvocationException e) { Console.WriteLine("; error: " + e.InnerException.Message); }
        }
    }
}
