// Stand-in for the block service's server: a small SOAP 1.1 server for IKDPMService, keeping its data on disk.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace KDPMServer
{
    public class Server
    {
        static readonly XNamespace S = "http://schemas.xmlsoap.org/soap/envelope/", T = "http://tempuri.org/",
            D = "http://schemas.datacontract.org/2004/07/KDPMSERVER", A = "http://schemas.microsoft.com/2003/10/Serialization/Arrays",
            Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        readonly HttpListener listener = new HttpListener();
        readonly string dir, index;
        readonly XElement db; // <db types="last id" dwgs="last id"><type id name/><dwg id name type pass/></db>; bytes in <id>.dwg

        public Server(string url, string dataDir)
        {
            var u = new Uri(url);
            listener.Prefixes.Add("http://127.0.0.1:" + u.Port + u.AbsolutePath.TrimEnd('/') + "/");
            dir = dataDir;
            Directory.CreateDirectory(dir);
            index = Path.Combine(dir, "index.xml");
            // A new store starts with one category, as the palette's menus hang on its tree's nodes.
            db = File.Exists(index) ? XElement.Load(index) : new XElement("db", new XAttribute("types", 1), new XAttribute("dwgs", 0),
                new XElement("type", new XAttribute("id", 1), new XAttribute("name", "通用图块")));
        }

        public void Start()
        {
            listener.Start();
            new Thread(() => { while (listener.IsListening) try { Handle(listener.GetContext()); } catch (Exception) { } }) { IsBackground = true }.Start();
        }

        public void Stop() { listener.Close(); }

        void Handle(HttpListenerContext ctx)
        {
            object body;
            try
            {
                var op = XDocument.Load(ctx.Request.InputStream).Root.Element(S + "Body").Elements().First();
                body = new XElement(T + (op.Name.LocalName + "Response"), Call(op.Name.LocalName, op));
                db.Save(index);
            }
            catch (Exception e)
            {
                ctx.Response.StatusCode = 500;
                body = new XElement(S + "Fault", new XElement("faultcode", "s:Server"), new XElement("faultstring", e.Message));
            }
            var bytes = Encoding.UTF8.GetBytes(new XElement(S + "Envelope", new XAttribute(XNamespace.Xmlns + "s", S),
                new XElement(S + "Body", body)).ToString(SaveOptions.DisableFormatting));
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        static string Arg(XElement a, string name)
        {
            var e = a.Descendants().FirstOrDefault(x => x.Name.LocalName == name);
            return e == null || (string)e.Attribute(Xsi + "nil") == "true" ? null : e.Value;
        }

        static XElement E(string name, object value) { return new XElement(T + name, value); }

        XElement Find(string kind, string id) { return db.Elements(kind).FirstOrDefault(x => (string)x.Attribute("id") == id); }

        string TypePath(XElement d) { return "/" + (string)Find("type", (string)d.Attribute("type")).Attribute("name"); }

        object Call(string op, XElement a)
        {
            string key = Environment.GetEnvironmentVariable("KDPM_SUPERKEY");
            bool su = !string.IsNullOrEmpty(key) && Arg(a, "superkey") == key, pass = Arg(a, "ispass") == "true";
            var dwgs = db.Elements("dwg");
            switch (op)
            {
                case "GetTypeData":
                    return E(op + "Result", new object[] { new XElement(D + "Id", "0"), new XElement(D + "Name", ""), new XElement(D + "Path", "/"),
                        new XElement(D + "Children", db.Elements("type").Select(t => new XElement(D + "PMType", new XElement(D + "Id", (string)t.Attribute("id")),
                            new XElement(D + "Name", (string)t.Attribute("name")), new XElement(D + "Path", "/" + (string)t.Attribute("name"))))) });
                case "GetTypeSDwg":
                    return List(op, a, dwgs.Where(d => (string)d.Attribute("type") == Arg(a, "TypeId") && (bool)d.Attribute("pass") == pass));
                case "GetSDwg":
                    string s = Arg(a, "searchstr") ?? "", tp = Arg(a, "typepath");
                    return List(op, a, dwgs.Where(d => ((string)d.Attribute("name")).IndexOf(s, StringComparison.OrdinalIgnoreCase) >= 0
                        && (string.IsNullOrEmpty(tp) || TypePath(d) == tp) && (bool)d.Attribute("pass") == pass));
                case "GetAllNotAllowDwg":
                    return List(op, a, dwgs.Where(d => su && !(bool)d.Attribute("pass")));
                case "GetAllId":
                    return E(op + "Result", dwgs.Where(d => TypePath(d) == Arg(a, "TypePath")).Select(d => new XElement(A + "string", (string)d.Attribute("id"))));
                case "GetDwg":
                    return Find("dwg", Arg(a, "id")) == null ? null : E(op + "Result", Convert.ToBase64String(File.ReadAllBytes(Bin(Arg(a, "id")))));
                case "License":
                    return E(op + "Result", "");
                default:
                    return E(op + "Result", Change(op, a, su));
            }
        }

        object List(string op, XElement a, IEnumerable<XElement> found)
        {
            var all = found.ToList();
            int start = int.Parse(Arg(a, "start") ?? "0"), count = int.Parse(Arg(a, "count") ?? all.Count.ToString());
            return new[] { E(op + "Result", all.Skip(start).Take(count).Select(d => new XElement(D + "SearchDwg",
                new XElement(D + "Id", (string)d.Attribute("id")), new XElement(D + "Name", (string)d.Attribute("name")),
                new XElement(D + "TypeId", (string)d.Attribute("type")), new XElement(D + "TypePath", TypePath(d)),
                new XElement(D + "IsPass", (bool)d.Attribute("pass"))))), E("totalcount", all.Count) };
        }

        bool Change(string op, XElement a, bool su)
        {
            XElement t, d = Find("dwg", Arg(a, "Id"));
            switch (op)
            {
                case "UploadDwg":
                    if ((t = Find("type", Arg(a, "TypeId"))) == null) return false;
                    string id = Next("dwgs");
                    File.WriteAllBytes(Bin(id), Convert.FromBase64String(Arg(a, "Data") ?? ""));
                    db.Add(new XElement("dwg", new XAttribute("id", id), new XAttribute("name", Arg(a, "Name") ?? ""),
                        new XAttribute("type", (string)t.Attribute("id")), new XAttribute("pass", su)));
                    return true;
                case "AddType":
                    string name = Arg(a, "TypeName");
                    if (!su || (Arg(a, "Id") ?? "0") != "0" || string.IsNullOrEmpty(name)) return false;
                    db.Add(new XElement("type", new XAttribute("id", Next("types")), new XAttribute("name", name)));
                    return true;
                case "RenameType":
                    if (!su || (t = Find("type", Arg(a, "Id"))) == null) return false;
                    t.SetAttributeValue("name", Arg(a, "NewTypeName"));
                    return true;
                case "DeleteType":
                    t = string.IsNullOrEmpty(Arg(a, "TypeId")) ? db.Elements("type").FirstOrDefault(x => "/" + (string)x.Attribute("name") == Arg(a, "Path"))
                        : Find("type", Arg(a, "TypeId"));
                    if (!su || t == null) return false;
                    foreach (var x in db.Elements("dwg").Where(y => (string)y.Attribute("type") == (string)t.Attribute("id")).ToList()) Remove(x);
                    t.Remove();
                    return true;
                case "DeleteDwg":
                    if (!su || d == null) return false;
                    Remove(d);
                    return true;
                case "RenameDwg":
                    if (!su || d == null) return false;
                    d.SetAttributeValue("name", Arg(a, "name"));
                    return true;
                case "AllowDwg":
                    if (!su || d == null) return false;
                    d.SetAttributeValue("pass", true);
                    return true;
                default:
                    throw new InvalidOperationException("Unknown operation " + op);
            }
        }

        string Next(string kind)
        {
            int n = (int)db.Attribute(kind) + 1;
            db.SetAttributeValue(kind, n);
            return n.ToString();
        }

        string Bin(string id) { return Path.Combine(dir, id + ".dwg"); }

        void Remove(XElement d)
        {
            File.Delete(Bin((string)d.Attribute("id")));
            d.Remove();
        }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            string url = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("KDPM_SERVICE_URL") ?? "http://127.0.0.1:8733/KDPMService.asmx";
            string data = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("KDPM_DATA")
                ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".kdpm-data");
            new Server(url, data).Start();
            Console.WriteLine(url);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
