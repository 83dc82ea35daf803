/*
 * Stand-in for the CAD host's drawing database: a block table of records holding lines, circles,
 * texts and block references, transactions that roll back unless committed, and a plain file form
 * of its own, written with a DWG-style header whose preview image lies at the address stored at
 * offset 0x0D, as in a real DWG file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Keeps a drawing as objects looked up by handle, with block table records listing their
    /// entity ids; a transaction snapshots the whole database with ToBytes when started and reloads
    /// it on Abort, or on Dispose without Commit, and SaveAs writes that same byte form behind a
    /// short header that ReadDwgFile reads back.
    /// </summary>
    public enum OpenMode { ForRead, ForWrite, ForNotify }
    public enum UnitsValue { Undefined = 0, Millimeters = 4 }
    public enum DwgVersion { Current, Newest }
    public enum DuplicateRecordCloning { Ignore = 1, Replace = 2 }

    public struct ObjectId
    {
        internal readonly Database db;
        internal readonly long handle;
        internal ObjectId(Database db, long handle) { this.db = db; this.handle = handle; }
        public bool IsNull { get { return db == null; } }
        public long Handle { get { return handle; } }
        public RXClass ObjectClass { get { return new RXClass(db.objects[handle].GetType()); } }
        public static bool operator ==(ObjectId a, ObjectId b) { return a.db == b.db && a.handle == b.handle; }
        public static bool operator !=(ObjectId a, ObjectId b) { return !(a == b); }
        public override bool Equals(object o) { return o is ObjectId && this == (ObjectId)o; }
        public override int GetHashCode() { return handle.GetHashCode(); }
    }

    public class ObjectIdCollection : List<ObjectId>
    {
        public ObjectIdCollection(IEnumerable<ObjectId> ids) : base(ids) { }
    }

    public class IdMapping { }

    public class DBObject : IDisposable
    {
        public ObjectId ObjectId { get; internal set; }
        internal ObjectId ownerId;
        public bool IsErased { get; private set; }
        /// <summary>
        /// Does nothing, unlike AutoCAD, which upgrades a read-open object so it can be changed;
        /// here any object may be changed as returned.
        /// </summary>
        public void UpgradeOpen() { }
        /// <summary>
        /// Removes the object outright, unlike AutoCAD, where an erased object stays in the
        /// database flagged as erased and can be unerased.
        /// </summary>
        public void Erase()
        {
            IsErased = true;
            Database db = ObjectId.db;
            ((BlockTableRecord)db.objects[ownerId.handle]).entities.Remove(ObjectId);
            db.objects.Remove(ObjectId.handle);
        }
        public void Dispose() { }
    }

    public class Entity : DBObject
    {
        public Colors.Color Color { get; set; } = Colors.Color.FromColorMethod(Colors.ColorMethod.ByLayer);
        public string Layer { get; set; } = "0";
        internal Entity Copy(Vector offset)
        {
            Entity e = (Entity)MemberwiseClone();
            e.Move(offset);
            return e;
        }
        internal virtual void Move(Vector v) { }
        internal virtual IEnumerable<Point3d> Points() { yield break; }
    }

    internal struct Vector
    {
        public double X, Y, Z;
        public Point3d Add(Point3d p) { return new Point3d(p.X + X, p.Y + Y, p.Z + Z); }
    }

    public class Line : Entity
    {
        public Point3d StartPoint { get; set; }
        public Point3d EndPoint { get; set; }
        public Line() { }
        public Line(Point3d start, Point3d end) { StartPoint = start; EndPoint = end; }
        public double Length { get { return StartPoint.DistanceTo(EndPoint); } }
        internal override void Move(Vector v) { StartPoint = v.Add(StartPoint); EndPoint = v.Add(EndPoint); }
        internal override IEnumerable<Point3d> Points() { yield return StartPoint; yield return EndPoint; }
    }

    public class Circle : Entity
    {
        public Point3d Center { get; set; }
        public double Radius { get; set; }
        internal override void Move(Vector v) { Center = v.Add(Center); }
        internal override IEnumerable<Point3d> Points()
        {
            yield return new Point3d(Center.X - Radius, Center.Y - Radius, 0);
            yield return new Point3d(Center.X + Radius, Center.Y + Radius, 0);
        }
    }

    public class DBText : Entity
    {
        public Point3d Position { get; set; }
        public string TextString { get; set; } = "";
        public double Height { get; set; } = 2.5;
        internal override void Move(Vector v) { Position = v.Add(Position); }
        internal override IEnumerable<Point3d> Points() { yield return Position; }
    }

    public class BlockReference : Entity
    {
        public Point3d Position { get; set; }
        public ObjectId BlockTableRecord { get; private set; }
        public BlockReference(Point3d position, ObjectId blockTableRecord) { Position = position; BlockTableRecord = blockTableRecord; }
        public string Name { get { return ((BlockTableRecord)BlockTableRecord.db.objects[BlockTableRecord.handle]).Name; } }
        internal override void Move(Vector v) { Position = v.Add(Position); }
        internal override IEnumerable<Point3d> Points() { yield return Position; }
    }

    public class BlockTableRecord : DBObject, IEnumerable<ObjectId>
    {
        public const string ModelSpace = "*Model_Space";
        internal readonly List<ObjectId> entities = new List<ObjectId>();
        public string Name { get; set; }
        public Point3d Origin { get; set; }
        public bool Explodable { get; set; } = true;
        public UnitsValue Units { get; set; }
        public ObjectId AppendEntity(Entity entity)
        {
            entity.ObjectId = ObjectId.db.Register(entity);
            entity.ownerId = ObjectId;
            entities.Add(entity.ObjectId);
            return entity.ObjectId;
        }
        public IEnumerator<ObjectId> GetEnumerator() { return entities.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class BlockTable : DBObject, IEnumerable<ObjectId>
    {
        internal readonly Dictionary<string, ObjectId> records = new Dictionary<string, ObjectId>(StringComparer.OrdinalIgnoreCase);
        public bool Has(string name) { return records.ContainsKey(name); }
        public ObjectId this[string name] { get { return records[name]; } }
        /// <summary>
        /// A name already in the table is silently replaced here, unlike AutoCAD, which throws for
        /// a duplicate record name.
        /// </summary>
        public ObjectId Add(BlockTableRecord record)
        {
            record.ObjectId = ObjectId.db.Register(record);
            records[record.Name] = record.ObjectId;
            return record.ObjectId;
        }
        public IEnumerator<ObjectId> GetEnumerator() { return records.Values.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public static class SymbolUtilityServices
    {
        public static ObjectId GetBlockModelSpaceId(Database db) { return db.table.records[BlockTableRecord.ModelSpace]; }
    }

    public static class HostApplicationServices
    {
        public static Database WorkingDatabase { get; set; }
    }

    public class TransactionManager
    {
        readonly Database db;
        internal TransactionManager(Database db) { this.db = db; }
        public Transaction StartTransaction() { return new Transaction(db); }
    }

    public class Transaction : IDisposable
    {
        readonly Database db;
        readonly byte[] before;
        bool done;
        internal Transaction(Database db) { this.db = db; before = db.ToBytes(); }
        /// <summary>
        /// The mode is ignored, so changing an object opened ForRead does not throw as it would in
        /// AutoCAD.
        /// </summary>
        public DBObject GetObject(ObjectId id, OpenMode mode)
        {
            DBObject o;
            if (id.db != db || !db.objects.TryGetValue(id.handle, out o))
                throw new InvalidOperationException("eWasErased");
            return o;
        }
        /// <summary>
        /// Does nothing, unlike AutoCAD, where this enlists the new object in the transaction;
        /// rollback here comes from the snapshot instead.
        /// </summary>
        public void AddNewlyCreatedDBObject(DBObject obj, bool add) { }
        public void Commit() { done = true; }
        public void Abort() { if (!done) db.Load(before); done = true; }
        public void Dispose() { Abort(); }
    }

    public class Database : IDisposable
    {
        internal readonly Dictionary<long, DBObject> objects = new Dictionary<long, DBObject>();
        internal BlockTable table;
        long next = 1;

        /// <summary>
        /// Both arguments are ignored: each database starts with only model space, unlike AutoCAD,
        /// whose default drawing also has paper space and the other symbol tables.
        /// </summary>
        public Database(bool buildDefaultDrawing, bool noDocument)
        {
            TransactionManager = new TransactionManager(this);
            Clear();
        }

        public string Filename { get; private set; } = "";
        public TransactionManager TransactionManager { get; }
        public ObjectId BlockTableId { get { return table.ObjectId; } }

        internal ObjectId Register(DBObject obj)
        {
            ObjectId id = new ObjectId(this, next++);
            objects[id.handle] = obj;
            return id;
        }

        void Clear()
        {
            objects.Clear();
            next = 1;
            table = new BlockTable();
            table.ObjectId = Register(table);
            table.Add(new BlockTableRecord { Name = BlockTableRecord.ModelSpace });
        }

        BlockTableRecord Record(string name) { return (BlockTableRecord)objects[table.records[name].handle]; }

        IEnumerable<Entity> Entities(BlockTableRecord r) { return r.entities.Select(id => (Entity)objects[id.handle]); }

        /// <summary>Copies the entities into the model space of target, moved so base becomes the origin.</summary>
        public void Wblock(Database target, ObjectIdCollection ids, Point3d basePoint, DuplicateRecordCloning cloning)
        {
            Copy(ids, target.Record(BlockTableRecord.ModelSpace), new Vector { X = -basePoint.X, Y = -basePoint.Y, Z = -basePoint.Z });
        }

        /// <summary>
        /// The mapping stays empty, unlike AutoCAD, which records each source id with its clone's
        /// id.
        /// </summary>
        public void DeepCloneObjects(ObjectIdCollection ids, ObjectId ownerId, IdMapping mapping, bool deferTranslation)
        {
            Copy(ids, (BlockTableRecord)objects[ownerId.handle], new Vector());
        }

        void Copy(IEnumerable<ObjectId> ids, BlockTableRecord owner, Vector offset)
        {
            Database target = owner.ObjectId.db;
            foreach (ObjectId id in ids)
            {
                Entity e = ((Entity)id.db.objects[id.handle]).Copy(offset);
                BlockReference br = e as BlockReference;
                if (br != null && target != this)
                {
                    BlockTableRecord def = (BlockTableRecord)objects[br.BlockTableRecord.handle];
                    if (!target.table.Has(def.Name))
                        target.Copy(def.entities, target.AddRecord(def.Name), new Vector());
                    e = new BlockReference(br.Position, target.table[def.Name]) { Color = br.Color, Layer = br.Layer };
                }
                owner.AppendEntity(e);
            }
        }

        BlockTableRecord AddRecord(string name)
        {
            BlockTableRecord r = new BlockTableRecord { Name = name };
            table.Add(r);
            return r;
        }

        /// <summary>Adds the model space of source as the block definition name and returns its id.</summary>
        public ObjectId Insert(string blockName, Database source, bool preserveSourceDatabase)
        {
            BlockTableRecord r = table.Has(blockName) ? Record(blockName) : AddRecord(blockName);
            foreach (ObjectId id in r.entities.ToList())
                objects.Remove(id.handle);
            r.entities.Clear();
            source.Copy(source.Record(BlockTableRecord.ModelSpace).entities, r, new Vector());
            return r.ObjectId;
        }

        /// <summary>
        /// Reads only the form SaveAs writes, unlike AutoCAD, which reads actual DWG files; share,
        /// conversion and password are ignored.
        /// </summary>
        public void ReadDwgFile(string fileName, FileShare share, bool allowCPConversion, string password)
        {
            byte[] file = File.ReadAllBytes(fileName);
            if (file.Length < 0x15 || !System.Text.Encoding.ASCII.GetString(file, 0, 2).Equals("AC"))
                throw new InvalidDataException("eBadDwgHeader");
            int length = BitConverter.ToInt32(file, 0x11);
            Load(file.Skip(0x15).Take(length).ToArray());
            Filename = fileName;
        }

        /// <summary>
        /// The version is ignored and the body is this stub's own format, not DWG as AutoCAD
        /// writes.
        /// </summary>
        public void SaveAs(string fileName, DwgVersion version)
        {
            byte[] body = ToBytes();
            byte[] image = Preview();
            using (BinaryWriter w = new BinaryWriter(File.Create(fileName)))
            {
                w.Write(System.Text.Encoding.ASCII.GetBytes("AC1032"));
                w.Write(new byte[7]);
                int seeker = 0x15 + body.Length;
                w.Write(seeker);
                w.Write(body.Length);
                w.Write(body);
                // Image section: sentinel, overall size, one record (code 2 = BMP header and bits).
                w.Write(new byte[] { 0x1F, 0x25, 0x6D, 0x07, 0xD4, 0x36, 0x28, 0x28, 0x9D, 0x57, 0xCA, 0x3F, 0x9D, 0x44, 0x10, 0x2B });
                w.Write(1 + 9 + image.Length);
                w.Write((byte)1);
                w.Write((byte)2);
                w.Write(seeker + 16 + 4 + 1 + 9);
                w.Write(image.Length);
                w.Write(image);
            }
            Filename = fileName;
        }

        /// <summary>Draws the model space in black on white and returns it as a DIB (BMP without its file header).</summary>
        byte[] Preview()
        {
            List<Entity> all = Entities(Record(BlockTableRecord.ModelSpace)).ToList();
            List<Point3d> pts = all.SelectMany(e => e.Points()).ToList();
            double minX = pts.Count > 0 ? pts.Min(p => p.X) : 0, minY = pts.Count > 0 ? pts.Min(p => p.Y) : 0;
            double size = pts.Count > 0 ? Math.Max(pts.Max(p => p.X) - minX, pts.Max(p => p.Y) - minY) : 0;
            double scale = size > 0 ? 56 / size : 1;
            Func<Point3d, PointF> map = p => new PointF((float)(4 + (p.X - minX) * scale), (float)(60 - (p.Y - minY) * scale));
            using (Bitmap bmp = new Bitmap(64, 64, PixelFormat.Format24bppRgb))
            using (Graphics g = Graphics.FromImage(bmp))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(System.Drawing.Color.White);
                foreach (Entity e in all)
                {
                    Line l = e as Line;
                    Circle c = e as Circle;
                    if (l != null)
                        g.DrawLine(Pens.Black, map(l.StartPoint), map(l.EndPoint));
                    else if (c != null)
                    {
                        PointF tl = map(new Point3d(c.Center.X - c.Radius, c.Center.Y + c.Radius, 0));
                        g.DrawEllipse(Pens.Black, tl.X, tl.Y, (float)(2 * c.Radius * scale), (float)(2 * c.Radius * scale));
                    }
                }
                bmp.Save(ms, ImageFormat.Bmp);
                return ms.ToArray().Skip(14).ToArray();
            }
        }

        internal byte[] ToBytes()
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            List<BlockTableRecord> records = table.records.Values.Select(id => (BlockTableRecord)objects[id.handle]).ToList();
            w.Write(records.Count);
            foreach (BlockTableRecord r in records)
                w.Write(r.Name);
            foreach (BlockTableRecord r in records)
            {
                w.Write(r.entities.Count);
                foreach (Entity e in Entities(r))
                {
                    w.Write(e.GetType().Name);
                    w.Write(e.Layer);
                    w.Write((int)e.Color.ColorMethod);
                    Point3d[] p = e is Line ? new[] { ((Line)e).StartPoint, ((Line)e).EndPoint } : e.Points().Take(1).ToArray();
                    if (e is Circle) p = new[] { ((Circle)e).Center };
                    foreach (Point3d q in p) { w.Write(q.X); w.Write(q.Y); w.Write(q.Z); }
                    if (e is Circle) w.Write(((Circle)e).Radius);
                    if (e is DBText) { w.Write(((DBText)e).TextString); w.Write(((DBText)e).Height); }
                    if (e is BlockReference) w.Write(((BlockReference)e).Name);
                }
            }
            return ms.ToArray();
        }

        internal void Load(byte[] data)
        {
            Clear();
            BinaryReader rd = new BinaryReader(new MemoryStream(data));
            Func<Point3d> pt = () => new Point3d(rd.ReadDouble(), rd.ReadDouble(), rd.ReadDouble());
            int count = rd.ReadInt32();
            List<BlockTableRecord> records = new List<BlockTableRecord>();
            for (int i = 0; i < count; i++)
            {
                string name = rd.ReadString();
                records.Add(table.Has(name) ? Record(name) : AddRecord(name));
            }
            foreach (BlockTableRecord r in records)
            {
                int n = rd.ReadInt32();
                for (int i = 0; i < n; i++)
                {
                    string kind = rd.ReadString();
                    string layer = rd.ReadString();
                    Colors.Color color = Colors.Color.FromColorMethod((Colors.ColorMethod)rd.ReadInt32());
                    Entity e;
                    if (kind == "Line") e = new Line(pt(), pt());
                    else if (kind == "Circle") e = new Circle { Center = pt(), Radius = rd.ReadDouble() };
                    else if (kind == "DBText") e = new DBText { Position = pt(), TextString = rd.ReadString(), Height = rd.ReadDouble() };
                    else { Point3d p = pt(); e = new BlockReference(p, table[rd.ReadString()]); }
                    e.Layer = layer;
                    e.Color = color;
                    r.AppendEntity(e);
                }
            }
        }

        public void Dispose() { }
    }
}
