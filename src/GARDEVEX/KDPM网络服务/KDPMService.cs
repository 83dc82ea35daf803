/*
 * The palette's view of the block service: categories (用户分类) and blocks (FileBlock) as the
 * trees show them, and the calls the palette makes, each going through the IKDPMService client
 * GARDEVEXService. The first argument of each call is an unused ticket. Changes send the super key
 * that the super login stored.
 */
using System;
using System.IO;
using System.Linq;
using GARDEVEX.KDPMS;

namespace GARDEVEX.KDPM网络服务
{
    public class 用户分类
    {
        public int id;
        public string name;
    }

    public class FileBlock
    {
        public int id;
        public string name;
        public string type;
        byte[] _data;

        /// <summary>The dwg file's bytes, fetched from the service on first use.</summary>
        public byte[] data
        {
            get { return _data ?? (_data = Setting.Service.GetDwg(id.ToString())); }
            set { _data = value; }
        }
    }

    public class KDPMService : GARDEVEXService
    {
        public string SuperKey;

        public 用户分类[] SearchUserType(string ticket, int parentid, string kind)
        {
            PMType root = GetTypeData();
            return Array.ConvertAll(root.Children ?? new PMType[0], t => new 用户分类 { id = int.Parse(t.Id), name = t.Name });
        }

        public FileBlock[] GetFileBlocksToArray(string ticket, int typeid, int start)
        {
            return Array.ConvertAll(Dwgs(typeid, start, true), d => new FileBlock { id = int.Parse(d.Id), name = d.Name });
        }

        SearchDwg[] Dwgs(int typeid, int start, bool ispass)
        {
            int total;
            bool totalSpecified;
            return GetTypeSDwg(typeid.ToString(), start, true, int.MaxValue, true, ispass, true, out total, out totalSpecified) ?? new SearchDwg[0];
        }

        public bool AddXKTreeNode(string ticket, string name, int parentid, string kind)
        {
            bool ok, okSpecified;
            AddType(new PMType { Id = parentid.ToString() }, name, SuperKey, out ok, out okSpecified);
            return ok;
        }

        public bool DelUserType(string ticket, int id, string kind)
        {
            bool ok, okSpecified;
            DeleteType(null, id.ToString(), SuperKey, out ok, out okSpecified);
            return ok;
        }

        public bool DelUserType(string ticket, string name, string kind)
        {
            bool ok, okSpecified;
            DeleteType("/" + name, null, SuperKey, out ok, out okSpecified);
            return ok;
        }

        public bool RenameXKTreeNode(string ticket, string name, int id, string kind)
        {
            bool ok, okSpecified;
            RenameType(id.ToString(), name, SuperKey, out ok, out okSpecified);
            return ok;
        }

        public bool RenameXKTreeNode(string ticket, string name, string oldname, 用户分类 type, string kind)
        {
            return RenameXKTreeNode(ticket, name, type.id, kind);
        }

        public bool InsertFileBlock2Database(string ticket, 用户分类 type, string filename)
        {
            return Upload(type.id, Path.GetFileNameWithoutExtension(filename), File.ReadAllBytes(filename));
        }

        bool Upload(int typeid, string name, byte[] data)
        {
            bool ok, okSpecified;
            UploadDwg(new PMDwg { Name = name, TypeId = typeid.ToString(), Ext = ".dwg", Data = data, superkey = SuperKey }, out ok, out okSpecified);
            return ok;
        }

        public FileBlock AddFileBlock(string ticket, BRAVIDOR.BlockDwg block, 用户分类 type)
        {
            return AddFileBlock(ticket, block, block.objname, type.id, 1);
        }

        public FileBlock AddFileBlock(string ticket, BRAVIDOR.BlockDwg block, string name, 用户分类 type)
        {
            return AddFileBlock(ticket, block, name, type.id, 1);
        }

        /// <summary>
        /// Uploads a local block into the category typeid and returns the stored record, the
        /// newest of that category. Status 2 uploads it for insertion: the file is also written to
        /// the temp folder as name.dwg, where the host looks for a block the drawing lacks.
        /// </summary>
        public FileBlock AddFileBlock(string ticket, BRAVIDOR.BlockDwg block, string name, int typeid, int status)
        {
            byte[] data = block.data;
            if (!Upload(typeid, name, data))
                return null;
            if (status == 2)
                File.WriteAllBytes(Path.Combine(Path.GetTempPath(), name + ".dwg"), data);
            SearchDwg last = null;
            foreach (SearchDwg d in Dwgs(typeid, 0, true).Concat(Dwgs(typeid, 0, false)))
                if (last == null || int.Parse(d.Id) > int.Parse(last.Id)) last = d;
            return new FileBlock { id = int.Parse(last.Id), name = last.Name, type = ".dwg", data = data };
        }

        public FileBlock GetFileBlock(string ticket, int id)
        {
            int total;
            bool totalSpecified;
            SearchDwg[] all = GetSDwg("", null, 0, true, int.MaxValue, true, true, true, out total, out totalSpecified) ?? new SearchDwg[0];
            SearchDwg d = Array.Find(all, x => x.Id == id.ToString());
            return new FileBlock { id = id, name = d.Name, type = ".dwg", data = GetDwg(d.Id) };
        }

        public bool DelFileBlock(string ticket, int id)
        {
            bool ok, okSpecified;
            DeleteDwg(id.ToString(), SuperKey, out ok, out okSpecified);
            return ok;
        }

        public bool RenKFileBlock(string ticket, int id, string name)
        {
            bool ok, okSpecified;
            RenameDwg(id.ToString(), name, SuperKey, out ok, out okSpecified);
            return ok;
        }
    }
}
