/*
 * Provides static helpers for a Windows Forms program: shared color and skin settings, small modal
 * "EZ" dialogs that return a value or a sentinel, menu and control state helpers, file open and
 * save flows, accessible-name generation for menus, popup placement and a captcha image. Most
 * dialog helpers follow the same path: build the dialog, preload it with the current value, show
 * it modally, and return either the edited value or a fallback chosen by that helper. Color groups
 * set in static fields here, such as the normal and highlight groups, are read by other helpers
 * like HighlightControlBackground. The save path runs SaveFile, then GetSaveToFileName, then
 * EZSaveFileDialog, and all of them fill the same FileDialogParms object.
 */
namespace Sollemex.UILib
{
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Linq;
    using System.Data.SqlClient;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Windows.Forms;
    using Sollemex.Utils;
    using Sollemex.UtilsBase;
    using Sollemex.UILib.Properties;

    /// <summary>
    /// UIUtils class contains methods for standard uses of the GUI.
    /// </summary>
    public class UIUtils
    {
    #region Properties

        /// <summary>
        /// Sentinel returned by EZTextBoxDialog and EZTextBoxMultiLineDialog when the user cancels.
        /// An empty string is valid input, so callers compare the result against this value to
        /// detect a cancel.
        /// </summary>
        public static string DIALOG_CANCELLED = "DialogCancelled123Xyz";
        /// <summary>
        /// Sixteen gradient colors, filled by the static constructor, from which GetCaptchaImage
        /// picks a start and an end color by index 0 to 15.
        /// </summary>
        private static Color[] gradColors = new Color[16];
        /// <summary>
        /// Eight foreground brushes, filled by the static constructor; GetCaptchaImage uses one
        /// entry for both the noise lines and the code text.
        /// </summary>
        private static System.Drawing.Brush[] foregndColors = new System.Drawing.Brush[8];
        /// <summary>
        /// Fallback color group; the static constructor sets it to blue on white and names it
        /// accordingly.
        /// </summary>
        private static ColorGroup colorGroupAppDefault = new ColorGroup();
        /// <summary>
        /// Group applied by HighlightControlBackground when highlighting is off; the static
        /// constructor sets it to system control text on control background.
        /// </summary>
        private static ColorGroup colorGroupControlNormal = new ColorGroup();
        private static ColorGroup colorGroupControlHighlight = new ColorGroup();
        static Icon appOptionsIcon = Resources.AppOptions;
        static bool showToolTips = true;

        /// <summary>
        /// Text-box variant of the skin colors; the AppSkinColor setter and the UseAppSkinColor
        /// setter both replace it.
        /// </summary>
        static ColorGroup appSkinColorTextBox = new ColorGroup();
        static ColorGroup appSkinColor = new ColorGroup();
        /// <summary>
        /// Starts false, but the setter's reset of both skin groups to system colors only runs when
        /// the property is assigned, not at startup.
        /// </summary>
        static bool useAppSkinColor = false;
        /// <summary>
        /// Default size for a text editor window, exposed through TextEditorSize; it is only read
        /// through that property here.
        /// </summary>
        static System.Drawing.Size textEditorSize = new Size(488, 365);

        public static ColorGroup ColorGroupAppDefault
        {
            get { return UIUtils.colorGroupAppDefault; }
            set { UIUtils.colorGroupAppDefault = value; }
        }
        public static ColorGroup ColorGroupControlNormal
        {
            get { return UIUtils.colorGroupControlNormal; }
            set { UIUtils.colorGroupControlNormal = value; }
        }
        public static ColorGroup ColorGroupControlHighlight
        {
            get { return UIUtils.colorGroupControlHighlight; }
            set { UIUtils.colorGroupControlHighlight = value; }
        }

        // Constructor for this class
        static UIUtils()
        {
            // Entries 0 to 15 must all be set, because GetCaptchaImage can index any of them. Some
            // colors, such as Yellow, appear twice.
            UIUtils.gradColors[0] = System.Drawing.Color.Yellow;
            UIUtils.gradColors[1] = System.Drawing.Color.Coral;
            UIUtils.gradColors[2] = System.Drawing.Color.Tan;
            UIUtils.gradColors[3] = System.Drawing.Color.HotPink;
            UIUtils.gradColors[4] = System.Drawing.Color.LightGreen;
            UIUtils.gradColors[5] = System.Drawing.Color.LightCyan;

            UIUtils.gradColors[6] = System.Drawing.Color.Yellow;
            UIUtils.gradColors[7] = System.Drawing.Color.Tomato;
            UIUtils.gradColors[8] = System.Drawing.Color.LightGray;
            UIUtils.gradColors[9] = System.Drawing.Color.LightSkyBlue;
            UIUtils.gradColors[10] = System.Drawing.Color.Lime;
            UIUtils.gradColors[11] = System.Drawing.Color.Fuchsia;
            UIUtils.gradColors[12] = System.Drawing.Color.LightSeaGreen;
            UIUtils.gradColors[13] = System.Drawing.Color.White;
            UIUtils.gradColors[14] = System.Drawing.Color.SandyBrown;
            UIUtils.gradColors[15] = System.Drawing.Color.Ivory;

            // All eight slots, 0 to 7, are filled; GetCaptchaImage picks one with GetRandomInt(7).
            UIUtils.foregndColors[0] = Brushes.Black;
            UIUtils.foregndColors[1] = Brushes.Blue;
            UIUtils.foregndColors[2] = Brushes.Brown;
            UIUtils.foregndColors[3] = Brushes.DarkGreen;
            UIUtils.foregndColors[4] = Brushes.DarkViolet;
            UIUtils.foregndColors[5] = Brushes.MidnightBlue;
            UIUtils.foregndColors[6] = Brushes.ForestGreen;
            UIUtils.foregndColors[7] = Brushes.DarkRed;

            // Color1 acts as the foreground color and Color2 as the background color, the same
            // roles SetControlToReverseVideo uses in its normal mode.
            UIUtils.colorGroupControlNormal.Color1 = SystemColors.ControlText;
            UIUtils.colorGroupControlNormal.Color2 = SystemColors.Control;
            UIUtils.colorGroupControlHighlight.Color1 = SystemColors.HighlightText;
            UIUtils.colorGroupControlHighlight.Color2 = SystemColors.Highlight;

            // the color group used by application in case no color is specified
            UIUtils.ColorGroupAppDefault.Color1 = System.Drawing.Color.Blue;
            UIUtils.ColorGroupAppDefault.Color2 = System.Drawing.Color.White;
            // Both colors get the same 180 passed to AlphaAddToColor1 and AlphaAddToColor2, and
            // the Name set below describes that value.
            UIUtils.ColorGroupAppDefault.AlphaAddToColor1(180);
            UIUtils.ColorGroupAppDefault.AlphaAddToColor2(180);
            UIUtils.ColorGroupAppDefault.Name = "Blue on White, Opacity 180";

        }

        public static Icon AppOptionsIcon
        {
            get { return appOptionsIcon; }
            set { appOptionsIcon = value; }
        }
        public static bool ShowToolTips
        {
            get { return showToolTips; }
            set { showToolTips = value; }
        }
        public static ColorGroup AppSkinColorTextBox
        {
            get { return appSkinColorTextBox; }
            set { appSkinColorTextBox = value; }
        }
        public static ColorGroup AppSkinColor
        {
            get { return appSkinColor; }
            set
            {
                // Setting the skin group always rebuilds the text-box group from its two colors.
                // Any AppSkinColorTextBox assigned earlier is lost, so assign AppSkinColor first
                // and then the text-box group if they must differ.
                appSkinColor = value;
                appSkinColorTextBox = new ColorGroup();
                appSkinColorTextBox.Color1 = appSkinColor.Color1;
                appSkinColorTextBox.Color2 = appSkinColor.Color2;
            }
        }
        public static bool UseAppSkinColor
        {
            get { return useAppSkinColor; }
            set
            {
                // Turning the skin off resets both groups to system colors: control text on
                // control for the skin group, and control text on Info for text boxes. Turning it
                // on leaves whatever groups are already set.
                useAppSkinColor = value;
                if (!UseAppSkinColor)
                {
                    appSkinColor = new ColorGroup();
                    appSkinColor.Color1 = SystemColors.ControlText;
                    appSkinColor.Color2 = SystemColors.Control;
                    appSkinColorTextBox = new ColorGroup();
                    appSkinColorTextBox.Color1 = SystemColors.ControlText;
                    appSkinColorTextBox.Color2 = SystemColors.Info;
                }
            }
        }

        public static System.Drawing.Size TextEditorSize
        {
            get { return textEditorSize; }
            set { textEditorSize = value; }
        }

        #endregion
        #region EZ dialogs and other utilities

        /// <summary>
        /// Open a bitmap file. 
        /// Writes log entry if exception caught.
        /// </summary>
        /// <param name="filename">File name.</param>
        /// <returns >The open bitmap or null if exception.</returns>
        public static Bitmap OpenBitMap(string filename)
        {
            // The result stays null for a null filename, because the guard skips loading and no
            // exception is raised or logged.
            Bitmap bMap = null;
            try
            {
                if (filename != null)
                {
                    // The file is read fully into memory and the Bitmap is built from a
                    // MemoryStream, so GDI+ does not keep the file itself open. Missing files,
                    // unreadable files and non-image data all end in the catch block.
                    bMap = new Bitmap(new MemoryStream(File.ReadAllBytes(filename)));
                }
            }
            catch (Exception ex)
            {
                // The null case is reworded only so the log message shows something readable; the
                // method still returns null.
                if (filename == null) { filename = "Filename was NULL."; }
                string msg = " The file could not be opened. It is null or not a valid image format: " + filename;
                SSUtils.WriteMessageToAppLog(ex, msg, false);
            }

            return bMap;
        }

        public static void MessageWithSeverityClear(ToolStripStatusLabel aLabel)
        {
            aLabel.Image = null;
            aLabel.Text = "";
        }

        /// <summary>
        /// Returns the position of aEnum within Enum.GetValues, which lists values sorted by value,
        /// not in declaration order. For enum { A = 5, B = 1 }, GetValues gives B, A, so A returns
        /// 1. A value not found returns -1, and duplicate underlying values match the first one.
        /// </summary>
        public static int EnumValueIndexGet<TEnum>(TEnum aEnum)
        {
            int iRet = -1;
            Type t = typeof(TEnum);

            Array values = Enum.GetValues(t);
            int idx = 0;
            foreach (TEnum val in values)
            {
                if (val.Equals(aEnum))
                {
                    iRet = idx;
                    break;
                }
                idx++;
            }
            return iRet;
        }

        /// <summary>
        /// Sets the status label text to "&lt;Severity&gt;: msg" with a matching icon from
        /// Resources. Severity.None clears both the icon and the prefix. Any other enum value not
        /// listed keeps the previous image but still gets its name as a prefix.
        /// </summary>
        public static void MessageWithSeveritySet(ToolStripStatusLabel aLabel, string msg, Severity severityType)
        {

            string sSeverity = severityType.ToString() + ": ";
            switch (severityType)
            {
                case Severity.None:
                    aLabel.Image = null;
                    sSeverity = "";
                    break;
                case Severity.Info:
                    aLabel.Image = Sollemex.UILib.Properties.Resources.Info;
                    break;
                case Severity.Warning:
                    aLabel.Image = Sollemex.UILib.Properties.Resources.Warning;
                    break;
                case Severity.Error:
                    aLabel.Image = Sollemex.UILib.Properties.Resources.Error;
                    break;
            }
            // Example: Severity.Warning with "Disk low" shows "Warning: Disk low" next to the
            // Warning icon.
            aLabel.Text = sSeverity + msg;
        }

        /// <summary>
        /// Builds one menu item per string, in array order, and appends them all at once under the
        /// owner. An empty array adds nothing, and a null array throws on Length.
        /// </summary>
        public static void AddMenuItemsDropDownList(string[] listText,
            ToolStripMenuItem ownerMenuItem, EventHandler menuItem_Click)
        {
            int numItems = listText.Length;
            ToolStripMenuItem[] itemsLst = new ToolStripMenuItem[numItems];

            for (int idx = 0; idx < numItems; idx++)
            {
                itemsLst[idx] = new ToolStripMenuItem();
                // Each item's Name is its index as a string, "0", "1" and so on, so a shared click
                // handler can tell which entry was clicked by reading the sender's Name.
                itemsLst[idx].Name = "" + idx;
                itemsLst[idx].Size = new System.Drawing.Size(152, 22);
                itemsLst[idx].Text = listText[idx];
                // A new delegate is bound to the caller's handler Invoke method, so the handler
                // receives the clicked item as sender.
                itemsLst[idx].Click += new System.EventHandler(menuItem_Click.Invoke);
            }

            ownerMenuItem.DropDownItems.AddRange(itemsLst);
        }

        /// <summary>
        /// Same as the ToolStripMenuItem overload, for a drop-down button owner: items named "0",
        /// "1" and so on, all wired to the one handler.
        /// </summary>
        public static void AddMenuItemsDropDownList(string[] listText,
            ToolStripDropDownButton ownerMenuItem, EventHandler menuItem_Click)
        {
            int numItems = listText.Length;
            ToolStripMenuItem[] itemsLst = new ToolStripMenuItem[numItems];

            for (int idx = 0; idx < numItems; idx++)
            {
                itemsLst[idx] = new ToolStripMenuItem();
                itemsLst[idx].Name = "" + idx;
                itemsLst[idx].Size = new System.Drawing.Size(152, 22);
                itemsLst[idx].Text = listText[idx];
                itemsLst[idx].Click += new System.EventHandler(menuItem_Click.Invoke);
            }

            ownerMenuItem.DropDownItems.AddRange(itemsLst);
        }

        /// <summary>
        /// Switches between the system hot-track look (HotTrack background, ControlLightLight text)
        /// and the plain control look (Control background, ControlText text).
        /// </summary>
        public static void SetControlBackgroundToHotTrack(System.Windows.Forms.Control theControl, bool setToHotTrack)
        {
            if (setToHotTrack)
            {
                theControl.BackColor = SystemColors.HotTrack;
                theControl.ForeColor = SystemColors.ControlLightLight;
            }
            else
            {
                theControl.BackColor = SystemColors.Control;
                theControl.ForeColor = SystemColors.ControlText;
            }
        }

        /// <summary>
        /// Walks the whole drop-down tree depth first and sets every separator and menu item to
        /// Color1 as foreground and Color2 as background. Other item kinds, such as text or combo
        /// boxes, are left alone, and the starting item itself is not recolored.
        /// </summary>
        public static void SetSubMenuItemColor(ToolStripMenuItem menuIem, ColorGroup clrGrp)
        {
            ToolStripMenuItem menuItem2;
            ToolStripSeparator separator;
            foreach (object menuObject in menuIem.DropDownItems)
            {
                #region Seperator
                if (menuObject is ToolStripSeparator)
                {
                    separator = (ToolStripSeparator)menuObject;
                    separator.ForeColor = clrGrp.Color1;
                    separator.BackColor = clrGrp.Color2;
                }
                #endregion

                #region Menu Item
                // Only menu items can have children, so recursion happens here and not for
                // separators.
                if (menuObject is ToolStripMenuItem)
                {
                    menuItem2 = (ToolStripMenuItem)menuObject;
                    menuItem2.ForeColor = clrGrp.Color1;
                    menuItem2.BackColor = clrGrp.Color2;

                    // Recursive call here to set colors for lower levels of the heirarchy
                    SetSubMenuItemColor(menuItem2, clrGrp);
                }
                #endregion

            }
        }

        /// <summary>
        /// Any dialog result except Cancel is taken as acceptance. On Cancel the same
        /// currColorGroup instance is returned, not a copy.
        /// </summary>
        public static ColorGroup EZColorGroupDialog(ColorGroup currColorGroup)
        {
            ColorGroup newClrGrp = currColorGroup;
            ColorGroupEditor colorGroupEditor = new ColorGroupEditor(currColorGroup);
            colorGroupEditor.BringToFront();
            if (colorGroupEditor.ShowDialog() != DialogResult.Cancel)
            {
                newClrGrp = colorGroupEditor.ResultColorGroup;
            }
            return newClrGrp;
        }

        /// <summary>
        /// Returns a new TimeSpanMod from the dialog on OK with valid input, or null on cancel or
        /// invalid input, so callers must check for null.
        /// </summary>
        public static TimeSpanMod EZTimeSpanDialog(int initialMillisecs)
        {
            TimeSpanMod spanObj= new TimeSpanMod(0);
            spanObj.SetTime(initialMillisecs);

            TimeSpanDialog dlg = new TimeSpanDialog(spanObj);
            dlg.Title = "Change Time";
            dlg.EnableHoursTextbox = true;
            dlg.EnableDaysTextbox = false;
            dlg.EnableMilliSecondsTextbox = true;
            DialogResult dlgResult = dlg.ShowDialog();
            if (dlgResult == DialogResult.OK)
            {
                // On OK with invalid input the user is shown an error box and the method returns
                // null; the dialog is not reopened.
                if (dlg.InputIsValid)
                {
                    spanObj = dlg.TimeSpanModReturnObject;
                }
                else
                {
                    MessageBox.Show("A time value was not correct. Please try again.", "Invalid Input",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    spanObj = null;
                }
            }
            else
            {
                spanObj = null;
            }

            return spanObj;
        }

        /// <summary>
        /// Unlike EZColorGroupDialog and EZFontDialog, a cancel does not return the input color. It
        /// returns new Color(), the empty default color, so callers can test for Color.Empty.
        /// </summary>
        public static Color EZColorDialog(Color currColor)
        {
            Color newClr = new Color();
            ColorDialog colorDlg = new ColorDialog();
            colorDlg.Color = currColor;
            if (colorDlg.ShowDialog() != DialogResult.Cancel)
            {
                newClr = colorDlg.Color;
            }
            return newClr;
        }

        /// <summary>
        /// Returns the picked index in id2List, or -1 for an empty list, a cancel, or OK with
        /// nothing selected.
        /// </summary>
        public static int EZIIdentifyListPickerDialog(List<IIdentify> id2List)
        {
            int idx = -1;
            if (id2List.Count == 0)
            {
                return idx;
            }
            
            // Names are shown in list order, so the returned index maps straight back into
            // id2List.
            string[] namesArray = Identify.GetNamesArrayFromIIdentifyList(id2List);
            idx = EZListBoxDialog("Select Item", namesArray);
            return idx;
        }

        /// <summary>
        /// Returns the ColorGroup picked from the list, or null for an empty list or a cancel. The
        /// dialog lists the groups as objects, so their display text comes from the list box.
        /// </summary>
        public static ColorGroup EZColorListPickerDialog(List<ColorGroup> aColorsLst)
        {
            ColorGroup clrGroup = null;
            if (aColorsLst.Count == 0)
            {
                return clrGroup;
            }

            int idx = -1;
            if (aColorsLst.Count > 0)
            {
                ArrayList arrLst = SSUtils.GetArrayListFromGenericList(aColorsLst);
                idx = UIUtils.EZListBoxDialog("Select a Color Group", arrLst);
                if (idx >=0)
                {
                    clrGroup = aColorsLst[idx];
                }
            }
            return clrGroup;

        }

        /// <summary>
        /// Same flow as EZColorListPickerDialog, for fonts: the picked Font instance from the list
        /// is returned, or null.
        /// </summary>
        public static Font EZFontListPickerDialog(List<Font> aFontLst)
        {
            Font aFont = null;
            if (aFontLst.Count == 0)
            {
                return aFont;
            }

            int idx = -1;
            if (aFontLst.Count > 0)
            {
                ArrayList arrLst = SSUtils.GetArrayListFromGenericList(aFontLst);
                idx = UIUtils.EZListBoxDialog("Select a Font",  arrLst);
                if (idx >= 0)
                {
                    aFont = aFontLst[idx];
                }
            }
            return aFont;
        }

        /// <summary>
        /// Uses the range 0 to Int32.MaxValue; the failure sentinel is that range's Low minus one.
        /// </summary>
        public static int EZOneIntDialog(int aIntIn, string nameOfValue)
        {
            Range aIntRange = new Range(0, Int32.MaxValue);
            return EZOneIntDialog(aIntIn, nameOfValue, aIntRange);
        }

        /// <summary>
        /// On OK with a valid value, returns the entered int. On cancel or invalid input, returns
        /// aIntRange.Low - 1, one below the lowest allowed value, so callers detect failure by
        /// comparing against that number.
        /// </summary>
        public static int EZOneIntDialog(int aIntIn, string nameOfValue, Range aIntRange)
        {
            int iResult = aIntIn;
            IntPairDialog intDlg = new IntPairDialog(0, 0);
            intDlg.Value1Range = aIntRange;
            intDlg.OneIntSet(aIntIn, nameOfValue);
            DialogResult result = intDlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                if (intDlg.IsValidValue1)
                {
                    iResult = intDlg.OneIntGet();
                }
                else
                {
                    // Uses unchecked int arithmetic by default, so a Low of Int32.MinValue would
                    // wrap around here.
                    iResult = aIntRange.Low - 1;
                }
            }
            else
            {
                iResult = aIntRange.Low - 1;
            }
            return iResult;

        }


        /// <summary>
        /// Returns the entered Padding on OK when all four values are valid; otherwise it returns a
        /// copy equal to aPaddingIn.
        /// </summary>
        public static Padding EZPaddingDialog(string attrName, Padding aPaddingIn)
        {
            Padding newPad = new Padding(aPaddingIn.Left, aPaddingIn.Top, aPaddingIn.Right, aPaddingIn.Bottom);

            IntPairDialog intDlg = new IntPairDialog(0, 0, 0, 0);
            intDlg.PaddingSet(attrName, aPaddingIn);
            DialogResult result = intDlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                if (intDlg.IsValidValueFourValues)
                {
                    newPad = intDlg.PaddingGet();
                }
            }
            return newPad;
        }

        /// <summary>
        /// Same pattern as EZPaddingDialog for X, Y, Width and Height: the edited rectangle on
        /// valid OK, otherwise an equal copy of the input.
        /// </summary>
        public static Rectangle EZRectangleDialog(Rectangle aRectangleIn)
        {
            Rectangle newRect = new Rectangle(aRectangleIn.X, aRectangleIn.Y,
                                           aRectangleIn.Width, aRectangleIn.Height);

            IntPairDialog intDlg = new IntPairDialog(0, 0, 0, 0);
            intDlg.RectangleSet(aRectangleIn);
            DialogResult result = intDlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                if (intDlg.IsValidValueFourValues)
                {
                    newRect = intDlg.RectangleGet();
                }
            }
            return newRect;
        }

        /// <summary>
        /// Returns the pixel size of an image file, or an empty 0 by 0 Size for a blank name or any
        /// file OpenBitMap cannot load. The bitmap is disposed right after reading its size.
        /// </summary>
        public static Size ImageSizeGet(string imageFilename)
        {
            System.Drawing.Size aSize = new Size();

            // A null imageFilename throws here on Trim before OpenBitMap's own null guard is
            // reached.
            if (imageFilename.Trim() == "")
            {
                return aSize;
            }

            Bitmap bm = UIUtils.OpenBitMap(imageFilename);
            if (bm != null)
            {
                aSize = bm.Size;
                bm.Dispose();
            }
            return aSize;
        }

        /// <summary>
        /// Two-value variant: the edited Size on OK when both values are valid, otherwise an equal
        /// copy of aSizeIn.
        /// </summary>
        public static Size EZSizeDialog(Size aSizeIn)
        {
            Size newSize = new Size(aSizeIn.Width, aSizeIn.Height);

            IntPairDialog intDlg = new IntPairDialog(0, 0);
            intDlg.SizeSet(aSizeIn);
            DialogResult result = intDlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                if (intDlg.IsValidValueBothValues)
                {
                    newSize = intDlg.SizeGet();
                }
            }
            return newSize;
        }

        /// <summary>
        /// Same as EZSizeDialog for a Point: the edited point on valid OK, otherwise the input
        /// coordinates.
        /// </summary>
        public static Point EZPointDialog(Point aPointIn)
        {
            Point newPoint = new Point(aPointIn.X, aPointIn.Y);

            IntPairDialog intDlg = new IntPairDialog(0, 0);
            intDlg.PointSet(aPointIn);
            DialogResult result = intDlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                if (intDlg.IsValidValueBothValues)
                {
                    newPoint = intDlg.PointGet();
                }
            }
            return newPoint;
        }

        /// <summary>
        /// Returns the entered time in whole milliseconds, or -1 on cancel or invalid input. A
        /// blank title becomes "Enter a Time", and showMilliSecs turns the milliseconds box on or
        /// off.
        /// </summary>
        public static int EZTimeSpanExtDialog(string title, int initTimeInMillisec, bool showMilliSecs)
        {
            string s = "Enter a Time";
            if (!(title.Trim() == ""))
            {
                s = title;
            }
            // Negative starting times are clamped to 0 before the dialog is built, so the dialog
            // never opens with a negative value.
            if (initTimeInMillisec < 0)
            {
                initTimeInMillisec = 0;
            }

            int timeInMillisecs = -1;
            TimeSpanExt timeSpan = new TimeSpanExt(initTimeInMillisec);
            TimeSpanExtDialog dlg = new TimeSpanExtDialog(timeSpan);
            dlg.Title = s;
            dlg.TimeSpanExtObj.ShowHoursAlways = true;
            dlg.TimeSpanExtObj.ShowDaysAlways = false;
            dlg.TimeSpanExtInputCtlObj.EnableMilliSecondsTextbox = showMilliSecs;
            DialogResult result = dlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                if (dlg.IsValid)
                {
                    // TotalMilliseconds is a double; the cast to int drops any fraction, so 1500.9
                    // ms becomes 1500.
                    timeInMillisecs = (int)(dlg.TimeSpanExtObj.TimeSpanObj.TotalMilliseconds);
                }
            }
            return timeInMillisecs;
        }

        /// <summary>
        /// Convenience overload with the milliseconds box enabled.
        /// </summary>
        public static int EZTimeSpanExtDialog(string title, int initTimeInMillisec)
        {
            bool showMilliSecs = true;
            return EZTimeSpanExtDialog(title, initTimeInMillisec, showMilliSecs);
        }

        /// <summary>
        /// Same shape as EZTimeSpanExtDialog, but it uses TimeSpanMod and TimeSpanDialog. It
        /// returns -1 on cancel or invalid input, and a negative start is clamped to 0.
        /// </summary>
        public static int EZTimeSpanDialog(string title, int initTimeInMillisec)
        {
            string s = "Enter a Time";
            if (!(title.Trim() == ""))
            {
                s = title;
            }
            if (initTimeInMillisec < 0)
            {
                initTimeInMillisec = 0;
            }

            int timeInMillisecs = -1;
            TimeSpanMod span = new TimeSpanMod(0);
            span.Milliseconds = initTimeInMillisec;
            TimeSpanDialog dlg = new TimeSpanDialog(span);
            dlg.Title = s;
            dlg.EnableHoursTextbox = true; 
            dlg.EnableDaysTextbox = false;
            dlg.EnableMilliSecondsTextbox = true;
            DialogResult result = dlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                if (dlg.InputIsValid)
                {
                    // The value returned is the int cast of the dialog's
                    // TimeSpanModReturnObject.TotalTicks.
                    timeInMillisecs = (int)(dlg.TimeSpanModReturnObject.TotalTicks);
                }
            }
            return timeInMillisecs;
        }


        /// <summary>
        /// In normal mode Color2 is the background and Color1 the text; reverse video swaps them.
        /// The same rule appears in SetControlToReverseVideo.
        /// </summary>
        public static void SetToolStripItemToReverseVideo(ToolStripItem aToolStripItem, bool setToReverseVideo, ColorGroup aColorGroup)
        {
            
            if (setToReverseVideo)
            {
                aToolStripItem.BackColor = aColorGroup.Color1;
                aToolStripItem.ForeColor = aColorGroup.Color2;
            }
            else
            {
                aToolStripItem.BackColor = aColorGroup.Color2;
                aToolStripItem.ForeColor = aColorGroup.Color1;
            }
        }

        /// <summary>
        /// Control version of the reverse-video swap: Color1 as background and Color2 as text when
        /// reversed, and the opposite otherwise.
        /// </summary>
        public static void SetControlToReverseVideo(Control theControl, bool setToReverseVideo, ColorGroup aColorGroup)
        {
            if (setToReverseVideo)
            {
                theControl.BackColor = aColorGroup.Color1;
                theControl.ForeColor = aColorGroup.Color2;
            }
            else
            {
                theControl.BackColor = aColorGroup.Color2;
                theControl.ForeColor = aColorGroup.Color1;
            }
        }

        /// <summary>
        /// Keeps the family and style but forces 8.25 points. The returned Font is a new object
        /// that the caller owns and should dispose.
        /// </summary>
        public static Font FontCopyPrintSized(Font currFont)
        {
            // for printing 8.25f is a good size
            return new Font(currFont.FontFamily, 8.25f, currFont.Style);
        }

        /// <summary>
        /// Builds a readable description, for example "Arial, Bold, 12" for a 12-point bold Arial
        /// font.
        /// </summary>
        public static string FontAttributesForPrint(Font currFont)
        {
            return currFont.FontFamily.Name + ", " + currFont.Style.ToString() +", " + currFont.Size.ToString();
        }

        /// <summary>
        /// Any result other than Cancel takes the dialog's font. On Cancel, the same currFont
        /// instance comes back.
        /// </summary>
        public static Font EZFontDialog(Font currFont)
        {
            Font newFont = currFont;
            FontDialog fontDlg = new FontDialog();
            fontDlg.Font = currFont;
            if (fontDlg.ShowDialog() != DialogResult.Cancel)
            {
                newFont = fontDlg.Font;
            }
            return newFont;
        }

        /// <summary>
        /// Returns the selected indices in the order the list box reports them. It returns an empty
        /// array, never null, for a null list, an empty list or a cancel, which differs from
        /// EZListBoxDialogMultiSelect.
        /// </summary>
        public static int[] EZMultiSelectionDialog(ArrayList objectsToSelectAL, string title, System.Windows.Forms.SelectionMode aSelectionMode)
        {
            int[] aIntLst = new int[0];

            if (objectsToSelectAL == null)
            {
                return aIntLst;
            }

            if (objectsToSelectAL.Count == 0)
            {
                return aIntLst;
            }

            // A blank title leaves the dialog's own default title in place.
            ListBoxDialog listBoxInputDlg = new ListBoxDialog(objectsToSelectAL);
            if (title.Trim() != "")
            {
                listBoxInputDlg.Title = title;
            }
            listBoxInputDlg.SelectMode = aSelectionMode;
            ListBox lstBox = listBoxInputDlg.ListBoxObject;
            listBoxInputDlg.Size = new Size(292, 346);

            DialogResult result = listBoxInputDlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The array is sized from the selection count first and then filled one slot per
                // selected index.
                aIntLst = new int[lstBox.SelectedIndices.Count];
                int idx2 = 0;
                foreach (int idx in lstBox.SelectedIndices)
                {
                    aIntLst[idx2] = idx;
                    idx2++;
                }
            }
            listBoxInputDlg.Dispose();

            return aIntLst;
        }

        /// <summary>
        /// Shows the About box modally; closing it on OK has no further effect on the result.
        /// </summary>
        public static void EZAboutDialog()
        {
            About dlg = new About();
            DialogResult result = dlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                dlg.Close();
            }
        }

        /// <summary>
        /// E for Easy. Opens a text editor window showing the given text.
        /// </summary>
        /// <param name="textToView">The text to show.</param>
        /// <param name="title">Title, turned into a valid file name for the editor.</param>
        /// <param name="allowEdit">True to allow editing of the text.</param>
        public static void EZTextEditor(string textToView, string title, bool allowEdit)
        {
            // The text is shown read-only unless allowEdit is true. The title is converted with
            // GetValidFileNameFromString and used as the editor's default save name, and the
            // dialog is disposed once it closes.
            RichTextDialog tEdit = new RichTextDialog();
            tEdit.RichTextBoxText = textToView;
            string newTitle = SSUtils.GetValidFileNameFromString(title);
            tEdit.FileSaveName = newTitle;
            tEdit.RichTextBoxReadOnly = !allowEdit;
            tEdit.ShowDialog();
            tEdit.Dispose();
        }

        /// <summary>
        /// Sets the control's size to text length. Handy for eliminating having to make
        /// certain labels a longer than needed length, when it will be populated with
        /// text of different sizes.
        /// </summary>
        /// <param name="ctl">The control to set the size.</param>
        /// <param name="textSwatch">Text to set the length to.</param>
        public static void ResizeControlToTextWidth(System.Windows.Forms.Control ctl, string textSwatch)
        {
            // Measures the width textSwatch needs by letting AutoSize fit it, then fixes that size
            // and puts the original text back.
            string origText = ctl.Text;
            ctl.AutoSize = true;
            ctl.Text = textSwatch;
            System.Drawing.Size aSize = ctl.Size;
            // AutoSize must be turned off before the original text is restored; otherwise the
            // control would resize again to fit that text.
            ctl.AutoSize = false; // after setting text length
            ctl.Size = aSize;
            ctl.Text = origText;
        }

        /// <summary>
        /// Focuses the direct child with the lowest TabIndex among those with TabStop set, and does
        /// nothing when the container is hidden. Nested children are not searched.
        /// </summary>
        public static void SetGroupControlsFocus(System.Windows.Forms.Control aGroupControl)
        {
            if (aGroupControl.Visible)
            {
                System.Windows.Forms.Control firstTabControl = null;
                // The search starts at this large TabIndex, so only children with a smaller
                // TabIndex can be chosen.
                int tabIdx = 10000000;

                foreach (System.Windows.Forms.Control ctl in aGroupControl.Controls)
                {
                    // A strict less-than keeps the earlier control in Controls order when two
                    // share a TabIndex. The non-short-circuit & evaluates both tests every time.
                    if (ctl.TabIndex < tabIdx & ctl.TabStop)
                    {
                        tabIdx = ctl.TabIndex;
                        firstTabControl = ctl;
                    }
                }

                if (firstTabControl != null)
                {
                    firstTabControl.Focus();
                }
            }
        }

        /// <summary>
        /// Applies the shared highlight or normal ColorGroup to the control through
        /// SetControlColors, so changing ColorGroupControlHighlight or ColorGroupControlNormal
        /// changes how every highlighted control looks afterwards.
        /// </summary>
        public static void HighlightControlBackground(System.Windows.Forms.Control aControl, bool highlight)
        {
            if (highlight)
            {
                UIUtils.ColorGroupControlHighlight.SetControlColors(aControl);
            }
            else
            {
                UIUtils.ColorGroupControlNormal.SetControlColors(aControl);
            }

        }

        // If this is used for something like a "Select All", then have to set the - Selected changed method
        public static void CheckBoxesSetAllInContainer(System.Windows.Forms.Control aControlContainer, bool setValue)
        {
            // Only direct children are visited, so check boxes inside nested panels are not
            // changed.
            foreach (System.Windows.Forms.Control ctl in aControlContainer.Controls)
            {
                // An exact type comparison is used, so classes derived from CheckBox are skipped.
                if (ctl.GetType() == typeof(System.Windows.Forms.CheckBox))
                {
                    ((System.Windows.Forms.CheckBox)ctl).Checked = setValue;
                }
            }
        }

        /// <summary>
        /// Clears the item's shortcut; SetEnableOnMenuItem also does this when it disables an item.
        /// </summary>
        public static void ShortcutKeysClearOnMenuItem(ToolStripMenuItem menuIem)
        {
            menuIem.ShortcutKeys = System.Windows.Forms.Keys.None;
        }

        /// <summary>
        /// Clears shortcut keys on every menu item below menuIem, at all depths. The starting item
        /// keeps its own shortcut.
        /// </summary>
        public static void ShortcutKeysClearOnSubMenuItems(ToolStripMenuItem menuIem)
        {
            ToolStripMenuItem menuItem2;
            foreach (object menuObject in menuIem.DropDownItems)
            {
                #region Menu Item
                if (menuObject is ToolStripMenuItem)
                {
                    menuItem2 = (ToolStripMenuItem)menuObject;
                    ShortcutKeysClearOnMenuItem(menuItem2);
                    ShortcutKeysClearOnSubMenuItems(menuItem2);
                }
                #endregion

            }
        }

        /// <summary>
        /// Disabling also strips the shortcut keys. Enabling again does not restore them, so the
        /// caller must reassign any shortcut it wants back.
        /// </summary>
        public static void SetEnableOnMenuItem(ToolStripMenuItem menuIem, bool enableMode)
        {
            menuIem.Enabled = enableMode;
            // Once removed here, the shortcut is also gone from the accessible names built by
            // SetMenuItemsAccessibleNames, which only add text for items that have a shortcut.
            if (!enableMode)
            {
                menuIem.ShortcutKeys = Keys.None;
            }
        }

        /// <summary>
        /// Recursively enables or disables every menu item below menuIem through
        /// SetEnableOnMenuItem; the starting item is left as it is.
        /// </summary>
        public static void SetEnableOnSubMenuItems(ToolStripMenuItem menuIem, bool enableMode)
        {
            ToolStripMenuItem menuItem2;
            foreach (object menuObject in menuIem.DropDownItems)
            {
                #region Menu Item
                if (menuObject is ToolStripMenuItem)
                {
                    menuItem2 = (ToolStripMenuItem)menuObject;
                    SetEnableOnMenuItem(menuItem2, enableMode);
                    SetEnableOnSubMenuItems(menuItem2, enableMode);
                }
                #endregion

            }
        }

        /// <summary>
        /// Sets Enabled on direct children only. Grandchildren keep their own Enabled value,
        /// although WinForms also treats them as disabled when a parent is disabled.
        /// </summary>
        public static void SetEnableOnContainterControls(System.Windows.Forms.Control theContainerControl, bool enableMode)
        {
            System.Windows.Forms.Control.ControlCollection ctrols = theContainerControl.Controls;
            foreach (System.Windows.Forms.Control ctl in ctrols)
            {
                ctl.Enabled = enableMode;
            }
        }

        /// <summary>
        /// Applies the enable state to every top-level item of the tool strip; drop-down children
        /// are not visited.
        /// </summary>
        public static void SetEnableOnToolStripControls(ToolStrip aToolStrip, bool enableMode)
        {
            ToolStripItemCollection ctrols = aToolStrip.Items;
            foreach (ToolStripItem ctl in ctrols)
            {
                ctl.Enabled = enableMode;
            }
        }
        #endregion
        #region File dialogs

        /// <summary>
        /// Opens a standard file dialog, from which a file can be chosen.
        /// The name of the selected file is placed in the dialog parameters.
        /// If user clicked Cancel, FileName is last value set (which could be "").
        /// </summary>
        /// <param name="dlgParms">Dialog parameters.</param>
        /// <returns>
        /// DialogResult.OK if user chose file, and filename is in dlgParms.
        /// DialogResult.Cancel if user clicked Cancel.
        /// </returns>
        public static DialogResult EZOpenFileDialog(FileDialogParms dlgParms)
        {
            // The result starts as Cancel and only becomes OK when the dialog returns OK, so
            // closing the dialog in any other way reports Cancel.
            DialogResult result = DialogResult.Cancel;

            OpenFileDialog fDlg = new OpenFileDialog();
            // Every dialog setting is copied from dlgParms; the initial file box is preloaded from
            // FileNameOnly and not from the full FileName.
            fDlg.Filter = dlgParms.Filter;
            fDlg.FilterIndex = dlgParms.FilterIndex;
            fDlg.RestoreDirectory = dlgParms.RestoreDirectory;
            fDlg.InitialDirectory = dlgParms.InitialDirectory;
            fDlg.Title = dlgParms.Title;
            fDlg.FileName = dlgParms.FileNameOnly;
            fDlg.DefaultExt = dlgParms.DefaultExt;
            fDlg.ValidateNames = dlgParms.ValidateNames;
            fDlg.Multiselect = dlgParms.Multiselect;
            fDlg.AddExtension = dlgParms.AddExtension;

            if (fDlg.ShowDialog() == DialogResult.OK)
            {
                dlgParms.FileName = fDlg.FileName;
                // The chosen full file path is stored in the static
                // FileDialogParms.PreviousOpenedDirectory, so it is shared by every later dialog
                // that reads that property.
                FileDialogParms.PreviousOpenedDirectory = dlgParms.FileName;
                result = DialogResult.OK;
            }

            return result;
        }

        /// <summary>
        /// Opens a standard file dialog, from which a file can be chosen.
        /// Does not save file, just gets the filename from the dialog.
        /// The name of the selected file is placed in the dialog parameters.
        /// If user clicked Cancel, FileName is last value set (which could be "").
        /// </summary>
        /// <param name="dlgParms">Dialog parameters.</param>
        /// <returns>
        /// DialogResult.OK if user chose file, and filename is in dlgParms.
        /// DialogResult.Cancel if user clicked Cancel.
        /// </returns>
        public static DialogResult EZSaveFileDialog(FileDialogParms dlgParms)
        {
            // Asks only for a name; writing the file is left to the caller, as in SaveFile.
            DialogResult result = DialogResult.Cancel;

            SaveFileDialog fDlg = new SaveFileDialog();

            // An empty InitialDirectory is replaced on the caller's dlgParms object itself, so the
            // user documents path stays set for later calls with the same parameters.
            if (dlgParms.InitialDirectory == "")
            {
                dlgParms.InitialDirectory = SSUtils.appUserDocsPath;
            }

            fDlg.Filter = dlgParms.Filter;
            fDlg.FilterIndex = dlgParms.FilterIndex;
            fDlg.RestoreDirectory = dlgParms.RestoreDirectory;
            fDlg.InitialDirectory = dlgParms.InitialDirectory;
            fDlg.Title = dlgParms.Title;
            // Only the name part of the current FileName is preloaded; the folder comes from
            // InitialDirectory.
            fDlg.FileName = Path.GetFileName(dlgParms.FileName);
            fDlg.DefaultExt = dlgParms.DefaultExt;
            fDlg.ValidateNames = dlgParms.ValidateNames;
            fDlg.AddExtension = dlgParms.AddExtension;
            fDlg.OverwritePrompt = dlgParms.OverwritePrompt;
            if (fDlg.ShowDialog() == DialogResult.OK)
            {
                dlgParms.FileName = fDlg.FileName;
                result = DialogResult.OK;
            }

            return result;
        }


        /// <summary>
        /// Save an object to file. Parameters specify how to get the file name, or
        /// get if from the file attribute.
        /// </summary>
        /// <param name="dlgParms">FileDialogParms object.</param>
        /// <returns>True if file was saved. False otherwise.</returns>
        public static bool SaveFile(FileDialogParms dlgParms, object docObject)
        {
            // Returns false when the user cancels the name prompt, and otherwise whatever
            // SerializeToFile reports.
            bool gotSaved = false;
            // Null parameters are replaced here, so the chosen name is kept for the save below.
            if (dlgParms == null)
            {
                dlgParms = new FileDialogParms();
            }
            DialogResult result = UIUtils.GetSaveToFileName(dlgParms);
            if (result == DialogResult.OK)
            {
                gotSaved = SSUtils.SerializeToFile(dlgParms.FileName, docObject);
            }

            return gotSaved;
        }

        /// <summary>
        /// Read an object from a file. The parameters specify how to get the file name.
        /// </summary>
        /// <param name="dlgParms">FileDialogParms object.</param>
        /// <returns>The deserialized object if a file was selected. Null otherwise.</returns>
        public static object OpenFile(FileDialogParms dlgParms)
        {
            // Returns null on cancel; otherwise it returns what DeserializeFromFile gives for the
            // chosen path, and the caller casts it to the expected type.
            object returnObject = null;
            DialogResult result = UIUtils.EZOpenFileDialog(dlgParms);
            if (result == DialogResult.OK)
            {
                returnObject = SSUtils.DeserializeFromFile(dlgParms.FileName);
            }

            return returnObject;
        }

        /// <summary>
        /// Get the file name for saving. If the FileDialogParams object, dlgParms
        /// or it's FileName attribute are null, or ForceDialog is set, or the file
        /// does not exist yet, then an EZSaveFileDialog is opened.
        /// </summary>
        /// <param name="dlgParms">FileDialogParms object.</param>
        /// <returns>A dialog result OK if the file name was successfully used.</returns>
        public static DialogResult GetSaveToFileName(FileDialogParms dlgParms)
        {
            // The result starts as OK, so when no dialog is needed the existing FileName is used
            // as is.
            DialogResult result = DialogResult.OK;
            bool showSaveDialog = false;
            bool fileExists = false;
            if (dlgParms == null)
            {
                dlgParms = new FileDialogParms();
            }

            // A null FileName or ForceDialog always asks the user; otherwise an existing file is
            // reused without a prompt, so SaveFile writes over it directly.
            if ((dlgParms.FileName == null) || (dlgParms.ForceDialog))
            {
                showSaveDialog = true;
            }
            else
            {
                // A FileName that does not exist yet, such as a new document's default name, also
                // opens the save dialog so the user can confirm or change it.
                fileExists = File.Exists(dlgParms.FileName);
                if (!fileExists)
                {
                    showSaveDialog = true;
                }
            }

            if (showSaveDialog)
            {
                result = UIUtils.EZSaveFileDialog(dlgParms);
            }

            return result;
        }



        /// <summary>
        /// Offers to save before closing, only when modifiedFlag is set. Yes runs SaveFile, which
        /// may still show a save dialog, and its outcome is not reported back. No does nothing.
        /// </summary>
        public static void OppsSave(FileDialogParms dlgParms, object docObject, bool modifiedFlag)
        {
            if (modifiedFlag)
            {
                // Both docObject and dlgParms are dereferenced here to build the prompt, so
                // neither may be null on this path.
                DialogResult dlgResult = MessageBox.Show("Save changes to "
                    + docObject.ToString() + " before closing? " + dlgParms.FileName, "Save Changes",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (dlgResult == DialogResult.Yes)
                {
                    SaveFile(dlgParms, docObject);
                }
            }

        }

        /// <summary>
        /// Shows, in a read-only text window, every date over the next Schedule.TestDurationInDays
        /// days, starting today, on which ScheduleCheckDateIsOK accepts the schedule. A null
        /// schedule shows nothing.
        /// </summary>
        public static void ScheduleTest(Schedule aSchedule)
        {
            // The loop starts at midnight today and moves forward one day per pass.
            DateTime dt = DateTime.Today;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            int durationInDays = Schedule.TestDurationInDays;

            if (aSchedule != null)
            {
                // build string to output
                sb.AppendLine("Schedule Test");
                sb.AppendLine(SSUtils.horzRule);

                bool isOK;

                // The static ShowDateDescription flag is forced on only while the description is
                // built, then set back to its saved value so other users of Schedule keep their
                // setting.
                bool save = Schedule.ShowDateDescription;
                Schedule.ShowDateDescription = true;
                sb.AppendLine("Schedule tested: " + aSchedule.GetDescription());
                Schedule.ShowDateDescription = save;

                sb.AppendLine("Test dates: From " + DateTime.Today.ToShortDateString()
                    + " to " + DateTime.Today.AddDays(durationInDays).ToShortDateString()
                    + " (" + durationInDays.ToString() + " days).");

                sb.AppendLine(SSUtils.horzRule2);
                sb.AppendLine("Schedule criteria is met on the following dates.");

                bool noResults = true;
                // Tests durationInDays consecutive days, starting today. The last day shown in the header
                // range is not itself tested.
                for (int i = 0; i < durationInDays; i++)
                {
                    isOK = SSUtils.ScheduleCheckDateIsOK(aSchedule, dt);
                    if (isOK)
                    {
                        sb.AppendLine(dt.ToLongDateString());
                        noResults = false;
                    }
                    dt = dt.AddDays(1);
                }

                if (noResults)
                {
                    sb.AppendLine("No dates met this criteria.");
                }

                // The report opens in EZTextEditor with editing turned off; its title also becomes
                // the default save name.
                UIUtils.EZTextEditor(sb.ToString(), "Schedule Test", false);

            }
        }
        #endregion
        #region Menu stuff

        /// <summary>
        /// Sets AccessibleName on the top-level menu items and all their descendants; the recursion
        /// happens in SetMenuItemsAccessibleNames.
        /// </summary>
        public static void SetMenuStripItemsAccessibleNames(MenuStrip aMenuStrip)
        {
            // Only the top-level menu items are walked; text boxes, combo boxes and separators are
            // skipped.
            foreach (ToolStripMenuItem ts in aMenuStrip.Items.OfType<ToolStripMenuItem>())
            {
                SetMenuItemsAccessibleNames(ts);
            }
        }

        /// <summary>
        /// Returns "" for items without a shortcut. Otherwise it returns the cleaned item text, a
        /// comma and space, and the shortcut string from GetMenuItemShortcutString.
        /// </summary>
        private static string GetMenuItemTextWithShortcut(ToolStripMenuItem tsMenuItem)
        {
            string txt = "";
            string shortcut = GetMenuItemShortcutString(tsMenuItem);

            if (shortcut != "")
            {
                txt = GetMenuItemTextWithoutAmpersand(tsMenuItem.Text);
                txt = txt + ", " + shortcut;
            }

            return txt;
        }

        /// <summary>
        /// Items with no shortcut keep their existing AccessibleName, because nothing is written
        /// when the text is empty.
        /// </summary>
        private static void SetMenuItemsAccessibleNames(ToolStripMenuItem tsMenuItem)
        {
            string txt = GetMenuItemTextWithShortcut(tsMenuItem);

            if (txt != "")
            {
                tsMenuItem.AccessibleName = txt;
            }

            // This loop is recursive
            foreach (object menuObject in tsMenuItem.DropDownItems)
            {
                #region Menu Item
                if (menuObject is ToolStripMenuItem)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)menuObject;
                    SetMenuItemsAccessibleNames(menuItem);
                }
                #endregion
            }
        }

        /// <summary>
        /// Removes only the first '&amp;' and one trailing "...". For example, "&amp;Save As..."
        /// becomes "Save As" and "Te&amp;xt" becomes "Text".
        /// </summary>
        private static string GetMenuItemTextWithoutAmpersand(string mItemText)
        {
            int pos = mItemText.IndexOf('&');
            if (pos > -1)
            {
                mItemText = mItemText.Remove(pos, 1);
            }

            // Text of exactly "..." is left as it is, because the length must be greater than
            // three.
            if (mItemText.Length > 3)
            {
                string dotdotdot = mItemText.Substring(mItemText.Length - 3, 3);
                if (dotdotdot == "...")
                {
                    mItemText = mItemText.Substring(0, mItemText.Length - 3);
                }
            }

            return mItemText;
        }

        /// <summary>
        /// Returns originPoint when it lies within the virtual screen's width and height, and the
        /// origin (0, 0) otherwise. The check uses 0 as the lower bound on both axes.
        /// </summary>
        public static Point LocationEnsureOnScreen(Point originPoint)
        {
            Point p = new Point();
            p.X = originPoint.X;
            p.Y = originPoint.Y;

            // Ensure our dialog appears on the visible part of multiple screens
            int vscrnWdth, vscrnMaxHght;
            vscrnWdth = SystemInformation.VirtualScreen.Width;
            vscrnMaxHght = SystemInformation.VirtualScreen.Height;
            if ((originPoint.X > vscrnWdth) | (originPoint.X < 0) | (originPoint.Y > vscrnMaxHght) | (originPoint.Y < 0))
            {
                p = new Point();
            }

            return p;
        }

        /// <summary>
        /// Centers the form horizontally across the whole virtual screen at Y = 0. For example, a
        /// width of 1920 and a form 400 wide give (760, 0) using integer division.
        /// </summary>
        public static Point PopupCalcLocationTop(Size formSize)
        {
            // Popup location at the top of the screen always top-center
            int pHor = 0;
            int pVert = 0;

            // Ensure our dialog appears on the visible part of multiple screens
            int vscrnWdth;
            vscrnWdth = SystemInformation.VirtualScreen.Width;
            pHor = (vscrnWdth / 2) - (formSize.Width / 2);

            return new Point(pHor, pVert);
        }

        /// <summary>
        /// Moves a popup back inside the screen when it would overflow right or bottom; positions
        /// that fit are kept. For example, a 1920x1080 virtual screen with a 40-pixel taskbar gives
        /// a usable height of 1040 and width of 1860. A 300x200 form at (1700, 900) overflows both,
        /// so it moves to (1540, 840).
        /// </summary>
        public static Point PopupCalcBestLocation(Point originPoint, Size formSize)
        {
            // Ensure our dialog appears on the visible part of multiple screens
            int vscrnWdth, vscrnHght, taskbarHght, vMargin, hActual, vActual;
            vscrnWdth = SystemInformation.VirtualScreen.Width;
            vscrnHght = SystemInformation.VirtualScreen.Height;
            // The taskbar height is taken from the primary screen only, as the gap between its
            // full bounds and its working area.
            taskbarHght = Screen.PrimaryScreen.Bounds.Bottom - Screen.PrimaryScreen.WorkingArea.Bottom;
            vMargin = 20;
            vscrnHght = vscrnHght - taskbarHght; // height less taskbar
            // The width is reduced by the taskbar height plus the 20-pixel margin, and the margin
            // is subtracted again below when a form is shifted left.
            vscrnWdth = vscrnWdth - (taskbarHght + vMargin);

            hActual = originPoint.X;
            if ((originPoint.X + formSize.Width) >= vscrnWdth)
            {
                hActual = vscrnWdth - (formSize.Width + vMargin);
            }

            vActual = originPoint.Y;
            if ((originPoint.Y + formSize.Height) >= vscrnHght)
            {
                vActual = vscrnHght - formSize.Height;
            }

            return new Point(hActual, vActual);
        }

        /// <summary>
        /// Converts ShortcutKeys to text. Keys.None gives "". A single key name is returned as is.
        /// Comma-separated parts from the flags ToString are reversed and joined with '+'.
        /// </summary>
        private static string GetMenuItemShortcutString(ToolStripMenuItem mItem)
        {
            string keysStr = "";
            string noKey = "None";
            if (mItem.ShortcutKeys.ToString() != noKey)
            {
                keysStr = mItem.ShortcutKeys.ToString();
                // Parts after a comma keep their leading space from the split. For example, if
                // ToString gives "S, Control", the result is " Control+S".
                string[] keys = keysStr.Split(new char[] { ',' });

                if (keys.Length > 1)
                {
                    // Reverses the order, since at least Windows does CTRL+SHIFT+x, not SHIFT+CTRL+x
                    keysStr = "";
                    for (int ky = keys.Length - 1; ky > -1; ky--)
                    {
                        keysStr = keysStr + keys[ky] + "+";
                    }
                    // Drops the '+' left after the last part.
                    keysStr = keysStr.Substring(0, keysStr.Length - 1);

                }
            }

            return keysStr;
        }

        /// <summary>
        /// Builds the menu listing from GetMenuStripAccessibleNames and shows it read-only, with
        /// "Menu Shortcut Keys" as the default save name.
        /// </summary>
        public static void ViewMenuStripAccessibleNames(MenuStrip aMenuStrip)
        {
            System.Text.StringBuilder txtToEdit = UIUtils.GetMenuStripAccessibleNames(aMenuStrip);
            RichTextDialog tEdit = new RichTextDialog();
            tEdit.RichTextBoxText = txtToEdit.ToString();
            string newTitle = "Menu Shortcut Keys";
            tEdit.FileSaveName = newTitle;
            tEdit.RichTextBoxReadOnly = true;
            tEdit.ShowDialog();
            tEdit.Dispose();
        }
        /// <summary>
        /// For each top-level menu, writes a header framed by rules and then one line per item that
        /// has a shortcut, at any depth. Items without shortcuts do not appear.
        /// </summary>
        public static System.Text.StringBuilder GetMenuStripAccessibleNames(MenuStrip aMenuStrip)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string txt;
            
            // Same rule as the accessible-name setter: only top-level menu items are listed.
            foreach (ToolStripMenuItem ts in aMenuStrip.Items.OfType<ToolStripMenuItem>())
            {
                // For example, a top-level "&File" produces the header text "File Menu" between
                // two horizontal rules.
                txt = SSUtils.horzRule
                    + SSUtils.crlf + UIUtils.GetMenuItemTextWithoutAmpersand(ts.Text) + " Menu" + SSUtils.crlf
                    + SSUtils.horzRule + SSUtils.crlf;

                sb.AppendLine(txt);

                UIUtils.GetMenuItemsAccessibleNames(ts, sb);
            }

            return sb;
        }

        private static void GetMenuItemsAccessibleNames(ToolStripMenuItem tsMenuItem, System.Text.StringBuilder strBldr)
        {
            string txt = UIUtils.GetMenuItemTextWithShortcut(tsMenuItem);

            if (txt != "")
            {
                // The extra crlf plus AppendLine leaves a blank line after each entry.
                strBldr.AppendLine(txt + SSUtils.crlf);
            }

            // This loop is recursive
            foreach (object menuObject in tsMenuItem.DropDownItems)
            {
                #region Menu Item
                if (menuObject is ToolStripMenuItem)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)menuObject;
                    UIUtils.GetMenuItemsAccessibleNames(menuItem, strBldr);
                }
                #endregion
            }

        }
        #endregion
        #region EZ Dialogs

        /// <summary>
        /// Returns the selected indices on OK, possibly none, and null on cancel. Callers must
        /// check for null, unlike EZMultiSelectionDialog. A blank title becomes "Select One or More
        /// Items".
        /// </summary>
        public static int[] EZListBoxDialogMultiSelect(string title, string[] inputStrings)
        {
            int[] aIntLst = null;
            string s = title;
            if (s.Trim() == "")
            {
                s = "Select One or More Items";
            }

            ListBoxDialog listBoxInputDlg = new ListBoxDialog(inputStrings);
            listBoxInputDlg.Title = s;
            listBoxInputDlg.SelectMode = System.Windows.Forms.SelectionMode.MultiExtended;
            ListBox lstBox = listBoxInputDlg.ListBoxObject;
            listBoxInputDlg.Size = new Size(292, 346);

            // MultiExtended allows Shift and Ctrl range selection; the indices are read from the
            // list box after the dialog closes but before it is disposed.
            DialogResult result = listBoxInputDlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                System.Windows.Forms.ListBox.SelectedIndexCollection coll = lstBox.SelectedIndices;
                aIntLst = new int[coll.Count];
                for (int i = 0; i < coll.Count; i++)
                {
                    aIntLst[i] = coll[i];
                }
            }

            listBoxInputDlg.Dispose();
            return aIntLst;
        }

        /// <summary>
        /// Returns the selected index on OK, -1 on cancel, and also -1 when OK is pressed with
        /// nothing selected, since that is SelectedIndex's value then.
        /// </summary>
        public static int EZListBoxDialog(string title, string[] inputStrings)
        {
            int iVal = -1;

            string s = title;
            if (s.Trim() == "")
            {
                s = "Select One Item";
            }

            ListBoxDialog listBoxInputDlg = new ListBoxDialog(inputStrings);
            listBoxInputDlg.Title = s;
            listBoxInputDlg.SelectMode = System.Windows.Forms.SelectionMode.One;
            ListBox lstBox = listBoxInputDlg.ListBoxObject;
            listBoxInputDlg.Size = new Size(292, 346);

            DialogResult result = listBoxInputDlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                iVal = lstBox.SelectedIndex;
            }

            listBoxInputDlg.Dispose();

            return iVal;
        }


        /// <summary>
        /// ArrayList overload with the same rules: a blank title becomes "Select One Item", and the
        /// result is -1 on cancel or with no selection.
        /// </summary>
        public static int EZListBoxDialog(string title, ArrayList inputAL)
        {
            int iVal = -1;

            string s = title;
            if (s.Trim() == "")
            {
                s = "Select One Item";
            }

            ListBoxDialog listBoxInputDlg = new ListBoxDialog(inputAL);
            listBoxInputDlg.Title = s;
            listBoxInputDlg.SelectMode = System.Windows.Forms.SelectionMode.One;
            ListBox lstBox = listBoxInputDlg.ListBoxObject;
            listBoxInputDlg.Size = new Size(292, 346);

            DialogResult result = listBoxInputDlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                iVal = lstBox.SelectedIndex;
            }

            listBoxInputDlg.Dispose();

            return iVal;
        }

        /// <summary>
        /// Returns the edited text on OK and DIALOG_CANCELLED otherwise. readOnly is only applied
        /// when true, so false leaves the dialog's own default. The size and the top-center flag
        /// are applied before showing.
        /// </summary>
        public static string EZTextBoxMultiLineDialog(string title, string stringIn,
            Size aSize, bool readOnly, bool locateTopCenter)
        {
            string s = "";
            string ss = title;
            if (ss.Trim() == "")
            {
                ss = "Text Entry";
            }

            TextBoxMultiLineDialog txtBoxDlg = new TextBoxMultiLineDialog();
            txtBoxDlg.Title = ss;
            txtBoxDlg.Description = "Enter text, then press OK.";
            txtBoxDlg.TextBoxText = stringIn;
            txtBoxDlg.ReSizeToDescriptionWidth();
            if (readOnly)
            {
                txtBoxDlg.ReadOnly = readOnly;
            }
            txtBoxDlg.SizeSetup(aSize);
            txtBoxDlg.LocateToTopCenter = locateTopCenter;
            DialogResult result = txtBoxDlg.ShowDialog();
            // The text is read before Dispose, because the dialog's controls are no longer usable
            // after it.
            if (result == DialogResult.OK)
            {
                s = txtBoxDlg.TextBoxText;
            }
            else
            { s = DIALOG_CANCELLED; }

            txtBoxDlg.Dispose();

            return s;
        }

        /// <summary>
        /// Overload that keeps the dialog's default position instead of top-center.
        /// </summary>
        public static string EZTextBoxMultiLineDialog(string title, string stringIn,
            Size aSize, bool readOnly)
        {
            bool locateTopCenter = false;
            return EZTextBoxMultiLineDialog(title, stringIn, aSize, readOnly, locateTopCenter);
        }

        /// <summary>
        /// Same as the multi-line variant without size, read-only or position options: the entered
        /// text on OK, DIALOG_CANCELLED otherwise.
        /// </summary>
        public static string EZTextBoxDialog(string title, string stringIn)
        {
            string s = "";
            string ss = title;
            if (ss.Trim() == "")
            {
                ss = "Text Entry";
            }

            TextBoxMultiLineDialog txtBoxDlg = new TextBoxMultiLineDialog();
            txtBoxDlg.Title = ss;
            txtBoxDlg.Description = "Enter text, then press OK.";
            txtBoxDlg.TextBoxText = stringIn;
            txtBoxDlg.ReSizeToDescriptionWidth();
            DialogResult result = txtBoxDlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                s = txtBoxDlg.TextBoxText;
            }
            else
            { s = DIALOG_CANCELLED; }

            txtBoxDlg.Dispose();

            return s;
        }
        
        /// <summary>
        /// Uses the default title and preselects the first item.
        /// </summary>
        public static int EZComboBoxDialogPicker(string[] pickItemsArray)
        {
            return UIUtils.EZComboBoxDialogPicker("", pickItemsArray, 0);
        }

        /// <summary>
        /// Returns the picked index, or -1 for a null or empty array or a cancel.
        /// </summary>
        public static int EZComboBoxDialogPicker(string title, string[] pickItemsArray, int selectedItemIn)
        {
            int selItem = -1;
            if (pickItemsArray == null)
            {
                return selItem;
            }

            if (pickItemsArray.Length == 0)
            {
                return selItem;
            }

            // Only values at or beyond the array length are reset to 0. For example, 3 items with
            // selectedItemIn 5 preselect item 0, while negative values pass through unchanged.
            if (selectedItemIn >= pickItemsArray.Length)
            {
                selectedItemIn = 0;
            }

            ComboBoxDialog cboBoxPickerDlg = new ComboBoxDialog();
            string t;
            if (title.Trim() == "")
            {
                t = "Pick an Item";
            }
            else
            {
                t = title;
            }

            cboBoxPickerDlg.Title = t;
            cboBoxPickerDlg.Description = "Pick an Item and click OK.";
            cboBoxPickerDlg.AddRange(pickItemsArray);
            cboBoxPickerDlg.SelectedIndex = selectedItemIn;

            DialogResult result = cboBoxPickerDlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                selItem = cboBoxPickerDlg.SelectedIndex;
                // The dialog is closed on OK before the unconditional Dispose below.
                cboBoxPickerDlg.Close();
            }
            cboBoxPickerDlg.Dispose();

            return selItem;

        }
        /// <summary>
        /// A simple method to create a numeric grab box or captcha image.
        /// </summary>
        /// <param name="valCodeStr">4 numbers, like "1234"</param>
        /// <returns>The image.</returns>
        public static Bitmap GetCaptchaImage(string valCodeStr)
        {
            // prepare the canvas
            int width = 164, height = 48;
            // The bitmap is 164 by 48 pixels; the gradient rectangle covers it all, while the fill
            // below leaves a 1-pixel edge.
            Rectangle rec = new Rectangle(0, 0, width, height);

            // Start and end indices select entries of gradColors, which has 16 slots, 0 to 15.
            int strtClrIdx = SSUtils.GetRandomInt(15);
            int endClrIdx = SSUtils.GetRandomInt(15);
            // Equal picks are separated by moving the start up one, and 16 wraps to 0. For
            // example, start 15 and end 15 become start 0 and end 15.
            if (strtClrIdx == endClrIdx)
            {
                strtClrIdx = endClrIdx + 1;
            }
            if (strtClrIdx > 15)
            {
                strtClrIdx = 0;
            }

            LinearGradientBrush aLinGrad = new LinearGradientBrush(rec, UIUtils.gradColors[strtClrIdx],
                UIUtils.gradColors[endClrIdx], LinearGradientMode.Vertical);


            // valCodeStr must have at least four characters, or Substring throws. Only the first
            // four are drawn, spaced out, so "1234" is drawn as "1 2 3 4".
            string prettyStr =  valCodeStr.Substring(0, 1) + " " + valCodeStr.Substring(1, 1)
                + " " + valCodeStr.Substring(2, 1) + " " + valCodeStr.Substring(3, 1);

            int foregndIdx = SSUtils.GetRandomInt(7);
            Pen aPen = new Pen(UIUtils.foregndColors[foregndIdx]);

            // 24-bit RGB has no alpha channel, so the image is fully opaque.
            Bitmap bitMap = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics gph = Graphics.FromImage(bitMap);

            // paint the body of image with linerGradBrsh
            int borderWidth = 1;
            // The inner area, 162 by 46 pixels, is filled with the gradient, starting one pixel in
            // from each edge.
            gph.FillRectangle(aLinGrad, borderWidth, borderWidth, width - borderWidth * 2, height - borderWidth * 2);

            // draw lines in x direction
            int pixPerVert = 8;
            int randStart = SSUtils.GetRandomInt(pixPerVert);
            int randHeightOffset = SSUtils.GetRandomInt(pixPerVert);
            int vertPos = 0;

            // Twenty pairs of crossing diagonals, each spanning 8 pixels across the full height,
            // start at a random offset and step 8 pixels to the right each time.
            for (int n = 0; n < 20; n++)
            {
                vertPos = n * pixPerVert + randStart;
                gph.DrawLine(aPen, new Point(vertPos, 0), new Point(vertPos + pixPerVert, height));
                gph.DrawLine(aPen, new Point(vertPos, height), new Point(vertPos + pixPerVert, 0));
            }

            //draw lines in y direction

            pixPerVert = 8;
            randStart = SSUtils.GetRandomInt(pixPerVert);
            int horzPos = 0;
            int horzPos2 = 0;

            // Slanted lines run across the full width, one pair per pass, with each pair shifted 8
            // pixels further down from a random start.
            for (int n = 0; n < height; n++)
            {
                horzPos = pixPerVert * n + randStart;
                horzPos2 = pixPerVert * ( n +1 ) + randStart;
                gph.DrawLine(aPen, new Point(0, horzPos2), new Point(width, horzPos));
                gph.DrawLine(aPen, new Point(0, horzPos), new Point(width, horzPos + pixPerVert));
            }

            // Draw the code string on the canvas at a small random offset.
            int sx = SSUtils.GetRandomInt(8);
            // The text origin is moved by the random sx and sy values so the code does not sit at
            // the same spot each time.
            int sy = SSUtils.GetRandomInt(8);

            float hrzDrawStrPos = (float)sx;
            float vrtDrawStrPos = (float)sy;

            Font codeFont = new Font("Comic Sans MS", 24);
            gph.DrawString(prettyStr, codeFont, UIUtils.foregndColors[foregndIdx], new PointF(hrzDrawStrPos, vrtDrawStrPos));
            // The font, pen, brush and Graphics are released here, while the bitmap itself is
            // returned and the caller must dispose it.
            codeFont.Dispose();
            aPen.Dispose();
            aLinGrad.Dispose();
            gph.Dispose();

            return bitMap;
        }
        #endregion
    }
}
