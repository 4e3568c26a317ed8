/*
 * Lets the user pick a folder, lists every .mp3 under it and its subfolders with the artist and
 * title read from the file's tags, and leaves out songs whose "Artist - Title" text is already in
 * keywords. Save hands the ListView to whoever subscribes to SaveListView and then closes the
 * form. Cancel closes it without raising the event. The keywords list is only read, never changed.
 */
namespace Veldanex
{
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Imports the .mp3 files of a folder as "Artist - Title" entries, leaving out those listed.
    /// </summary>
    public class AddMore : Form
    {
        /// <summary>
        /// Holds the caller's own list, not a copy, so entries the caller adds before a later
        /// folder load are skipped too.
        /// </summary>
        private List<string> keywords;
        private System.Windows.Forms.ListView musicList;
        private Button folderBtn;
        private Button saveBtn;
        private Button cancelBtn;

        public event GenericEventHandler<System.Windows.Forms.ListView> SaveListView;

        public AddMore(ref List<string> keywords)
        {
            this.keywords = keywords;
            this.musicList = new System.Windows.Forms.ListView();
            this.folderBtn = new System.Windows.Forms.Button();
            this.saveBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.musicList.Columns.Add("Artist", 150);
            this.musicList.Columns.Add("Title", 150);
            // The column order fixes the order of the sub-items that loadFolder fills in: artist,
            // then title, then full path.
            this.musicList.Columns.Add("Path", 250);
            this.musicList.FullRowSelect = true;
            this.musicList.Location = new System.Drawing.Point(12, 12);
            this.musicList.Size = new System.Drawing.Size(560, 300);
            this.musicList.View = System.Windows.Forms.View.Details;
            this.folderBtn.Location = new System.Drawing.Point(12, 320);
            this.folderBtn.Size = new System.Drawing.Size(100, 23);
            this.folderBtn.Text = "Folder...";
            this.folderBtn.Click += new System.EventHandler(this.folderBtn_Click);
            this.saveBtn.Location = new System.Drawing.Point(416, 320);
            this.saveBtn.Size = new System.Drawing.Size(75, 23);
            this.saveBtn.Text = "Save";
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            this.cancelBtn.Location = new System.Drawing.Point(497, 320);
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            this.ClientSize = new System.Drawing.Size(584, 355);
            this.Controls.Add(this.musicList);
            this.Controls.Add(this.folderBtn);
            this.Controls.Add(this.saveBtn);
            this.Controls.Add(this.cancelBtn);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add More Music";
        }

        private void folderBtn_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            if (folderDialog.ShowDialog(this) == DialogResult.OK)
            {
                loadFolder(folderDialog.SelectedPath);
            }
        }

        /// <summary>
        /// List the folder's .mp3 files by their tags: artist, title (else the file name) and path
        /// </summary>
        private void loadFolder(string folder)
        {
            // The list is cleared first, so choosing another folder replaces the earlier listing
            // instead of adding to it.
            musicList.Items.Clear();
            foreach (string file in Directory.GetFiles(folder, "*.mp3", SearchOption.AllDirectories))
            {
                string artist;
                // The file name is the fallback title, and it is kept when the tag has no title.
                string title = Path.GetFileNameWithoutExtension(file);
                using (TagLib.File tags = TagLib.File.Create(file))
                {
                    // An untagged artist becomes empty, so the key built below then starts with "
                    // - ".
                    artist = tags.Tag.FirstPerformer ?? string.Empty;
                    title = tags.Tag.Title ?? title;
                }
                // Both parts are trimmed and joined with " - ", so tags "Band " and " Song" give
                // "Band - Song". The match is exact and case-sensitive.
                if (!keywords.Contains(artist.Trim() + " - " + title.Trim()))
                {
                    musicList.Items.Add(new ListViewItem(new string[] { artist, title, file }));
                }
            }
        }

        private void saveBtn_Click(object sender, System.EventArgs e)
        {
            // The control itself is handed on, not a copy of its rows, so subscribers must read it
            // here, before the form closes.
            if (SaveListView != null)
            {
                SaveListView(musicList);
            }
            Close();
        }

        private void cancelBtn_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
