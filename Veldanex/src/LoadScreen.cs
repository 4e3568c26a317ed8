/*
 * A borderless, topmost window with one centred label, which the caller shows, hides and updates
 * through the two Do_ methods.
 */
namespace Veldanex
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Shown while the speech engine loads, with the engine's status text.
    /// </summary>
    public class LoadScreen : Form
    {
        private Label statusLbl;

        public LoadScreen()
        {
            this.statusLbl = new System.Windows.Forms.Label();
            this.statusLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.statusLbl.Text = "Loading...";
            this.ClientSize = new System.Drawing.Size(260, 60);
            this.Controls.Add(this.statusLbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
        }

        public void Do_LoadScreenChange(string s)
        {
            statusLbl.Text = s;
            // This repaints the label at once, so the text appears even while the message loop is
            // held up by the work that reported it.
            statusLbl.Refresh();
        }

        public void Do_ShowLoadScreen(bool b)
        {
            Visible = b;
        }
    }
}
