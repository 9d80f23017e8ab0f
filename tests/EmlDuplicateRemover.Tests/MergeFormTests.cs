/*
 * Builds a temporary folder tree of mail files, loads it through MergeForm.AddFolder and checks
 * the duplicate count under both Program.dupType settings; the finally block resets the shared
 * static state and deletes the tree so later tests start from an empty list.
 */
using System.IO;
using EmlDuplicateRemover;
using Xunit;

public class MergeFormTests
{
    [Fact]
    public void FindDuplicates_CountsAcrossAllFoldersOrWithinEachFolder()
    {
        string top = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(Path.Combine(top, "sub"));
        File.WriteAllText(Path.Combine(top, "a.eml"), "Subject: same");
        File.WriteAllText(Path.Combine(top, "b.eml"), "Subject: same");
        File.WriteAllText(Path.Combine(top, "sub", "c.eml"), "Subject: same");
        File.WriteAllText(Path.Combine(top, "d.eml"), "Subject: other");
        File.WriteAllText(Path.Combine(top, "note.txt"), "Subject: same");
        try
        {
            Program.arrFiles.Clear();
            using (MergeForm form = new MergeForm())
            {
                form.AddFolder(top);
                // note.txt has the same content but is skipped by the *.eml pattern, so four files
                // are listed.
                Assert.Equal(4, Program.arrFiles.Count);
                Program.dupType = "all";
                // Under "all", b.eml and sub/c.eml repeat a.eml, giving two duplicates; under
                // "folder" only a.eml and b.eml share a folder, giving one.
                Assert.Equal(2, form.FindDuplicates());
                Program.dupType = "folder";
                Assert.Equal(1, form.FindDuplicates());
            }
        }
        finally
        {
            Program.dupType = "all";
            Program.arrFiles.Clear();
            Directory.Delete(top, true);
        }
    }
}
