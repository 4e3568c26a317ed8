// Stand-in for the Vista_Api library, which no package registry serves: a ListView that edits its
// sub items in place, with only the members that Veldanex calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Vista_Api
{
    public delegate void SubItemEventHandler(object sender, SubItemEventArgs e);
    public delegate void SubItemEndEditingEventHandler(object sender, SubItemEndEditingEventArgs e);

    /// <summary>
    /// The row and the column index of a clicked cell.
    /// </summary>
    public class SubItemEventArgs : EventArgs
    {
        private ListViewItem item;
        private int subItem;

        public SubItemEventArgs(ListViewItem item, int subItem)
        {
            this.item = item;
            this.subItem = subItem;
        }

        public ListViewItem Item
        {
            get { return item; }
        }

        public int SubItem
        {
            get { return subItem; }
        }
    }

    /// <summary>
    /// The edited cell and the text that the editor holds, raised before the cell takes it.
    /// </summary>
    public class SubItemEndEditingEventArgs : SubItemEventArgs
    {
        private string displayText;

        public SubItemEndEditingEventArgs(ListViewItem item, int subItem, string displayText)
            : base(item, subItem)
        {
            this.displayText = displayText;
        }

        public string DisplayText
        {
            get { return displayText; }
        }
    }

    public class ListView : System.Windows.Forms.ListView
    {
        private bool doubleClickActivation = false;
        private Control editor;
        private ListViewItem editItem;
        private int editSubItem;

        public event SubItemEventHandler SubItemClicked;
        public event SubItemEndEditingEventHandler SubItemEndEditing;

        /// <summary>
        /// When true a double-click on a row raises SubItemClicked, when false a single click does.
        /// </summary>
        public bool DoubleClickActivation
        {
            get { return doubleClickActivation; }
            set { doubleClickActivation = value; }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (!doubleClickActivation)
            {
                RaiseSubItemClicked(e.Location);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (doubleClickActivation)
            {
                RaiseSubItemClicked(e.Location);
            }
        }

        private void RaiseSubItemClicked(Point location)
        {
            ListViewItem item = GetItemAt(location.X, location.Y);
            if (item == null || SubItemClicked == null)
            {
                return;
            }
            // Sub item 0 spans the whole row, so the columns are tried from the last one down.
            for (int i = item.SubItems.Count - 1; i >= 0; i--)
            {
                if (i == 0 || item.SubItems[i].Bounds.Contains(location))
                {
                    SubItemClicked(this, new SubItemEventArgs(item, i));
                    return;
                }
            }
        }

        /// <summary>
        /// Puts the editor over the cell with the cell's text. Enter, or leaving the editor, keeps
        /// the text; Escape drops it.
        /// </summary>
        public void StartEditing(Control editor, ListViewItem item, int subItem)
        {
            EndEditing(false);
            Rectangle cell = item.SubItems[subItem].Bounds;
            Point location = editor.Parent.PointToClient(PointToScreen(cell.Location));
            editor.SetBounds(location.X, location.Y, Columns[subItem].Width, cell.Height);
            editor.Text = item.SubItems[subItem].Text;
            this.editor = editor;
            editItem = item;
            editSubItem = subItem;
            editor.KeyDown += new KeyEventHandler(editor_KeyDown);
            editor.Leave += new EventHandler(editor_Leave);
            editor.Visible = true;
            editor.BringToFront();
            editor.Focus();
        }

        private void editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                EndEditing(e.KeyCode == Keys.Enter);
            }
        }

        private void editor_Leave(object sender, EventArgs e)
        {
            EndEditing(true);
        }

        private void EndEditing(bool keep)
        {
            Control ended = editor;
            if (ended == null)
            {
                return;
            }
            editor = null;
            ended.KeyDown -= new KeyEventHandler(editor_KeyDown);
            ended.Leave -= new EventHandler(editor_Leave);
            if (keep)
            {
                if (SubItemEndEditing != null)
                {
                    SubItemEndEditing(this, new SubItemEndEditingEventArgs(editItem, editSubItem, ended.Text));
                }
                editItem.SubItems[editSubItem].Text = ended.Text;
            }
            ended.Visible = false;
        }
    }
}
