/*
 * Collects EML file paths into the shared Program.arrFiles list, either picked one by one or
 * gathered recursively from a folder, and shows them in lvFiles. FindDuplicates hashes each listed
 * file with MD5 and marks a file as a duplicate when an earlier file in the list has the same
 * hash, either in any folder or only in the same folder depending on Program.dupType, which the
 * rbAll radio button sets. The Remove Duplicates button runs the check only after files have been
 * added, and the list keeps growing across additions because this form never clears
 * Program.arrFiles.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace EmlDuplicateRemover
{
    public partial class MergeForm : Form
    {
        // No store exists here: this address stands in for the purchase page.
        private const string BuyNowUrl = "http://www.example.com/buy";

        public MergeForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the shared list and the on-screen list in step; repeats are not checked, so a path
        /// added twice appears twice and its second copy later counts as a duplicate of the first.
        /// </summary>
        private void AddFile(string fileName)
        {
            Program.arrFiles.Add(fileName);
            lvFiles.Items.Add(fileName);
        }

        internal void AddFolder(string folderName)
        {
            Program.fileType = "folder";
            Program.TopFolder = folderName;
            // AllDirectories makes the search recursive, and the *.eml pattern leaves out other
            // files, so a .txt beside the mail is not listed.
            foreach (string fileName in Directory.GetFiles(folderName, "*.eml", SearchOption.AllDirectories))
            {
                AddFile(fileName);
            }
        }

        /// <summary>
        /// Marks each file that has the MD5 of an earlier one (in the same folder, where dupType is "folder")
        /// as a duplicate, and returns how many there are.
        /// </summary>
        internal int FindDuplicates()
        {
            ArrayList arrMD5 = new ArrayList();
            int duplicates = 0;
            // The view is rebuilt from Program.arrFiles so each row can carry a status column, and
            // running the check twice still gives one row per file.
            lvFiles.Items.Clear();
            using (MD5 md5 = MD5.Create())
            {
                foreach (string fileName in Program.arrFiles)
                {
                    MD5Class current = new MD5Class();
                    current.FolderName = Path.GetDirectoryName(fileName);
                    // The whole file is read into memory; BitConverter writes the 16 hash bytes as
                    // hyphen-separated hex pairs such as 0A-FF-…, and removing the hyphens leaves
                    // a 32-character key like 0AFF… that is compared as a plain string.
                    current.MD5 = BitConverter.ToString(md5.ComputeHash(File.ReadAllBytes(fileName))).Replace("-", String.Empty);

                    bool isDuplicate = false;
                    foreach (MD5Class earlier in arrMD5)
                    {
                        // Any dupType other than "all" falls back to the same-folder test, so
                        // a.eml and sub/c.eml with equal hashes make c a duplicate under "all" but
                        // leave it unique under "folder".
                        if (earlier.MD5 == current.MD5 && (Program.dupType == "all" || earlier.FolderName == current.FolderName))
                        {
                            isDuplicate = true;
                        }
                    }
                    // The current file joins the list only after the scan, so it is never compared
                    // with itself; the first file of a group with equal hashes stays Unique and
                    // only later ones are marked.
                    arrMD5.Add(current);
                    if (isDuplicate)
                    {
                        duplicates++;
                    }
                    lvFiles.Items.Add(fileName).SubItems.Add(isDuplicate ? "Duplicate" : "Unique");
                }
            }
            // With four files of which two are duplicates this reads Files: 4 Duplicates: 2
            // Unique: 2.
            lblStatus.Text = String.Format("Files: {0}   Duplicates: {1}   Unique: {2}", Program.arrFiles.Count, duplicates, Program.arrFiles.Count - duplicates);
            return duplicates;
        }

        private void btnAddFiles_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "EML Files (*.eml)|*.eml";
                dialog.Multiselect = true;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    Program.fileType = "file";
                    foreach (string fileName in dialog.FileNames)
                    {
                        AddFile(fileName);
                    }
                }
            }
        }

        private void btnAddFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    AddFolder(dialog.SelectedPath);
                }
            }
        }

        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            // The handler is wired only to rbAll, but selecting rbFolder unchecks rbAll and so
            // fires it too, which sets "folder".
            Program.dupType = rbAll.Checked ? "all" : "folder";
        }

        private void btnRemoveDuplicates_Click(object sender, EventArgs e)
        {
            // An empty list stops here, so FindDuplicates and the message after it run only once
            // files are listed.
            if (Program.arrFiles.Count == 0)
            {
                MessageBox.Show("Please add EML files or a folder first.", Text);
                return;
            }
            FindDuplicates();
            MessageBox.Show(Program.MESS, Text);
        }

        private void buyNowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Mono's shell execute finds xdg-open but does not start it, so on Unix the address goes to it directly.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", BuyNowUrl);
            }
            else
            {
                Process.Start(BuyNowUrl);
            }
        }
    }
}
