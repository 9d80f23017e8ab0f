/*
 * Starts the Windows Forms application and runs MergeForm until it closes, while holding static,
 * process-wide settings that any code in the program can read or change. It also declares a class
 * that pairs a folder name with a hash string, and an enum listing merge kinds.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

using Aspose.Email.Storage.Pst;
using Aspose.Email;

namespace EmlDuplicateRemover
{
    static class Program
    {
        /// <summary>
        /// Lower-cases the whole string first, because TextInfo.ToTitleCase leaves all-uppercase
        /// words unchanged; so "HELLO WORLD" becomes "Hello World". A null title throws on the
        /// ToLower call.
        /// </summary>
        public static String ToTitleCase(this String title)
        {
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(title.ToLower());
        }
        
        public static string MESS = "As you are using trial version, so export of files will not be done" + Environment.NewLine + "Click on Buy Now from file menu to purchase the full version";

        public static string outputLocation = string.Empty;
        public static string outputFolderLocation = string.Empty;
        public static string pstOutputType = string.Empty;

        public static string TopFolder = String.Empty;

        public static ArrayList arrFiles = new ArrayList();

        public static string fileType = "file";
        public static bool isIgnoreEmpty = true;

        public static string FromPST = String.Empty;
        /// <summary>
        /// Both start null, so any code reading them must check before use.
        /// </summary>
        public static PersonalStorage toPST = null;
        public static FolderInfo toRootFolder = null;
        public static string toPSTFileName = String.Empty;
        public static string dupType = "all";

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, as Windows Forms throws otherwise.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MergeForm());
        }
    }

    class MD5Class
    {
        private string folderName;
        private string mD5;

        public String FolderName
        {
            set
            {
                this.folderName = value;
            }
            get
            {
                return this.folderName;
            }
        }

        public String MD5
        {
            set
            {
                this.mD5 = value;
            }
            get
            {
                return this.mD5;
            }
        }
    }

    enum MergeTypeEnum
    {
        similar,
        folder,
        task,
        journal,
        calendar,
        contacts,
        notes
    }
}
