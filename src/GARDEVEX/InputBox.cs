using System.Windows.Forms;

namespace GARDEVEX
{
    /// <summary>
    /// Asks for one line of text in an InputForm; closing the dialog without OK gives "".
    /// </summary>
    public static class InputBox
    {
        public static string ShowInputDialog(string prompt, string title)
        {
            using (InputForm form = new InputForm())
            {
                form.Text = title;
                form.Controls["label1"].Text = prompt;
                return form.ShowDialog() == DialogResult.OK ? form.GetText() : "";
            }
        }
    }
}
