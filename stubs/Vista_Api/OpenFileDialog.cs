// Stand-in for the Vista_Api library's file dialog: hands the work on to the framework's dialog.
using System.Windows.Forms;

namespace Vista_Api
{
    public class OpenFileDialog
    {
        private System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();

        public string Filter
        {
            get { return dialog.Filter; }
            set { dialog.Filter = value; }
        }

        public string FileName
        {
            get { return dialog.FileName; }
        }

        public DialogResult ShowDialog()
        {
            return dialog.ShowDialog();
        }
    }
}
