/*
 * Runs the text, combo, list, multi-select, colour, font and rich-text pickers in UIUtils through
 * handlers armed before each blocking call. For each picker it checks the value returned on OK and
 * the value that stands for Cancel. List pickers return indices, the colour and font pickers
 * return the very object picked, and the text editor writes its text into a temporary folder
 * through queued save-file answers.
 */
using System;
using System.Collections;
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
    public class PickerTests
    {
        [Fact]
        public void TextDialogsReturnTheTextOrTheCancelValue()
        {
            Ui.OnNextDialog<TextBoxMultiLineDialog>(dlg =>
            {
                Ui.Get<TextBox>(dlg, "textBox1").Text = "  line one\r\nline two  ";
                Ui.PressOK(dlg);
            });
            // Leading and trailing spaces are trimmed, while the inner line break stays.
            Assert.Equal("line one\r\nline two", UIUtils.EZTextBoxMultiLineDialog("Notes", "", new Size(400, 300), false));

            Ui.OnNextDialog<TextBoxMultiLineDialog>(dlg =>
            {
                Assert.Equal("old", Ui.Get<TextBox>(dlg, "textBox1").Text);
                Ui.Get<TextBox>(dlg, "textBox1").Text = "new";
                Ui.PressOK(dlg);
            });
            // EZTextBoxDialog also runs on TextBoxMultiLineDialog, prefilled with the current text
            // "old".
            Assert.Equal("new", UIUtils.EZTextBoxDialog("Name", "old"));

            Ui.OnNextDialog<TextBoxMultiLineDialog>(Ui.PressCancel);
            // Cancel returns the DIALOG_CANCELLED constant rather than the old text.
            Assert.Equal(UIUtils.DIALOG_CANCELLED, UIUtils.EZTextBoxDialog("Name", "old"));
        }

        [Fact]
        public void ComboAndListPickersReturnThePick()
        {
            Ui.OnNextDialog<ComboBoxDialog>(dlg => { dlg.SelectedIndex = 2; Ui.PressOK(dlg); });
            // The picker returns the selected index, here 2 for "c"; Cancel returns -1 even when 1
            // is given as the preset index.
            Assert.Equal(2, UIUtils.EZComboBoxDialogPicker(new[] { "a", "b", "c" }));
            Ui.OnNextDialog<ComboBoxDialog>(Ui.PressCancel);
            Assert.Equal(-1, UIUtils.EZComboBoxDialogPicker("Pick", new[] { "a", "b" }, 1));

            Ui.OnNextDialog<ListBoxDialog>(dlg =>
            {
                Assert.Equal(3, dlg.ListBoxObject.Items.Count);
                dlg.ListBoxObject.SelectedIndex = 1;
                Ui.PressOK(dlg);
            });
            Assert.Equal(1, UIUtils.EZListBoxDialog("", new[] { "a", "b", "c" }));
            Ui.OnNextDialog<ListBoxDialog>(Ui.PressCancel);
            Assert.Equal(-1, UIUtils.EZListBoxDialog("", new ArrayList { "a", "b" }));

            Ui.OnNextDialog<ListBoxDialog>(dlg =>
            {
                dlg.ListBoxObject.SetSelected(0, true);
                dlg.ListBoxObject.SetSelected(2, true);
                Ui.PressOK(dlg);
            });
            // Multi-select returns the selected indices in order, and Cancel returns null instead
            // of an empty array.
            Assert.Equal(new[] { 0, 2 }, UIUtils.EZListBoxDialogMultiSelect("", new[] { "a", "b", "c" }));
            Ui.OnNextDialog<ListBoxDialog>(Ui.PressCancel);
            Assert.Null(UIUtils.EZListBoxDialogMultiSelect("", new[] { "a" }));

            Ui.OnNextDialog<ListBoxDialog>(dlg =>
            {
                Assert.Equal("Choose", dlg.Title);
                dlg.ListBoxObject.SetSelected(1, true);
                Ui.PressOK(dlg);
            });
            Assert.Equal(new[] { 1 }, UIUtils.EZMultiSelectionDialog(new ArrayList { "x", "y" }, "Choose", SelectionMode.MultiSimple));
            // No handler is armed for the empty list, and the result must be an empty array.
            Assert.Empty(UIUtils.EZMultiSelectionDialog(new ArrayList(), "Choose", SelectionMode.One));
        }

        [Fact]
        public void ListPickersOfIdentifiesColoursAndFonts()
        {
            Ui.OnNextDialog<ListBoxDialog>(dlg =>
            {
                // Items show the names of the IIdentify entries; the picker returns the picked
                // index, and an empty list returns -1 with no handler armed.
                Assert.Equal("second", dlg.ListBoxObject.Items[1]);
                dlg.ListBoxObject.SelectedIndex = 1;
                Ui.PressOK(dlg);
            });
            List<IIdentify> ids = new List<IIdentify> { new NameId2Pair("first", 1), new NameId2Pair("second", 2) };
            Assert.Equal(1, UIUtils.EZIIdentifyListPickerDialog(ids));
            Assert.Equal(-1, UIUtils.EZIIdentifyListPickerDialog(new List<IIdentify>()));

            ColorGroup red = new ColorGroup();
            red.Color1 = Color.Red;
            Ui.OnNextDialog<ListBoxDialog>(dlg => { dlg.ListBoxObject.SelectedIndex = 1; Ui.PressOK(dlg); });
            // Assert.Same checks that the same ColorGroup instance comes back, not an equal copy.
            Assert.Same(red, UIUtils.EZColorListPickerDialog(new List<ColorGroup> { new ColorGroup(), red }));

            Font font = new Font(FontFamily.GenericSerif, 12);
            Ui.OnNextDialog<ListBoxDialog>(Ui.PressCancel);
            // Cancel gives null, while picking index 0 returns the same Font instance.
            Assert.Null(UIUtils.EZFontListPickerDialog(new List<Font> { font }));
            Ui.OnNextDialog<ListBoxDialog>(dlg => { dlg.ListBoxObject.SelectedIndex = 0; Ui.PressOK(dlg); });
            Assert.Same(font, UIUtils.EZFontListPickerDialog(new List<Font> { font }));
        }

        [Fact]
        public void TextEditorSavesItsTextToAFile()
        {
            string file = Path.Combine(UtilsTests.TempDir(), "notes.txt");
            // appUserDocsPath is pointed at the temporary folder that holds the target file; it is
            // static and stays set afterwards.
            SSUtils.appUserDocsPath = Path.GetDirectoryName(file);
            Ui.OnNextDialog<RichTextDialog>(dlg =>
            {
                Assert.False(dlg.RichTextBoxReadOnly);
                Assert.Equal("Game notes", dlg.FileSaveName);
                dlg.RichTextBoxText = "edited text";
                // Each file answer is queued before the button 3 click that opens the save dialog;
                // the .txt name saves plain text and the .rtf name saves RTF.
                Ui.AnswerFileDialog(file);
                Ui.Get<Button>(dlg, "okCanelDlgButton3").PerformClick();
                Ui.AnswerFileDialog(Path.ChangeExtension(file, ".rtf"));
                Ui.Get<Button>(dlg, "okCanelDlgButton3").PerformClick();
                Ui.PressOK(dlg);
            });
            UIUtils.EZTextEditor("some text", "Game notes", true);
            // The plain file is trimmed before comparing, so line breaks around the text do not
            // matter.
            Assert.Equal("edited text", File.ReadAllText(file).Trim());
            string rtf = File.ReadAllText(Path.ChangeExtension(file, ".rtf"));
            // An RTF file begins with the {\rtf header, and the edited text must appear inside it.
            Assert.StartsWith("{\\rtf", rtf);
            Assert.Contains("edited text", rtf);

            Ui.OnNextDialog<RichTextDialog>(dlg =>
            {
                Assert.True(dlg.RichTextBoxReadOnly);
                Assert.Equal("shown", dlg.RichTextBoxText);
                Ui.PressOK(dlg);
            });
            // Passing false opens the editor read-only, showing the given text.
            UIUtils.EZTextEditor("shown", "Viewer", false);
        }
    }
}
