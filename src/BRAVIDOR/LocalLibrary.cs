/*
 * The local block library that the trial object hands to the palette: categories (BlockType) and
 * blocks (BlockDwg) kept on this machine as one XML index plus one dwg file per block, in the
 * folder named by GARDEVEX_LIBRARY (else the user's application data). A new library starts with
 * one category.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using GARDEVEX;
using GARDEVEX.KDPM网络服务;

namespace BRAVIDOR
{
    public partial class TrialLCS
    {
        static readonly BlockLibrary library = new BlockLibrary();

        /// <summary>The address of the product's site, ":443" included; a setting points it at this machine.</summary>
        public string UserName
        {
            get { return Environment.GetEnvironmentVariable("GARDEVEX_SITE") ?? "http://127.0.0.1:443/"; }
        }

        public BlockLibrary COMInterface { get { return library; } }

        public BlockLibrary CommonService { get { return library; } }
    }

    public class BlockType
    {
        public int blocktypeid;
        public string name;
    }

    public class BlockDwg
    {
        public int id;
        public int objectid;
        public int entityid;
        public string entityguid;
        public string objname;
        public string name;
        public int blocktypeid;
        public ModifyType status;
        public DateTime modifytime;

        /// <summary>The block's dwg file in the library folder.</summary>
        [XmlIgnore]
        public byte[] data
        {
            get { return File.ReadAllBytes(BlockLibrary.FilePath(objectid)); }
        }
    }

    public class BlockLibrary
    {
        public List<BlockType> types = new List<BlockType>();
        public List<BlockDwg> blocks = new List<BlockDwg>();
        public int lastid;

        static string Folder
        {
            get { return Environment.GetEnvironmentVariable("GARDEVEX_LIBRARY") ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GARDEVEX"); }
        }

        internal static string FilePath(int objectid)
        {
            return Path.Combine(Folder, objectid + ".dwg");
        }

        static BlockLibrary Load()
        {
            string index = Path.Combine(Folder, "library.xml");
            if (!File.Exists(index))
                return new BlockLibrary { types = { new BlockType { blocktypeid = 1, name = "我的图块" } } };
            using (FileStream f = File.OpenRead(index))
                return (BlockLibrary)new XmlSerializer(typeof(BlockLibrary)).Deserialize(f);
        }

        static void Save(BlockLibrary lib)
        {
            Directory.CreateDirectory(Folder);
            using (FileStream f = File.Create(Path.Combine(Folder, "library.xml")))
                new XmlSerializer(typeof(BlockLibrary)).Serialize(f, lib);
        }

        public BlockType[] GetBlockTypes(string ticket, int parentid)
        {
            return Load().types.ToArray();
        }

        public BlockDwg[] GetBlocksToArray(string ticket, int blocktypeid, int start)
        {
            return Load().blocks.FindAll(b => b.blocktypeid == blocktypeid && b.status != ModifyType.Del).ToArray();
        }

        public BlockDwg GetDBFileBlock(int objectid)
        {
            return Load().blocks.Find(b => b.objectid == objectid);
        }

        public BlockDwg AddBlock(string ticket, FileBlock block, BlockType type)
        {
            return Add(block.data, type, block.name);
        }

        /// <summary>Adds the dwg file as a block; with checkexist, a name the category holds already gives null.</summary>
        public BlockDwg AddBlock(string filepath, BlockType type, string name, bool checkexist)
        {
            if (checkexist && Array.Exists(GetBlocksToArray(null, type.blocktypeid, 0), b => b.objname == name))
                return null;
            return Add(File.ReadAllBytes(filepath), type, name);
        }

        BlockDwg Add(byte[] data, BlockType type, string name)
        {
            BlockLibrary lib = Load();
            int id = ++lib.lastid;
            BlockDwg block = new BlockDwg { id = id, objectid = id, entityid = id, entityguid = Guid.NewGuid().ToString(), objname = name, name = name, blocktypeid = type.blocktypeid, status = ModifyType.Add, modifytime = DateTime.Now };
            Directory.CreateDirectory(Folder);
            File.WriteAllBytes(FilePath(id), data);
            lib.blocks.Add(block);
            Save(lib);
            return block;
        }

        public bool DeleteBlock(string ticket, int id)
        {
            return Remove(b => b.id == id);
        }

        public bool DeleteBlock(int entityid, string entityguid, string objname)
        {
            return Remove(b => b.entityid == entityid && b.entityguid == entityguid && b.objname == objname);
        }

        bool Remove(Predicate<BlockDwg> match)
        {
            BlockLibrary lib = Load();
            BlockDwg block = lib.blocks.Find(match);
            if (block == null)
                return false;
            lib.blocks.Remove(block);
            File.Delete(FilePath(block.objectid));
            Save(lib);
            return true;
        }

        /// <summary>Records a change to a block; a block marked Del stays in the index but is no longer listed.</summary>
        public bool CUFileBlockStatus(string ticket, int id, ModifyType status, string remark, DateTime time)
        {
            BlockLibrary lib = Load();
            BlockDwg block = lib.blocks.Find(b => b.id == id);
            if (block == null)
                return false;
            block.status = status;
            block.modifytime = time;
            Save(lib);
            return true;
        }
    }
}
