/*
 * Provides static helpers for a Windows Forms application: bit flags, random ids and strings,
 * number and time formatting, string and array conversion, file and folder handling, XML and
 * binary serialization, a text log, schedule date tests, sound playback and launching external
 * programs. The static constructor runs once before first use and sets, in dependent order, the
 * product name, the version SKU, the per-user and per-machine paths, the shared random generator
 * and the horizontal rule strings. Most error paths go through WriteMessageToAppLog, which appends
 * timestamped lines to the versioned log file that MakePathInfo builds. Its exception overloads
 * can also show a message box. All random helpers share one generator, and TimeTextGet reuses one
 * shared formatter.
 */
namespace Sollemex.UtilsBase
{
    using System;
    using System.IO;
    using System.Drawing;
    using System.Threading;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.ComponentModel;
    using System.Net;
    using System.Media;
    using System.Text;
    using System.Reflection;
    using System.Security.Cryptography;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Runtime.InteropServices;
    using System.Globalization;
    using System.Text.RegularExpressions;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Xml.Xsl;
    using System.Xml.XPath;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.Devices;
    using Microsoft.Win32;
    using Sollemex.Utils;


    /// <summary>
    /// This fully static object provides a set of utility clases to be used in virtualy 
    /// any C# program. 
    /// </summary>
	public class SSUtils
    {
        // Media types: 
        public const int MEDIATYPE_UNKNOWN = 0;
        /// <summary>
        /// FileMediaTypeGet returns one of these four codes; the unknown code covers null names and
        /// extensions found in none of the three media tables.
        /// </summary>
        public const int MEDIATYPE_AUDIO = 1;
        public const int MEDIATYPE_VIDEO = 2;
        public const int MEDIATYPE_IMAGE = 3;

        //----------------------------------------------------------------
        //-------------------------------------------------------------Constants

        public const string WEBHOMEURI = "http://www.vendor.example";
        public const string WEBHOMEURITITLE = "vendor.example ";
        public const string COMPANYNAME = "Sample Vendor";
        public const string COMPANY_SALESEMAIL = "sales@vendor.example";


        //----------------------------------------------------------------
        public const int SEVERITY_NONE = 0;
        /// <summary>
        /// Severity codes double as indexes into severityMsgPrefix and severityTypes, so
        /// SEVERITY_WARN (2) selects the prefix "! Warning: " and Severity.Warning.
        /// </summary>
        public const int SEVERITY_INFO = 1;
        public const int SEVERITY_WARN = 2;
        public const int SEVERITY_ERROR = 3;
        public static string[] severityMsgPrefix = { "", "Info: ", "! Warning: ", "! ERROR: " };
        public static string[] msgVerbosityStrings = { "Quiet", "Minimal", "Normal", "Detailed", "Diagnostic" };
        /// <summary>
        /// Maps each SEVERITY_* integer to the Severity enum by position, so its order must stay
        /// aligned with the constants and with severityMsgPrefix.
        /// </summary>
        public static Utils.Severity[] severityTypes = { Severity.None, Severity.Info, Severity.Warning, Severity.Error };
        //----------------------------------------------------------------
        public static string[] mediaTypeAudio = new string[] { "MP3", "WMA", "WAV", "OGG", "MIDI", "MID", "FLAC", "AAC", "AC3", "ACT", "AIFF", "ALAC", "AMR", "APE", "APL", "ATRAC", "AU", "AWB", "DCT", "DSS", "DTS", "DVF", "GSM", "IKLAX", "IT", "IVS", "M4A", "MKA", "MMF", "MO3", "MPC", "MSV", "MTM", "OFR", "OFS", "OGA", "OPUS", "RA", "RAM", "S3M", "TAK", "TTA", "UMX", "VOX", "WV", "XM" };
        /// <summary>
        /// The media tables hold upper-case extensions without the dot. FileGetExtensionNoDot
        /// upper-cases and strips the dot, and Array.IndexOf then needs an exact, case-sensitive
        /// match.
        /// </summary>
        public static string[] mediaTypeImage = new string[] { "BMP", "GIF", "JPEG", "JPG", "PNG", "ICO", "PSD", "TIFF", "TIF", "JP2", "JFIF", "JIF", "JPX", "J2K", "J2C", "FPX", "PCD" };

        public static string[] mediaTypeVideo = new string[] { "MPEG", "MPG", "MPE", "WMV", "MP4", "AVI", "FLV", "MOV", "3G2", "3GP", "3GP2", "3GPP", "AAF", "ASF", "AVCHD", "AVM", "CAM", "DIVX", "DSH", "EVO", "FLA", "FLR", "HDMOV", "M1V", "M2P", "M2T", "M2TS", "M2V", "M4V", "MKV", "MNG", "MOD", "MP2V", "MP4V", "MPV2", "MPV4", "MTS", "MXF", "MJPG", "NSV", "OGM", "OGV", "PVA", "RM", "RMVB", "ROQ", "SMI", "SOL", "SVI", "SWF", "TP", "TPR", "TS", "VOB", "WEBM", "WRAP" };

        //
        // Summary:
        //     The amount of padding between controls and the container border.
        //
        public const int PADDING_THIN = 4;

        //
        // Summary:
        //     The amount of padding between controls and the container border.
        //
        public const int PADDING_NORMAL = 8;

        //
        // Summary:
        //     The amount of padding between controls and the container border.
        //
        public const int PADDING_FAT = 16;
        //----------------------------------------------------------------
        public const int NULL_VALUE = -1;
        /// <summary>
        /// NOT_FOUND equals the -1 that String.IndexOf returns when nothing matches, so
        /// GetRandomString and FindInString can compare against it directly.
        /// </summary>
        public const int NOT_FOUND = -1;

        /// <summary>
        /// Values for the ignoreCase parameters of the string search helpers, such as
        /// IndexOfStringInStringArray.
        /// </summary>
        public const bool CASE_IGNORE = true;
        public const bool CASE_MATCH = false;
        //----------------------------------------------------------------
        public static string COPYR = "© Copyright 2012 Sample Vendor";
        /// <summary>
        /// Platform line terminator, used when building multi-line messages and when
        /// ReadTextFileToStringBuilder rejoins lines.
        /// </summary>
        public static string crlf = System.Environment.NewLine;

        /// <summary>
        /// ResizeHorzRules builds the rules from these lengths and characters; with the default 35
        /// the full rules are 35 characters and the short rules 35 / 2 = 17.
        /// </summary>
        private static int horzRule_Length = 35;
        private static int horzRule_Length2 = 35;
        private static char horzRuleChar = '_';
        private static char horzRuleChar2 = '_';

        /// <summary>
        /// Single-character placeholders; the static constructor calls ResizeHorzRules, which
        /// replaces all four before any caller can read them.
        /// </summary>
        public static string horzRule = "_";
        public static string horzRule2 = "_";

        public static string horzRuleShort = "_";
        public static string horzRuleShort2 = "_";

        /// <summary>
        /// Backing counter for NextDefaultFilenameIndex; the getter increments before returning, so
        /// the first read yields 1.
        /// </summary>
        private static int nextDefaultFilenameIndex = 0;

        //----------------------------------------------------------------   
        public const int TIME_FORCE_HOURS = 3;
        /// <summary>
        /// Levels for the alwaysShowLevel argument of GetFormattedTime. Forcing a unit also forces
        /// every smaller unit, so TIME_FORCE_MINS yields at least mm:ss and TIME_FORCE_HOURS yields
        /// hh:mm:ss.
        /// </summary>
        public const int TIME_FORCE_MINS = 2;
        public const int TIME_FORCE_SECS = 1;
        public const int TIME_FORCE_NONE = 0;

        public const int TIME_MILLIPRECISION_NONE = 0;
        /// <summary>
        /// Number of millisecond digits GetFormattedTime appends after the dot; zero appends none.
        /// </summary>
        public const int TIME_MILLIPRECISION_1 = 1;
        public const int TIME_MILLIPRECISION_2 = 2;
        public const int TIME_MILLIPRECISION_3 = 3;	//Unimplemented, reserved for future use.

        /// <summary>
        /// Message fragments appended to a file name, or to the word File, when logging load
        /// failures.
        /// </summary>
        public const string SEE_LOG = " See Log for details.";
        public const string DESER_ERR_MSG = " may be corrupted, an incompatible version, or not the correct type file. ";
        public const string FOPEN_ERR_MSG = " file open failed.";

        /// <summary>
        /// Created on the first SoundPlay and reused afterwards, so a new sound replaces the one
        /// playing; SoundStop does nothing until it exists.
        /// </summary>
        private static System.Media.SoundPlayer soundPlayer1;

        /// <summary>
        /// Two-entry tables indexed through BoolToInt, so entry 0 is the text for false and entry 1
        /// the text for true.
        /// </summary>
        private static string[] onOffStr = { "Off", "On" };
        private static string[] enabledDisabledStr = { "Disabled", "Enabled" };

        //----------------------------------------------------------------
        public const int STRING_TYPE_ALPHABETIC_UPPER = 0;
        /// <summary>
        /// Character-set selectors for GetRandomString; any value not handled there falls back to
        /// upper-case letters.
        /// </summary>
        public const int STRING_TYPE_NUMERIC = 1;
        public const int STRING_TYPE_ALPHANUMERIC = 2;
        public const int STRING_TYPE_ALL = 3;

        // This one not used in random string, used only for char[] to String to Char[] conversion. 
        public const int STRING_TYPE_ALPHABETIC_LOWER = 5;
        /// <summary>
        /// GetRandomString combines these alphabets: 26 upper-case letters, 26 lower-case, 10
        /// digits and 12 special characters. That gives 36 characters for the alphanumeric set and
        /// 74 for the full set.
        /// </summary>
        private static string strCharsLettersUpper = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private static string strCharsLettersLower = "abcdefghijklmnopqrstuvwxyz";
        private static string strCharsNumbers = "0123456789";
        private static string strCharsSpecial = "_~!@#^-;'=()";
        /// <summary>
        /// Entry i equals 1u &lt;&lt; i for i from 0 to 31, which lets the bit-position overloads
        /// look up a mask; an index outside that range throws IndexOutOfRangeException.
        /// </summary>
        public static uint[] MASK_BIT = { 0x00000001, 0x00000002, 0x00000004, 0x00000008, 0x00000010, 0x00000020, 0x00000040, 0x00000080, 0x00000100, 0x00000200, 0x00000400, 0x00000800, 0x00001000, 0x00002000, 0x00004000, 0x00008000, 0x00010000, 0x00020000, 0x00040000, 0x00080000, 0x00100000, 0x00200000, 0x00400000, 0x00800000, 0x01000000, 0x02000000, 0x04000000, 0x08000000, 0x10000000, 0x20000000, 0x40000000, 0x80000000 };
        //----------------------------------------------------------------

        private const int ERROR_FILE_NOT_FOUND = 2;
        /// <summary>
        /// Native Win32 error codes that ExternalProgramRun compares with
        /// Win32Exception.NativeErrorCode to choose its log text.
        /// </summary>
        private const int ERROR_ACCESS_DENIED = 5;
        /// <summary>
        /// Choices for BooltoString: ONOFF picks onOffStr and ENABLED picks enabledDisabledStr.
        /// </summary>
        public const int BOOL2STR_ONOFF = 0;
        public const int BOOL2STR_ENABLED = 1;
        //----------------------------------------------------------------

        public const string TDT = "tuc3PCm9ctOStQPA3EEEcA==";
        public const string TMM = "LOG7HSfVESLqKx1IEkMbdk7+ROu9ga+a/HLXTcelEz252xh2g6tjby/1uHp6hlWubM4L/yRnIzQDs2xWcgGlduDwdeRcu36zl4w+tE0eISPVoAIBQhk0URi2Fq5Z+U2Uf+r6P+Ob7DxIXFfv/qwtZwtIHOJ8GY2frs+p+Fnbqa0sL4n+DMcDEydGyxco+sT8xgoQU8B3quwYUeD6IaA5gBE+582nD2vW7r6uNPCGkhBKDoddZvVccVuIgbPM+y+7fVBBRRiet3/EsP0FUAQ8udjmEKfkGaOmlQ71DNPllWDYawaZPhjenbXOTG9ug3eUlDO2cEdE3JAO+OzCKeLrMy0qFbw7bpLHgvwWNtr2HbtEvCVaNwmZulYfkUwrbnw0X+F6zkc3Y0t988baUTo/kkG/fIBP7W/fBxqnt/PExS0b44uAX5vojFV6aVpr0I474j/+ic+dWxn78Ioi6/EmqWs5XIIIq+7EvQb79xzVVk0OzoErTsX9bef6HCBzE0v68B+V1t+0UQMrRB+jbizFCdyIFRUwhuOTd1ixpNnkqfdFzRtFFnJWhjwZdjasGA+JpmI78EQawoUPJTrpNzsYhbBcflO3CFB+EmnCq8IfN2CkQfCdAQvrh3+myvF2jboynLPZm9ZhgWOK/Oq2/NBbCOKrW8JmRFy7HehH2c+vjY0kk5CLxbBP7DFYisDgftGiocpSFaFsqLVENJHpZDDnMUrmCjPovbyZiiipvcU++eQN+NQtfiicXaLkS81vW6on5GA6B+Yr4JpVmFEl5/cZHzu5909WMYKomlP1WBmVEMH22HIFekFdXaMVzlae3iUUeBISG0n0C/4czf/R7PNTIyk8VJmdNtpy8vTvNewrNsbugIYFV1TUD+yZyJK/LQii";
        public const string THMSG = "t+rsPwBNkt0oF2qVNbSmeBCkrkcR8Zgy5HZayAzCPAgKpxTdiQBcdF2B4l9V/Zy8";
        public const string TMMSG = "QaaTsfHvXaXIojr0huoHb5ew/L6OqGs2KZWlf5e8vNNwTR2VIPJMNoxdnR8DyuhAy7PL76kcZxsH2cOZr233Zgjv2nlIgbJcpvwF6uHWagj4XAgLWcuYiMapm4cNrq28j9bHB3yY8drnUI92ZPsEFIyPw6BPHiGJ7z+KvuF/ZKJn/AYGNtNpLmnyUIBj+Am+9S6uA8WnMIHShWTY1CG0CgMH6VaxkOaDV19IRfd+BqHvX/6THXBD9TQgWf4h2SI8YGDFyLyVvX38mycTV0hyn6OcGT1Iu2KJFMYkFGbp/brXidTURGjg6wFk5cRj/7pZgrC0pa5sFeOmvweSS69QFA==";
        public const string ARMSG = "hGlUmeBWt3NjVrMSJ3yvaOo3tY1fIWY1X2ZKrC/MV51ly+4IWqYuDKWXkzXkSuhpJViEDDqifnwonr4GdMNTc4qKotFI+fiN8bCRlw16CrQ+tMZVvHbUiVRag9EgGE7K7gfw/hbh22NcYo/4DrwqCAkGKC/t3Z5CAuNK2YKhV0Lds59SRygXUL+cGGMmVJUEMB42iBNC900cNFlx0zKaIdC8SBFYjdYKMpZnOPjjuK0ss77b3dVmfFERW2BAhqQ+IksUGGjZkJ7kCJcVO47iMbv9krBfA1KHOHQhCooZEQqTDILP7JxK3rXWPSfDzbGTGmsuri8bUZluiixiBcJ8xQuupg7g/4i+XpUg+egoHJc1piqHHIEUpFpnmaSwiv/0FDth6xFdY8dPnN+aSN/Z2cKDsvq7mp2eeC77cJA00e8=";
        public const string TTOM = "CmOTr0na0Q9ki+02SBT5oGG5jXDzvNZ6p0su2DKhP3oiWcwLkWWDApdGCHoXEa1iRo65kxz8TtaUxo1f2pPTjMZ1FwWET73pL7ApbxGHVVCbhuKycP0zHOtjLdpd0GpYc+3QQgvYhXTHI/2GWwxy7ojJMrkdsJ2kU794At2y8ILJy7vt5TDEL/YGsHhNIe9EXzIwOSy9DwJkp/jPOnph14POXx6r0vnLgfzm+OxQgnvC4Y1bYOjAK6zLmsSWs1XVUVcSIHYKlajnWXcyd1JF8Q==";
        //----------------------------------------------------------------

        public static Computer myComputer = new Microsoft.VisualBasic.Devices.Computer();
        /// <summary>
        /// Shared generator for every random helper; it stays null until ResetRandomObject runs,
        /// which the static constructor does.
        /// </summary>
        private static Random randomGen = null;

        //----------------------------------------------------------------
        public static string appName = "Unknown";
        // Application Singleton members.
        private static Sollemex.Utils.SKU applicationSKU;
        public static string di = "DE38AF90";

        // File and directory paths site.
        public static string appExecutablePath = null;
        /// <summary>
        /// These path fields stay null until MakePathInfo fills them during static construction.
        /// </summary>
        public static string appPathExtension = null;
        public static string appUserDocsPath = null;
        public static string appUserAppDataPath = null;
        public static string appCommonAppDataPath = null;

        /// <summary>
        /// Bare default names; MakePathInfo overwrites them with full, version-stamped paths under
        /// the user application data folder.
        /// </summary>
        public static string appLogFileName = "AppLog.txt";
        public static string appLogFileNameBase = "AppLogBase.txt";
        public static string appStateFileName = "AppState.dat";
        public static string appConfigFileName = "Application.cfg";
        public static string appLogoFileName = "AppLogoLg.png";
        private static string appProductName = "Application";
        public static string osFullName = "undefined";
        public static string customerId = "Unknown";
        public static string cide = "y5GXUCiTmnqMDjdIcpte+Q==";


        public static string appConfigFlagFileName = "AppcfgFF.txt";
        public static string appFavoritesFileName = "Favorites.dat";


        //------------------------------------------------------
        private static Sollemex.Utils.TimeSpanMod timeTextFormatter = new Sollemex.Utils.TimeSpanMod(TIME_MILLIPRECISION_NONE);
        /// <summary>
        /// Size limit in bytes checked by DeleteAppLogIfExceedsMaxSize; the log is deleted only
        /// when it is strictly larger.
        /// </summary>
        public static int appLogFileMaxSize = 100000;
        /// <summary>
        /// Backing counter for UniqueIdNumber, advanced on every read.
        /// </summary>
        private static int uniqueIdNumber = 0;

        //----------------------------------------------------------------
        //---------------------------------------------------------Constructors
        static SSUtils()
        {
            // Starts from a generic name so that an assembly without a product attribute still
            // gets usable folder and file names.
            appProductName = "Application";

            if (System.Windows.Forms.Application.ProductName != "")
            {
                appProductName = System.Windows.Forms.Application.ProductName;
            }

            //Remove executable filename and file extension to set path. 
            string strTemp = System.Windows.Forms.Application.ExecutablePath;
            // Keeps only the folder part of the executable path, dropping the file name and
            // extension.
            appExecutablePath = System.IO.Path.GetDirectoryName(strTemp);

            // The logo is expected beside the executable, so its name becomes a full path under
            // the startup folder.
            appLogoFileName = System.Windows.Forms.Application.StartupPath + "\\AppLogoLg.png";

            // Order matters here. BuildSKU sets applicationSKU, which MakePathInfo reads for the
            // version in file names. The random generator must exist before any random helper
            // runs, and ResizeHorzRules replaces the placeholder rules.
            BuildSKU();
            MakePathInfo();
            ResetRandomObject();
            ResizeHorzRules();
            myComputer = new Microsoft.VisualBasic.Devices.Computer();
            // The full OS name is read once here and cached in osFullName.
            osFullName = SSUtils.myComputer.Info.OSFullName;
        }

        //----------------------------------------Instance Methods & Properties



        public static int HorzRule_Length
        {
            get
            {
                return horzRule_Length;
            }
            set
            {
                // Every rule setter rebuilds the rule strings at once, so horzRule and
                // horzRuleShort always match the current length and character.
                horzRule_Length = value;
                SSUtils.ResizeHorzRules();

            }
        }
        public static int HorzRule_Length2
        {
            get
            {
                return horzRule_Length2;
            }
            set
            {
                horzRule_Length2 = value;
                SSUtils.ResizeHorzRules();
            }
        }

        public static char HorzRuleChar
        {
            get
            {
                return horzRuleChar;
            }
            set
            {
                horzRuleChar = value;
                SSUtils.ResizeHorzRules();
            }
        }
        public static char HorzRuleChar2
        {
            get
            {
                return horzRuleChar2;
            }
            set
            {
                horzRuleChar2 = value;
                SSUtils.ResizeHorzRules();
            }
        }

        public static Sollemex.Utils.SKU ApplicationSKU
        {
            get
            {
                return applicationSKU;
            }
            set
            {
                // Replacing the SKU does not rebuild the versioned file paths; MakePathInfo must
                // run again for them to follow the new version.
                applicationSKU = value;
            }
        }

        public static string AppProductName
        {
            get
            {
                return appProductName;
            }
            set
            {
                // As with the SKU, a new product name reaches the folder and file paths only when
                // MakePathInfo runs again.
                appProductName = value;
            }
        }

        public static int UniqueIdNumber
        {
            get
            {
                // Reading advances the counter before returning it, so successive reads never
                // repeat a value unless the setter resets it; after setting 10, the next read
                // yields 11.
                uniqueIdNumber++;
                return uniqueIdNumber;
            }
            set
            {
                uniqueIdNumber = value;
            }
        }

        public static void ResizeHorzRules()
        {
            // The short rules are half length by integer division, so an odd length of 35 gives
            // 17.
            int shortRuleLen = horzRule_Length / 2;
            int shortRuleLen2 = horzRule_Length2 / 2;

            horzRule = new string(horzRuleChar, horzRule_Length);
            horzRule2 = new string(horzRuleChar2, horzRule_Length2);
            horzRuleShort = new string(horzRuleChar, shortRuleLen);
            horzRuleShort2 = new string(horzRuleChar2, shortRuleLen2);
        }

        private static string GetAssemblyConfigurationAttribute()
        {
            // Fallback returned when there is no entry assembly, no AssemblyConfiguration
            // attribute, or an empty one.
            string value = "911.0"; 
            string versionstring = value;

            // GetEntryAssembly can be null when the process was not started from a managed
            // executable, hence the check below.
            Assembly currentAssembly = Assembly.GetEntryAssembly();

            if (currentAssembly != null)
            {
                object[] attributes = currentAssembly.GetCustomAttributes(typeof(AssemblyConfigurationAttribute), false);

                if (attributes != null && attributes.Length > 0)
                {
                    // Only the first attribute is read; its Configuration text supplies the two
                    // leading parts of the SKU version string.
                    AssemblyConfigurationAttribute myAttribute = (AssemblyConfigurationAttribute)attributes[0];
                    versionstring = myAttribute.Configuration;
                }
            }

            if (versionstring == "")
            {
                versionstring = value;
            }
            return versionstring;
        }

        //---------------------------------------------------------------
        // Build SKU: Builds an SKU based on an XML version string.
        private static void BuildSKU()
        {
            // Extract Release Product Version from Assembly Info with wizard. Property, Ctrl+O, Ctrl+G. 
            // Format: MAJOR.MINOR.BUILD.REVISION 
            string currentAssemblyVersion = System.Windows.Forms.Application.ProductVersion;

            // ProductVersion comes from the assembly's version attributes, so version[0] is its
            // first, major number.
            string[] version = currentAssemblyVersion.Split('.');

            // VersionRelease requires a single digit for the Major version, so strip leading zero's.  
            // The second digit is used to track Beta Release cycles.
            // VersionRelease = Major.Minor.CompanyVersion.0
            // See GetAssemblyConfigurationAttribute for format info. 
            string assemblyConfigurationAttribString = SSUtils.GetAssemblyConfigurationAttribute();

            string[] versionRelease = assemblyConfigurationAttribString.Split('.');
            string appReleaseXmlVersionString = versionRelease[0] + "." + versionRelease[1] + "." + version[0] + ".0";
            applicationSKU = new Sollemex.Utils.SKU(appReleaseXmlVersionString);
        }



        //----------------------------------------------------------------
        public static int NextDefaultFilenameIndex
        {
            get
            {
                // Same read-advances pattern as UniqueIdNumber: the counter is pre-incremented, so
                // the first read yields 1.
                nextDefaultFilenameIndex++;
                return nextDefaultFilenameIndex;
            }
            set
            {
                nextDefaultFilenameIndex = value;
            }
        }


        //----------------------------------------------------------------

        public static int FindKeyboardKeyIndex(System.Windows.Forms.Keys aKey)
        {
            // Enum.GetValues returns one entry per named constant, and several Keys names share a
            // value. The loop therefore returns the position of the first entry equal to aKey.
            Array keysArray = System.Enum.GetValues(typeof(Keys));

            if (keysArray.Length == 0)
            {
                return -1;
            }

            int index = 0;
            foreach (System.Windows.Forms.Keys aKeyCode in keysArray)
            {
                if (aKey == aKeyCode)
                {
                    break;
                }

                index++;
            }

            // The loop leaves index equal to the array length only when nothing matched, and that
            // case becomes -1.
            if (index >= keysArray.Length)
            {
                index = -1;
            }

            return index;
        }


        //----------------------------------------------------------------

        public static string[] GetKeyboardKeyNamesArray()
        {
            // The names come from the same GetValues array, so position i here lines up with the
            // positions FindKeyboardKeyIndex returns.
            Array keysArray = System.Enum.GetValues(typeof(Keys));

            string[] strArray = new string[keysArray.Length];
            for (int i = 0; i < keysArray.Length; i++)
            {
                strArray[i] = keysArray.GetValue(i).ToString();
            }


            return strArray;
        }

        //----------------------------------------------------------------
        public static void SoundStop()
        {
            // Does nothing when no sound has been played yet.
            if (soundPlayer1 != null)
            {
                soundPlayer1.Stop();
            }
        }


        //----------------------------------------------------------------
        public static void SoundPlay(string soundFileName, SoundPlayMode playMode, int repeatNumber)
        {
            try
            {
                // The player is created once and reused; setting SoundLocation below replaces
                // whatever was loaded before.
                if (soundPlayer1 == null)
                {
                    soundPlayer1 = new System.Media.SoundPlayer();
                }

                soundPlayer1.SoundLocation = soundFileName;
                soundPlayer1.LoadAsync();

                // The modes are tested one after another. Loop repeats until SoundStop, PlayOnce
                // returns at once while the sound plays, and Repeat blocks the caller for
                // repeatNumber full plays; a zero or negative repeatNumber plays nothing.
                if (playMode == SoundPlayMode.Loop)
                {
                    soundPlayer1.PlayLooping();
                }

                if (playMode == SoundPlayMode.PlayOnce)
                {
                    soundPlayer1.Play();
                }

                if (playMode == SoundPlayMode.Repeat)
                {
                    for (int i = 0; i < repeatNumber; i++)
                    {
                        soundPlayer1.PlaySync();
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, such as a missing or invalid wave file, is reported in a message
                // box together with the file name instead of being thrown.
                System.Windows.Forms.MessageBox.Show(e.Message + ", " + soundFileName, "Error playing sound", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


        //----------------------------------------------------------------
        public static System.TimeSpan GetDateTicksFromTimeSpan(System.TimeSpan aTimeSpan)
        {
            // Keeps whole days only. Example: 1.02:03:04.005 gives 1.00:00:00,
            // GetTimeTicksFromTimeSpan gives the complementary 02:03:04.005, and the two add back
            // to the original apart from sub-millisecond ticks.
            return new System.TimeSpan(aTimeSpan.Days, 0, 0, 0, 0);
        }

        //----------------------------------------------------------------
        public static System.TimeSpan GetTimeTicksFromTimeSpan(System.TimeSpan aTimeSpan)
        {
            // Drops the day component and any ticks below one millisecond.
            return new System.TimeSpan(0, aTimeSpan.Hours, aTimeSpan.Minutes, aTimeSpan.Seconds, aTimeSpan.Milliseconds);
        }

        //----------------------------------------------------------------
        public static Point PointClone(Point aPoint)
        {
            return new Point() { X = aPoint.X, Y = aPoint.Y };
        }

        //----------------------------------------------------------------
        public static Size SizeClone(Size aSize)
        {
            return new Size() { Height = aSize.Height, Width = aSize.Width };
        }


        //----------------------------------------------------------------
        public static string GetSortableDate(bool excludeDay)
        {
            string dayStr;
            string monthStr;
            string yrStr;
            string dateStr;

            // Day and month are zero-padded from the UTC calendar so the text sorts
            // chronologically: month 3 becomes 03 and day 7 becomes 07. The result is yyyy-MM-dd,
            // or yyyy-MM when excludeDay is true.
            dayStr = System.DateTime.UtcNow.Day.ToString();
            monthStr = System.DateTime.UtcNow.Month.ToString();
            yrStr = System.DateTime.UtcNow.Year.ToString();

            if (dayStr.Length == 1)
            {
                dayStr = "0" + dayStr;
            }

            if (monthStr.Length == 1)
            {
                monthStr = "0" + monthStr;
            }

            dateStr = yrStr + "-" + monthStr;
            if (!excludeDay)
            {
                dateStr = dateStr + "-" + dayStr;
            }

            return dateStr;
        }
        //----------------------------------------------------------------

        public static void ResetRandomObject()
        {
            // Every random helper in this class draws from this one shared instance, so replacing
            // it affects all of them.
            SSUtils.randomGen = new System.Random();
        }


        //----------------------------------------------------------------
        public static string GetRandomHexString(int stringLength)
        {
            // Appends eight-digit blocks until the requested length is reached, then cuts.
            // Example: stringLength 10 needs two blocks, 16 characters, trimmed to the first 10.
            bool loop = true;
            string singleRndmHexStr = "";
            string retHexStr = "";
            int rndmInt;

            while (loop)
            {
                // Next() never returns a negative number, so each block is a zero-padded value
                // from 00000000 to 7FFFFFFF and the first digit of every block is 0 to 7.
                rndmInt = SSUtils.GetRandomInt();
                singleRndmHexStr = SSUtils.GetHexStringFromInt(rndmInt);

                retHexStr += singleRndmHexStr;
                if (retHexStr.Length >= stringLength)
                {
                    loop = false;
                }
            }

            singleRndmHexStr = retHexStr.Substring(0, stringLength);

            return singleRndmHexStr;
        }



        /// <summary>
        /// Formats as upper-case hex, then left-pads to eight characters: 42 gives 2A and then
        /// 0000002A, while -1 already yields eight digits, FFFFFFFF.
        /// </summary>
        public static string GetHexStringFromInt(int intValue)
        {
            // Format Hex string from integer, example: "A0012017".
            string retStr = string.Format("{0:X2}", intValue);

            // Pad string to 8 chars.
            retStr = retStr.PadLeft(8, '0');
            return retStr;
        }

        /// <summary>
        /// Casts the enum to its integer and defers to the index overload, so the enum's numeric
        /// values must follow the order of the switch there.
        /// </summary>
        public static System.Text.Encoding TextEncodingGet(Sollemex.Utils.TextEncoding textEncodingType)
        {
            return TextEncodingGet((int)textEncodingType);
        }

        /// <summary>
        /// Maps an index from 0 to 6 to a framework encoding; any other index falls back to
        /// Encoding.Default, the same result as index 0.
        /// </summary>
        public static System.Text.Encoding TextEncodingGet(int textEncodingIndex)
        {
            System.Text.Encoding inEnc = null;
            //{ Default = 0, Ascii = 1, Utf7 = 2, Utf8 = 3, Utf32 = 4 , Unicode = 5, BigEndianUnicode = 6  }
            switch (textEncodingIndex)
            {
                case 0:
                    inEnc = Encoding.Default;
                    break;
                case 1:
                    inEnc = Encoding.ASCII;
                    break;
                case 2:
                    inEnc = Encoding.UTF7;
                    break;
                case 3:
                    inEnc = Encoding.UTF8;
                    break;
                case 4:
                    inEnc = Encoding.UTF32;
                    break;
                case 5:	// UnicodeEncoding
                    inEnc = Encoding.Unicode;
                    break;
                case 6:	// BigEndianUnicode
                    inEnc = Encoding.BigEndianUnicode;
                    break;
                default:
                    inEnc = Encoding.Default;
                    break;
            }

            return inEnc;
        }


        //----------------------------------------------------------------
        public static int GetRandomInt()
        {
            // Returns 0 to int.MaxValue - 1 inclusive from the shared generator.
            return SSUtils.randomGen.Next();
        }

        //----------------------------------------------------------------
        public static int GetPercentValue(int number, int rangeSpan)
        {
            // Works in decimal so that the multiplication by 100 cannot overflow int. The result
            // is truncated toward zero: 1 of 3 gives 33.333 and then 33, and 5 of 4 gives 125. A
            // zero span returns 0 instead of dividing.
            int returnValue = 0;

            if (rangeSpan != 0)
            {
                decimal decNumber = (decimal)number;
                decimal decRangeSpan = (decimal)rangeSpan;
                decimal tempDV = decNumber / decRangeSpan;
                tempDV = 100 * tempDV;
                returnValue = (int)tempDV;
            }

            return returnValue;
        }


        //----------------------------------------------------------------
        public static int GetRandomInt(int maxValue)
        {
            // Returns 0 to maxValue - 1; a maxValue of 0 returns 0, and a negative maxValue throws
            // ArgumentOutOfRangeException.
            return SSUtils.randomGen.Next(maxValue);
        }


        //----------------------------------------------------------------
        public static int GetStandardIdInt()
        {
            // The range is 1 to int.MaxValue - 1, so the id is never zero or negative.
            return SSUtils.randomGen.Next(1, int.MaxValue);
        }


        //----------------------------------------------------------------
        public int CompareStrings(string x, string y)
        {
            // Nulls are treated as empty strings, so null compares equal to an empty string and
            // before any other string; CompareTo uses the current culture.
            if (x == null)
            {
                x = "";
            }

            if (y == null)
            {
                y = "";
            }

            return x.CompareTo(y);
        }



        //---------------------------------------------------------------------
        public static int ConvertStringToInt(string inString)
        {
            // Delegates with the message box enabled, so a bad string shows a dialog and then
            // returns -1.
            return ConvertStringToInt(inString, true);
        }

        //---------------------------------------------------------------------
        public static int ConvertBooleanToInt(bool aBoolean)
        {
            int integerValue;

            if (aBoolean)
            {
                integerValue = 1;
            }
            else
            {
                integerValue = 0;
            }

            return integerValue;
        }

        //---------------------------------------------------------------------
        public static bool? ConvertIntToBoolean(int intValue)
        {
            // Three-way result: 1 gives true, 0 gives false and any other integer gives null,
            // whereas IntToBool reports every value other than 1 as false.
            bool? boolValue;
            boolValue = null;
            if (intValue == 1)
            {
                boolValue = true;
            }

            if (intValue == 0)
            {
                boolValue = false;
            }

            return boolValue;
        }


        //---------------------------------------------------------------------
        public static string[] EnumGetValuesStrings(System.Type enumType)
        {
            // Values come back in Enum.GetValues order, one per declared constant, and each is
            // turned into its name through ToString.
            Array enumValues = System.Enum.GetValues(enumType);

            string[] valueStrings = new string[enumValues.Length];

            for (int i = 0; i < enumValues.Length; i++)
            {
                // Convert value to string type.
                valueStrings[i] = enumValues.GetValue(i).ToString();
            }

            return valueStrings;
        }


        //----------------------------------------------------------------
        public static double ConvertStringToDouble(string inString, bool showErrorMessageBox)
        {
            // The starting value is always replaced, either by the parse result or by -1 on
            // failure. double.Parse follows the current culture, so the decimal separator depends
            // on regional settings; null, empty or malformed text ends in the catch.
            double value = 1;
            string s = inString;
            try
            {
                value = double.Parse(s);
            }
            catch
            {
                if (showErrorMessageBox)
                {
                    System.Windows.Forms.MessageBox.Show("A non numeric character was encountered in " + s, "Non Numeric Value", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                value = -1;
            }

            return value;
        }

        //----------------------------------------------------------------
        public static int ConvertStringToInt(string inString, bool showErrorMessageBox)
        {
            // int.Parse accepts an optional sign and surrounding whitespace under the current
            // culture. Null, empty or non-digit text, and values beyond the int range, all end in
            // the catch and produce -1.
            int value = 1;
            string s = inString;
            try
            {
                value = int.Parse(s);
            }
            catch
            {
                if (showErrorMessageBox)
                {
                    System.Windows.Forms.MessageBox.Show("A non numeric character was encountered in " + s, "Non Numeric Value", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                value = -1;
            }

            return value;
        }


        //----------------------------------------------- Utility Methods. -----------------
        //----------------------------------------------- Utility Methods. -----------------
        //----------------------------------------------- Utility Methods. -----------------

        //---- mask_ methods are for working with bit field

        public static bool IsBitSet(uint bitFlags, int bitPositionIndex)
        {
            // Looks up the mask for a bit position from 0 to 31 and defers to the mask overload.
            // Example: bitFlags 0x0A at position 1 uses mask 0x2 and returns true, while position
            // 2 uses 0x4 and returns false.
            return IsBitSet(bitFlags, MASK_BIT[bitPositionIndex]);
        }
        //---------------------------------------------------------------------
        public static int BitFlagClearOne(int multiFlags, int bitFlagToClear)
        {
            // bitFlagToClear is a mask, not a position. XOR with -1 flips every bit to form its
            // complement, and the AND keeps all other bits: flags 0b1011 with mask 0b0010 give
            // 0b1001. A mask with several bits clears all of them.
            int retVal = multiFlags;

            int notMask = bitFlagToClear ^ -1;

            retVal = retVal & notMask;

            return retVal;
        }

        //---------------------------------------------------------------------
        public static bool IsBitSet(uint bitFlags, uint BitFlagMask)
        {
            // Any overlap between flags and mask counts, so a multi-bit mask returns true when at
            // least one of its bits is set.
            if ((bitFlags & BitFlagMask) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        //---------------------------------------------------------------------
        public static uint BitFlagSet(uint bitFlags, int bitPositionIndex, bool setMode)
        {
            // Position overload: looks up MASK_BIT and defers to the mask overload, so the
            // position must be 0 to 31.
            return BitFlagSet(bitFlags, MASK_BIT[bitPositionIndex], setMode);
        }


        //---------------------------------------------------------------------
        public static uint BitFlagSet(uint bitFlags, uint BitFlagMask, bool setMode)
        {
            // Setting ORs the mask in; clearing ANDs with the mask's complement. Example: 0b0101
            // with mask 0b0010 gives 0b0111 when setting, and stays 0b0101 when clearing.
            if (setMode)
            {
                bitFlags = bitFlags | BitFlagMask;
            }
            else
            {
                bitFlags = bitFlags & (~BitFlagMask);
            }

            return bitFlags;
        }


        //---------------------------------------------------------------------
        public static uint BitFlagSetExclusive(uint bitFlags, uint BitFlagMask, bool setMode)
        {
            // Setting first wipes every flag, so only the mask bits remain: 0b0101 with mask
            // 0b0010 becomes 0b0010. Clearing behaves like BitFlagSet and leaves the other bits
            // alone.
            if (setMode)
            {
                bitFlags = 0;
            }

            bitFlags = BitFlagSet(bitFlags, BitFlagMask, setMode);

            return bitFlags;
        }


        //----------------------------------------------------------------
        public static bool IsInRange(int theNumber, int rangeLowInt, int rangeHighInt)
        {
            // Both bounds are inclusive and their order does not matter: a range given as 10, 0 is
            // swapped to 0, 10, so 0 and 10 both count as inside.
            int lowVal = rangeLowInt;
            int highVal = rangeHighInt;
            bool inrange = false;


            if (lowVal > highVal)
            {
                lowVal = rangeHighInt;
                highVal = rangeLowInt;
            }

            if ((theNumber >= lowVal) && (theNumber <= highVal))
            {
                inrange = true;
            }

            return inrange;
        }

        //----------------------------------------------------------------
        public static int ValidRangeCheck(int theNumber, int rangeLow, int rangeHigh)
        {
            // Clamps to the bounds: with 0 and 10, the value 15 gives 10, -3 gives 0 and 7 stays
            // 7. Unlike IsInRange, this expects rangeLow not to exceed rangeHigh.
            int retIndex = theNumber;

            if (theNumber < rangeLow)
            {
                retIndex = rangeLow;
            }

            if (theNumber > rangeHigh)
            {
                retIndex = rangeHigh;
            }

            return retIndex;
        }

        //----------------------------------------------------------------
        public static string GetAudioFormattedTime(string theTime, bool truncateMilliseconds)
        {
            // Splits at dots and keeps the part before the first one. When milliseconds are kept,
            // only the first fraction digit is appended: 01:23.456 gives 01:23.4, or 01:23 when
            // truncating. Text without a dot is returned whole.
            string[] tokens = theTime.Split('.');
            string retTime = tokens[0];

            if ((!truncateMilliseconds) & (tokens.Length > 1))
            {
                string partialMillis = tokens[1].Substring(0, 1);
                retTime = retTime + "." + partialMillis;
            }

            return retTime;
        }


        //----------------------------------------------------------------
        /// <summary>
        ///  Strings Random Number.
        /// </summary>
        /// <param name="strlenIn"></param>
        public static string GetRandomString(int strlenIn)
        {
            // Shortcut for the full 74-character alphabet with repeated characters allowed.
            return GetRandomString(strlenIn, STRING_TYPE_ALL, true);
        }

        //----------------------------------------------------------------
        public static int IndexOfStringInStringArray(string[] strings, string aString)
        {
            // Defaults to a case-sensitive match.
            return IndexOfStringInStringArray(strings, aString, CASE_MATCH);
        }

        //----------------------------------------------------------------
        /// <summary>
        /// Search string array for stringToFind.  Return index of the matching string found.
        /// </summary>
        /// <param name="stringArray">An array of strings</param>
        /// <param name="stringToFind">The string to find</param>
        /// <param name="ignoreCase">True for a case insensitive match - False for a case sensitive match.</param>
        /// <returns>The index of the found string.  Returns -1 if string not found.</returns>
        public static int IndexOfStringInStringArray(string[] stringArray, string stringToFind, bool ignoreCase)
        {
            // Returns -1 for a null array, a null string to find, or no match. Null elements are
            // skipped because IsStringEqual reports false when either side is null, and the first
            // matching index wins.
            int index = -1;


            if (stringArray == null)
            {
                return index; // not found.
            }

            int i = 0;
            foreach (string str in stringArray)
            {
                if (IsStringEqual(stringToFind, str, ignoreCase))
                {
                    index = i;
                    break;
                }

                i++;
            }

            return index;
        }

        //----------------------------------------------------------------
        public static bool IsStringEqual(string string1, string string2, bool ignoreCase)
        {
            // If either argument is null the result is false, so even two nulls are unequal here.
            // The comparison follows the current culture and folds case when ignoreCase is true.
            bool retVal = false;

            if ((string1 == null) | (string2 == null))
            {
                return retVal;
            }

            System.StringComparison theComparison;
            theComparison = StringComparison.CurrentCulture; 
            if (ignoreCase)
            {
                theComparison = StringComparison.CurrentCultureIgnoreCase;
            }

            retVal = String.Equals(string1, string2, theComparison);

            return retVal;
        }

        //------------------------------------------------------------------
        public static int FindInString(string aFindString, ref string stringToSearch, int startIndex, bool ignoreCase)
        {
            // Returns NOT_FOUND when startIndex lies outside 0 to Length - 1, which also covers an
            // empty string to search; the ref parameter is only read. Example: searching for b in
            // abcb from index 0 gives 1, and from index 2 gives 3.
            int retVal = NOT_FOUND;

            if (startIndex >= stringToSearch.Length | startIndex < 0)
            {
                return NOT_FOUND;
            }

            System.StringComparison theComparison;
            theComparison = StringComparison.CurrentCulture;
            if (ignoreCase)
            {
                theComparison = StringComparison.CurrentCultureIgnoreCase;
            }

            retVal = stringToSearch.IndexOf(aFindString, startIndex, theComparison);

            return retVal;
        }


        //----------------------------------------------------------------
        public static string GetStandardStringIdShort()
        {
            // Four upper-case letters or digits with repeats allowed, giving 36^4 = 1,679,616
            // possible values.
            return GetRandomString(4, STRING_TYPE_ALPHANUMERIC, true);
        }

        //----------------------------------------------------------------
        public static string GetStandardStringId()
        {
            // Eight characters from the same 36-symbol upper-case alphanumeric set, repeats
            // allowed.
            return GetRandomString(8, STRING_TYPE_ALPHANUMERIC, true);
        }
        //----------------------------------------------------------------
        // Strings Random Number.
        public static string GetRandomString(int strlenIn, int randomStringType, bool allowDuplicateChars)
        {
            // A zero length returns an empty string at once.
            int strLen = strlenIn;
            if (strLen == 0)
            {
                return "";
            }
            string seedStr;
            int indx;
            string oneChar;
            int j;
            int attempts;

            // Picks the alphabet. STRING_TYPE_ALPHABETIC_LOWER (5) is also accepted here, and any
            // unlisted value falls back to upper-case letters.
            switch (randomStringType)
            {
                case STRING_TYPE_ALPHABETIC_UPPER:
                    seedStr = strCharsLettersUpper;
                    break;

                case STRING_TYPE_NUMERIC:
                    seedStr = strCharsNumbers;
                    break;

                case STRING_TYPE_ALPHANUMERIC:
                    seedStr = strCharsLettersUpper + strCharsNumbers;
                    break;

                case STRING_TYPE_ALL:
                    seedStr = strCharsLettersUpper + strCharsLettersLower + strCharsNumbers + strCharsSpecial;
                    break;

                case STRING_TYPE_ALPHABETIC_LOWER:
                    seedStr = strCharsLettersLower;
                    break;

                default:
                    seedStr = strCharsLettersUpper;
                    break;
            }

            // Without repeats the result cannot be longer than the alphabet, so the length is
            // capped: 40 alphanumeric characters become 36, one of each symbol.
            if ((strLen > seedStr.Length) & (!allowDuplicateChars))
            {
                strLen = seedStr.Length;
            }

            int seedLen = seedStr.Length;
            string retStr = "";

            j = 0;
            // attempts caps the number of draws at 3000. When repeats are disallowed and most
            // symbols are already used, the loop can therefore end early and return fewer
            // characters than requested.
            attempts = 0;
            while (true)
            {
                attempts++;
                if (attempts > 3000)
                {
                    break; // Fail;
                }

                // Next() is never negative, so the remainder is always a valid index from 0 to
                // seedLen - 1.
                indx = (SSUtils.randomGen.Next()) % seedLen;
                oneChar = seedStr.Substring(indx, 1);

                // A drawn character is kept if it is new to the result or repeats are allowed; a
                // rejected draw still uses up one attempt.
                if ((retStr.IndexOf(oneChar) == SSUtils.NOT_FOUND) | allowDuplicateChars)
                {
                    retStr = retStr + oneChar;
                    j++;
                    if (j == strLen)
                    {
                        break;
                    }
                }
            }
            return retStr;
        }

        //----------------------------------------------------------------
        public static string ByteArrayToString(byte[] byteArray)
        {
            // Writes each byte in decimal followed by a comma and trims the final comma: {1, 255}
            // gives 1,255, and an empty array gives an empty string.
            string value = "";

            for (int i = 0; i < byteArray.Length; i++)
            {
                value = value + (byteArray[i].ToString() + ",");
            }
            value = value.TrimEnd(',');
            return value;
        }

        //---------------------------------------------------------------------
        // Clone....


        //----------------------------------------------------------------
        public static ArrayList GetArrayListFromStingArray(string[] anArray)
        {
            // Copies the references in order; a null array throws when enumerated.
            ArrayList retArrayList = new ArrayList();
            foreach (string str in anArray)
            {
                retArrayList.Add(str);
            }

            return retArrayList;
        }

        //----------------------------------------------------------------
        public static ArrayList GetArrayListOfNameIntValuePair(string[] names, int[] intValues)
        {
            // Pairs names[i] with intValues[i], so intValues must be at least as long as names;
            // any extra values are ignored.
            ArrayList retArrayList = new ArrayList();
            Sollemex.Utils.NameIntValuePair nvp;

            int i = 0;
            foreach (string str in names)
            {
                nvp = new Sollemex.Utils.NameIntValuePair(str, intValues[i]);
                retArrayList.Add(nvp);
                i++;
            }

            return retArrayList;
        }

        //----------------------------------------------------------------
        public static string[] CombineArrays(string[] array1, string[] array2)
        {
            // The result holds array1 followed by array2, and both arrays must be non-null.
            int i = 0;
            string[] newArray = new string[array1.Length + array2.Length];

            foreach (string str1 in array1)
            {
                newArray[i] = str1;
                i++;
            }

            foreach (string str2 in array2)
            {
                newArray[i] = str2;
                i++;
            }
            return newArray;
        }

        //----------------------------------------------------------------
        public static List<T> CloneGenericList<T>(List<T> typedList)
        {
            List<T> retList = new List<T>();

            // A null list returns null rather than the empty list created above.
            if (typedList == null)
            {
                return null;
            }


            ICloneable aCloneable;
            ICloneable newCopy;

            foreach (T t in typedList)
            {
                // Every element must implement ICloneable or this cast throws
                // InvalidCastException; how deep each copy goes depends on that type's Clone.
                aCloneable = (ICloneable)t;
                newCopy = (ICloneable)(aCloneable.Clone());
                retList.Add((T)newCopy);
            }

            return retList;
        }

        //----------------------------------------------------------------
        public static string[] GetStringArrayFromGenericList<T>(List<T> typedList)
        {
            // Every element must be non-null because ToString is called on it.
            string[] retArr = new string[typedList.Count];

            int i = 0;

            foreach (T t in typedList)
            {
                retArr[i] = t.ToString();
                i++;
            }

            return retArr;
        }

        //----------------------------------------------------------------
        public static object[] GetArrayFromGenericList<T>(List<T> typedList)
        {
            // Elements are copied as object references, so value types are boxed.
            object[] retArr = new object[typedList.Count];

            int i = 0;

            foreach (T t in typedList)
            {
                retArr[i] = t;
                i++;
            }

            return retArr;
        }

        //----------------------------------------------------------------
        public static ArrayList GetArrayListFromGenericList<T>(List<T> typedList)
        {
            // Same copy as GetArrayFromGenericList, but into a growable ArrayList.
            ArrayList retArr = new ArrayList();



            foreach (T t in typedList)
            {
                retArr.Add(t);
            }

            return retArr;
        }

        //----------------------------------------------------------------
        public static List<string> GetStringListFromGenericList<T>(List<T> typedList)
        {
            // Stores each element's ToString text in list order; a null element throws.
            List<string> retArr = new List<string>();

            string str;

            foreach (T t in typedList)
            {
                str = t.ToString();
                retArr.Add(str);
            }

            return retArr;
        }

        //----------------------------------------------------------------
        public static List<T> RestoreTypedListFromArrayList<T>(ArrayList arrList, List<T> typedList)
        {
            // Casts every element back to T. An element of another type throws
            // InvalidCastException, and so does a null element when T is a value type.
            List<T> ret = new List<T>();
            foreach (object obj in arrList)
            {
                ret.Add((T)obj);
            }

            return ret;
        }

        //---------------------------------------------------------------------
        public static string[] GetStingArrayFromArrayList(ArrayList anArrayList)
        {
            // Converts each element with ToString; a null element throws.
            string[] retStringArray = new string[anArrayList.Count];
            int i = 0;

            foreach (object obj in anArrayList)
            {
                retStringArray[i] = obj.ToString();
                i++;
            }

            return retStringArray;
        }


        //----------------------------------------------------------------
        public static void FillIntArraySeries(int[] intArray, int startValue)
        {
            // Fills consecutive values: startValue 5 over three slots gives 5, 6, 7.
            int nextIntvalue = startValue;

            for (int i = 0; i < intArray.Length; i++)
            {
                intArray[i] = nextIntvalue;
                nextIntvalue++;
            }
        }

        //----------------------------------------------------------------
        public static void FillIntArray(int[] intArray, int initValue)
        {
            for (int i = 0; i < intArray.Length; i++)
            {
                intArray[i] = initValue;
            }
        }

        //----------------------------------------------------------------
        public static int IntArrayFindMatch(int[] intArray, int intToMatch)
        {
            // Returns the first index whose value equals intToMatch, or -1.
            int index = -1;

            for (int i = 0; i < intArray.Length; i++)
            {
                if (intArray[i] == intToMatch)
                {
                    index = i;
                    break;
                }
            }

            return index;
        }

        //----------------------------------------------------------------
        public static void FillStringArraySeries(string[] stringArray, int initValue)
        {
            // Like FillIntArraySeries, but stores each value as text: initValue 9 over three slots
            // gives "9", "10", "11".
            int nextValue = initValue;

            for (int i = 0; i < stringArray.Length; i++)
            {
                stringArray[i] = nextValue.ToString();
                nextValue++;
            }
        }


        //----------------------------------------------------------------
        public static string BooltoString(bool aBool)
        {
            // Defaults to the Enabled/Disabled wording.
            return BooltoString(aBool, SSUtils.BOOL2STR_ENABLED);
        }

        //----------------------------------------------------------------
        public static string BooltoString(bool aBool, int stringType)
        {
            // Any stringType other than BOOL2STR_ENABLED selects On/Off. BoolToInt turns true into
            // index 1, so true gives Enabled or On.
            string[] tmpArr = onOffStr;

            if (stringType == SSUtils.BOOL2STR_ENABLED)
            {
                tmpArr = enabledDisabledStr;
            }

            int intVal = SSUtils.BoolToInt(aBool);

            return tmpArr[intVal];
        }

        //----------------------------------------------------------------
        public static string AddNewLineToStrings(string aString)
        {
            // Splits on line feeds and appends the platform newline after every piece, including
            // the last, so the result always ends with a newline.
            StringBuilder sb = new StringBuilder();

            string[] srcLines = aString.Split('\n');
            foreach (string str in srcLines)
            {
                sb.AppendLine(str);
            }

            return sb.ToString();
        }

        //----------------------------------------------------------------
        public static System.Text.StringBuilder GetPropertyNamesValuesFromObject(Type t, object obj, int numberOfTabs)
        {
            // Builds one line per public property in the form name: value, indented by
            // numberOfTabs tab characters.
            StringBuilder sb = new StringBuilder();

            string propertyName = "";
            string propertyValue = "";

            string tabStr = "";
            int i;

            for (i = 0; i < numberOfTabs; i++)
            {
                tabStr = tabStr + "\t";
            }

            NameObjectValuePair aNVP;
            List<NameObjectValuePair> thePropsSortedByName = new List<NameObjectValuePair>();
            // GetProperties returns public instance and static properties. Each is read with an
            // empty index array, so an indexer property would throw.
            PropertyInfo[] props = t.GetProperties();

            for (int k = 0; k < props.Length; k++)
            {
                PropertyInfo propertyInfo = (PropertyInfo)props.GetValue(k);
                aNVP = new NameObjectValuePair(propertyInfo.Name, propertyInfo.GetValue(obj, new object[0]));
                thePropsSortedByName.Add(aNVP);
            }

            // Sort the list by name and display sorted list name and value.
            thePropsSortedByName.Sort();
            foreach (NameObjectValuePair aPair in thePropsSortedByName)
            {
                propertyName = aPair.Name;

                // Null values print as the word null instead of throwing on ToString; the order of
                // the lines comes from NameObjectValuePair's own comparison used by Sort.
                if (aPair.ValueObject != null)
                {
                    propertyValue = aPair.ValueObject.ToString();
                }
                else
                {
                    propertyValue = "null";
                }

                sb.AppendLine(tabStr + propertyName + ": " + propertyValue);
            }

            return sb;
        }

        //----------------------------------------------------------------
        public static StringBuilder GetPropertyNamesValuesFromObject(Type t, object obj)
        {
            return GetPropertyNamesValuesFromObject(t, obj, 0);
        }


        //---------------------------------------------------------------------------
        /// <summary>
        /// Returns an array of strings where each element of the array is a character 
        /// from the aString string. This method is used mostly for testing purposes. 
        /// </summary>
        /// <param name="aString">The string to be broken into chars.</param>
        /// <returns>An array of strings.</returns>
        public static string[] GetArrayOfStrings(string aString)
        {
            // A null input gives an empty array; otherwise each character becomes a one-character
            // string, so hi gives h and i.
            string[] retStr = new string[0];

            if (aString != null)
            {
                retStr = new string[aString.Length];

                for (int i = 0; i < retStr.Length; i++)
                {
                    retStr[i] = aString.Substring(i, 1);
                }
            }

            return retStr;
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// Create an array of strings from an integer range.
        /// </summary>
        /// <param name="lowValue">The low int in the range</param>
        /// <param name="highValue">The high int in the range</param>
        public static string[] GetStingArrayFromIntegerRange(int lowValue, int highValue)
        {
            // Reversed bounds are swapped and both ends are included: 3, 1 gives 1, 2, 3.
            int startValue = lowValue;
            int endValue = highValue;

            if (startValue > endValue)
            {
                startValue = highValue;
                endValue = lowValue;
            }

            int count = endValue - startValue + 1;
            string[] retStr = new string[count];
            int startV = startValue;

            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    retStr[i] = startV.ToString();
                    startV++;
                }
            }

            return retStr;
        }

        //---------------------------------------------------------------------------
        public static string[] GetStingArrayFromObjectArray(object[] objArray)
        {
            // A null or empty input gives null, not an empty array; a null element throws on
            // ToString.
            string[] retStr = null;

            if (objArray == null)
            {
                return retStr;
            }

            int arrayLen = objArray.Length;
            if (arrayLen > 0)
            {
                retStr = new string[arrayLen];

                int i;
                for (i = 0; i < arrayLen; i++)
                {
                    retStr[i] = objArray[i].ToString();
                }
            }
            return retStr;
        }

        //---------------------------------------------------------------------------
        public static int StringFindInList(string aString, List<string> listOfStrings)
        {
            // Uses ordinal == equality; the first match wins, and NOT_FOUND is returned otherwise.
            int itemIndx = NOT_FOUND;
            int cnt = listOfStrings.Count;
            for (int i = 0; i < cnt; i++)
            {
                if (aString == listOfStrings[i])
                {
                    itemIndx = i;
                    break;
                }
            }

            return itemIndx;
        }

        //---------------------------------------------------------------------------
        public static int StringFindInStringArray(string aString, List<string> listOfStrings)
        {
            // Same ordinal search as StringFindInList, also over a List<string>.
            int itemIndx = NOT_FOUND;
            int cnt = listOfStrings.Count;
            for (int i = 0; i < cnt; i++)
            {
                if (aString == listOfStrings[i])
                {
                    itemIndx = i;
                    break;
                }
            }

            return itemIndx;
        }

        //---------------------------------------------------------------------------
        public static int CalcTimerTicksEqualToSeconds(int seconds, int timerInterval)
        {
            // Widens the seconds to decimal and defers to the decimal overload.
            return CalcTimerTicksEqualToSeconds((decimal)seconds, timerInterval);
        }

        //---------------------------------------------------------------------------
        public static int CalcTimerTicksEqualToSeconds(decimal seconds, int timerInterval)
        {
            // timerInterval is an integer value in mS that is converted to a fractional value for seconds.
            // timerTicksPerSec = 1 sec / (timerInterval / 1000);
            decimal timerTicksPerSec = 1 / ((decimal)timerInterval / 1000);
            // Ticks per second is 1000 / timerInterval, so 2.5 seconds on a 100 ms timer gives 10
            // * 2.5 = 25 ticks. The product is truncated, and any result of 0 or less becomes 1,
            // so a count always spans at least one tick.
            int tmp = (int)(timerTicksPerSec * seconds);
            if (tmp <= 0)
            {
                tmp = 1;
            }
            return tmp;
        }

        //---------------------------------------------------------------------------
        public static string TimeTextGet(int milliSeconds, bool showMilliseconds)
        {
            // Zero milliseconds returns 00:00 straight away without touching the shared formatter.
            // Otherwise the formatter's options and time are set on every call before its text is
            // read.
            string ret = "00:00";

            if (milliSeconds != 0)
            {
                timeTextFormatter.ShowMilliseconds = showMilliseconds;
                timeTextFormatter.SetTime(milliSeconds);
                ret = timeTextFormatter.ToString();
            }

            return ret;
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// This method does not work for negative TimeSpans. The TimeSpan Structure does not directly support negatives times? 
        /// </summary>
        /// <param name="timeInMillisecs"></param>
        /// <param name="milliSecPrecision"></param>
        /// <param name="alwaysShowLevel"></param>
        public static string GetFormattedTime(int timeInMillisecs, int milliSecPrecision, int alwaysShowLevel)
        {
            // The cast to long comes before the multiplication, so large millisecond counts do not
            // overflow int on the way to ticks.
            TimeSpan aTimeSpan = new TimeSpan((long)timeInMillisecs * Sollemex.Utils.TimeSpanMod.OneMilliSecInSystemTicks);
            return GetFormattedTime(aTimeSpan, milliSecPrecision, alwaysShowLevel);
        }

        //---------------------------------------------------------------------------
        // AlwaysShowLevel 0 = Don't show hours or equal zero, 1 = Show min, 2 = Show hour.
        public static string GetFormattedTime(System.TimeSpan aTimeSpan, int milliSecPrecision, int alwaysShowLevel)
        {
            bool appendSecToMin = true;

            string timeToText = "";
            int hours = aTimeSpan.Hours;
            int mins = aTimeSpan.Minutes;
            int secs = aTimeSpan.Seconds;
            int milliSecs = aTimeSpan.Milliseconds;
            string pStr = "";
            int forceMode = alwaysShowLevel;
            string tSep = ":";
            bool minHasBeenDisplayed = false;

            // Hours int: show if > 0 or alwaysShowLevel = HOUR
            if ((hours > 0) | (forceMode >= TIME_FORCE_HOURS))
            {
                // Once hours are shown, forceMode is raised to the hours level, which forces
                // minutes and seconds to appear as well.
                timeToText = timeToText + PadSingleDigitToTwo(hours.ToString()) + tSep;
                forceMode = TIME_FORCE_HOURS; // Done, show hours because hours > 0;
            }

            // Minutes int
            if ((mins > 0) | (forceMode >= TIME_FORCE_MINS))
            {
                timeToText = timeToText + (PadSingleDigitToTwo(mins.ToString()));
                // Lowering to the minutes level still forces seconds, so shown minutes are always
                // followed by seconds. Example: 65,000 ms with TIME_FORCE_MINS and no milliseconds
                // gives 01:05. Likewise 1 h 2 min 3.456 s with level 0 and precision 2 gives
                // 01:02:03.45.
                forceMode = TIME_FORCE_MINS;
                minHasBeenDisplayed = true;
            }

            // Seconds in
            if ((secs > 0) | (forceMode >= TIME_FORCE_SECS))
            {
                string s2d = "";
                if ((appendSecToMin) | (minHasBeenDisplayed))
                {
                    s2d = tSep;
                }

                timeToText = timeToText + (s2d) + PadSingleDigitToTwo(secs.ToString());
            }

            // MilliSeconds
            if (milliSecPrecision > TIME_MILLIPRECISION_NONE)
            {
                // d3 pads to three digits before cutting, so 7 ms becomes 007 and precision 1
                // shows .0; precision values above 2 keep all three digits.
                pStr = milliSecs.ToString("d3");
                if (milliSecPrecision == TIME_MILLIPRECISION_1)
                {
                    pStr = pStr.Substring(0, 1);
                }

                if (milliSecPrecision == TIME_MILLIPRECISION_2)
                {
                    pStr = pStr.Substring(0, 2);
                }

                timeToText = timeToText + "." + pStr;
            }

            return timeToText;
        }

        //---------------------------------------------------------------------------
        public static string PadSingleDigitToTwo(string digits)
        {
            // Only a one-character string gets a leading zero: 5 becomes 05, while 12 and an empty
            // string stay unchanged.
            string retVal = digits;

            if (digits.Length == 1)
            {
                retVal = "0" + retVal;
            }

            return retVal;
        }

        //---------------------------------------------------------------------------- 
        public static string ArrayToCSV(string[] inArray)
        {
            // Joins with commas and drops the final comma, so {a, b} gives a,b. A null or empty
            // array, or a result that is only whitespace, gives an empty string.
            string retVal = null;

            if (inArray == null)
            {
                return "";
            }

            if (inArray.Length <= 0)
            {
                return "";
            }

            foreach (string next in inArray)
            {
                // Appending to the initial null starts from an empty string, since C#
                // concatenation treats null as empty.
                retVal = retVal + next + ",";
            }

            if (retVal.Length > 0)
            {
                retVal = retVal.Substring(0, retVal.Length - 1);
            }

            if (retVal.Trim() == "")
            {
                return "";
            }

            return retVal;
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// 
        /// </summary>
        /// <param name="stringIn">A string with comma separated values.</param>
        public static string[] CSVToArray(string stringIn)
        {
            // Null or empty input gives null. Only the whole string is trimmed, so the inner
            // spaces of individual values are kept, and a,,b yields an empty middle element.
            string[] retVal = null;

            if ((stringIn == null) || (stringIn == ""))
            {
                return retVal;
            }

            string aString = stringIn.Trim();
            char[] splitValue = new char[1] { ',' };
            retVal = aString.Split(splitValue);

            return retVal;
        }

        //---------------------------------------------------------------------------
        public static string[] MakeNumberArray(int lowNumber, int highNumber)
        {
            // Both ends are included and never swapped: 2, 4 gives 2, 3, 4. A highNumber equal to
            // lowNumber - 1 gives an empty array, and anything lower throws because the size would
            // be negative.
            string[] numbers = new string[highNumber - lowNumber + 1];

            int k = lowNumber;
            for (int i = 0; i < numbers.Length; i++)
            {
                numbers[i] = k.ToString();
                k++;
            }

            return numbers;
        }

        //---------------------------------------------------------------------------
        public static int[] ResizeIntArray(int[] oldArray, int newLength, int initValue)
        {
            // Returns a new array in which every slot starts at initValue, then copies over the
            // first min(old, new) entries. Example: {1, 2} resized to 4 with 0 gives {1, 2, 0, 0},
            // and resized to 1 gives {1}. A null old array yields all initValue.
            int[] newArray = new int[newLength];

            if (newLength == 0)
            {
                return newArray;
            }

            // Fill it with initial values.
            for (int i = 0; i < newLength; i++)
            {
                newArray[i] = initValue;
            }

            if (oldArray == null)
            {
                return newArray;
            }

            int useLen = newLength;
            if (oldArray.Length < newLength)
            {
                useLen = oldArray.Length;
            }

            for (int i = 0; i < useLen; i++)
            {
                newArray[i] = oldArray[i];
            }

            return newArray;
        }

        //---------------------------------------------------------------------------
        public static string[] ResizeStringArray(string[] oldArray, int newLength, string initValue)
        {
            // Same rule as ResizeIntArray, but for strings; the copied strings are shared
            // references.
            string[] newArray = new string[newLength];

            if (newLength == 0)
            {
                return newArray;
            }

            for (int i = 0; i < newLength; i++)
            {
                newArray[i] = initValue;
            }

            if (oldArray == null)
            {
                return newArray;
            }

            int useLen = newLength;
            if (oldArray.Length < newLength)
            {
                useLen = oldArray.Length;
            }

            for (int i = 0; i < useLen; i++)
            {
                newArray[i] = oldArray[i];
            }

            return newArray;
        }






        // Serialize / DeSerialize 
        //---------------------------------------------------------------------------
        public static bool SerializeToFileStream(Stream fStream, object objToSerialize)
        {
            // Serializes the whole object graph with BinaryFormatter into memory first, then
            // writes the bytes at the stream's current position. The caller keeps ownership of
            // fStream, which is neither rewound nor closed here. Failures return false and are
            // logged through the overload that also shows a message box.
            bool ret = true;
            try
            {
                // file open must be read-write otherwise error occurs.
                MemoryStream m = new MemoryStream();
                BinaryFormatter b = new BinaryFormatter();

                b.Serialize(m, objToSerialize);
                m.WriteTo(fStream);
                m.Close();
                ret = true;
            }

            catch (System.Exception e)
            {
                ret = false;
                WriteMessageToAppLog(e);
            }

            return ret;
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// Displays a browse for folder dialog. 
        /// </summary>
        /// <param name="folderDialogDescription"></param>
        /// <param name="startPath">Null is ok.</param>
        /// <param name="allowCreate"></param>
        /// <returns>Returns a string for the selected path entry or null if no selection made.</returns>
        public static string BrowseForDirectoryName(string folderDialogDescription, string startPath, bool allowCreate)
        {
            // Returns the chosen folder only when the dialog ends with OK; cancelling or closing
            // it gives null. The dialog is modal, so the caller waits until it closes.
            System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();

            folderBrowserDialog1.ShowNewFolderButton = allowCreate;
            if (startPath != null)
            {
                folderBrowserDialog1.SelectedPath = startPath;
            }

            folderBrowserDialog1.Description = folderDialogDescription;
            string retString = null;

            DialogResult result = folderBrowserDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                retString = folderBrowserDialog1.SelectedPath;
            }

            return retString;
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// Get a list of full path file names found in the sourceFolder path. 
        /// </summary>
        /// <param name="sourceFolder"></param>
        public static string[] GetDirectoryFileList(string sourceFolder)
        {
            // Returns only top-level files, as full paths; a missing folder throws
            // DirectoryNotFoundException.
            return Directory.GetFiles(sourceFolder);
        }

        //---------------------------------------------------------------------------
        public static void DirectoryDeleteAllFiles(string sourceFolder)
        {
            // Deletes only the files directly in the folder and leaves subfolders alone; a delete
            // that throws stops the loop.
            string[] files = SSUtils.GetDirectoryFileList(sourceFolder);
            foreach (string str in files)
            {
                SSUtils.DeleteFile(str);
            }
        }
        //---------------------------------------------------------------------------

        // Returns: Error < 0, 0 = Web resource responded, 1 = Not an HTTP uri.
        public static int HttpURIExists(string uriText)
        {
            // Defaults to logging errors. Return codes: 0 means the resource responded, 1 a
            // non-HTTP scheme that is not checked, -1 an unparsable address, and -3 a failed
            // request.
            return HttpURIExists(uriText, true);
        }


        /// <summary>
        /// logError controls only whether failures are logged; the return codes are the same either
        /// way.
        /// </summary>
        public static int HttpURIExists(string uriText, bool logError)
        {
            int uriStatus = 0;

            System.Uri uri1 = null;

            try
            {
                // Malformed text, or a relative path with no scheme, makes the Uri constructor
                // throw, which produces -1.
                uri1 = new Uri(uriText);
            }
            catch (System.Exception ex)
            {
                uriStatus = -1;

                if (logError)
                {
                    WriteMessageToAppLog("Error: " + ex.Message + ", " + uriText);
                }
            }

            if (uriStatus == -1)
            {
                return uriStatus;
            }

            // Only the http scheme leads to a request; every other scheme returns 1 without any
            // network access.
            if (uri1.Scheme.ToUpper() != "HTTP")
            {
                return 1; // Assumed to be file system based uri, excludes HTTP://, .e.g//\\
            }

            WebRequest webRequest1 = HttpWebRequest.Create(uri1);

            // A HEAD request fetches headers only, and the 15 s timeout limits the wait.
            // GetResponse throws for error status codes as well as for network failures, and all
            // of these map to -3.
            webRequest1.Method = "HEAD";
            webRequest1.Timeout = 15000; // 15 sec.

            WebResponse webResponse1 = null;
            try
            {
                webResponse1 = webRequest1.GetResponse();
                uriStatus = 0;
            }
            catch (System.Exception ex)
            {
                uriStatus = -3;

                if (logError)
                {
                    WriteMessageToAppLog("Error: " + ex.Message + ", " + uriText);
                }
            }
            finally
            {
                // The response is closed in finally, releasing the connection whether or not the
                // request succeeded.
                if (webResponse1 != null)
                {
                    webResponse1.Close();
                }
            }

            return uriStatus;
        }

        //--------------------------------------------------------------------------
        public static System.Uri UriCreate(string uriText)
        {
            // Returns null when the text cannot be parsed; the failure is logged through the
            // string overload, which shows no dialog.
            System.Uri url = null;

            try
            {
                url = new System.Uri(uriText);
            }
            catch (System.Exception ex)
            {
                SSUtils.WriteMessageToAppLog("Error: " + ex.Message + ", " + uriText);
            }

            return url;
        }

        //--------------------------------------------------------------------------
        // Returns: 0 Undetermined, 1 = File System, 2 = Web.
        public static int FileSpecTypeGet(string uriText)
        {
            if (uriText.Length >= 2)
            {
                // A leading pair of backslashes marks a network share, and this test takes
                // priority over the others.
                if (uriText.Substring(0, 2) == "\\\\")
                {
                    return (int)FileSpecType.Network;
                }
            }

            // Text of at least seven characters that contains :// is classed as IP; everything
            // else, including drive paths, is LocalMachine. ToUpper does not affect the :// test.
            if (uriText.Length >= 7)
            {
                string str = uriText.ToUpper();
                if (str.Contains("://"))
                {
                    return (int)FileSpecType.IP;
                }
            }

            return (int)FileSpecType.LocalMachine; // undetermined.
        }

        //======================================================================
        public static string[] GetFilteredFileList(string sourceFolder, string searchPattern, SearchOption searchOption)
        {
            // searchPattern takes file-system wildcards, and searchOption decides whether
            // subfolders are scanned.
            return Directory.GetFiles(sourceFolder, searchPattern, searchOption);
        }

        //=====================================================================
        public static void CopyAllFolderFiles(string sourceDir, string destDir, bool replace, bool promptBeforeReplace)
        {
            // Copies only top-level files, each destination being destDir, a backslash and the
            // source file name. destDir must already exist, and CopyFileToNewLocation decides the
            // overwrite question per file.
            string[] filePaths = Directory.GetFiles(sourceDir);
            string sourceFile;
            string destFile;

            foreach (string fs in filePaths)
            {
                sourceFile = System.IO.Path.GetFileName(fs);
                destFile = destDir + @"\" + sourceFile;
                SSUtils.CopyFileToNewLocation(fs, destFile, replace, promptBeforeReplace);
            }
        }


        //=====================================================================
        public static void CopyFileToNewLocation(string sourceFile, string destFile, bool replace, bool promptBeforeReplace)
        {
            // Decision order: a missing destination is always copied. An existing one is kept when
            // replace is false, overwritten silently when prompting is off, and otherwise
            // overwritten only if the user picks OK.
            if (!System.IO.File.Exists(destFile))
            {
                System.IO.File.Copy(sourceFile, destFile);
                return;
            }

            if (!replace)
            {
                return;
            }

            if (!promptBeforeReplace)
            {
                System.IO.File.Copy(sourceFile, destFile, true);
                return;
            }

            string message = "File: " + destFile + " already exists.  " + SSUtils.crlf;
            message = message + "Replace it?";

            System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(message, "File Exists, Replace it?", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Exclamation);

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                System.IO.File.Copy(sourceFile, destFile, true);
            }
        }

        //----------------------------------------------------------------------
        public static void MakePathInfo()
        {
            // The company name falls back to the built-in constant when the assembly has none, and
            // appPathExtension becomes \company\product.
            string coName = COMPANYNAME;

            if (System.Windows.Forms.Application.CompanyName != "")
            {
                coName = System.Windows.Forms.Application.CompanyName;
            }

            // applicationSKU must already be set, which is why the static constructor calls
            // BuildSKU first; V1 puts the version into each per-version file name.
            string V1 = "V" + applicationSKU.Version;
            string aVersion = System.Windows.Forms.Application.ProductVersion;

            // ProductVersion must have at least two dot-separated parts, since parts 0 and 1 go
            // into the config-flag file name.
            string[] sArray = aVersion.Split('.');

            appPathExtension = "\\" + coName + "\\" + appProductName;

            // Where Documents Should Go. 
            appUserDocsPath = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            // The documents location is the user's Personal folder plus the product name, without
            // the company level.
            appUserDocsPath = appUserDocsPath + "\\" + appProductName;

            // User Path: Preference and user info.
            appUserAppDataPath = Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
            appUserAppDataPath = appUserAppDataPath + appPathExtension;

            // Machine Path: Other files such as Vlc streaming scripts.
            appCommonAppDataPath = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
            appCommonAppDataPath = appCommonAppDataPath + appPathExtension;

            appLogFileNameBase = appUserAppDataPath + "\\" + appProductName;
            appLogFileName = appUserAppDataPath + "\\" + appProductName + V1 + " Log.txt";
            appStateFileName = appUserAppDataPath + "\\" + appProductName + V1 + " State.dat";
            appConfigFileName = appUserAppDataPath + "\\" + appProductName + V1 + " Cfg.dat";
            appConfigFlagFileName = appUserAppDataPath + "\\" + appProductName + V1 + " CfgFF-" + sArray[0].ToString() + "-" + sArray[1].ToString() + ".dat";

            appFavoritesFileName = appUserAppDataPath + "\\Favorites.dat";
        }

        //-----------------------------------------------------------
        public static string GetDiagnostics()
        {
            // Builds a plain-text report with one item per line; the drive roots are joined with
            // no separator between them.
            string str = "";
            str = str + "Application Name: " + System.Windows.Forms.Application.ProductName + crlf;
            str = str + "Application Version: " + applicationSKU.Version + "." + applicationSKU.Release + crlf;
            str = str + "Application Build: " + System.Windows.Forms.Application.ProductVersion + crlf;

            str = str + "Application Executable: " + System.Windows.Forms.Application.ExecutablePath + crlf;
            str = str + "User My Documents: " + appUserDocsPath + crlf;
            str = str + "User Application Data: " + appUserAppDataPath + crlf;
            str = str + "Common Application Data: " + appCommonAppDataPath + crlf;
            str = str + "Startup Path: " + System.Windows.Forms.Application.StartupPath + crlf;
            str = str + "Current Folder: " + System.Environment.CurrentDirectory + crlf;

            str = str + "OSVersion: " + System.Environment.OSVersion.ToString() + crlf;
            str = str + "CLR Version : " + System.Environment.Version.ToString() + crlf;
            string physicalDrives = "";
            string[] logicalDrives = System.Environment.GetLogicalDrives();
            foreach (string drive in logicalDrives)
            {
                physicalDrives = physicalDrives + drive;
            }

            str = str + "Drives : " + physicalDrives + crlf;

            str = str + "MousePresent : " + SystemInformation.MousePresent + crlf;
            return str;
        }



        //----------------------------------------------------------------------
        public static string GetTruncatedFilename(string fileNameWithoutPath, int maxLength)
        {
            // Names that fit are returned unchanged. Longer ones keep the extension and as much of
            // the start as fits, with two dots between. Example: LongMovieName.mpg at 10 gives l =
            // 10 - (4 + 2) = 4, so Long...mpg, exactly 10 characters. maxLength must be at least
            // the extension length plus 2, or Substring throws.
            string retStr = "";

            if (fileNameWithoutPath.Length <= maxLength)
            {
                retStr = fileNameWithoutPath;
            }
            else
            {
                // Grab the last 3 chars e.g. MPG, and insert the .., and truncate the chars to fit.
                string extension = System.IO.Path.GetExtension(fileNameWithoutPath);
                int l = maxLength - (extension.Length + 2);

                string fnNoExt = (fileNameWithoutPath.Substring(0, l));

                retStr = fnNoExt + ".." + extension;
            }

            return retStr;
        }


        //----------------------------------------------------------------------
        public static string GetTruncatedFileNameWithPath(string fileNameWithPath, int maxLength, bool returnFileNameOnly)
        {
            string retStr;

            // With returnFileNameOnly the folders are dropped, and GetTruncatedFilename shortens
            // just the name.
            if (returnFileNameOnly)
            {
                retStr = Path.GetFileName(fileNameWithPath);
                retStr = GetTruncatedFilename(retStr, maxLength);
                return retStr;
            }

            // Paths that already fit are returned as they are.
            if (fileNameWithPath.Length <= maxLength)
            {
                return fileNameWithPath;
            }

            char[] tchar = new char[1] { '\\' };
            string[] strs = fileNameWithPath.Split(tchar);
            string trunChars = "...";
            string retLeft = "";
            int trunLen;

            // see if the file name is longer than max. 
            if (strs[strs.Length - 1].Length > maxLength)
            {
                // A file name that alone exceeds the limit is cut to maxLength - 3 characters plus
                // ..., and all folders are dropped.
                retLeft = strs[strs.Length - 1];
                trunLen = maxLength - 3;
                retLeft = retLeft.Substring(0, trunLen) + trunChars;
                return retLeft;
            }

            // Set the lead portion of the filename.
            string retFirst = strs[0] + '\\';
            int trunLen1 = retFirst.Length;

            // Build the file portion of the filename, add each elem until max is reached.
            int lenTotal = 0;
            string strT = "";
            string strTprev = "";

            // Adds folders from the end backwards while lead, ... and tail still fit. Example:
            // C:\a\bb\ccc\file.txt with maxLength 15. \file.txt gives 3 + 3 + 9 = 15 and fits;
            // \ccc\file.txt gives 19 and is undone, so the result is C:\...\file.txt.
            for (int k = strs.Length - 1; k > 0; k--)
            {
                strTprev = strT;
                strT = '\\' + strs[k] + strT;
                lenTotal = strT.Length + trunLen1 + 3;
                if (lenTotal > maxLength)
                {
                    strT = strTprev;
                    break;
                }
            }

            retLeft = retFirst + trunChars + strT;
            return retLeft;
        }

        //----------------------------------------------------------------------
        public static string GetValidFileNameFromString(string filename)
        {
            // Each character listed by Path.GetInvalidFileNameChars becomes a space, so a:b?c
            // becomes a b c. Path separators are on that list, so a full path is flattened into
            // one name. The string is rebuilt only when something was replaced.
            string retFile = filename;
            char replaceChar = ' ';

            char[] invalidPathChars = System.IO.Path.GetInvalidFileNameChars();
            bool foundMatch = false;

            char[] theFileNameChars = filename.ToCharArray();
            int fileNameLen = filename.Length;
            int i;

            for (i = 0; i < fileNameLen; i++)
            {
                foreach (char ch in invalidPathChars)
                {
                    if (theFileNameChars[i] == ch)
                    {
                        theFileNameChars[i] = replaceChar;
                        foundMatch = true;
                        break;
                    }
                }
            }

            if (foundMatch)
            {
                retFile = "";
                foreach (char ch in theFileNameChars)
                {
                    retFile = retFile + char.ToString(ch);
                }
            }

            return retFile;
        }

        //---------------------------------------------------------------------------
        public static bool DirectoryExistsOrCreate(string dirname)
        {
            // Returns true when the folder exists or was created, and CreateDirectory also creates
            // any missing parents. On failure the exception is logged with a message box and false
            // is returned.
            bool rc = true;
            if (!Directory.Exists(dirname))
            {
                try
                {
                    Directory.CreateDirectory(dirname);
                    rc = true;
                }
                catch (Exception e)
                {
                    rc = false;
                    WriteMessageToAppLog(e);
                }
            }
            return rc;
        }


        //---------------------------------------------------------------------
        public static int GetNumberInstancesOfProcessRunning(string processName)
        {
            Process[] processes;
            int retVal = 0;

            // Counts processes whose ProcessName (the executable name without .exe) equals
            // processName exactly, case included; the calling process counts too if its name
            // matches.
            processes = Process.GetProcesses();
            string procName;
            foreach (Process prcs in processes)
            {
                prcs.Refresh();
                procName = prcs.ProcessName;
                if (procName == processName)
                {
                    retVal++;
                }
            }

            return retVal;

        }
        //---------------------------------------------------------------------
        public static int FindIntMatch(List<int> listOfInts, int intToMatch)
        {
            // Returns the first index whose value equals intToMatch, or -1.
            int index = -1;
            int i = 0;

            foreach (int d in listOfInts)
            {
                if (d == intToMatch)
                {
                    index = i;
                    break;
                }

                i++;
            }

            return index;
        }

        //---------------------------------------------------------------------
        public static string FindFile(string fullPath, string subDir, string filename)
        {
            // Tries three places in order and returns the first file that exists: fullPath plus
            // filename, then the current folder plus subDir plus filename, then filename resolved
            // against the current folder. A null fullPath or subDir skips its step. When nothing
            // is found, the paths tried are logged and null is returned.
            string path1 = null;
            string path2 = null;

            if (fullPath != null)
            {
                path1 = AppendDirectorySeparator(fullPath) + filename;

                if (File.Exists(path1))
                {
                    return path1;
                }
            }

            if (subDir != null)
            {
                string str = AppendDirectorySeparator(Directory.GetCurrentDirectory());
                str = str + AppendDirectorySeparator(subDir);
                path2 = str + filename;

                if (File.Exists(path2))
                {
                    return path2;
                }
            }

            if (File.Exists(filename))
            {
                return AppendDirectorySeparator(Directory.GetCurrentDirectory()) + filename;
            }

            string message = "Could not find this file. Check to see if the filename, path or subdirectory are incorrect." + crlf;
            message = message + "Filename = " + filename + crlf;
            message = message + crlf;
            message = message + "Looked in these locations:" + crlf;
            message = message + path1 + crlf;
            message = message + path2 + crlf;
            message = message + Directory.GetCurrentDirectory() + crlf;

            WriteMessageToAppLog(message);
            return null;
        }

        //---------------------------------------------------------------------
        // Appends a directory separator to the filename ('\') if it does not already exist.
        private static string AppendDirectorySeparator(string filename)
        {
            // Adds a backslash only when it is missing, so C:\data and C:\data\ both become
            // C:\data\.
            if (!filename.EndsWith(@"\"))
            {
                return filename + @"\";
            }

            return filename; // No change, already appended dir separator.
        }


        //----------------------------------------------------------------------
        public static bool DeleteFile(string filename)
        {
            // Returns true only when the file existed and was deleted. A missing file gives false,
            // while a locked or protected file throws from Delete.
            bool retVal = false;

            FileInfo fi = new FileInfo(filename);
            if (fi.Exists)
            {
                fi.Delete();
                fi.Refresh();
                retVal = true;
            }

            return retVal;
        }


        //-----------------------------------------------------------------------
        public static string FileGetExtensionNoDot(string filename)
        {
            // Upper-cases the extension and drops its dot, so clip.Mp4 gives MP4. A name with no
            // extension gives an empty string, which matches no media table.
            string retStr = System.IO.Path.GetExtension(filename).ToUpperInvariant();

            retStr = retStr.Trim();

            if (retStr.IndexOf(".") > -1)
            {
                retStr = retStr.Substring(1);
            }

            return retStr;
        }


        //----------------------------------------------------------------------
        public static bool FileMediaTypeIsAudio(string filename)
        {
            // Null names are rejected before the extension is read, and the test is an exact match
            // against mediaTypeAudio.
            if (filename == null)
            {
                return false;
            }

            string extension = FileGetExtensionNoDot(filename);
            int index = Array.IndexOf(mediaTypeAudio, extension);

            if (index != -1)
            {
                return true;
            }

            return false;
        }
        //----------------------------------------------------------------------
        public static bool FileMediaTypeIsVideo(string filename)
        {
            // Same test as FileMediaTypeIsAudio, against the video table.
            if (filename == null)
            {
                return false;
            }

            string extension = FileGetExtensionNoDot(filename);
            int index = Array.IndexOf(mediaTypeVideo, extension);

            if (index != -1)
            {
                return true;
            }

            return false;
        }

        //----------------------------------------------------------------------
        public static bool FileMediaTypeIsImage(string filename)
        {
            // Same test as FileMediaTypeIsAudio, against the image table.
            if (filename == null)
            {
                return false;
            }

            string extension = FileGetExtensionNoDot(filename);
            int index = Array.IndexOf(mediaTypeImage, extension);

            if (index != -1)
            {
                return true;
            }

            return false;
        }

        // Returns MEDIATYPE_IMAGE etc. 
        public static int FileMediaTypeGet(string filename)
        {
            // The tables are checked in the order video, audio, image, so an extension listed in
            // more than one table is reported by the first.
            if (filename == null)
            {
                return MEDIATYPE_UNKNOWN;
            }

            if (FileMediaTypeIsVideo(filename))
            {
                return MEDIATYPE_VIDEO;
            }

            if (FileMediaTypeIsAudio(filename))
            {
                return MEDIATYPE_AUDIO;
            }

            if (FileMediaTypeIsImage(filename))
            {
                return MEDIATYPE_IMAGE;
            }

            return MEDIATYPE_UNKNOWN;
        }



        //----------------------------------------------------------------------
        public static bool FileExists(string filename, bool logNonExist)
        {
            // Logs the missing name only when asked; an existing file is never logged.
            bool retVal = false;

            if (File.Exists(filename))
            {
                retVal = true;
            }
            else
            {
                if (logNonExist)
                {
                    WriteMessageToAppLog(filename + " Not Found.");
                }
            }

            return retVal;
        }


        //-------------------------------------------------------------
        public static bool FileFolderOpenInWindowsExplorer(string filename)
        {
            bool retVal = false;
            if (filename == null)
            {
                return retVal;
            }

            string filepath = filename.Trim();
            if (filepath == "")
            {
                return retVal;
            }

            filepath = System.IO.Path.GetDirectoryName(filepath);
            retVal = Directory.Exists(filepath);
            if (retVal)
            {
                System.Diagnostics.Process.Start(filepath);
            }

            return retVal;
        }
        //----------------------------------------------------------------------
        public static bool FileExistsOrCreate(string filename)
        {
            // Creates the parent folder first, then a zero-length file whose handle is closed at
            // once, so the caller can open the file again.
            bool rc = false;
            if (File.Exists(filename))
            {
                rc = true;
            }
            else
            {
                FileInfo fileInfo = new FileInfo(filename);
                string folderName = fileInfo.DirectoryName;
                DirectoryExistsOrCreate(folderName);

                try
                {
                    File.Create(filename).Close();
                    rc = true;
                }
                catch (Exception e)
                {
                    rc = false;
                    WriteMessageToAppLog(e);
                }
            }
            return rc;
        }


        //--------------------------------------------------------------------
        public static StringBuilder ReadTextFileToStringBuilder(string filename)
        {
            // Rejoins lines with crlf, so mixed line endings come back as the platform newline and
            // the text always ends with one. Every error, including a missing file, is swallowed
            // and leaves whatever was read so far.
            string tempStr;

            StringBuilder theStrBuilder = new StringBuilder();
            FileStream fs = null;
            try
            {
                fs = new FileStream(filename, FileMode.Open);
                StreamReader sr = new StreamReader(fs);

                while ((tempStr = sr.ReadLine()) != null)
                {
                    theStrBuilder.Append(tempStr);
                    theStrBuilder.Append(crlf);
                }
            }
            catch
            {
            }
            finally
            {
                // Closing the FileStream releases the file; the reader over it is not closed
                // separately.
                if (fs != null)
                {
                    fs.Close();
                }
            }

            return theStrBuilder;
        }

        //----------------------------------------------------------------------
        public static ArrayList ReadTextFile(string filename)
        {
            // Reads the same way as ReadTextFileToStringBuilder but returns the lines without
            // terminators; a missing or unreadable file gives an empty or partial list.
            string tempStr;
            ArrayList tempArrayList = new ArrayList();

            FileStream fs = null;
            try
            {
                fs = new FileStream(filename, FileMode.Open);
                StreamReader sr = new StreamReader(fs);

                while ((tempStr = sr.ReadLine()) != null)
                {
                    tempArrayList.Add(tempStr);
                }
            }
            catch
            {
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }

            return tempArrayList;
        }




        //-----------------------------------------------------------------------------------------------
        public static bool SerializeToXMLFile(Object theObject, System.Type aType, string filename)
        {
            // Creates the target folder, then serializes with an XmlSerializer built for aType.
            // File.Create replaces any existing file. Errors return false and are logged with a
            // message box.
            bool retVal = true;
            FileInfo fi = new FileInfo(filename);
            string folderName = fi.DirectoryName;

            DirectoryExistsOrCreate(folderName);

            System.IO.Stream myStream = null;

            try
            {
                //This is where you pass the type of class you are going to serialize
                XmlSerializer ser = new XmlSerializer(aType);

                // Pass in a filestream to be sure that the stream will be closed.
                myStream = File.Create(filename);

                //And serialize your object to disk.
                ser.Serialize(myStream, theObject);
            }

            catch (System.Exception e)
            {
                retVal = false;
                WriteMessageToAppLog(e);
            }
            finally
            {
                if (myStream != null)
                {
                    myStream.Close();
                }
            }

            return retVal;
        }


        //-----------------------------------------------------------------------------------------------
        public static object DeSerializeFromXMLFile(System.Type aType, string filename, bool informUserOnError)
        {
            // Open failures are logged here with the file name. Parse failures are logged inside
            // DeSerializeXMLFromStream, which also closes the stream. Either way the result is
            // null, and informUserOnError decides whether a dialog appears.
            Stream myFileStream = null;
            object obj = null;

            try
            {
                myFileStream = File.OpenRead(filename);
                if (myFileStream != null)
                {
                    obj = DeSerializeXMLFromStream(aType, myFileStream, informUserOnError);
                }

            }
            catch (System.Exception e)
            {
                string msgErr = filename + SSUtils.FOPEN_ERR_MSG;
                WriteMessageToAppLog(e, msgErr, informUserOnError);
            }
            return obj;
        }




        //---------------------------------------------------------------------------
        public static object DeSerializeXMLFromStream(System.Type aType, Stream stream, bool informUserOnError)
        {
            // Takes ownership of the stream: it is closed in finally on success and failure alike,
            // so callers must not use it afterwards.
            object retObj = null;

            try
            {
                XmlSerializer ser = new XmlSerializer(aType);
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // The reader refuses any document that carries a DTD and has no resolver, so no
                // external resource is fetched while reading.
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                XmlReader xmlReader = XmlReader.Create(stream, readerSettings);
                retObj = ser.Deserialize(xmlReader);
            }

            catch (System.Exception e)
            {
                string msgErr = "File " + SSUtils.DESER_ERR_MSG;
                WriteMessageToAppLog(e, msgErr, informUserOnError);
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }

            return retObj;
        }



        //---------------------------------------------------------------------------
        public static bool SerializeToFile(string filename, object objToSerialize)
        {
            // The object is serialized to memory before the file is opened, so a serialization
            // error never touches an existing file; only after that succeeds does FileMode.Create
            // replace its contents.
            bool retVal = true;
            FileStream fileStream = null;
            MemoryStream m = null;

            FileInfo fileInfo = new FileInfo(filename);
            string folderName = fileInfo.DirectoryName;

            DirectoryExistsOrCreate(folderName);

            try
            {
                // file open must be read-write otherwise error occurs.

                m = new MemoryStream();

                BinaryFormatter binFormatter = new BinaryFormatter();
                binFormatter.Serialize(m, objToSerialize);

                fileStream = new FileStream(filename, FileMode.Create);
                m.WriteTo(fileStream);
                retVal = true;
            }

            catch (System.Exception e)
            {
                retVal = false;
                WriteMessageToAppLog(e);
            }
            finally
            {
                if (m != null)
                {
                    m.Close();
                }

                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }

            return retVal;
        }

        //---------------------------------------------------------------------------
        public static object DeserializeFromFile(string filename)
        {
            // A missing file returns null without logging. The file is opened before the try
            // block, so an error while opening an existing file reaches the caller. A
            // deserialization error is logged with a dialog and returns null.
            FileStream fileStream;
            object obj = null;
            bool rc = false;

            rc = File.Exists(filename);

            if (rc)
            {
                fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read);

                try
                {
                    BinaryFormatter binFormatter = new BinaryFormatter();
                    obj = binFormatter.Deserialize(fileStream);
                    fileStream.Close();
                }

                catch (System.Exception e)
                {
                    string msg1 = filename + SSUtils.DESER_ERR_MSG;
                    WriteMessageToAppLog(e, msg1);
                    fileStream.Close();
                    obj = null;
                }
            }

            return obj;
        }

        //---------------------------------------------------------------------------
        public static object DeserializeFromFileStream(Stream fStream)
        {
            // Reads from the stream's current position and leaves the stream open for its caller;
            // on failure the error is logged with a dialog and null is returned.
            object obj = null;

            try
            {
                BinaryFormatter binFormatter = new BinaryFormatter();
                obj = binFormatter.Deserialize(fStream);
            }

            catch (System.Exception e)
            {
                string msg1 = "File " + SSUtils.DESER_ERR_MSG;
                WriteMessageToAppLog(e, msg1);
                obj = null;
            }

            return obj;
        }

        //---------------------------------------------------------------------------
        public static void WriteMessageToAppLog(System.Exception eObj, string msg, bool informUser)
        {
            // The log entry is the message, then the exception's message and stack trace on
            // separate lines. eObj must not be null when informUser is true, because the dialog
            // text reads eObj.Message.
            string msgToLog = msg + " \n";

            if (eObj != null)
            {
                msgToLog = msgToLog + eObj.Message + crlf;
                msgToLog = msgToLog + eObj.StackTrace + crlf;
            }

            WriteMessageToAppLog(msgToLog);

            if (informUser)
            {
                PopUpExceptionMessageToUser(msg + " " + eObj.Message);
            }
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// Writes an exception to the applications log.
        /// </summary>
        /// <param name="eObj">An exception object from an exception.</param>
        /// <param name="msg">Optional message</param>
        public static void WriteMessageToAppLog(System.Exception eObj, string msg)
        {
            // Always shows the dialog in addition to logging.
            WriteMessageToAppLog(eObj, msg, true);
        }

        //---------------------------------------------------------------------------
        public static void WriteMessageToAppLog(System.Exception eObj)
        {
            // Logs with an empty lead message and always shows the dialog, so every
            // WriteMessageToAppLog(e) call in this class also interrupts the user.
            WriteMessageToAppLog(eObj, "", true);
        }

        //---------------------------------------------------------------------------    
        public static void PopUpExceptionMessageToUser(string message)
        {
            // The message box is modal, so the calling thread waits until the user closes it.
            MessageBox.Show(message, "Error Occurred", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        //---------------------------------------------------------------------------
        public static bool WriteTimeStampedStringToFile(string filename, string theString, bool prefixTimeStamp)
        {
            // Stamps the local time in the current culture's format, placed before the text when
            // prefixTimeStamp is true and after it otherwise, separated by a comma and space, and
            // appends the result as a new line.
            string aStr = "";
            DateTime dt = DateTime.Now;

            if (prefixTimeStamp)
            {
                aStr = dt + ", " + theString;
            }
            else
            {
                aStr = theString + ", " + dt;
            }

            return WriteStringToFile(filename, aStr);
        }


        //---------------------------------------------------------------------------
        public static bool WriteTimeStampedStringToFile(string filename, string theString)
        {
            // Defaults to a leading timestamp.
            return WriteTimeStampedStringToFile(filename, theString, true);
        }
        //---------------------------------------------------------------------------
        public static bool WriteStringToFile(string filename, string theString)
        {
            // Defaults to appending rather than overwriting.
            return WriteStringToFile(filename, theString, true);
        }

        //---------------------------------------------------------------------------
        public static bool WriteStringToFile(string filename, string theString, bool append)
        {
            // Creates the folder if needed, then writes the string followed by a newline in UTF-8,
            // appending or overwriting as requested.
            StreamWriter sw = null;
            bool retStatus = true;
            try
            {
                // Parse the file name directory info from filename. If the supplied path refers to a file that is flagged as 
                // read-only, an UnauthorizedAccessException exception is thrown. 
                FileInfo fileInfo = new FileInfo(filename);
                string folderName = fileInfo.DirectoryName;

                DirectoryExistsOrCreate(folderName);
                sw = new StreamWriter(filename, append, Encoding.UTF8);
                sw.WriteLine("{0}", theString);
                retStatus = true;
            }
            catch (System.Exception)
            {
                // Errors only set the result to false and are not logged; logging here would
                // re-enter this method through WriteMessageToAppLog.
                retStatus = false;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }
            return retStatus;
        }

        //---------------------------------------------------------------------------
        public static void WriteMessageToAppLog(string message)
        {
            // Appends a timestamped line to appLogFileName. It never shows a dialog and does
            // nothing visible when the write fails.
            string fileName = appLogFileName;

            // Append the message to the file.
            SSUtils.WriteTimeStampedStringToFile(fileName, message);
        }
        //---------------------------------------------------------------------------
        public static bool DeleteAppLogIfExceedsMaxSize()
        {
            // Uses the current log path and appLogFileMaxSize; after a deletion, the next log
            // write starts a fresh file.
            return DeleteFileIfExceedsMaxSize(appLogFileName, appLogFileMaxSize);
        }


        //---------------------------------------------------------------------------
        public static bool DeleteFileIfExceedsMaxSize(FileInfo fi, int maxSize)
        {
            // Deletes only when the size is strictly above maxSize and returns whether it deleted
            // anything; a missing file returns false. Refresh updates the FileInfo's cached state
            // after the delete.
            bool retVal = false;

            if (fi.Exists)
            {
                int tmpSize = (int)fi.Length;
                if (tmpSize > maxSize)
                {
                    fi.Delete();
                    fi.Refresh();
                    retVal = true;
                }
            }

            return retVal;
        }

        //---------------------------------------------------------------------------
        public static void SaveAsImageFile(string fName, System.Drawing.Bitmap bmp, System.Drawing.Imaging.ImageFormat imageformat)
        {
            // FileMode.Create replaces an existing file, and the using block closes the stream
            // even when Save throws; the folder must already exist.
            using (FileStream fStream = File.Open(fName, FileMode.Create))
            {
                bmp.Save(fStream, imageformat);
            }
        }



        //---------------------------------------------------------------------------
        public static bool DeleteFileIfExceedsMaxSize(string filename, int maxSize)
        {
            bool retVal = false;
            FileInfo fi = new FileInfo(filename);
            retVal = DeleteFileIfExceedsMaxSize(fi, maxSize);
            return retVal;
        }



        //---------------------------------------------------------------------------
        public static void XMLTransformWithXSL(string xsltPath, string outFilePathForXform, string xmlElements, string xmlFilePath)
        {
            // Applies an XSLT file to XML read from xmlFilePath or, when that is null, from
            // xmlElements written to a new temporary file. The output goes to outFilePathForXform
            // as indented UTF-8, with its folder created first. Any error is shown in a dialog
            // only, not logged.
            XmlTextWriter writer = null;

            try
            {
                FileInfo fileInfo = new FileInfo(outFilePathForXform);
                string folderName = fileInfo.DirectoryName;

                SSUtils.DirectoryExistsOrCreate(folderName);

                // Check xmlFilePath for null. 
                string tmpXmlPath = xmlFilePath;
                if (tmpXmlPath == null)
                {
                    tmpXmlPath = System.IO.Path.GetTempFileName();
                    // GetTempFileName creates an empty file, so the appending write leaves exactly
                    // xmlElements in it.
                    WriteStringToFile(tmpXmlPath, xmlElements); // Load xmlElemnts into tmp file.
                }

                XslCompiledTransform xslt = new XslCompiledTransform();

                xslt.Load(xsltPath); // This is the XSL transform.
                // Load a well-formed XML document into the XPathDocument object.
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // The input must contain no DTD, and no external reference is resolved while the
                // XPathDocument is built.
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                XPathDocument xPathDoc;
                using (XmlReader xmlReader = XmlReader.Create(tmpXmlPath, readerSettings))
                {
                    xPathDoc = new XPathDocument(xmlReader);
                }

                writer = new XmlTextWriter(outFilePathForXform, System.Text.Encoding.UTF8);
                writer.Formatting = System.Xml.Formatting.Indented;
                xslt.Transform(xPathDoc, null, writer);
            }

            catch (System.Exception e)
            {
                PopUpExceptionMessageToUser(e.Message);
            }

            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        //---------------------------------------------------------------------------
        public static void XMLTransformWithXSL(string xsltPath, string outFilePathForXform, string xmlElements)
        {
            XMLTransformWithXSL(xsltPath, outFilePathForXform, xmlElements, null);
        }


        //---------------------------------------------------------------------------
        public static string GetStringFromBytes(byte[] theBytes)
        {
            // Decodes as UTF-8; an empty array gives an empty string.
            string retVal = "";

            if (theBytes.Length == 0)
            {
                return retVal;
            }

            retVal = System.Text.Encoding.UTF8.GetString(theBytes);

            return retVal;
        }

        //---------------------------------------------------------------------------
        public static bool IsHexadecimal(string theString)
        {
            // True only for hex digits in either case with an even length, that is, whole bytes:
            // 0A1f passes, ABC fails on length and 0G fails on G.
            bool retVal = false;

            Regex aRegEx = new Regex("^([0-9a-fA-F])*$");
            Match m = aRegEx.Match(theString);
            if ((m.Success) && ((theString.Length % 2) == 0))
            {
                retVal = true;
            }

            return retVal;
        }


        //---------------------------------------------------------------------------
        public static bool IsAlphaNumericUnicode(string strToCheck)
        {
            // \w covers letters and digits of any script plus underscore, and + requires at least
            // one character, so an empty string gives false and a_b gives true.
            Regex objAlphaNumericPattern = new Regex("^[\\w]+$");
            return objAlphaNumericPattern.IsMatch(strToCheck);
        }

        //---------------------------------------------------------------------------
        public static bool IsAlphaUnicode(string strToCheck)
        {
            // Starts from the \w test, then rejects any string that contains a digit 0 to 9;
            // underscore still passes, so abc_ is true and ab1 is false.
            bool retVal = IsAlphaNumericUnicode(strToCheck);

            if (retVal)
            {
                Regex theNumeric = new Regex("[0-9]+");
                bool hasNumbers = theNumeric.IsMatch(strToCheck);
                if (hasNumbers)
                {
                    return !hasNumbers;
                }
            }

            return retVal;
        }

        //---------------------------------------------------------------------------
        public static bool IsValidEmailAddress(string sEmail)
        {
            if (sEmail == null)
            {
                return false;
            }

            string[] tokens = sEmail.Split(new char[] { '@' });
            int indexFirstAt = sEmail.IndexOf('@');
            int indexLastAt = sEmail.LastIndexOf('@');

            if (indexLastAt != indexFirstAt)
            {
                return false;
            }

            if (tokens.Length != 2)
            {
                return false;
            }

            if ((tokens[0].Length == 0) || (tokens[1].Length == 0))
            {
                return false;
            }

            int indexDot = tokens[1].IndexOf('.');
            if (indexDot <= 0)
            {
                return false;
            }

            return true;
        }

        //---------------------------------------------------------------------------
        public static bool IsAlphaUS(string strToCheck)
        {
            // True when no character outside ASCII A-Z and a-z is found, so accented letters fail.
            Regex objNotAlphaPattern = new Regex("[^a-zA-Z]");
            return !objNotAlphaPattern.IsMatch(strToCheck);
        }

        //---------------------------------------------------------------------------
        public static bool IsAlphaNumericUS(string strToCheck)
        {
            // Same test as IsAlphaUS, with ASCII digits also allowed.
            Regex objNotAlphaPattern = new Regex("[^a-zA-Z0-9]");
            return !objNotAlphaPattern.IsMatch(strToCheck);
        }

        //---------------------------------------------------------------------------
        public static bool IsInteger(string strNumber)
        {
            // Requires digits with at most one leading minus sign: 007 and -12 pass, while - and
            // 1-2 fail.
            Regex objNotIntPattern = new Regex("[^0-9-]");
            Regex objIntPattern = new Regex("^-[0-9]+$|^[0-9]+$");
            return !objNotIntPattern.IsMatch(strNumber) && objIntPattern.IsMatch(strNumber);
        }

        //---------------------------------------------------------------------------
        public static bool IsNumber(string strNumber)
        {
            // The checks are layered: only digits, dot and minus may appear, no two dots, no two
            // minus signs, and the whole must fit the real or the integer pattern. -1.5 and .5
            // pass; 1. fails because a real must end in a digit, and 1.2.3 fails on its two dots.
            Regex objNotNumberPattern = new Regex("[^0-9.-]");
            Regex objTwoDotPattern = new Regex("[0-9]*[.][0-9]*[.][0-9]*");
            Regex objTwoMinusPattern = new Regex("[0-9]*[-][0-9]*[-][0-9]*");
            string strValidRealPattern = "^([-]|[.]|[-.]|[0-9])[0-9]*[.]*[0-9]+$";
            string strValidIntegerPattern = "^([-]|[0-9])[0-9]*$";
            Regex objNumberPattern = new Regex("(" + strValidRealPattern + ")|(" + strValidIntegerPattern + ")");
            return !objNotNumberPattern.IsMatch(strNumber) && !objTwoDotPattern.IsMatch(strNumber) && !objTwoMinusPattern.IsMatch(strNumber) && objNumberPattern.IsMatch(strNumber);
        }

        //---------------------------------------------------------------------------
        public static bool IsPositiveNumber(string strNumber)
        {
            // Only digits and at most one dot may appear, and a digit must come last: 3.14 and .5
            // pass, while 5. and -1 fail. With no sign involved, 0 also passes.
            Regex objNotPositivePattern = new Regex("[^0-9.]");
            Regex objPositivePattern = new Regex("^[.][0-9]+$|[0-9]*[.]*[0-9]+$");
            Regex objTwoDotPattern = new Regex("[0-9]*[.][0-9]*[.][0-9]*");
            return !objNotPositivePattern.IsMatch(strNumber) && objPositivePattern.IsMatch(strNumber) && !objTwoDotPattern.IsMatch(strNumber);
        }

        //---------------------------------------------------------------------------
        public static bool IsPositiveInteger(string strNumber)
        {
            // Passes only when every character is a digit 0 to 9, so 42 passes and -4 or 4.0 fail.
            Regex objNotIntPattern = new Regex("[^0-9]");
            return !objNotIntPattern.IsMatch(strNumber);
        }

        //--------------------------------------------------------------------------
        public static bool IntToBool(int intValue)
        {
            // Only 1 is true; 0, 2 and negative values are all false.
            if (intValue == 1)
            {
                return true;
            }
            return false;
        }

        //--------------------------------------------------------------------------
        public static int BoolToInt(bool aBool)
        {
            if (aBool)
            {
                return 1;
            }

            return 0;
        }

        //---------------------------------------------------------------------------
        public static string GetHexadecimalFromBytes(byte[] theBytes)
        {
            // Two upper-case hex digits per byte, so {0x0A, 0xFF} gives 0AFF;
            // GetBytesFromHexadecimal reverses this.
            string retVal = "";

            if (theBytes.Length == 0)
            {
                return retVal;
            }

            for (int i = 0; i < theBytes.Length; i++)
            {
                retVal = retVal + (String.Format("{0:X2}", theBytes[i]));
            }

            return retVal;
        }

        //---------------------------------------------------------------------------
        // Use for conversion of single character into (int) value, returns value for space ' ' if empty.
        public static int GetOrdinalValueOfFirstChar(string aString)
        {
            // Returns the UTF-16 code of the first character: A gives 65, and an empty string
            // falls back to a space, 32.
            char c = ' ';

            string s1 = "";
            if (aString.Length > 0)
            {
                s1 = aString.Substring(0, 1);
            }

            if (s1 == "")
            {
                s1 = " ";
            }

            c = s1.ToCharArray()[0];

            return (int)c;
        }

        // Abstract: Converts hexadecimal bytes to byte[] array.
        //---------------------------------------------------------------------------
        public static byte[] GetBytesFromHexadecimal(string hexString)
        {
            // Null or odd-length input gives an empty array; otherwise each pair of characters
            // becomes one byte, so 0AFF gives {10, 255}. A non-hex pair throws FormatException.
            byte[] byteArr = new byte[0];

            if (hexString == null)
            {
                return byteArr;
            }

            if ((hexString.Length % 2) == 1)
            {
                return byteArr;
            }

            int arrayLen = hexString.Length / 2;
            byteArr = new byte[arrayLen];
            string aChar;

            for (short i = 0; i < byteArr.Length; i++)
            {
                aChar = hexString.Substring(i * 2, 2);
                int num = int.Parse(aChar.Substring(0, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                byteArr[i] = (byte)num;
            }

            return byteArr;
        }


        //---------------------------------------------------------------------------
        public static int ConvertHexStringToInt(string hexString)
        {
            // Parses plain hex digits without a 0x prefix. Eight digits are read as a 32-bit
            // pattern, so FF gives 255 and FFFFFFFF gives -1, while more than eight significant
            // digits overflow.
            return int.Parse(hexString, System.Globalization.NumberStyles.AllowHexSpecifier);
        }

        //---------------------------------------------------------------------------
        public static string ReverseString(string theString)
        {
            // Reverses the UTF-16 code units one by one, so abc gives cba.
            string retStr = "";

            char[] cString = theString.ToCharArray();

            for (int i = cString.Length - 1; i > -1; i--)
            {
                retStr = retStr + (cString[i].ToString());
            }


            return retStr;
        }

        //---------------------------------------------------------------------------
        public static int CalcStepForOneSecRangeTraversal(int clockTicksPerSec, int rangeSize, int percentToTraverseInSec)
        {
            // Computes the step per tick that covers percentToTraverseInSec percent of the range
            // in one second. Example: range 1000 at 50 % with 20 ticks per second gives 500 / 20 =
            // 25. The result is truncated, and a zero result becomes 1 so the movement never
            // stalls.
            int tmpStep = 1;

            decimal decPct = (decimal)percentToTraverseInSec / 100;
            decimal decStep = (decimal)rangeSize * decPct / clockTicksPerSec;

            tmpStep = (int)decStep;
            if (tmpStep == 0)
            {
                tmpStep = 1;
            }

            return tmpStep;
        }

        //---------------------------------------------------------------------------
        // Range Max is the positive value, Range Min the negative value.
        public static int CalcStepForPercentRangeChange(int rangeMax, int rangeMin, int percentOfChange)
        {
            // The percent is clamped to 1 to 100, applied to rangeMax - rangeMin and truncated.
            // Example: 100 and -100 at 10 % give 200 * 0.1 = 20, while a range of 50 at 1 % gives
            // 0.
            int tmpStep = 1;

            int pct = percentOfChange;
            if (pct < 1)
            {
                pct = 1;
            }

            if (pct > 100)
            {
                pct = 100;
            }

            decimal decPct = (decimal)pct / 100;
            int range = rangeMax - rangeMin;
            decimal decStep = range * decPct;
            tmpStep = (int)decStep;

            return tmpStep;
        }

        //---------------------------------------------------------------------------
        public static bool ScheduleCheckDateIsOK(Sollemex.Utils.Schedule aSchedule, DateTime testDate)
        {
            // Tests a calendar date against a schedule in stages: the date range or start date,
            // then weekend exclusion, then the repeat rule. Any failed stage returns false at
            // once.
            bool retValue = true;

            // startDate and endDate are inclusive of the dates.
            if (aSchedule.ApplyDateRange)
            {
                // Make sure the start date is not past the end date.
                if (aSchedule.StartDate > aSchedule.EndDate)
                {
                    // Side effect: a start date later than the end date overwrites the schedule's
                    // EndDate with StartDate, so the caller's schedule is changed.
                    aSchedule.EndDate = new DateTime(aSchedule.StartDate.Ticks);
                }

                // Test is date inside startdate/endDate range.
                if (!((testDate >= aSchedule.StartDate.Date) & (testDate <= aSchedule.EndDate.Date)))
                {
                    // The bounds are compared as dates, so a testDate carrying a time of day on
                    // the end date fails this test; ScheduleCheckTimeAndDateIsOK passes a midnight
                    // date.
                    return false;
                }
            }
            else
            {
                // if DateRange == false, StartDate is valid, so only use it if it's not yet time to start.
                // EndDate not used unless (aSchedule.ApplyDateRange) is true.
                if (aSchedule.StartDate.Date > testDate)
                {
                    // Without a date range only the start date limits, and any date on or after it
                    // passes this stage.
                    return false;
                }
            }

            // DayOfWeek numbers Sunday 0 through Saturday 6, and the same number is the bit
            // position read from flagsDayOfWeek below.
            int intDoW = (int)testDate.DayOfWeek;

            // If weekend dates are excluded and testDate is in weekend, return false.
            if ((aSchedule.ExcludeWeekendDates))
                if (intDoW == DateInfo.DoW_Sun | (intDoW == DateInfo.DoW_Sat))
                {
                    // Weekend days are recognised through DateInfo's constants for Sunday and
                    // Saturday.
                    return false;
                }


            // Repeat types not handled below fall to the default case and never match.
            int repeatType = aSchedule.RepeatType;

            switch (repeatType)
            {
                // Dates inside defined range are given below: 
                // Each date: From the appointment start date, run continously. 
                case Schedule.REPEAT_Daily:    // Run Daily.
                    retValue = SSUtils.ScheduleTestDateForRepeatFrequencyMatch(aSchedule, testDate, repeatType);
                    break;

                case Schedule.REPEAT_Weekly:    // Run DoW.
                    // Weekly: the weekday's bit must be set. The frequency and monthly-occurrence
                    // filters then narrow the result further, each applied only while it is still
                    // true.
                    if (!SSUtils.IsBitSet(aSchedule.flagsDayOfWeek, intDoW)) // No match on first check.
                    {
                        retValue = false;
                    }

                    //If this is to be run every n=repeatFrequency weeks, check for match.
                    //If repeatFrequency=1, repeat every week, =2 every other week else every n'th week.
                    if ((retValue) & (aSchedule.UseRepeatFrequency))
                    {
                        retValue = SSUtils.ScheduleTestDateForRepeatFrequencyMatch(aSchedule, testDate, repeatType);
                    }

                    // Run only in the first, second, third etc. DoW of the month. By default, Runs every DoW=n, regardless of occurence.
                    if ((retValue) & (aSchedule.UseMonthlyOccurence))
                    {
                        retValue = SSUtils.ScheduleTestDateForMonthlyOccurenceMatch(aSchedule, testDate);
                    }

                    break;

                case Schedule.REPEAT_MonthlyByDate:    // Run Monthly.
                           // Default all in this block to false, set it to true if the dates match. 

                    int dom = testDate.Day;
                    // Monthly by date: bits 0 to 30 stand for days 1 to 31, so day 15 reads bit
                    // 14.
                    if (!SSUtils.IsBitSet(aSchedule.flagsDatesOfMonth, dom - 1))
                    {
                        retValue = false;
                    }

                    // Monthly run for end of month days.
                    // (SSUtils.IsBitSet(aSchedule.flagsDatesOfMonth, 31)) == true; always run on end of month.
                    if ((SSUtils.IsBitSet(aSchedule.flagsDatesOfMonth, 31)) & (retValue == false))
                    {
                        // Bit 31 means the last day of the month. On a 30-day month, day 30 with
                        // only bit 31 set fails the day test because bit 29 is clear, and is then
                        // accepted here because 30 equals DaysInMonth.
                        int dtmi = System.DateTime.DaysInMonth(testDate.Year, testDate.Month);
                        if (dom == dtmi)
                        {
                            retValue = true;
                        }
                    }

                    // Run once per month X=repeatFrequency, runs at first occurence.
                    if ((retValue) & (aSchedule.UseRepeatFrequency))
                    {
                        // The month frequency is applied last, and only to a date already
                        // accepted.
                        retValue = SSUtils.ScheduleTestDateForMonthRepeatFrequencyMatch(aSchedule, testDate);
                    }

                    break;

                default:
                    retValue = false;
                    break;
            }

            return retValue; 
        }




        //---------------------------------------------------------------------------
        //---------------------------------------------------------------------------
        public static bool ScheduleTestDateForMonthlyOccurenceMatch(Sollemex.Utils.Schedule aSchedule, DateTime testDate)
        {
            // Returns true when the schedule does not use monthly occurrence. Otherwise bit i of
            // flagsMonthlyOccurrence selects entry i of DateInfo.GetDayOfWeekOccurrences, and the
            // date matches when that entry equals its day of month; the first match ends the
            // search.
            bool retValue = true;

            if (aSchedule.UseMonthlyOccurence)
            {
                // Set retValue true to produce a match below, else set false. 
                retValue = false;

                // For each day of month, determine occurrence by DoW. Starting 1,2,3,4,5  
                int dom = testDate.Day;
                int[] occurrences = DateInfo.GetDayOfWeekOccurrences(testDate);
                for (int i = 0; i < occurrences.Length; i++)
                {
                    // Determine if the bit for DoW occurrence is set, and then test for a match with dom.
                    if (SSUtils.IsBitSet(aSchedule.flagsMonthlyOccurrence, i))
                    {
                        // if above there's a DoW occurrence match, then see if it's a date (dom) matches. 
                        if (dom == occurrences[i])
                        {
                            retValue = true; // Matched both DoW occurrence and day of month (dom), so return this match is ok. 
                            break;
                        }
                    }
                }
            }

            return retValue;
        }



        //---------------------------------------------------------------------------
        public static bool ScheduleTestDateForRepeatFrequencyMatch(Sollemex.Utils.Schedule aSchedule, DateTime testDate, int repeatType)
        {
            // Returns true when no frequency is used. repeatType indexes {1, 7}, so only 0
            // (one-day unit) and 1 (seven-day unit) are valid, and the interval is that unit times
            // RepeatFrequency.
            bool retValue = true;

            int[] repeatTypeMultiplier = { 1, 7 };

            // if (useRepeatFrequency), if repeatFrequency=mult, check for match.
            // If repeatFrequency=1, repeat every day, =2 every other day etc.
            if (aSchedule.UseRepeatFrequency)
            {
                int mult = repeatTypeMultiplier[repeatType];
                mult = mult * aSchedule.RepeatFrequency;

                // convert start day and test day to same basis allowing arithmetic. 
                // daiy basic converts to days counts since 01-Jan-1000,
                int startDay = DateInfo.GetMillenniumDay(aSchedule.StartDate);

                // Scan forward to first dow of appointment
                if (repeatType == Schedule.REPEAT_Weekly)
                {
                    // Weekly: the start moves forward to the first day on or after StartDate that
                    // has testDate's weekday. Start Wednesday (3) and test Friday (5) give offset
                    // 2; start Friday (5) and test Monday (1) give (7 - 5) + 1 = 3.
                    int offset = 0;
                    int intDoW = (int)testDate.DayOfWeek;
                    int intStartDoW = (int)aSchedule.StartDate.DayOfWeek;
                    if (intDoW >= intStartDoW)
                    {
                        offset = intDoW - intStartDoW;
                    }
                    else
                    {
                        // Days left in the start week plus days into the next week.
                        offset = (7 - intStartDoW) + intDoW;
                    }

                    startDay = startDay + offset;
                }

                // Pass days since 01 Jan 1000.
                int testDay = DateInfo.GetMillenniumDay(testDate);
                // Day numbers from DateInfo are subtracted, and the absolute distance must be a
                // whole number of intervals. Example: every 2 weeks means 14 days, so a shifted
                // start 14 days before testDate leaves remainder 0 and matches. Because of Abs,
                // dates before the start follow the same pattern.
                int offsetDay = testDay - startDay;
                offsetDay = System.Math.Abs(offsetDay);
                int remVal = offsetDay % mult;
                if (remVal == 0)
                {
                    retValue = true;
                }
                else
                {
                    retValue = false;
                }
            }

            return retValue;
        }

        //---------------------------------------------------------------------------
        public static bool ScheduleTestDateForMonthRepeatFrequencyMatch(Sollemex.Utils.Schedule aSchedule, DateTime testDate)
        {
            bool retValue = true;

            // if (useRepeatFrequency), if repeatFrequency=mult, check for match.
            // If repeatFrequency=1, repeat every month, =2 every other month etc.
            if (aSchedule.UseRepeatFrequency)
            {
                // Month numbers from DateInfo are subtracted. With RepeatFrequency 2, four months
                // after the start matches and three months after does not; Abs makes earlier
                // months follow the same pattern.
                int freq = aSchedule.RepeatFrequency;

                // convert start month and test month to same basis allowing arithmetic. 
                int startMonth = DateInfo.GetMillenniumMonth(aSchedule.StartDate);
                int testMonth = DateInfo.GetMillenniumMonth(testDate);

                int monthOffset = testMonth - startMonth;
                monthOffset = System.Math.Abs(monthOffset);
                int remVal = monthOffset % freq;
                if (remVal == 0)
                {
                    retValue = true;
                }
                else
                {
                    retValue = false;
                }
            }

            return retValue;
        }



        //---------------------------------------------------------------------------
        public static bool ScheduleCheckTimeAndDateIsOK(Sollemex.Utils.Schedule aSchedule)
        {
            // Checks the time of day first, and only then today's date at midnight, which suits
            // the by-date bounds of ScheduleCheckDateIsOK.
            bool retValue = ScheduleCheckTimeIsOK(aSchedule);

            if (retValue)
            {
                retValue = SSUtils.ScheduleCheckDateIsOK(aSchedule, System.DateTime.Now.Date);
            }

            return retValue;
        }

        //---------------------------------------------------------------------------
        public static bool ScheduleCheckTimeIsOK(Sollemex.Utils.Schedule aSchedule)
        {
            bool retValue = true;
            long currentTime;
            long scheduledTime;

            // Compares only times of day, as ticks: true up to and including EndTime's time, false
            // after it; the date part of EndTime is ignored.
            currentTime = System.DateTime.Now.TimeOfDay.Ticks;
            scheduledTime = aSchedule.EndTime.TimeOfDay.Ticks;

            if (currentTime <= scheduledTime)
            {
                retValue = true;
            }
            else
            {
                retValue = false;
            }

            return retValue;
        }





        //---------------------------------------------------------------------------
        public static string GetInstalledFonts()
        {
            // Joins the family names with a comma and space, leaving a separator after the last
            // one; the using block disposes the collection.
            string aString = "";

            using (System.Drawing.Text.InstalledFontCollection collection = new System.Drawing.Text.InstalledFontCollection())
            {
                foreach (System.Drawing.FontFamily ff in collection.Families)
                {
                    aString = aString + ff.Name + ", ";
                }
            }

            return aString;
        }

        //---------------------------------------------------------------------------
        public static void SleeperThreadCreateAndStart(int delayInMilliSec, Sollemex.Utils.SleeperThread.theSleeperAwakeCallbackHandler awakenedCallbackHandler)
        {
            // The delay and callback are set on the SleeperThread object before Start, so the new
            // thread sees them when Sleep runs. The thread, named sleeper1, is a default
            // foreground thread and keeps the process alive until it ends; no reference to it is
            // kept here.
            SleeperThread sleeperThread1 = new SleeperThread();
            Thread theSleeperThread1 = new Thread(new ThreadStart(sleeperThread1.Sleep));
            sleeperThread1.SleepTimeInMilliSec = delayInMilliSec;
            sleeperThread1.SleeperAwakeCallbackHandler = awakenedCallbackHandler;
            theSleeperThread1.Name = "sleeper1";
            theSleeperThread1.Start();
        }

        //---------------------------------------------------------------------------
        public static void ThreadGenericCreateAndStart(DelegateNoParameters startMethod, DelegateNoParameters completedCallbackMethod, bool loopUntilStopped)
        {
            // Same pattern as the sleeper: StartUpMethod, the completion callback and Loop are all
            // set before Start runs on the new foreground thread.
            ThreadGeneric threadGeneric1 = new ThreadGeneric();
            Thread theThreadGeneric = new Thread(new ThreadStart(threadGeneric1.Start));
            threadGeneric1.StartUpMethod = startMethod;
            threadGeneric1.ThreadCompletedCallbackHandler = completedCallbackMethod;
            theThreadGeneric.Name = "aThreadGeneric";
            threadGeneric1.Loop = loopUntilStopped;
            theThreadGeneric.Start();
        }

        //---------------------------------------------------------------------------
        public delegate void DelegateNoParameters();

        //---------------------------------------------------------------------------
        public static void ThreadGenericCreateAndStart(ThreadCheckUpdates.DelegateCu startMethod, ThreadCheckUpdates.DelegateCuDone completedCallbackMethod)
        {
            // Update-check variant: it has no Loop setting, and the new thread runs
            // ThreadCheckUpdates.Start with the two callbacks.
            ThreadCheckUpdates threadCheckUpdates1 = new ThreadCheckUpdates();
            Thread theThreadCheckUpdates = new Thread(new ThreadStart(threadCheckUpdates1.Start));
            threadCheckUpdates1.StartUpMethod = startMethod;
            threadCheckUpdates1.ThreadCompletedCallbackHandler = completedCallbackMethod;
            theThreadCheckUpdates.Name = "aThreadCheckUpdates";
            theThreadCheckUpdates.Start();
        }



        //---------------------------------------------------------------------------	
        //---------------------------------------------------------------------------
        //---------------------------------------------------------------------------	
        // External Program, Mediaplayer. 
        public static int ExternalProgramRun(Sollemex.Utils.ExternalProgram extPgm)
        {
            // Runs the program without arguments.
            return SSUtils.ExternalProgramRun(extPgm, "");
        }

        //---------------------------------------------------------------------------
        public static int ExternalProgramRun(Sollemex.Utils.ExternalProgram extPgm, string argsIn)
        {
            // Return 0 if all is well, > 0 for an error.
            string errMsg = "";
            // argsIn must not be null, since it is trimmed before the try; blank arguments leave
            // StartInfo.Arguments unset. The method returns as soon as the process starts and does
            // not wait for it.
            string argStr = argsIn.Trim();
            Process process1 = new Process();
            int errValue = 0;

            try
            {
                string path = extPgm.FullPath;

                process1.StartInfo.FileName = path;
                if (argStr != "")
                {
                    process1.StartInfo.Arguments = argStr;
                }

                process1.StartInfo.CreateNoWindow = true;

                // Start the process. MediaPlayer, Streaming, etc.
                process1.Start();


            }
            catch (Win32Exception wex)
            {
                // Returns 0 on success or the Win32 native error code: 2 for a missing file, 5 for
                // denied access, otherwise whatever code the exception carries, each logged with
                // its own hint. Exceptions other than Win32Exception are not caught here.
                if (wex.NativeErrorCode == ERROR_FILE_NOT_FOUND)
                {
                    errMsg = wex.Message + ". Check the path. error=" + wex.NativeErrorCode;
                    WriteMessageToAppLog(errMsg);
                    errValue = wex.NativeErrorCode;
                }
                else if (wex.NativeErrorCode == ERROR_ACCESS_DENIED)
                {
                    errMsg = wex.Message + ". You do not have permissions to this file. error=" + wex.NativeErrorCode;
                    WriteMessageToAppLog(errMsg);
                    errValue = wex.NativeErrorCode;
                }
                else
                {
                    errMsg = wex.Message + ". error=" + wex.NativeErrorCode;
                    WriteMessageToAppLog(errMsg);
                    errValue = wex.NativeErrorCode;
                }
            }

            return errValue;
        }



        //---------------------------------------------------------------------------
        public static Sollemex.Utils.ExternalProgram ExternalProgramFind(List<Sollemex.Utils.ExternalProgram> extPgmList, int programId)
        {
            // Linear search on Id2: the first match is returned, or null when none matches.
            Sollemex.Utils.ExternalProgram aPgm = null;

            foreach (Sollemex.Utils.ExternalProgram pgm in extPgmList)
            {
                if (pgm.Id2 == programId)
                {
                    aPgm = pgm;
                    break;
                }
            }

            return aPgm;
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// Creates a string error for Media Target Ids pointing to a bad reference.
        /// </summary>
        /// <param name="itemId"></param>
        public static string TargetIdBadRefErrorString(int itemId)
        {
            // Example: item 12 gives Invalid Target Id=12.
            return "Invalid Target Id=" + itemId;
        }

        //---------------------------------------------------------------------------
        public static string ExternalProgramGetName(List<Sollemex.Utils.ExternalProgram> extPgmList, int programId)
        {
            // The initial text is always overwritten: a found program gives its Name, and a
            // missing one gives an error text that includes the id.
            string retStr = "Not found";
            ExternalProgram aPgm = SSUtils.ExternalProgramFind(extPgmList, programId);

            if (aPgm != null)
            {
                retStr = aPgm.Name;
            }
            else
            {
                // No matching external program found, someone mentioned in a media item was removed from the list. 
                retStr = "External Program Not found. " + TargetIdBadRefErrorString(programId);
            }

            return retStr;
        }

        //---------------------------------------------------------------------------
        public static string IdGetRandom()
        {
            // Six upper-case letters or digits with repeats allowed.
            return SSUtils.GetRandomString(6, STRING_TYPE_ALPHANUMERIC, true);
        }

        //---------------------------------------------------------------------------
        public static string ColorNearestNamed(Color c)
        {
            // Walks every public static property of Color, which are the named colors, and keeps
            // the one with the smallest Euclidean RGB distance; alpha is ignored. Because the test
            // is strict, ties keep the earlier property.
            string sRet = string.Empty;
            double fDistance = Double.MaxValue;

            foreach (PropertyInfo pi in typeof(Color).GetProperties(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly))
            {
                Color cTest = (Color)pi.GetValue(null, null);

                double fTest = 0;
                fTest = Math.Sqrt(Math.Pow(Convert.ToInt32(c.R) - cTest.R, 2.0) +
                Math.Pow(Convert.ToInt32(c.G) - cTest.G, 2.0) +
                Math.Pow(Convert.ToInt32(c.B) - cTest.B, 2.0)
                );

                if (fTest < fDistance)
                {
                    fDistance = fTest;

                    // The winning property name is split before each inner capital, so AliceBlue
                    // becomes Alice Blue and FromArgb(240, 248, 255) returns Alice Blue.
                    sRet = "";
                    string sColorName = pi.Name;

                    int index = 0;
                    foreach (char chCrt in sColorName)
                    {
                        if (char.IsUpper(chCrt) && index > 0)
                            sRet += " ";
                        sRet += chCrt;

                        index++;
                    }
                }

            }

            // When Transparent is the nearest match, White's name is reported in its place.
            if (sRet == KnownColor.Transparent.ToString())
                sRet = Color.White.Name;

            return sRet;
        }

    }
}
