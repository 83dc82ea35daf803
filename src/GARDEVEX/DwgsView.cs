/*
 * A ListView that sets the spacing of its large-icon cells from perallwidth and perallheight once
 * its window handle exists, and then turns on double buffering.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Reflection;

namespace GARDEVEX
{
	public class DwgsView:ListView
	{
		int LVM_SETICONSPACING = 0x1035;

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);


		public DwgsView()
		{
			this.HandleCreated+=new EventHandler(DwgsView_HandleCreated);
		}

		/// <summary>
		/// This runs on handle creation, so the sizes must be set before the control is shown;
		/// later changes are not sent again.
		/// </summary>
		private void DwgsView_HandleCreated(object sender, EventArgs e)//显示缩略图的函数。
		{

			// The spacing is packed into lParam with the width in the low word and the height in
			// the high word, e.g. 120 and 140 give 140 << 16 | 120 = 9175160.
			SendMessage(this.Handle, LVM_SETICONSPACING, 0, perallheight << 16 | perallwidth);

			// DoubleBuffered is protected on Control, so it is set through reflection.
			this.GetType().InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, this, new object[] { true });

		}


		private int _perwidth = 0;//每个缩略图的宽
		private int _perheight = 0;//每个缩略图的高
		private int _perallwidth = 0;//每个缩略图跟文字的总宽
		private int _perallheight = 0;//每个缩略图跟文字的总高

		public int perwidth//宽
		{
			get { return _perwidth; }
			set { _perwidth = value; }
		}
		public int perheight//高
		{
			get { return _perheight; }
			set { _perheight = value; }
		}
		public int perallwidth//总宽
		{
			get { return _perallwidth; }
			set { _perallwidth = value; }
		}
		public int perallheight//总高
		{
			get { return _perallheight; }
			set { _perallheight = value; }
		}

	}
}
