/*
 * Drives the UILib controls and dialogs through their child controls, which Ui.Get finds by
 * designer name, and checks the objects they edit. Each modal dialog is answered by a callback
 * registered before the call that opens it. Files are written under UtilsTests.TempDir. Several
 * tests change static state: the skin colours, SSUtils.appUserDocsPath, the CommandKey names and
 * FileDialogParms.PreviousOpenedDirectory. This is why the tests run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Sollemex.UILib;
using Sollemex.Utils;
using Sollemex.UtilsBase;
using Xunit;

namespace Sollemex.Tests
{
    public class ControlTests
    {
        /// <summary>
        /// The same name always maps to the same path, so a later run overwrites the earlier file.
        /// </summary>
        static string TempFile(string name)
        {
            return Path.Combine(UtilsTests.TempDir(), name);
        }

        /// <summary>
        /// Registers the answer for the next ColorDialog, so it must be called before the action
        /// that opens one.
        /// </summary>
        static void PickColor(int red, int green, int blue)
        {
            Ui.OnNextCommonDialog<ColorDialog>(dlg =>
            {
                dlg.Color = Color.FromArgb(red, green, blue);
                Ui.Get<Button>(dlg, "okButton").PerformClick();
            });
        }

        /// <summary>
        /// The editor returns a new pair on OK and the caller's own instance on Cancel, and never
        /// changes the starting object.
        /// </summary>
        [Fact]
        public void ColorGroupDialogReturnsTheEditedPair()
        {
            ColorGroup start = new ColorGroup();
            Ui.OnNextDialog<ColorGroupEditor>(dlg =>
            {
                // Queued before the click, because the click opens the colour dialog modally.
                PickColor(255, 0, 0);
                Ui.Get<Button>(dlg, "btColor1").PerformClick();
                // The sample label's foreground follows Color1 as soon as a colour is picked.
                Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), Ui.Get<Label>(dlg, "lbSample").ForeColor.ToArgb());
                // Cancelling the picker for Color2 leaves it at its starting white.
                Ui.OnNextCommonDialog<ColorDialog>(cd => Ui.Get<Button>(cd, "cancelButton").PerformClick());
                Ui.Get<Button>(dlg, "btColor2").PerformClick();
                Ui.PressOK(dlg);
            });
            // Black is the default Color1 that start is checked against below.
            ColorGroup result = UIUtils.EZColorGroupDialog(start);
            Assert.NotSame(start, result);
            Assert.Equal(Color.Red.ToArgb(), result.Color1.ToArgb());
            Assert.Equal(Color.White.ToArgb(), result.Color2.ToArgb());
            Assert.Equal(Color.Black.ToArgb(), start.Color1.ToArgb());

            // On Cancel the very object passed in comes back, not a copy.
            Ui.OnNextDialog<ColorGroupEditor>(Ui.PressCancel);
            Assert.Same(start, UIUtils.EZColorGroupDialog(start));

            // The plain colour dialog returns the picked colour instead of the Black it was given.
            PickColor(0, 0, 255);
            Assert.Equal(Color.Blue.ToArgb(), UIUtils.EZColorDialog(Color.Black).ToArgb());
        }

        /// <summary>
        /// Covers deep cloning of a theme, swapping a colour pair, and the app-wide skin colours
        /// that new dialogs pick up.
        /// </summary>
        [Fact]
        public void ColorThemesReverseVideoAndSkinColours()
        {
            ColorTheme theme = new ColorTheme();
            theme.colorGroupList[0].Color1 = Color.Navy;
            // The clone's groups are separate objects, and its name extends the original name
            // instead of repeating it.
            ColorTheme copy = (ColorTheme)theme.Clone();
            Assert.NotSame(theme.colorGroupList[0], copy.colorGroupList[0]);
            Assert.Equal(Color.Navy.ToArgb(), copy.colorGroupList[0].Color1.ToArgb());
            Assert.StartsWith(theme.Name, copy.Name);
            Assert.NotEqual(theme.Name, copy.Name);

            ColorGroup pair = new ColorGroup();
            pair.Color1 = Color.Yellow;
            pair.Color2 = Color.Green;
            // ReverseVideo returns a swapped pair and leaves pair as it was.
            ColorGroup reversed = pair.ReverseVideo;
            Assert.Equal(Color.Green.ToArgb(), reversed.Color1.ToArgb());
            Assert.Equal(Color.Yellow.ToArgb(), pair.Color1.ToArgb());
            Button button = new Button();
            // With true, the back colour is Color1 (yellow). With false, below, it is Color2
            // (green).
            UIUtils.SetControlToReverseVideo(button, true, pair);
            Assert.Equal(Color.Yellow, button.BackColor);
            ToolStripButton item = new ToolStripButton();
            UIUtils.SetToolStripItemToReverseVideo(item, false, pair);
            Assert.Equal(Color.Green, item.BackColor);

            // The skin is read when a dialog is built, so it is set before the OKCancelDialog is
            // created.
            UIUtils.AppSkinColor = pair;
            UIUtils.UseAppSkinColor = true;
            // The finally block turns the skin off even if an assertion fails, so later tests get
            // unskinned dialogs.
            try
            {
                using (OKCancelDialog dlg = new OKCancelDialog())
                {
                    Assert.Equal(Color.Green, dlg.BackColor);
                    Assert.Equal(Color.Yellow, Ui.Get<Button>(dlg, "btOK").ForeColor);
                }
                Assert.Equal(Color.Green, UIUtils.AppSkinColorTextBox.Color2);
            }
            finally
            {
                UIUtils.UseAppSkinColor = false;
            }
            // Switching the skin off brings back the system control colour.
            Assert.Equal(SystemColors.Control, UIUtils.AppSkinColor.Color2);
        }

        /// <summary>
        /// The editor dialog works on a copy, while the bare control edits the object it is given.
        /// </summary>
        [Fact]
        public void ShortcutKeyEditorReturnsTheEditedShortcut()
        {
            ShortcutKey key = new ShortcutKey();
            key.Key = Keys.S;
            key.IsCtrlSet = true;
            // key still reads "Control+S" afterwards, which shows the editor left it alone.
            using (ShortcutKeyEditor editor = new ShortcutKeyEditor(key))
            {
                Ui.OnNextDialog<ShortcutKeyEditor>(dlg =>
                {
                    ShortcutKeyEditCtl ctl = dlg.ShortcutKeyEditCtlObj;
                    ComboBox keys = Ui.Get<ComboBox>(ctl, "comboBoxKey");
                    Assert.Equal(Keys.S, keys.SelectedItem);
                    Assert.True(Ui.Get<CheckBox>(ctl, "cbCtrl").Checked);
                    // Setting SelectedItem raises SelectedIndexChanged, which writes F5 into the
                    // control's object.
                    keys.SelectedItem = Keys.F5;
                    Ui.Get<CheckBox>(ctl, "cbShift").Checked = true;
                    Ui.PressOK(dlg);
                });
                Assert.Equal(DialogResult.OK, editor.ShowDialog());
                // Control stays set from the start and Shift is added, since multi-modifier mode
                // keeps both.
                Assert.Equal("Shift, Control+F5", editor.ResultShortcutKey.ToString());
            }
            Assert.Equal("Control+S", key.ToString());

            ShortcutKeyEditCtl single = new ShortcutKeyEditCtl();
            single.IsMultiModifier = false;
            // The control edits key directly, so the checks below read key itself.
            single.ShortcutKeyObject = key;
            // Checking Alt in single-modifier mode unchecks Ctrl, so Modifiers becomes Alt alone.
            Ui.Get<CheckBox>(single, "cbAlt").Checked = true;
            Assert.Equal(KeyModifier.Alt, key.Modifiers);
            Assert.False(Ui.Get<CheckBox>(single, "cbCtrl").Checked);
        }

        /// <summary>
        /// CommandNamesSet is static, so the command list here holds exactly None and Start, with
        /// Start at index 1.
        /// </summary>
        [Fact]
        public void CommandKeyGroupsCloneAndSummarise()
        {
            CommandKey.CommandNamesSet(new[] { "None", "Start" });
            CommandKeyGroup group = new CommandKeyGroup();
            group.Name = "Clock keys";
            group.CommandKeyList = CommandKey.GetListOfAllCommands();
            group.CommandKeyList[1].Shortcut.Key = Keys.Space;
            // Changing the clone's shortcut to Enter leaves the original at Space, which shows the
            // copy is deep.
            CommandKeyGroup copy = (CommandKeyGroup)group.Clone();
            copy.CommandKeyList[1].Shortcut.Key = Keys.Enter;
            Assert.Equal(Keys.Space, group.CommandKeyList[1].Shortcut.Key);
            string summary = group.GetSummary().ToString();
            Assert.Contains("Name: Clock keys", summary);
            Assert.Contains("Start, \t\tSpace", summary);
            // The new id must differ from the ids already used, and it is 8 characters long.
            string id = CommandKeyGroup.IdGetUnique(new List<CommandKeyGroup> { group, copy });
            Assert.NotEqual(group.Id, id);
            Assert.Equal(8, id.Length);
        }

        /// <summary>
        /// Applies a DispAttrs to a button, a label, a panel and a picture box, copies it by
        /// attribute group, and describes it.
        /// </summary>
        [Fact]
        public void DisplayAttributesApplyCopyAndDescribe()
        {
            string image = TempFile("pic.png");
            // An 8 by 6 PNG, so the loaded image can be told apart from the 90 by 30 control.
            using (Bitmap bmp = new Bitmap(8, 6)) bmp.Save(image, System.Drawing.Imaging.ImageFormat.Png);

            DispAttrs attrs = new DispAttrs();
            attrs.Text = "Go";
            attrs.AutoSize = false;
            attrs.Size = new Size(90, 30);
            attrs.Colors.Color1 = Color.White;
            attrs.Colors.Color2 = Color.Black;
            attrs.TextAlign = ContentAlignment.TopLeft;
            attrs.FlatStyle = FlatStyle.Flat;
            attrs.Image = image;
            DispAttrs.AttrId group = DispAttrs.AttrId.Text | DispAttrs.AttrId.Size | DispAttrs.AttrId.Colors;

            Button button = new Button();
            // Only Text, Size and Colors are applied. The back colour comes from Color2 (black).
            DispAttrs.ControlSetAttributes(button, group, attrs);
            Assert.Equal("Go", button.Text);
            Assert.Equal(new Size(90, 30), button.Size);
            Assert.Equal(Color.Black, button.BackColor);
            // With all flags, the button also gets alignment, flat style and the image loaded from
            // the PNG.
            DispAttrs.ButtonSetAttributes(button, DispAttrs.FLAGS_SETALL, attrs, true, true);
            Assert.Equal(ContentAlignment.TopLeft, button.TextAlign);
            Assert.Equal(FlatStyle.Flat, button.FlatStyle);
            Assert.Equal(new Size(8, 6), button.Image.Size);

            Label label = new Label();
            // The image path does not exist, yet the label still ends up with an image.
            attrs.Image = Path.Combine(Path.GetDirectoryName(image), "missing.png");
            DispAttrs.LabelSetAttributes(label, DispAttrs.AttrId.Image | DispAttrs.AttrId.TextAlignment, attrs, true);
            Assert.NotNull(label.Image);
            Assert.Equal(ContentAlignment.TopLeft, label.TextAlign);

            Panel panel = new Panel();
            attrs.BackgroundImage = image;
            attrs.TransparentBack = true;
            // TransparentBack makes the colour step set a Transparent back colour instead of
            // Color2.
            Assert.True(DispAttrs.ControlBackgndImageSet(panel, DispAttrs.AttrId.BackgroundImage, attrs));
            DispAttrs.ControlColorsSet(panel, DispAttrs.AttrId.Colors, attrs);
            Assert.Equal(Color.Transparent, panel.BackColor);

            PictureBox picture = new PictureBox();
            attrs.Image = image;
            attrs.ImageSizeMode = PictureBoxSizeMode.StretchImage;
            // The box stays at attrs.Size, 90 by 30, rather than the bitmap's 8 by 6.
            Assert.True(DispAttrs.ControlPictureBoxImageSet(picture, DispAttrs.AttrId.Image, attrs));
            Assert.Equal(new Size(90, 30), picture.Size);
            Assert.Equal(DispAttrs.CTLTYPE_PICTUREBOX, DispAttrs.ControlTypeGet(picture));

            DispAttrs target = new DispAttrs();
            // Only the grouped attributes are copied. Colors arrives as its own object, and Image,
            // which is outside the group, stays empty.
            target.AttrsReplaceByAttrsGroup(group, attrs);
            Assert.Equal("Go", target.Text);
            Assert.Equal(attrs.Size, target.Size);
            Assert.NotSame(attrs.Colors, target.Colors);
            Assert.Equal("", target.Image);
            // The description has one line per flag, each ending in NewLine, with Text before
            // Size.
            Assert.Equal("Text: Go" + Environment.NewLine + "Size: {Width=90, Height=30}" + Environment.NewLine,
                DispAttrs.GetDescriptionByAttrsGroup(DispAttrs.AttrId.Text | DispAttrs.AttrId.Size, target));
            // This ties index 13 to Size, so reordering AttrId breaks the test.
            Assert.Equal(DispAttrs.AttrId.Size, DispAttrs.AttrIdValueAtEnumIndex(13));
            // The flag to clear comes first and the flag set second. Removing Size from Text|Size
            // leaves Text.
            Assert.Equal(DispAttrs.AttrId.Text, DispAttrs.AttrIdClearAFlag(DispAttrs.AttrId.Size, DispAttrs.AttrId.Text | DispAttrs.AttrId.Size));
        }

        /// <summary>
        /// Saves toolstrip layouts by strip name, edits them and applies them back. It also checks
        /// the change tracking and unique ids of DimensionsCB.
        /// </summary>
        [Fact]
        public void ToolStripAttrsReadAndRestoreToolStrips()
        {
            ToolStripContainer container = new ToolStripContainer();
            ToolStrip main = new ToolStrip();
            main.Name = "main";
            ToolStrip extra = new ToolStrip();
            extra.Name = "extra";
            container.TopToolStripPanel.Controls.Add(main);
            container.TopToolStripPanel.Controls.Add(extra);
            // Both strips are found inside the container's top panel.
            List<ToolStrip> strips = ToolStripAttrs.ToolStripsGetListOfAll(container);
            Assert.Equal(2, strips.Count);
            List<ToolStripAttrs> saved = ToolStripAttrs.AttrsGetFromToolStrips(strips);
            // Saved entries are found by the ToolStrip Name, which is set above.
            ToolStripAttrs.AttrVisibleSet(saved, "extra", false);
            ToolStripAttrs.AttrsGetForToolStrip(saved, "main").Location = new Point(40, 0);
            ToolStripAttrs.AttrsGetForToolStrip(saved, "main").SizeWH = new Size(120, 25);
            ToolStripAttrs.ToolStripsSetAllFromAttrs(strips, saved);
            Assert.False(extra.Visible);
            Assert.Equal(new Size(120, 25), main.Size);
            Assert.False(ToolStripAttrs.AttrVisibleGet(saved, "extra"));
            // A name with no saved entry reads as visible.
            Assert.True(ToolStripAttrs.AttrVisibleGet(saved, "unknown"));
            ToolStripAttrs.AttrVisibleSetAll(saved, true);
            Assert.True(ToolStripAttrs.AttrVisibleGet(saved, "extra"));

            // A new object starts unmodified, and setting SizeWH marks it modified.
            DimensionsCB dims = new DimensionsCB();
            Assert.False(dims.IsModified);
            dims.SizeWH = new Size(640, 480);
            Assert.True(dims.IsModified);
            Assert.Equal("{X=0,Y=0}{Width=640, Height=480}", dims.DimensionsText());
            // The clone starts unmodified and gets its own Id2.
            DimensionsCB dimsCopy = (DimensionsCB)dims.Clone();
            Assert.False(dimsCopy.IsModified);
            Assert.NotEqual(dims.Id2, dimsCopy.Id2);
            Assert.NotEqual(dims.Id2, DimensionsCB.IdGetUnique(new List<DimensionsCB> { dims }));
        }

        /// <summary>
        /// Browsing fills the filename and sets the change flag, and the delete button clears both.
        /// </summary>
        [Fact]
        public void FilePickerBrowsesAndClears()
        {
            string file = TempFile("doc.txt");
            File.WriteAllText(file, "x");
            using (Form host = new Form())
            {
                FilePicker picker = new FilePicker();
                // Makes the label show only "doc.txt" instead of the full path.
                picker.ShowFilenameOnly = true;
                host.Controls.Add(picker);
                host.Show();
                Ui.FileDialogLastFolder(Path.GetDirectoryName(file));
                Ui.AnswerFileDialog(file);
                Ui.Get<Button>(picker, "btFileOpen").PerformClick();
                Assert.True(picker.IsFilenameChanged);
                Assert.Equal(file, picker.Filename);
                Assert.Equal("doc.txt", Ui.Get<Label>(picker, "lbFilename").Text);
                // Reset by hand, so the assertion below proves the delete button sets the flag
                // again.
                picker.IsFilenameChanged = false;
                Ui.Get<Button>(picker, "btDeleteFilename").PerformClick();
                Assert.True(picker.IsFilenameChanged);
                Assert.Equal("", picker.Filename);
                Assert.Equal("None.", Ui.Get<Label>(picker, "lbFilename").Text);
            }
        }

        /// <summary>
        /// Each toolbar button acts on the control's own timer and is reported in click order to
        /// ButtonPushedCallback.
        /// </summary>
        [Fact]
        public void StopWatchControlButtonsDriveItsTimer()
        {
            using (Form host = new Form())
            {
                StopWatchControl control = new StopWatchControl();
                host.Controls.Add(control);
                host.Show();
                List<StopWatchButton> pushed = new List<StopWatchButton>();
                control.ButtonPushedCallback = (c, b) => pushed.Add(b);
                StopWatchTimer timer = control.StopWatchInternalTimer;
                // Reset to 100 s gives a countdown of 100000 ms. Add makes it 105000, and two
                // Subtracts make it 95000.
                timer.TimerResetValueInSeconds = 100;
                control.AddButtonAmount = 5;

                Ui.Get<ToolStripButton>(control, "toolStripBtStart").PerformClick();
                Assert.True(timer.TimerIsRunning);
                Ui.Get<ToolStripButton>(control, "toolStripBtStop").PerformClick();
                Assert.False(timer.TimerIsRunning);
                Ui.Get<ToolStripButton>(control, "toolStripBtReset").PerformClick();
                Assert.True(timer.IsCountDownTimer);
                Assert.Equal(100000, timer.TicksRemainingInMilliSecs);
                Ui.Get<ToolStripButton>(control, "toolStripBtAdd").PerformClick();
                Assert.Equal(105000, timer.TicksRemainingInMilliSecs);
                Ui.Get<ToolStripButton>(control, "toolStripBtSubtract").PerformClick();
                Ui.Get<ToolStripButton>(control, "toolStripBtSubtract").PerformClick();
                Assert.Equal(95000, timer.TicksRemainingInMilliSecs);
                // 95601 ms is cut to whole seconds, 95000, when the dialog opens, which is 1 min
                // 35 s.
                timer.AdjustClockTime(95601);

                Ui.OnNextDialog<StopWatchEditDialog>(dlg =>
                {
                    TimeSpanExtInputCtl ctl = Ui.Get<TimeSpanExtInputCtl>(dlg, "timeSpanExtInputCtl1");
                    // The seconds box shows 35. Changing it to 20 gives 1 min 20 s, that is 80000
                    // ms once OK is pressed.
                    Assert.Equal("35", Ui.Get<TextBox>(ctl, "tbSec").Text);
                    Ui.Get<TextBox>(ctl, "tbSec").Text = "20";
                    Ui.PressOK(dlg);
                });
                Ui.Get<ToolStripButton>(control, "toolStripBtEdit").PerformClick();
                Assert.Equal(80000, timer.TicksRemainingInMilliSecs);
                Ui.OnNextDialog<StopWatchEditDialog>(dlg =>
                {
                    Ui.Get<TextBox>(Ui.Get<TimeSpanExtInputCtl>(dlg, "timeSpanExtInputCtl1"), "tbSec").Text = "5";
                    Ui.PressCancel(dlg);
                });
                // Cancel discards the 5 that was typed, so the time stays at 80000.
                Ui.Get<ToolStripButton>(control, "toolStripBtEdit").PerformClick();
                Assert.Equal(80000, timer.TicksRemainingInMilliSecs);

                // Clear leaves countdown mode.
                Ui.Get<ToolStripButton>(control, "toolStripBtClear").PerformClick();
                Assert.False(timer.IsCountDownTimer);
                control.ControlLabel = "Black";
                Assert.Equal("Black", Ui.Get<ToolStripLabel>(control, "toolStripLbName").Text);
                // Subtract and Edit each appear twice, because every click is reported, including
                // the cancelled edit.
                Assert.Equal(new[] { StopWatchButton.Start, StopWatchButton.Stop, StopWatchButton.Reset, StopWatchButton.Add,
                    StopWatchButton.Subtract, StopWatchButton.Subtract, StopWatchButton.Edit, StopWatchButton.Edit, StopWatchButton.Clear }, pushed.ToArray());
            }
        }

        /// <summary>
        /// Marked Serializable for the save and open round trips below.
        /// </summary>
        [Serializable]
        public class Doc
        {
            public string Title = "";
        }

        /// <summary>
        /// Covers saving to a known name, saving through the dialog, opening, cancelling and the
        /// save prompt.
        /// </summary>
        [Fact]
        public void FileDialogsSaveAndOpenObjects()
        {
            string file = TempFile("game.dat");
            // Static setting, changed for every later test as well.
            SSUtils.appUserDocsPath = Path.GetDirectoryName(file);
            FileDialogParms parms = new FileDialogParms();
            parms.FileName = file;
            Ui.AnswerFileDialog(file);
            // With FileName set, the second save overwrites the same file.
            Assert.True(UIUtils.SaveFile(parms, new Doc { Title = "first" }));
            Assert.Equal("first", ((Doc)SSUtils.DeserializeFromFile(file)).Title);
            Assert.True(UIUtils.SaveFile(parms, new Doc { Title = "again" }));
            Assert.Equal("again", ((Doc)SSUtils.DeserializeFromFile(file)).Title);

            // ForceDialog makes SaveFile ask for a name and store the chosen path in
            // parms.FileName.
            parms.ForceDialog = true;
            string other = Path.Combine(Path.GetDirectoryName(file), "other.dat");
            Ui.AnswerFileDialog(other);
            Assert.True(UIUtils.SaveFile(parms, new Doc { Title = "second" }));
            Assert.Equal(other, parms.FileName);

            FileDialogParms openParms = new FileDialogParms();
            // BuildFilter comes after the filters are added.
            openParms.AddFilter("Games (*.dat)| *.dat");
            openParms.BuildFilter();
            openParms.InitialDirectory = Path.GetDirectoryName(file);
            Ui.AnswerFileDialog(other);
            Assert.Equal("second", ((Doc)UIUtils.OpenFile(openParms)).Title);
            Assert.Equal(other, FileDialogParms.PreviousOpenedDirectory);

            Ui.OnNextCommonDialog<FileDialog>(dlg => Ui.Get<Button>(dlg, "cancelButton").PerformClick());
            // Cancel in the save dialog is returned as DialogResult.Cancel.
            Assert.Equal(DialogResult.Cancel, UIUtils.GetSaveToFileName(new FileDialogParms()));
            Ui.OnNextCommonDialog<FileDialog>(dlg =>
            {
                // The open dialog starts in the folder taken from InitialDirectory, and a
                // cancelled open returns null.
                Assert.Equal(Path.GetDirectoryName(other), dlg.InitialDirectory);
                Ui.Get<Button>(dlg, "cancelButton").PerformClick();
            });
            FileDialogParms cancelled = new FileDialogParms();
            cancelled.InitialDirectory = Path.GetDirectoryName(other);
            Assert.Null(UIUtils.OpenFile(cancelled));

            Ui.AnswerMessageBox(DialogResult.Yes);
            parms.ForceDialog = false;
            // The prompt is answered Yes, and the file is written to parms.FileName, which still
            // holds other from the forced dialog.
            UIUtils.OppsSave(parms, new Doc { Title = "third" }, true);
            Assert.Equal("third", ((Doc)SSUtils.DeserializeFromFile(other)).Title);
        }
    }
}
