/*
 * Shows or hides a target control and keeps a menu item's check mark in step with the expanded
 * state. Every setter ends in ShowExpansion, so the target, menu item and state may be set in any
 * order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sollemex.UILib
{
	/// <summary>
	/// A titled header with a +/- toggle that shows or hides its TargetControl. A click on the
	/// toggle or the title changes IsExpanded, then calls TheClickedCallbackHandler; setting
	/// IsExpanded in code does not call it.
	/// </summary>
	public class ExpanderCtl : UserControl
	{
		public delegate void theClickedCallbackHandler(ExpanderCtl aExpanderCtl);

		private bool isExpanded = true;
		private Control targetControl;
		private ToolStripMenuItem associatedMenuIem;
		private theClickedCallbackHandler clickedCallbackHandler;

		public theClickedCallbackHandler TheClickedCallbackHandler
		{
			get { return clickedCallbackHandler; }
			set { clickedCallbackHandler = value; }
		}

		/// <summary>
		/// A menu item whose check mark follows IsExpanded.
		/// </summary>
		public ToolStripMenuItem AssociatedMenuIem
		{
			get { return associatedMenuIem; }
			set { associatedMenuIem = value; ShowExpansion(); }
		}

		public Control TargetControl
		{
			get { return targetControl; }
			set { targetControl = value; ShowExpansion(); }
		}

		public bool IsExpanded
		{
			get { return isExpanded; }
			set { isExpanded = value; ShowExpansion(); }
		}

		public string Title
		{
			get { return lbTitle.Text; }
			set { lbTitle.Text = value; }
		}

		public ExpanderCtl()
		{
			InitializeComponent();
			// The default state is expanded, so this makes the button show "-" before any setter
			// runs.
			ShowExpansion();
		}

		/// <summary>
		/// Null target or menu item are skipped, so the control also works with neither set.
		/// </summary>
		private void ShowExpansion()
		{
			btExpand.Text = isExpanded ? "-" : "+";
			if (targetControl != null)
				targetControl.Visible = isExpanded;
			if (associatedMenuIem != null)
				associatedMenuIem.Checked = isExpanded;
		}

		/// <summary>
		/// This handler is wired to both the button and the title label.
		/// </summary>
		private void Toggle_Click(object sender, EventArgs e)
		{
			// The state is changed first, so the callback sees the new value.
			IsExpanded = !isExpanded;
			if (clickedCallbackHandler != null)
				clickedCallbackHandler(this);
		}

		#region Designer generated code
		private Button btExpand;
		private Label lbTitle;

		private void InitializeComponent()
		{
			this.btExpand = new System.Windows.Forms.Button();
			this.lbTitle = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btExpand
			// 
			this.btExpand.AccessibleName = "Expand or Collapse";
			this.btExpand.Location = new System.Drawing.Point(1, 1);
			this.btExpand.Name = "btExpand";
			this.btExpand.Size = new System.Drawing.Size(22, 22);
			this.btExpand.TabIndex = 0;
			this.btExpand.Click += new System.EventHandler(this.Toggle_Click);
			// 
			// lbTitle
			// 
			this.lbTitle.AutoSize = true;
			this.lbTitle.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
			this.lbTitle.Location = new System.Drawing.Point(28, 5);
			this.lbTitle.Name = "lbTitle";
			this.lbTitle.TabIndex = 1;
			this.lbTitle.Text = "Title";
			this.lbTitle.Click += new System.EventHandler(this.Toggle_Click);
			// 
			// ExpanderCtl
			// 
			this.Controls.Add(this.btExpand);
			this.Controls.Add(this.lbTitle);
			this.Name = "ExpanderCtl";
			this.Size = new System.Drawing.Size(200, 26);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
