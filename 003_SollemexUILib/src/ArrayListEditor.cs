/*
 * Runs a modal list-editing dialog inside the work area of its OKCancelDialog base. A list is
 * copied into a ListBox, and every edit (add, insert, duplicate, edit, replace text, remove, undo,
 * reorder) works on the ListBox items rather than on the list that was passed in. Callers read the
 * outcome back with GetResultArrayList, GetResultStringArray or GetNameId2FromResultArrayList,
 * which copy the items in their current display order. New, duplicated and edited items come from
 * caller-supplied delegates, with a numbered default string when no new-item delegate is set.
 * Removed items collect in ListOfRemovedObjects, and the static item count is rewritten after
 * operations that can change the count, so it follows whichever editor did so last.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using Sollemex.Utils;
using Sollemex.UtilsBase;
using Sollemex.UILib.Properties;

namespace Sollemex.UILib
{
    public partial class ArrayListEditor : OKCancelDialog
    {
        /// <summary>
        /// Supplies one new item for Add and Insert; a null result is not added.
        /// </summary>
        public delegate object theNewObjectCallbackHandler();
        /// <summary>
        /// Supplies a batch of new items for Add when AddIsMulti is true; every returned item is
        /// appended.
        /// </summary>
        public delegate System.Collections.ArrayList theNewObjectMultiCallbackHandler();
        /// <summary>
        /// Returns a copy of the selected item for Duplicate; a null result makes Duplicate report
        /// failure.
        /// </summary>
        public delegate Object theDuplicateObjectCallbackHandler(object aObject);
        /// <summary>
        /// Receives the selected item and the trimmed input box text, and returns the object that
        /// Edit stores at the same list position.
        /// </summary>
        public delegate Object theEditObjectCallbackHandler(Object anObject, string replacementText);
        
        /// <summary>
        /// Codes that MoveItem understands: ALT_B, ALT_T and ALT_M send the selected item to the
        /// bottom, top or middle, and the two arrow codes move it one step unless Ctrl or Shift is
        /// held.
        /// </summary>
        private const int ALT_B = 1;
        private const int ALT_T = 2;
        private const int ALT_M = 3;
        private const int ARROW_BUTTON_UP = 4;
        private const int ARROW_BUTTON_DN = 5;
        /// <summary>
        /// Matches the value ListBox.SelectedIndex reports when no item is selected.
        /// </summary>
        private const int NO_SELECTION = -1;
        /// <summary>
        /// Static, so it is shared by all editors and holds the item count left by whichever one
        /// changed its list last.
        /// </summary>
        private static int currListCount = 0;
        
        /// <summary>
        /// Add and Insert proceed only while the item count is below this value.
        /// </summary>
        private int maxSizeOfList = 999999;
        /// <summary>
        /// Mirror of the ListBox selection, updated by selection changes and by Replace; it does
        /// not drive the selection.
        /// </summary>
        private int selectedIndex = NO_SELECTION;
        private string replaceButtonText = "Replace Text";
        /// <summary>
        /// The list given to SetArrayList; RefreshListBox copies it into the ListBox, and later
        /// edits do not write back to it.
        /// </summary>
        private System.Collections.ArrayList listToEdit;
        /// <summary>
        /// Collects every item taken out by Remove and Remove All; Undo Remove takes its item back
        /// out.
        /// </summary>
        private System.Collections.ArrayList listOfRemovedObjects;
        /// <summary>
        /// Only the latest removal is kept, so Undo Remove can restore just one item.
        /// </summary>
        private object undoObject;
        private int undoIndex;
        private string defaultNewString = "New_item";
        /// <summary>
        /// Rebuilt from the current items by UniqueNameId2Get each time a unique name and Id2 are
        /// needed.
        /// </summary>
        private List<IIdentify> id2Objs;

        private bool isId2List = false;
        private bool isNameIntValuePairMode = false;
        private bool isStringListMode = false;
        private bool editButtonIsViewer = false;

        private bool enableAllEditButtons = true;
        private bool enableEdit = true;
        private bool enableAdd = true;
        private bool enableInsert = true;
        private bool enableRemoveAll = true;
        private bool enableReplace = true;
        private bool enableRemove = true;
        private bool enableUpDownMove = true;
        private bool addIsMulti = false;
        private bool enableDuplicate = false;

        theNewObjectMultiCallbackHandler newObjectMultiCallbackHandler = null;
        theNewObjectCallbackHandler newObjectCallbackHandler = null;
        theDuplicateObjectCallbackHandler duplicateObjectCallbackHandler = null;
        theEditObjectCallbackHandler editObjectCallbackHandler = null;

        public static int CurrListCount
        {
            get { return ArrayListEditor.currListCount; }
        }

        public int MaxSizeOfList
        {
            get { return maxSizeOfList; }
            set { maxSizeOfList = value; }
        }
        public System.Collections.ArrayList ListOfRemovedObjects
        {
            get { return listOfRemovedObjects; }
            set { listOfRemovedObjects = value; }
        }

        /// <summary>
        /// Setting this changes only the stored value, not the ListBox selection, and the next
        /// selection change overwrites it.
        /// </summary>
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set { selectedIndex = value; }
        }

        public string ReplaceButtonText
        {
            set
            {
                replaceButtonText = value;
                btReplace.Text = replaceButtonText;
            }

            get { return replaceButtonText; }

        }

        public string DefaultNewString
        {
            get { return defaultNewString; }
            set { defaultNewString = value; }
        }

        /// <summary>
        /// When true, items from GetNewListItem or Duplicate get a unique name and Id2, which
        /// requires every list item to implement IIdentify.
        /// </summary>
        public bool IsId2List
        {
            set
            {
                isId2List = value;
                if (isId2List) id2Objs = new List<IIdentify>(); 
            }
            get { return isId2List; }
        }

        /// <summary>
        /// Assigning either value installs the NameIntValuePair new-item and edit handlers and
        /// replaces any set before, so custom handlers have to be assigned afterwards.
        /// </summary>
        public bool IsNameIntValuePairMode
        {
            set
            {
                isNameIntValuePairMode = value;
                newObjectCallbackHandler = NameIntValuePairGetNew;
                editObjectCallbackHandler = NameIntValuePairEdit;
            }
            get { return isNameIntValuePairMode; }
        }
        
        /// <summary>
        /// Besides storing the flag, switches the visible controls between Replace Text with its
        /// input box and the Edit button.
        /// </summary>
        public bool IsStringListMode
        {
            get { return isStringListMode; }
            set
            {
                isStringListMode = value;
                SetButtonsForStringArray();
            }
        }

        /// <summary>
        /// Covers edit, add, insert, remove, move and duplicate, but leaves the Replace Text
        /// controls as they are.
        /// </summary>
        public bool EnableAllEditButtons
        {
            get { return enableAllEditButtons; }
            set
            {
                enableAllEditButtons = value;
                EnableEdit =  enableAllEditButtons;
                EnableAdd = enableAllEditButtons;
                EnableInsert = enableAllEditButtons;
                EnableRemove = enableAllEditButtons;
                EnableUpDownMove = enableAllEditButtons;
                EnableRemoveAll = enableAllEditButtons;
                EnableDuplicate = enableAllEditButtons;
            }
        }

        /// <summary>
        /// Also swaps the Edit button's image and text, overwriting any EditButtonText set earlier.
        /// </summary>
        public bool EditButtonIsViewer
        {
            set { editButtonIsViewer = value; UIEditButtonIcon(); }
            get { return editButtonIsViewer; }
        }
        
        public string EditButtonText
        {
            get { return btEdit.Text; }
            set { btEdit.Text = value; }
        }

        /// <summary>
        /// Like the other Enable properties, this only shows or hides the button.
        /// </summary>
        public bool EnableEdit
        {
            get { return enableEdit; }
            set
            { 
                enableEdit = value;
                btEdit.Visible = enableEdit;
            }
        }

        public bool AddIsMulti
        {
            get { return addIsMulti; } 
            set { addIsMulti = value; }
        }
        
        public bool EnableAdd
        {
            get { return enableAdd; }
            set
            {
                enableAdd = value;
                btAdd.Visible = enableAdd;
            }
        }

        public bool EnableInsert
        {
            get { return enableInsert; }
            set 
            { 
                enableInsert = value;
                btInsert.Visible = enableInsert;
            }
        }

        public bool EnableRemoveAll
        {
            get { return enableRemoveAll; }
            set 
            { 
                enableRemoveAll = value;
                btRemoveAll.Visible = enableRemoveAll;
            }
        }

        public bool EnableDuplicate
        {
            get { return enableDuplicate; }
            set
            {
                enableDuplicate = value;
                btDuplicate.Visible = enableDuplicate;
            }
        }

        public bool EnableReplace
        {
            get { return enableReplace; }
            set 
            { 
                enableReplace = value;
                btReplace.Visible = enableReplace;
                tbInputBox.Visible = enableReplace;
            }
        }
       
        /// <summary>
        /// Also hides Undo Remove and Remove All, so the final visibility of Remove All follows
        /// whichever of EnableRemove and EnableRemoveAll was set last.
        /// </summary>
        public bool EnableRemove
        {
            get { return enableRemove; }
            set 
            { 
                enableRemove = value;
                btRemove.Visible = enableRemove;
                btUndoRemove.Visible = enableRemove;
                btRemoveAll.Visible = enableRemove;
            }
        }

        /// <summary>
        /// Besides hiding the buttons, this flag is checked by MoveItem, so the Alt key moves are
        /// refused too when it is false.
        /// </summary>
        public bool EnableUpDownMove
        {
            get { return enableUpDownMove; }
            set
            {
                enableUpDownMove = value;
                btMoveUp.Visible = enableUpDownMove;
                btMoveDown.Visible = enableUpDownMove;
            }
        }

        public ArrayListEditor.theNewObjectMultiCallbackHandler NewObjectMultiCallbackHandler
        {
            get { return this.newObjectMultiCallbackHandler; }
            set { this.newObjectMultiCallbackHandler = value; }
        }

        public ArrayListEditor.theNewObjectCallbackHandler NewObjectCallbackHandler
        {
            get { return this.newObjectCallbackHandler; }
            set { this.newObjectCallbackHandler = value; }
        }

        public ArrayListEditor.theDuplicateObjectCallbackHandler DuplicateObjectCallbackHandler
        {
            get { return this.duplicateObjectCallbackHandler; }
            set { this.duplicateObjectCallbackHandler = value; }
        }

        public ArrayListEditor.theEditObjectCallbackHandler EditObjectCallbackHandler
        {
            get { return this.editObjectCallbackHandler; }
            set { this.editObjectCallbackHandler = value; }
        }

        /// <summary>
        /// InitializeComponent must run first, because SetArrayList fills listBox1 and Initialize
        /// reparents panel1.
        /// </summary>
        public ArrayListEditor(System.Collections.ArrayList listToEditIn)
        {
            InitializeComponent();

            this.SetArrayList(listToEditIn);
            Initialize();
            listOfRemovedObjects = new ArrayList();
        }

        public ArrayListEditor(string[] listToEditIn)
        {
            InitializeComponent();

            this.SetArrayList(listToEditIn);
            Initialize();
        }

        private void Initialize()
        {
            // Moves the designer-built panel from the form into the base dialog's work area and
            // makes it fill that area.
            this.panelWorkArea.Controls.Add(this.panel1);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Dock = DockStyle.Fill;

            this.Description = "Select a list item to operate on.";
            this.Icon = Resources.NumberedListEdit;
            // Runs after SetArrayList in both constructors, so it clears whatever status
            // RefreshListBox had written.
            this.lbStatus.Text = "";
            // Duplicate starts hidden until EnableDuplicate is set to true.
            EnableDuplicate = false;

            // Both constructors get an empty removed-items list from here.
            listOfRemovedObjects = new ArrayList();

            if ((UIUtils.UseAppSkinColor)) { 
                SkinColorsSet(); }

            // Manual start position is needed for the assigned Location to take effect; the form
            // opens at a spot computed from the mouse position and its own size.
            StartPosition = FormStartPosition.Manual;
            this.Location =
                UIUtils.PopupCalcBestLocation(MousePosition, this.Size);        
        }

        /// <summary>
        /// Applies the app skin to the form, the list, the input box and the buttons named below;
        /// Duplicate is not among them.
        /// </summary>
        private void SkinColorsSet()
        {
            ColorGroup skinColors = UIUtils.AppSkinColor;
            skinColors.SetControlColors(this);
            skinColors.SetControlColors(this.btAdd);
            skinColors.SetControlColors(this.btEdit);
            skinColors.SetControlColors(this.btInsert);
            skinColors.SetControlColors(this.btMoveDown);
            skinColors.SetControlColors(this.btMoveUp);
            skinColors.SetControlColors(this.btRemove);
            skinColors.SetControlColors(this.btRemoveAll);
            skinColors.SetControlColors(this.btReplace);
            skinColors.SetControlColors(this.btUndoRemove);
            skinColors.SetControlColors(this.listBox1);
            UIUtils.AppSkinColorTextBox.SetControlColors(this.tbInputBox);            
        }

        /// <summary>
        /// Rebuilds the ListBox from listToEdit and selects the first item, which fires
        /// listBox1_SelectedIndexChanged and fills the input box; an empty list gets the empty-list
        /// status instead. Undo Remove is disabled whenever the contents are reloaded.
        /// </summary>
        private void RefreshListBox()
        {
            this.listBox1.Items.Clear();
            foreach (object obj in listToEdit) this.listBox1.Items.Add(obj);
            this.btUndoRemove.Enabled = false;

            if (listToEdit.Count == 0) lbStatus.Text = "Empty list.";
            else this.listBox1.SelectedIndex = 0;

            ArrayListEditor.currListCount = this.listBox1.Items.Count;
        }

        /// <summary>
        /// The handler's return value replaces the item at the selected index; with no edit handler
        /// set, nothing changes and the status says so.
        /// </summary>
        private void btEdit_Click(object sender, EventArgs e)
        {
            int currIdx = this.listBox1.SelectedIndex;

            if (currIdx != NO_SELECTION)
            {
                object objectToEdit = this.listBox1.Items[currIdx];

                if (editObjectCallbackHandler != null)
                {
                    this.listBox1.Items[currIdx] = editObjectCallbackHandler(objectToEdit, tbInputBox.Text.Trim());
                }
                else
                {
                    lbStatus.Text = "Cannot edit this item.";
                } 
            }
            else
            {
                lbStatus.Text = "No item selected.";
            }
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            // The size limit is checked once, before the batch is fetched, and the last item is
            // selected afterwards.
            if (addIsMulti)
            {
                if (this.listBox1.Items.Count < maxSizeOfList)
                {
                    ArrayList newItems = GetNewListItemMulti();
                    foreach (object obj in newItems)
                    {
                        this.listBox1.Items.Add(obj);
                    }

                    this.listBox1.SelectedIndex = this.listBox1.Items.Count - 1;
                    lbStatus.Text = "";
                }
                else
                {
                    lbStatus.Text = "Maximum allowed items reached. No action taken.";
                }
                ArrayListEditor.currListCount = this.listBox1.Items.Count; 
            }
            else
            {
                object newItem;

                if (this.listBox1.Items.Count < maxSizeOfList)
                {
                    newItem = GetNewListItem();
                    // A null item, such as a cancelled callback dialog, is not added.
                    if (newItem != null)
                    {
                        this.listBox1.Items.Add(newItem);
                        this.listBox1.SelectedIndex = this.listBox1.Items.Count - 1;
                    }
                    lbStatus.Text = "";
                }
                else
                {
                    lbStatus.Text = "Maximum allowed items reached. No action taken.";
                }
                ArrayListEditor.currListCount = this.listBox1.Items.Count;
            }
        }

        /// <summary>
        /// The item is built before InsertListItem checks the size limit, so at the limit a
        /// new-item handler still runs and its result is dropped.
        /// </summary>
        private void btInsert_Click(object sender, EventArgs e)
        {
            object newItem = GetNewListItem();
            if (newItem != null)
            {
                InsertListItem(newItem);
            }
        }

        /// <summary>
        /// Casts the item and every current list item to IIdentify, so any other type throws
        /// InvalidCastException. The item is not yet in the list, so its name is made unique
        /// against the existing items and its Id2 is computed from them.
        /// </summary>
        private void UniqueNameId2Get(object aObject)
        {
            IIdentify item = (IIdentify)aObject;

            id2Objs = new List<IIdentify>();

            ArrayList objList = GetResultArrayList();
            foreach (object listObj in objList)
            {
                id2Objs.Add((IIdentify)listObj);
            }
            item.Name = Identify.NameGetUnique(item.Name, id2Objs);
            item.Id2 = Identify.Id2GetUnique(id2Objs);            
        }

        /// <summary>
        /// Inserts before the selected item and selects the new one; with nothing selected, it
        /// appends. Example: with [a, b, c] and b selected at index 1, inserting X gives [a, X, b,
        /// c] with X selected.
        /// </summary>
        private void InsertListItem(Object aObject)
        {
            int currIdx = this.listBox1.SelectedIndex;

            if (this.listBox1.Items.Count < maxSizeOfList)
            {

                if (currIdx != NO_SELECTION)
                {
                    this.listBox1.Items.Insert(currIdx, aObject);
                    this.listBox1.SelectedIndex = currIdx;
                }
                else
                {
                    this.listBox1.Items.Add(aObject);
                    this.listBox1.SelectedIndex = this.listBox1.Items.Count - 1;
                }
                lbStatus.Text = "";
            }
            else
            {
                lbStatus.Text = "Maximum allowed items reached. No action taken.";
            }

            ArrayListEditor.currListCount = this.listBox1.Items.Count;
        }

        private void btRemove_Click(object sender, EventArgs e)
        {
            Remove_Click();
        }

        /// <summary>
        /// Shared by the Remove button and Alt+Delete. Records the item and its index for a
        /// single-step undo, adds the item to the removed list, and then selects a neighbour.
        /// </summary>
        private void Remove_Click()
        {
            int currIdx = this.listBox1.SelectedIndex;

            if (currIdx != NO_SELECTION)
            {

                undoObject = this.listBox1.Items[currIdx];
                listOfRemovedObjects.Add(undoObject);
                undoIndex = currIdx;
                btUndoRemove.Enabled = true;
                this.listBox1.Items.RemoveAt(currIdx);
                // Example: removing index 4 of five items leaves four, so index 3 becomes
                // selected; removing index 1 selects the item that moved into index 1.
                SelectClosestItem(currIdx);

            }
            else
            {
                lbStatus.Text = "No item selected.";
            }
            ArrayListEditor.currListCount = this.listBox1.Items.Count;
        }

        /// <summary>
        /// The index is clamped because the list may have shrunk since the removal. Example: after
        /// removing index 4 and then using Remove All, restoreIdx is 0.
        /// </summary>
        private void btUndoRemove_Click(object sender, EventArgs e)
        {
            int restoreIdx = Math.Min(undoIndex, this.listBox1.Items.Count);
            this.listBox1.Items.Insert(restoreIdx, undoObject);
            this.btUndoRemove.Enabled = false;
            lbStatus.Text = "Item " + undoObject.ToString() + " restored.";
            // ArrayList.Remove drops the first entry equal to the restored item, which for
            // repeated equal strings may be an earlier removal.
            listOfRemovedObjects.Remove(undoObject);
            ArrayListEditor.currListCount = this.listBox1.Items.Count;
        }

        private void btMoveUp_Click(object sender, EventArgs e)
        {
            MoveItem(ARROW_BUTTON_UP);
        }

        /// <summary>
        /// Moves by removing the selected item and reinserting it at the target index. Example:
        /// with seven items, Alt+M or Shift with an arrow button sends the item to index 7 / 2 = 3.
        /// </summary>
        private void MoveItem(int keyPressed)
        {
            if (!enableUpDownMove){
                lbStatus.Text = "Move is not enabled for this list.";
                return;
            }
            int idx = listBox1.SelectedIndex;
            if (idx < 0) 
            {
                lbStatus.Text = "No item selected.";
                return;
            }
            int newIdx = idx - 1;
            switch (keyPressed)
            {
                case ALT_B:
                    newIdx = listBox1.Items.Count - 1;
                    break;
                case ALT_T:
                    newIdx = 0;
                    break;
                case ALT_M:
                    newIdx = listBox1.Items.Count / 2;
                    break;
                case ARROW_BUTTON_UP:
                    newIdx = idx - 1;
                    // ModifierKeys must equal Ctrl or Shift alone; from the Alt key handler Alt is
                    // also down, so these jumps apply only to button clicks.
                    if (ModifierKeys == (Keys.Control)) newIdx = 0;
                    if (ModifierKeys == (Keys.Shift)) newIdx = listBox1.Items.Count / 2;
                    break;
                case ARROW_BUTTON_DN:
                    newIdx = idx + 1;
                    if (ModifierKeys == (Keys.Control)) newIdx = listBox1.Items.Count - 1;
                    if (ModifierKeys == (Keys.Shift)) newIdx = listBox1.Items.Count / 2;
                    break;
            }

            // Out-of-range targets, such as moving the first item up to -1 or the last item down
            // past the end, end the move silently and leave the previous status text.
            if (newIdx < 0 | newIdx >= this.listBox1.Items.Count) return;
            object obj = this.listBox1.Items[idx];
            this.listBox1.Items.RemoveAt(idx);
            this.listBox1.Items.Insert(newIdx, obj);
            this.listBox1.SelectedIndex = newIdx;

            // The status is 1-based, so index 0 shows "1. selected".
            lbStatus.Text =  (this.listBox1.SelectedIndex + 1).ToString() + ". selected";


        }

        /// <summary>
        /// Keeps the selection at the removed item's index, clamped to the last item, or clears it
        /// when the list becomes empty.
        /// </summary>
        private void SelectClosestItem(int currIdx)
        {
            int idx = currIdx;
            if (listBox1.Items.Count == 0)
            {
                idx = NO_SELECTION;
            }
            else if (currIdx > (listBox1.Items.Count - 1))
            {
                idx = listBox1.Items.Count - 1;
            }
            if (currIdx != NO_SELECTION) listBox1.SelectedIndex = idx;
        }

        /// <summary>
        /// Copies the ListBox items in display order into a new ArrayList; the items themselves are
        /// the same objects.
        /// </summary>
        public System.Collections.ArrayList GetResultArrayList()
        {
            ArrayList resultList = new ArrayList();
            foreach (object item in listBox1.Items)
            {
                resultList.Add(item);  
            }

            return resultList;
        }

        /// <summary>
        /// Items that don't implement IIdentify are skipped, so the result can be shorter than the
        /// list.
        /// </summary>
        public List<NameId2Pair> GetNameId2FromResultArrayList()
        {
            List<NameId2Pair> nameId2Pairs = new List<NameId2Pair>();

            NameId2Pair nId2;

            foreach (object item in listBox1.Items)
            {
                if (item is IIdentify)
                {
                    IIdentify identify = (IIdentify) item;
                    nId2 = new NameId2Pair(identify);
                    nameId2Pairs.Add(nId2);
                }
            }
            return nameId2Pairs;
        }

        /// <summary>
        /// A null list is treated as empty. The list is kept by reference and only read, by
        /// RefreshListBox.
        /// </summary>
        public void SetArrayList(System.Collections.ArrayList arrayList)
        {
            if (arrayList == null) arrayList = new ArrayList();
            listToEdit = arrayList;
            RefreshListBox();
        }

        /// <summary>
        /// The array is cloned first, so the conversion by SSUtils works on a copy of the caller's
        /// array.
        /// </summary>
        public void SetArrayList(string[] stringArray)
        {
            if (stringArray == null) stringArray = new string[0];

            string[] cloneArray = (string[])stringArray.Clone();
            listToEdit =  SSUtils.GetArrayListFromStingArray(cloneArray);
            RefreshListBox();
        }

        /// <summary>
        /// Builds the strings from the current ListBox items through GetResultArrayList.
        /// </summary>
        public string[] GetResultStringArray()
        {
            ArrayList stringList = GetResultArrayList();

            return SSUtils.GetStingArrayFromArrayList(stringList);

        }

        /// <summary>
        /// Fills the input box from the selected item. ITextString is checked before IIdentify, so
        /// an item that has both shows its ITextString text; other non-string types leave the box
        /// unchanged.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int currIdx = listBox1.SelectedIndex;

            if (currIdx != NO_SELECTION)
            {
                selectedIndex = listBox1.SelectedIndex;
                object obj = listBox1.Items[selectedIndex];
                if (obj is ITextString )
                {
                    ITextString iTS = (ITextString) obj;
                    tbInputBox.Text = iTS.Text;
                }
                else if (obj is IIdentify)
                {
                    IIdentify ident = (IIdentify)obj;
                    tbInputBox.Text = ident.Text;
                }
                else if (obj is string)
                {
                    tbInputBox.Text = this.listBox1.Items[selectedIndex].ToString();
                }

                lbStatus.Text = "#" + (this.listBox1.SelectedIndex + 1).ToString() + " Selected.";
            }
            else
            {
                selectedIndex = NO_SELECTION;
                lbStatus.Text = "No item selected.";
            }
        }

        private void btMoveDown_Click(object sender, EventArgs e)
        {
            MoveItem(ARROW_BUTTON_DN);
        }

        /// <summary>
        /// Whichever of this method, EnableEdit and EnableReplace runs last decides the visibility
        /// of these controls.
        /// </summary>
        public void SetButtonsForStringArray()
        {
            if (isStringListMode)
            {
                tbInputBox.Visible = true;
                btReplace.Visible = true;
                btEdit.Visible = false;
            }
            else
            {
                tbInputBox.Visible = false;
                btReplace.Visible = false;
                btEdit.Visible = true;
            }
        }

        public object GetNewListItem()
        {

            object result;
            if (newObjectCallbackHandler == null)
            {
                // With DefaultNewString left as "New_item" and two items, the result is
                // "New_item_3"; after removals, a number can repeat.
                result = defaultNewString + "_" + (listBox1.Items.Count + 1).ToString();
            }
            else
            {
                result = newObjectCallbackHandler();
            }

            // Unique naming is applied only to non-null results and only in Id2 mode. The Add and
            // Insert handlers leave a null result out of the list.
            if (isId2List && result != null)
            {
                UniqueNameId2Get(result);
            }
            return result;
        }

        /// <summary>
        /// Without a multi handler, this yields a one-item list with the same numbered default
        /// string as GetNewListItem; no Id2 uniqueness is applied to these items.
        /// </summary>
        public ArrayList GetNewListItemMulti()
        {
            ArrayList result = new ArrayList();
            if (newObjectMultiCallbackHandler == null)
            {
                object item = defaultNewString + "_" + (listBox1.Items.Count + 1).ToString();
                result.Add(item);
            }
            else
            {
                result = newObjectMultiCallbackHandler();
            }

            return result;
        }

        /// <summary>
        /// Casts the item to string, so other types throw InvalidCastException; a cancelled dialog
        /// returns the original text.
        /// </summary>
        public object EditListItem(object objToEdit)
        {
            string editThis = (string)objToEdit;

            TextBoxMultiLineDialog tbDialog = new TextBoxMultiLineDialog();

            tbDialog.TextBoxText = editThis;
            DialogResult result = tbDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                editThis = tbDialog.TextBoxText;
            }
            return editThis;
        }

        /// <summary>
        /// Returns null when the item is null or no duplicate handler is set.
        /// </summary>
        private object DuplicateListItem(object aObject)
        {
            object  dupedObject = null;

            if (aObject != null && duplicateObjectCallbackHandler != null)
            {
                dupedObject = duplicateObjectCallbackHandler(aObject);
            }

            return dupedObject;
        }

        /// <summary>
        /// After confirmation, every item goes into the removed list before the ListBox is cleared;
        /// Undo Remove still holds only the last single removal.
        /// </summary>
        private void btRemoveAll_Click(object sender, EventArgs e)
        {
            DialogResult answer = MessageBox.Show(
            "Warning! All items will be removed. Do you wish to continue?"
            , "Remove All Items", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);

            if (answer == DialogResult.OK)
            {
                foreach (object obj in listBox1.Items)
                {
                    listOfRemovedObjects.Add(obj);
                }                    
                listBox1.Items.Clear();
            }
            ArrayListEditor.currListCount = this.listBox1.Items.Count;
        }

        /// <summary>
        /// Rewrites the selected item's text with the trimmed input. ITextString and IIdentify
        /// objects are changed in place; other types keep the invalid-type message.
        /// </summary>
        private void btReplace_Click(object sender, EventArgs e)
        {
            int currIdx = listBox1.SelectedIndex;
            string output = "";

            if (currIdx != NO_SELECTION)
            {
                selectedIndex = listBox1.SelectedIndex;
                object objToChange = listBox1.Items[selectedIndex];
                output= "Unable to replace text string. Invalid type. ";
                if (objToChange is ITextString)
                {
                    ITextString iTStringObj = (ITextString)objToChange;
                    iTStringObj.Text = tbInputBox.Text.Trim();
                    // Reassigning the item to its own slot makes the ListBox redraw it with the
                    // new text.
                    listBox1.Items[selectedIndex] = listBox1.Items[selectedIndex];
                    output = "Text string replaced.";
                }
                else if (objToChange is IIdentify)
                {
                    IIdentify identObj = (IIdentify)objToChange;
                    identObj.Text = tbInputBox.Text.Trim();
                    listBox1.Items[selectedIndex] = listBox1.Items[selectedIndex];
                    output = "Text string replaced.";
                }
                else if (objToChange is string)
                {
                    // Strings can't be changed in place, so a new string takes the item's slot.
                    listBox1.Items[selectedIndex] = tbInputBox.Text.Trim();
                    output = "Text string replaced.";
                }

            }
            else
            {
                selectedIndex = NO_SELECTION;
                output = "No item selected.";
            }

            lbStatus.Text = output;
        }

        public object NameIntValuePairGetNew()
        {
            return new NameIntValuePair();

        }

        /// <summary>
        /// The text argument is ignored; on OK the dialog's result pair replaces the item, and
        /// otherwise the original pair is returned.
        /// </summary>
        public object NameIntValuePairEdit(object nameValueInt, string dummyText)
        {
            NameIntValuePair nVPair = (NameIntValuePair) nameValueInt; 

            NameIntValuePairDialog nVDialog = new NameIntValuePairDialog(nVPair);
            nVDialog.Title = "Edit Name or Value";
            nVDialog.Description = "Enter changes, then press OK.";
            DialogResult result = nVDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                nVPair = nVDialog.ResultNVPair;
            }
            return nVPair;
        }

        /// <summary>
        /// Putting focus on the list lets the Alt key shortcuts work as soon as the dialog is
        /// active.
        /// </summary>
        private void ArrayListEditor_Activated(object sender, EventArgs e)
        {
            listBox1.Focus();
        }

        /// <summary>
        /// The fixed captions drop the "&amp;Edit" access key that the designer set.
        /// </summary>
        public void UIEditButtonIcon()
        {
            if (editButtonIsViewer)
            {
                btEdit.Image = Resources.View;
                btEdit.Text = "View";
                
            }
            else
            {
                btEdit.Image = Resources.InformationEdit1;
                btEdit.Text = "Edit";                
            }
        }

        /// <summary>
        /// Handles Alt combinations only: Up and Down move one step, T, B and M jump to the top,
        /// bottom and middle, and Delete removes the item. Setting Handled stops the ListBox from
        /// also moving its selection.
        /// </summary>
        private void listBox1_KeyDown(object sender, KeyEventArgs e)
        {
            bool alt = e.Alt;

            if (alt)
            {
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        {
                            MoveItem(ARROW_BUTTON_UP);
                            e.Handled = true;
                            break;
                        }
                    case Keys.Down:
                        {
                            MoveItem(ARROW_BUTTON_DN);
                            e.Handled = true;
                            break;
                        }
                    case Keys.T:
                        {
                            MoveItem(ALT_T);
                            e.Handled = true;
                            break;
                        }
                    case Keys.B:
                        {
                            MoveItem(ALT_B);
                            e.Handled = true;
                            break;
                        }
                    case Keys.M:
                        {
                            MoveItem(ALT_M);
                            e.Handled = true;
                            break;
                        }
                    case Keys.Delete:
                        {
                            Remove_Click();
                            e.Handled = true;
                            break;
                        }

                }
            }
        }

        /// <summary>
        /// Inserts the copy before the selected item through InsertListItem, so the copy becomes
        /// selected and the original shifts down one place.
        /// </summary>
        private void btDuplicate_Click(object sender, EventArgs e)
        {
            object itemToDup = null;
            string strResult = "";

            int currIdx = listBox1.SelectedIndex;

            // A successful duplicate leaves strResult empty, and the status label then keeps what
            // InsertListItem set, such as its maximum-reached message.
            if (currIdx == NO_SELECTION)
            {
                strResult = "Nothing is selected.";
                lbStatus.Text = strResult;
                return;
            }

            itemToDup = listBox1.Items[currIdx];
            object dupedItem = DuplicateListItem(itemToDup);
            if (dupedItem != null)
            {
                if (isId2List)
                {
                    UniqueNameId2Get(dupedItem);
                }
                InsertListItem(dupedItem);
            }
            else
            {
                strResult = "Object could not be Duplicated.";
                lbStatus.Text = strResult;
            }
        }

    }
}
