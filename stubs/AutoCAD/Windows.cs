/*
 * Stand-in for the CAD host's palette set: a real tool window holding the added controls, shown
 * and hidden through Visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.AutoCAD.Windows
{
    [Flags]
    public enum PaletteSetStyles { ShowPropertiesMenu = 2, ShowAutoHideButton = 4, ShowCloseButton = 8, NameEditable = 16, ShowTabForSingle = 64, Snappable = 32 }

    [Flags]
    public enum DockSides { None = 0, Left = 0x1000, Right = 0x2000, Top = 0x4000, Bottom = 0x8000 }

    public class PaletteSet
    {
        public Form Window { get; }

        public PaletteSet(string name, Guid id)
        {
            Window = new Form { Text = name, FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, Size = new Size(320, 600) };
            Window.FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; Window.Hide(); } };
        }

        /// <summary>
        /// Style and DockEnabled are only stored in this stub; in AutoCAD they set the palette's
        /// buttons and where it may dock.
        /// </summary>
        public PaletteSetStyles Style { get; set; }
        public DockSides DockEnabled { get; set; }
        public Size MinimumSize { get { return Window.MinimumSize; } set { Window.MinimumSize = value; } }

        public void Add(string name, Control control)
        {
            control.Dock = DockStyle.Fill;
            Window.Controls.Add(control);
        }

        public bool Visible
        {
            get { return Window.Visible; }
            set { if (value) Window.Show(); else Window.Hide(); }
        }
    }
}
