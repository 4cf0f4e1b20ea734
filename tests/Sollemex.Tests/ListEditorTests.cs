/*
 * Exercises ArrayListEditor in plain string, NameIntValuePair and NameId2Pair modes by clicking
 * its buttons by control name and reading the list box and the result getters. One test runs the
 * editor modally, with every step inside a handler armed before ShowDialog; the other tests call
 * Show and click directly. Callbacks set on the editor supply the new, duplicated and edited
 * objects.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Sollemex.UILib;
using Sollemex.Utils;
using Xunit;

namespace Sollemex.Tests
{
    public class ListEditorTests
    {
        /// <summary>
        /// These helpers keep the button and list control names in one place for the tests below.
        /// </summary>
        static void Click(ArrayListEditor editor, string button)
        {
            Ui.Get<Button>(editor, button).PerformClick();
        }

        static ListBox List(ArrayListEditor editor)
        {
            return Ui.Get<ListBox>(editor, "listBox1");
        }

        [Fact]
        public void ArrayListEditorEditsAStringList()
        {
            string[] result = null;
            using (ArrayListEditor editor = new ArrayListEditor(new[] { "a", "b", "c" }))
            {
                editor.IsStringListMode = true;
                editor.EnableDuplicate = true;
                editor.DuplicateObjectCallbackHandler = o => o + " copy";
                // The edit callback forwards to EditListItem, which opens the
                // TextBoxMultiLineDialog answered further down; the text argument is ignored here.
                editor.EditObjectCallbackHandler = (o, text) => editor.EditListItem(o);
                Ui.OnNextDialog<ArrayListEditor>(dlg =>
                {
                    List(dlg).SelectedIndex = 1;
                    Assert.Equal("b", Ui.Get<TextBox>(dlg, "tbInputBox").Text);
                    // Replace is expected to trim the input, so " B " lands in the list as "B".
                    Ui.Get<TextBox>(dlg, "tbInputBox").Text = " B ";
                    Click(dlg, "btReplace");
                    Click(dlg, "btAdd");
                    // With three items in the list, Add names the new item New_item_4 and selects
                    // it; the later Insert, made with four items, gives New_item_5.
                    Assert.Equal("New_item_4", List(dlg).SelectedItem);
                    List(dlg).SelectedIndex = 0;
                    // Insert places New_item_5 at the selected index 0, and Duplicate followed by
                    // MoveDown must leave its copy directly after it, as the next assertion shows.
                    Click(dlg, "btInsert");
                    Click(dlg, "btDuplicate");
                    Click(dlg, "btMoveDown");
                    Assert.Equal(new object[] { "New_item_5", "New_item_5 copy", "a", "B", "c", "New_item_4" }, List(dlg).Items.Cast<object>().ToArray());
                    // The two removals take the copy and then "a"; undo brings back only "a", so
                    // ListOfRemovedObjects ends up holding just the copy.
                    Click(dlg, "btRemove");
                    Click(dlg, "btRemove");
                    Click(dlg, "btUndoRemove");
                    Assert.Equal("Item a restored.", Ui.Get<Label>(dlg, "lbStatus").Text);
                    // After the restore the list is New_item_5, a, B, c, New_item_4; moving index
                    // 3 up puts c at index 2, and the edit below turns c into "edited".
                    List(dlg).SelectedIndex = 3;
                    Click(dlg, "btMoveUp");
                    Ui.OnNextDialog<TextBoxMultiLineDialog>(tb =>
                    {
                        Ui.Get<TextBox>(tb, "textBox1").Text = "edited";
                        Ui.PressOK(tb);
                    });
                    // EnableEdit is set while the dialog is open, before the Edit click that needs
                    // it.
                    editor.EnableEdit = true;
                    Click(dlg, "btEdit");
                    Ui.PressOK(dlg);
                });
                Assert.Equal(DialogResult.OK, editor.ShowDialog());
                result = editor.GetResultStringArray();
                Assert.Equal(new ArrayList { "New_item_5 copy" }, editor.ListOfRemovedObjects);
            }
            Assert.Equal(new[] { "New_item_5", "a", "edited", "B", "New_item_4" }, result);
        }

        [Fact]
        public void ArrayListEditorRemovesAllAfterAsking()
        {
            using (ArrayListEditor editor = new ArrayListEditor(new ArrayList { "x", "y" }))
            {
                editor.Show();
                // The confirmation answer is armed before each click: Cancel must leave both
                // items, while OK empties the list and records both items as removed.
                Ui.AnswerMessageBox(DialogResult.Cancel);
                Click(editor, "btRemoveAll");
                Assert.Equal(2, List(editor).Items.Count);
                Ui.AnswerMessageBox(DialogResult.OK);
                Click(editor, "btRemoveAll");
                Assert.Empty(editor.GetResultArrayList());
                Assert.Equal(new ArrayList { "x", "y" }, editor.ListOfRemovedObjects);
                // CurrListCount is static and is expected to drop to zero once all items are
                // removed.
                Assert.Equal(0, ArrayListEditor.CurrListCount);
            }
        }

        [Fact]
        public void ArrayListEditorEditsNameIntValuePairs()
        {
            ArrayList pairs = new ArrayList { new NameIntValuePair("Pawn", 1), new NameIntValuePair("Rook", 5) };
            using (ArrayListEditor editor = new ArrayListEditor(pairs))
            {
                editor.IsNameIntValuePairMode = true;
                editor.Show();
                List(editor).SelectedIndex = 1;
                Ui.OnNextDialog<NameIntValuePairDialog>(dlg =>
                {
                    Ui.Get<TextBox>(Ui.Get<TextBoxIntRangeControl>(dlg, "textBoxIntRangeControlValue"), "textBox1").Text = "6";
                    Ui.PressOK(dlg);
                });
                Click(editor, "btEdit");
                Click(editor, "btAdd");
                ArrayList result = editor.GetResultArrayList();
                // Pairs print as "name, value", and Add creates "New, 0"; the source list still
                // holds 1 and 5, so the editor works on copies.
                Assert.Equal("Rook, 6", result[1].ToString());
                Assert.Equal("New, 0", result[2].ToString());
                Assert.Equal(new[] { 1, 5 }, NameIntValuePair.GetIntValueArray(pairs));
            }
        }

        [Fact]
        public void ArrayListEditorKeepsIdentifyNamesAndIdsUnique()
        {
            NameId2Pair first = new NameId2Pair("Team", 7);
            using (ArrayListEditor editor = new ArrayListEditor(new ArrayList { first }))
            {
                editor.IsId2List = true;
                editor.NewObjectCallbackHandler = () => new NameId2Pair("Team", 7);
                editor.DuplicateObjectCallbackHandler = o => ((NameId2Pair)o).Clone();
                editor.EnableDuplicate = true;
                editor.Show();
                // Both new objects start as "Team" with Id2 7, the same as the first item, yet the
                // result must show a ".1" suffixed name and a distinct Id2 for every item.
                Click(editor, "btAdd");
                Click(editor, "btDuplicate");
                // With the new-object callback returning null, the Add and Insert that follow are
                // expected to add nothing, leaving three items.
                editor.NewObjectCallbackHandler = () => null;
                Click(editor, "btAdd");
                Click(editor, "btInsert");
                Ui.Get<TextBox>(editor, "tbInputBox").Text = "Blue";
                Click(editor, "btReplace");
                var result = editor.GetNameId2FromResultArrayList();
                Assert.Equal(new[] { "Team", "Blue", "Team.1" }, result.Select(p => p.Name).ToArray());
                Assert.Equal(3, result.Select(p => p.Id2).Distinct().Count());
            }
        }
    }
}
