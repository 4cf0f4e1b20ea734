using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Sollemex.UtilsBase;

namespace Sollemex.Utils
{
    //--------------------------------------------------------------------------
    //--------------------------------------------------------------------------
    //--------------------------------------------------------------------------
    //--------------------------------------------------------------------------
    /// <summary>
    /// The following static class is part of this project and does not control FormStudio
    /// Its purpose is to provide a central place for information about the edition of FormStudio we are using,
    /// such as the saved document name, its location, directories for fonts, styles, samples, etc.
    /// There are also save flags and force opps settings.
    /// </summary>
    public class FileIOCB
    {
        /// <summary>
        /// Stored only here; nothing in this class reads it, so any prompting is up to the caller.
        /// </summary>
        private static bool forceOppsSavePrompt = true;         // Force the use of "Save Opps Filename" input box  
        private static bool saveAllowed = true;                 // this only applies to Basic Edition
        /// <summary>
        /// Never reset, so generated names keep counting up for the life of the process: File1,
        /// File2, File3 even if earlier ones were never saved.
        /// </summary>
        private static int newDocCtr = 0;                       // A counter for creating new document names such as "File1"
        public static bool ForceOppsSavePrompt
        {
            get { return forceOppsSavePrompt; }
            set { forceOppsSavePrompt = value; }
        }
        public static bool SaveAllowed
        {
            get { return saveAllowed; }
            set { saveAllowed = value; }
        }

        // set by caller to set sample, style and other files locations. Should be full path
        // required to be inside of "User doc files" since we don't want to write where user can't/shouldn't. 
        private static string userDocsPath = "";                        
        public static string UserDocsPath
        {
            get { return userDocsPath; }
            set { userDocsPath = value; }
        }

        private static string editionName = "Basic";
        public static string EditionName
        {
            get { return editionName; }
            set { editionName = value; }
        }
        private static string documentName = "New Document";
        public static string DocumentName
        {
            get { return documentName; }
            set { documentName = value; }
        }
        private static string documentPath = "";
        public static string DocumentPath
        {
            get { return documentPath; }
            set { documentPath = value; }
        }
        private static string documentTypeExtension = "TXT";
        public static string DocumentTypeExtension
        {
            get { return documentTypeExtension; }
            set { documentTypeExtension = value; }
        }
        private static string documentTypeName = "Text";
        public static string DocumentTypeName
        {
            get { return documentTypeName; }
            set { documentTypeName = value; }
        }
        //-----------------------------------------------------
        //-----------------------------------------------------
        //-----------------------------------------------------
        //-----------------------------------------------------
        /// <summary>
        /// Static Constructor
        /// </summary>
        static FileIOCB()
        {
        }
        public FileIOCB()
        {
        }

        //------------------------------------------------------
        //------------------------------------------------------
        //------------------------------------------------------
        /// <summary>
        /// Sets FormStudio's titlebar based on edition, docname, etc
        /// </summary>
        /// <returns></returns>
		public static string TitleBarTextGet()
		{
			// Example: "Report : <product> : Pro Edition". DocumentName is used as is, so a full
			// path set there would show in the title.
			return documentName + " : "+SSUtils.AppProductName+" : " + editionName + " Edition";
		}
        //------------------------------------------------------
        //------------------------------------------------------
        //------------------------------------------------------
        /// <summary>
        /// Starts with a doc name from the document Object. If the document name hasn't been set, the path will be empty. 
        /// If so, it will use newDocCtr to get a counter so each document gets a different name such as File1, File2, etc
        /// After that it gets the extension based on the current document type
        /// It builds a filename based on the userDocsPath, the doc name, and the document type extension
        /// and sets that into the current document path.
        /// </summary>
        /// <returns></returns>
		public static string DocumentPathGetNew(string currDocumentName)
		{
			string docPath = "";
			// An empty DocumentPath is the only signal that the document has never been given a
			// path; once set, the stored path is returned unchanged and currDocumentName is
			// ignored.
			if(documentPath=="")
			{
				string docName = currDocumentName;
				// The non-short-circuit | evaluates both sides, which is harmless here because
				// comparing a null string with == does not throw.
				if(docName == "" | docName == null)
				{
					newDocCtr++;
                    docName = "File" + newDocCtr.ToString();
				}
				docName = SSUtils.GetValidFileNameFromString(docName);
				// Example: userDocsPath "C:\Docs", name "File2", extension "TXT" gives
				// "C:\Docs\File2.TXT". With userDocsPath empty the result is the rooted
				// "\File2.TXT".
				docPath = userDocsPath + @"\" + docName + "." + documentTypeExtension;
			}
			else
			{
				docPath = documentPath;
			}
			// Storing the built path means the next call returns the same path and newDocCtr is
			// not bumped again.
			documentPath = docPath;		// because we may have converted to a fully qualified pathname in here!!
 			return docPath;
		}
        //------------------------------------------------------
        //------------------------------------------------------
        //------------------------------------------------------
        /// <summary>
        /// Creates the fileDialogParms member of this document. The fileDialogParm object sets the filemask for a load/save dialog
        /// passed to this.
        /// Called when user Saves or Opens a file
        /// </summary>
        /// <returns></returns>
		public static FileDialogParms FileDialogParmsGetNew()
		{
			FileDialogParms fileDialogParm = new FileDialogParms();
			// Ensures documentPath is non-empty before Path.GetDirectoryName, so the dialog always
			// gets a file name and a starting folder.
			if(documentPath=="")
			{
				DocumentPathGetNew(documentName);
			}
			string directoryName = Path.GetDirectoryName(documentPath);
			fileDialogParm.FileName = documentPath;
			fileDialogParm.InitialDirectory = directoryName;
            string extTitle = documentTypeName + " (." + documentTypeExtension + ")";				// needed for filemask
			fileDialogParm.Title =  extTitle;
            // Filter text format is "description|pattern", e.g. "Text (*.TXT)| *.TXT".
            string extDesc = documentTypeName + " (*." + documentTypeExtension + ")| *." + documentTypeExtension;
			fileDialogParm.AddFilter(extDesc);
			fileDialogParm.BuildFilter();
			return fileDialogParm;
		}
        //------------------------------------------------------
        //------------------------------------------------------
        //------------------------------------------------------
        /// <summary>
        /// Ensures UserDocsPath exists and is valid. Creates it if it doesn't
        /// </summary>
		public static void UserDocsPathExistOrCreate()
		{
			SSUtils.DirectoryExistsOrCreate(userDocsPath); 
		}

        //------------------------------------------------------
        //------------------------------------------------------
        //------------------------------------------------------
        public static string FilenameGetValidFromExisting(string fname)
        {
            string tempFname = "";
            // Null, empty or whitespace-only input returns "" rather than passing it to
            // Path.GetFileName.
            if (fname != null && fname.Trim() != "")
            {
                tempFname = Path.GetFileName(fname);
            }
            return tempFname;
        }

        //------------------------------------------------------
        //------------------------------------------------------
        //------------------------------------------------------
        public static string PathGetValidFromFilename(string fname)
        {
            string currPath = "";
            if (fname != null && fname.Trim() != "")
            {
                currPath = Path.GetDirectoryName(fname);
            }
            // Directory.Exists("") is false, so empty or missing input falls back to the user docs
            // path, as does a bare file name with no directory part.
            bool isValid = Directory.Exists(currPath);
            if (isValid == false)	// if path not valid, fall back to the user docs path
            {
                currPath = SSUtils.appUserDocsPath;
            }
            return currPath;
        }
        //------------------------------------------------------
        //------------------------------------------------------
        //------------------------------------------------------
        public static void Delay(int delayInMillisecs)
        {
            int timeSleptInMillisecs = 1;
            TimeIntervalChecker mTimeTimeout = new TimeIntervalChecker(delayInMillisecs);
            mTimeTimeout.Reset();
            // done stays true while waiting; the loop ends when it turns false. The sleep comes
            // first, so the loop always runs at least once.
            Boolean done = true;
            do
            {
                System.Threading.Thread.Sleep(timeSleptInMillisecs);
                if (mTimeTimeout.IsExpired == true)
                {
                    done = false;
                }
            }
            while (done == true);

}
//------------------------------------------------------
//------------------------------------------------------
//------------------------------------------------------

    } // end of class
} // end of namespace
