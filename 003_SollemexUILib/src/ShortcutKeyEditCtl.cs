/*
 * Shows a ShortcutKey as a key list and three modifier boxes, and writes every user change
 * straight back into the object it was given rather than into a copy. UIReset copies the object
 * into the controls. While it does so, the settingUI flag makes both change handlers ignore the
 * events that this copying raises. The modifier handler can also uncheck the other boxes, and it
 * raises the same flag around that, so the object is written once from the final box states.
 */
using System;
using System.Windows.Forms;
using Sollemex.Utils;
using Sollemex.UtilsBase;

namespace Sollemex.UILib
{
	/// <summary>
	/// Edits, in place, the ShortcutKey in ShortcutKeyObject: a key choice and Ctrl, Alt and Shift
	/// boxes. Unless IsMultiModifier is set, checking one modifier clears the others.
	/// </summary>
	public class ShortcutKeyEditCtl : UserControl
	{
		/// <summary>
		/// The caller's object, edited in place. The setter swaps null for a fresh ShortcutKey, so
		/// the handlers never see null.
		/// </summary>
		private ShortcutKey shortcutKeyObj = new ShortcutKey();
		private bool isMultiModifier = true;
		/// <summary>
		/// Stays true only inside UIReset and the single-modifier loop, so programmatic changes are
		/// not written back into shortcutKeyObj.
		/// </summary>
		private bool settingUI;

		public ShortcutKey ShortcutKeyObject
		{
			get { return shortcutKeyObj; }
			set
			{
				shortcutKeyObj = (value == null) ? new ShortcutKey() : value;
				UIReset();
			}
		}

		public bool IsMultiModifier
		{
			get { return isMultiModifier; }
			set { isMultiModifier = value; }
		}

		public bool IsVisibleCtrl { set { cbCtrl.Visible = value; } }
		public bool IsVisibleAlt { set { cbAlt.Visible = value; } }
		public bool IsVisibleShift { set { cbShift.Visible = value; } }

		public ShortcutKeyEditCtl()
		{
			InitializeComponent();
			// Each Keys value is added in Enum.GetValues order, and UIReset selects the shown key
			// by index into this list.
			foreach (Keys aKey in Enum.GetValues(typeof(Keys)))
			{
				comboBoxKey.Items.Add(aKey);
			}
			UIReset();
		}

		private void UIReset()
		{
			settingUI = true;
			comboBoxKey.SelectedIndex = SSUtils.FindKeyboardKeyIndex(shortcutKeyObj.Key);
			cbCtrl.Checked = shortcutKeyObj.IsCtrlSet;
			cbAlt.Checked = shortcutKeyObj.IsAltSet;
			cbShift.Checked = shortcutKeyObj.IsShiftSet;
			settingUI = false;
		}

		private void comboBoxKey_SelectedIndexChanged(object sender, EventArgs e)
		{
			// An index of -1 means nothing is selected, and it leaves Key unchanged.
			if (!settingUI && comboBoxKey.SelectedIndex > -1)
				shortcutKeyObj.Key = (Keys)comboBoxKey.SelectedItem;
		}

		private void cbModifier_CheckedChanged(object sender, EventArgs e)
		{
			if (settingUI)
				return;
			CheckBox checkedBox = (CheckBox)sender;
			// In single-modifier mode, checking Alt while Ctrl is checked leaves only Alt checked.
			// Unchecking a box never touches the other boxes.
			if (checkedBox.Checked && !isMultiModifier)
			{
				settingUI = true;
				foreach (CheckBox cb in new CheckBox[] { cbCtrl, cbAlt, cbShift })
				{
					cb.Checked = (cb == checkedBox);
				}
				settingUI = false;
			}
			// All three flags are copied back after any change, so the object always matches the
			// boxes.
			shortcutKeyObj.IsCtrlSet = cbCtrl.Checked;
			shortcutKeyObj.IsAltSet = cbAlt.Checked;
			shortcutKeyObj.IsShiftSet = cbShift.Checked;
		}

		#region Designer generated code
		private Label lbKey;
		private ComboBox comboBoxKey;
		private CheckBox cbCtrl;
		private CheckBox cbAlt;
		private CheckBox cbShift;

		private void InitializeComponent()
		{
			this.lbKey = new System.Windows.Forms.Label();
			this.comboBoxKey = new System.Windows.Forms.ComboBox();
			this.cbCtrl = new System.Windows.Forms.CheckBox();
			this.cbAlt = new System.Windows.Forms.CheckBox();
			this.cbShift = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// lbKey
			// 
			this.lbKey.AutoSize = true;
			this.lbKey.Location = new System.Drawing.Point(3, 6);
			this.lbKey.Name = "lbKey";
			this.lbKey.TabIndex = 0;
			this.lbKey.Text = "Key";
			// 
			// comboBoxKey
			// 
			this.comboBoxKey.AccessibleName = "Key";
			this.comboBoxKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxKey.Location = new System.Drawing.Point(40, 3);
			this.comboBoxKey.MaxDropDownItems = 20;
			this.comboBoxKey.Name = "comboBoxKey";
			this.comboBoxKey.Size = new System.Drawing.Size(150, 21);
			this.comboBoxKey.TabIndex = 1;
			this.comboBoxKey.SelectedIndexChanged += new System.EventHandler(this.comboBoxKey_SelectedIndexChanged);
			// 
			// cbCtrl
			// 
			this.cbCtrl.AutoSize = true;
			this.cbCtrl.Location = new System.Drawing.Point(40, 32);
			this.cbCtrl.Name = "cbCtrl";
			this.cbCtrl.TabIndex = 2;
			this.cbCtrl.Text = "Ctrl";
			this.cbCtrl.CheckedChanged += new System.EventHandler(this.cbModifier_CheckedChanged);
			// 
			// cbAlt
			// 
			this.cbAlt.AutoSize = true;
			this.cbAlt.Location = new System.Drawing.Point(100, 32);
			this.cbAlt.Name = "cbAlt";
			this.cbAlt.TabIndex = 3;
			this.cbAlt.Text = "Alt";
			this.cbAlt.CheckedChanged += new System.EventHandler(this.cbModifier_CheckedChanged);
			// 
			// cbShift
			// 
			this.cbShift.AutoSize = true;
			this.cbShift.Location = new System.Drawing.Point(160, 32);
			this.cbShift.Name = "cbShift";
			this.cbShift.TabIndex = 4;
			this.cbShift.Text = "Shift";
			this.cbShift.CheckedChanged += new System.EventHandler(this.cbModifier_CheckedChanged);
			// 
			// ShortcutKeyEditCtl
			// 
			this.Controls.Add(this.lbKey);
			this.Controls.Add(this.comboBoxKey);
			this.Controls.Add(this.cbCtrl);
			this.Controls.Add(this.cbAlt);
			this.Controls.Add(this.cbShift);
			this.Name = "ShortcutKeyEditCtl";
			this.Size = new System.Drawing.Size(220, 60);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
