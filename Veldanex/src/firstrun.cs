/*
 * Shows a fixed welcome text covering three things: saying a prefix and then an entry name,
 * holding the hotkey when it is on, and opening the library from the tray icon. Its single OK
 * button closes the window.
 */
namespace Veldanex
{
    using System.Windows.Forms;

    /// <summary>
    /// Tells a new user how to use the program.
    /// </summary>
    public class firstrun : Form
    {
        private Label howToLbl;
        private Button okBtn;

        public firstrun()
        {
            this.howToLbl = new System.Windows.Forms.Label();
            this.okBtn = new System.Windows.Forms.Button();
            this.howToLbl.Location = new System.Drawing.Point(12, 12);
            this.howToLbl.Size = new System.Drawing.Size(336, 100);
            // The example follows the form that SAPIActions matches: a category's prefix words, a
            // space, and then the entry's name.
            this.howToLbl.Text = "Say a category's prefix and then an entry's name, for example \"Open example\". "
                + "When HotKey > Activated is on, hold the hotkey while you speak.\n\n"
                + "Double-click the tray icon to customize the library.";
            this.okBtn.Location = new System.Drawing.Point(273, 118);
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.Text = "OK";
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // Enter presses OK, which closes the window. No CancelButton is set, so Escape does
            // nothing special here.
            this.AcceptButton = this.okBtn;
            this.ClientSize = new System.Drawing.Size(360, 153);
            this.Controls.Add(this.howToLbl);
            this.Controls.Add(this.okBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Welcome to Veldanex";
        }

        private void okBtn_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
