/*
 * Stand-in for the CAD host's Editor: each prompt writes its message and reads the next typed
 * line from the host's input; an empty input stream cancels the prompt.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    public enum PromptStatus { OK = 5100, None = 5000, Cancel = -5002, Error = -5001 }

    public class PromptResult
    {
        public PromptStatus Status { get; internal set; }
        public string StringResult { get; internal set; }
    }

    public class PromptPointResult : PromptResult
    {
        public Point3d Value { get; internal set; }
    }

    public class SelectionSet
    {
        readonly ObjectId[] ids;
        internal SelectionSet(ObjectId[] ids) { this.ids = ids; }
        public ObjectId[] GetObjectIds() { return ids; }
    }

    public class PromptSelectionResult
    {
        public PromptStatus Status { get; internal set; }
        public SelectionSet Value { get; internal set; }
    }

    public class KeywordCollection : List<string> { }

    public class PromptStringOptions
    {
        public PromptStringOptions(string message) { Message = message; }
        public string Message { get; set; }
        public string DefaultValue { get; set; }
        public bool AllowSpaces { get; set; }
        public bool AllowNone { get; set; } = true;
        public KeywordCollection Keywords { get; } = new KeywordCollection();
    }

    public class PromptSelectionOptions
    {
        public string MessageForAdding { get; set; }
    }

    public class Editor
    {
        readonly Document doc;
        internal Editor(Document doc) { this.doc = doc; }

        public void WriteMessage(string message) { Application.Output(message); }

        /// <summary>A space ends the reply unless AllowSpaces is set.</summary>
        public PromptResult GetString(PromptStringOptions options)
        {
            string line = Application.ReadLine(options.Message + (options.DefaultValue != null ? " <" + options.DefaultValue + ">" : "") + ": ");
            if (line == null)
                return new PromptResult { Status = PromptStatus.Cancel };
            if (!options.AllowSpaces && line.IndexOf(' ') >= 0)
                line = line.Substring(0, line.IndexOf(' '));
            if (line == "" && !options.AllowNone)
                return new PromptResult { Status = PromptStatus.None, StringResult = "" };
            return new PromptResult { Status = PromptStatus.OK, StringResult = line };
        }

        /// <summary>The reply is "x,y" or "x,y,z".</summary>
        public PromptPointResult GetPoint(string message)
        {
            Point3d p;
            string line = Application.ReadLine(message + ": ");
            // A reply that does not parse as a point cancels the prompt in this stub, whereas
            // AutoCAD reports the invalid input and asks again.
            if (line == null || !TryPoint(line, out p))
                return new PromptPointResult { Status = PromptStatus.Cancel };
            return new PromptPointResult { Status = PromptStatus.OK, Value = p };
        }

        internal static bool TryPoint(string text, out Point3d p)
        {
            double[] v = new double[3];
            string[] parts = text.Split(',');
            p = new Point3d();
            if (parts.Length < 2 || parts.Length > 3)
                return false;
            for (int i = 0; i < parts.Length; i++)
                if (!double.TryParse(parts[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v[i]))
                    return false;
            p = new Point3d(v[0], v[1], v[2]);
            return true;
        }

        /// <summary>The reply "all" selects every entity of model space; otherwise it lists handles separated by commas.</summary>
        public PromptSelectionResult GetSelection(PromptSelectionOptions options)
        {
            string line = Application.ReadLine(options.MessageForAdding + ": ");
            Database db = doc.Database;
            BlockTableRecord model = (BlockTableRecord)db.objects[SymbolUtilityServices.GetBlockModelSpaceId(db).handle];
            List<ObjectId> ids = line == null ? new List<ObjectId>()
                : line.Trim().ToLower() == "all" ? model.ToList()
                : model.Where(id => line.Split(',').Select(s => s.Trim()).Contains(id.Handle.ToString())).ToList();
            if (ids.Count == 0)
                return new PromptSelectionResult { Status = PromptStatus.Error };
            return new PromptSelectionResult { Status = PromptStatus.OK, Value = new SelectionSet(ids.ToArray()) };
        }

        /// <summary>
        /// Runs the insert that the palette types: the block name, a newline and the point "X,Y".
        /// A name the drawing lacks is read from name.dwg in the block search folders.
        /// </summary>
        public void Command(string command)
        {
            // This stub only understands a block insert written as the name, a newline and a
            // point, and any other input throws; AutoCAD's Editor.Command takes the command name
            // and its arguments as separate values and runs any command.
            string[] parts = command.Split('\n');
            Point3d at;
            if (parts.Length != 2 || !TryPoint(parts[1], out at))
                throw new ArgumentException("Unknown command input: " + command);
            string name = parts[0];
            Database db = doc.Database;
            if (!db.table.Has(name))
            {
                string file = Application.SearchFolders.Select(f => System.IO.Path.Combine(f, name + ".dwg")).FirstOrDefault(System.IO.File.Exists);
                if (file == null)
                    throw new ArgumentException("Block not found: " + name);
                Database source = new Database(false, true);
                source.ReadDwgFile(file, System.IO.FileShare.Read, true, "");
                db.Insert(name, source, false);
            }
            BlockTableRecord model = (BlockTableRecord)db.objects[SymbolUtilityServices.GetBlockModelSpaceId(db).handle];
            model.AppendEntity(new BlockReference(at, db.table[name]));
            WriteMessage("Inserted " + name + " at " + at + "\n");
        }
    }
}
