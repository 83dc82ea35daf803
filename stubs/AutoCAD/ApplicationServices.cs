/*
 * Stand-in for the CAD host's application and document services: one document manager whose
 * editors read the host's typed input, and the folders where inserted blocks are looked up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public class Document
    {
        internal Document(Database db)
        {
            Database = db;
            Editor = new Editor(this);
        }
        public Database Database { get; }
        public Editor Editor { get; }
        public string Name { get { return Database.Filename; } }
    }

    public class DocumentCollection
    {
        readonly List<Document> documents = new List<Document>();
        Document active;

        public Document MdiActiveDocument
        {
            get { return active; }
            set { active = value; HostApplicationServices.WorkingDatabase = value.Database; }
        }

        public Document GetDocument(Database db) { return documents.FirstOrDefault(d => d.Database == db); }

        /// <summary>Opens a drawing file, or a new empty drawing saved under that name when it does not exist.</summary>
        public Document Open(string fileName)
        {
            Database db = new Database(true, false);
            if (File.Exists(fileName))
                db.ReadDwgFile(fileName, FileShare.Read, true, "");
            else
                db.SaveAs(fileName, DwgVersion.Newest);
            Document doc = new Document(db);
            documents.Add(doc);
            MdiActiveDocument = doc;
            return doc;
        }
    }

    public static class Application
    {
        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();

        /// <summary>Where prompts read the next typed line; null means no more input.</summary>
        public static Func<string, string> ReadLine = prompt => { Console.Write(prompt); return Console.ReadLine(); };

        public static Action<string> Output = text => Console.Write(text);

        /// <summary>Folders searched for name.dwg when an insert names a block the drawing lacks.</summary>
        public static List<string> SearchFolders { get; } = new List<string> { Path.GetTempPath() };
    }
}
