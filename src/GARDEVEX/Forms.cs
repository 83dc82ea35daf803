/*
 * The palette's small dialogs: the super login, the list of blocks awaiting approval, the QQ
 * contact tip, and the thumbnails of the local dwg files.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GARDEVEX.Core;
using GARDEVEX.KDPMS;

namespace GARDEVEX
{
    /// <summary>Super login: the key typed is kept for the service's changes and sets Permiss to 1.</summary>
    public class PasswordForm : Form
    {
        TextBox key = new TextBox { Dock = DockStyle.Top, UseSystemPasswordChar = true };

        public PasswordForm()
        {
            Text = "超级权限登录";
            Button ok = new Button { Text = "登录", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(key);
            Controls.Add(ok);
            AcceptButton = ok;
            Height = 110;
            FormClosed += (s, e) =>
            {
                if (DialogResult != DialogResult.OK || key.Text == "") return;
                Setting.Service.SuperKey = key.Text;
                Setting.Permiss = 1;
            };
        }
    }

    /// <summary>Lists the server's blocks awaiting approval; 审批 approves the checked ones.</summary>
    public class NoPassBlockForm : Form
    {
        CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, FormattingEnabled = true };

        public NoPassBlockForm()
        {
            Text = "未审批列表";
            Button allow = new Button { Text = "审批", Dock = DockStyle.Bottom };
            allow.Click += (s, e) =>
            {
                foreach (SearchDwg d in list.CheckedItems)
                {
                    bool ok, okSpecified;
                    Setting.Service.AllowDwg(d.Id, Setting.Service.SuperKey, out ok, out okSpecified);
                }
                Fill();
            };
            Controls.Add(list);
            Controls.Add(allow);
            list.Format += (s, e) => e.Value = (e.ListItem as SearchDwg).TypePath + "/" + (e.ListItem as SearchDwg).Name;
            Fill();
        }

        void Fill()
        {
            int total;
            bool totalSpecified;
            list.Items.Clear();
            foreach (SearchDwg d in Setting.Service.GetAllNotAllowDwg(0, true, int.MaxValue, true, Setting.Service.SuperKey, out total, out totalSpecified) ?? new SearchDwg[0])
                list.Items.Add(d);
        }
    }

    /// <summary>How to reach the makers by QQ.</summary>
    public class tipForm1 : Form
    {
        public tipForm1()
        {
            Text = "QQ联系";
            Controls.Add(new Label { Dock = DockStyle.Fill, Text = "QQ联系: 请在关于注册中查看管理标识后联系我们。\n" + Setting.URL });
        }
    }

    /// <summary>The dwg files of a folder as thumbnails read from their preview images.</summary>
    public class ClientDwgsForm : Form
    {
        public DwgsView view = new DwgsView { Dock = DockStyle.Fill, perwidth = 100, perheight = 100, perallwidth = 120, perallheight = 140 };

        public ClientDwgsForm(string folder)
        {
            Text = folder;
            view.LargeImageList = new ImageList { ImageSize = new System.Drawing.Size(view.perwidth, view.perheight) };
            foreach (string file in Directory.GetFiles(folder, "*.dwg"))
            {
                DwgFile dwg = new DwgFile(new FileInfo(file));
                System.Drawing.Image image = dwg.GetImage(view.perwidth, view.perheight);
                if (image != null)
                    view.LargeImageList.Images.Add(file, image);
                view.Items.Add(new ListViewItem(dwg.fileinfo.Name, file) { Tag = dwg });
            }
            Controls.Add(view);
        }
    }
}
