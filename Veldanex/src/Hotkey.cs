/*
 * Offers a fixed choice of keys in a drop-down and preselects the one whose code was passed in. On
 * OK it raises HotkeySet with the chosen key's code. OK, Cancel, Enter, Escape and the window's
 * close button all only hide the form. The caller can therefore show the same instance again, with
 * the selection as it was last left.
 */
namespace Veldanex
{
    using System.Windows.Forms;

    /// <summary>
    /// Chooses the key held while speaking. Closing only hides it, since Main keeps one instance.
    /// </summary>
    public class Hotkey : Form
    {
        // The keys that Main.StatusBar names, with their virtual-key codes.
        private static readonly string[] keyNames = { "Left Arrow", "Up Arrow", "Right Arrow", "Down Arrow", "L-Ctrl", "R-Ctrl", "L-Shift", "R-Shift", "Caps Lock" };
        /// <summary>
        /// These codes run parallel to keyNames: a name's index in the combo box is also the index
        /// of its code. Both arrays must therefore keep the same order and length.
        /// </summary>
        private static readonly int[] keyCodes = { 0x25, 0x26, 0x27, 0x28, 0xA2, 0xA3, 0xA0, 0xA1, 0x14 };
        private ComboBox keyCombo;
        private Button okBtn;
        private Button cancelBtn;

        public event GenericEventHandler<int> HotkeySet;

        public Hotkey(int key)
        {
            this.keyCombo = new System.Windows.Forms.ComboBox();
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.keyCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.keyCombo.Items.AddRange(keyNames);
            // A code that is not in keyCodes gives -1, which leaves nothing selected.
            this.keyCombo.SelectedIndex = System.Array.IndexOf(keyCodes, key);
            this.keyCombo.Location = new System.Drawing.Point(12, 12);
            this.keyCombo.Size = new System.Drawing.Size(156, 21);
            this.okBtn.Location = new System.Drawing.Point(12, 45);
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.Text = "OK";
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            this.cancelBtn.Location = new System.Drawing.Point(93, 45);
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            this.AcceptButton = this.okBtn;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(180, 80);
            this.Controls.Add(this.keyCombo);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Hotkey";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Hotkey_Closing);
        }

        private void okBtn_Click(object sender, System.EventArgs e)
        {
            if (HotkeySet != null)
            {
                // With no selection the handler gets 0 instead of a key code.
                HotkeySet(keyCombo.SelectedIndex >= 0 ? keyCodes[keyCombo.SelectedIndex] : 0);
            }
            Hide();
        }

        private void cancelBtn_Click(object sender, System.EventArgs e)
        {
            Hide();
        }

        private void Hotkey_Closing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the form and its controls alive, and Hide makes it look
            // closed.
            e.Cancel = true;
            Hide();
        }
    }
}
