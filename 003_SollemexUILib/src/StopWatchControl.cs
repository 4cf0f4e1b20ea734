/*
 * Wraps a StopWatchTimer in a one-row toolbar whose buttons start, stop, clear, reset, adjust and
 * edit that timer. Each click handler first changes the shared internalStopWatch. Then, if a host
 * has set ButtonPushedCallback, the handler reports which button was pushed, so the host sees the
 * timer already updated. The constructor must run InitializeComponent before anything touches the
 * toolbar items, and then sets the timer up as a count-up stopwatch. A host may swap in its own
 * timer through StopWatchInternalTimer, and every handler acts on whichever instance the field
 * holds at click time.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

using Sollemex;
using Sollemex.UtilsBase;

namespace Sollemex.UILib {
	/// <summary>
	/// Summary description for StopWatchControl.
	/// </summary>
	public class StopWatchControl : System.Windows.Forms.UserControl {

		#region Delegate Defs

		public delegate void ButtonPushedCallbackHandler(StopWatchControl caller, StopWatchButton buttonPushed);

		#endregion


		private Sollemex.Utils.StopWatchTimer internalStopWatch ;
		/// <summary>
		/// Whole seconds added or taken away by the Add and Subtract buttons; Subtract passes the
		/// negated value, so the default of 1 moves the timer by plus or minus one second.
		/// </summary>
		private int addButtonAmount = 1 ;
		private string controlLabel = "Timer" ;

		/// <summary>
		/// Holds a single listener; setting the property replaces any earlier one, and while it is
		/// null clicks only change the timer.
		/// </summary>
		private ButtonPushedCallbackHandler	buttonPushedCallback = null ;


		#region Properties
		
		public ButtonPushedCallbackHandler ButtonPushedCallback {
			set { buttonPushedCallback = value; }
			get { return buttonPushedCallback; }
		}

		public Sollemex.Utils.StopWatchTimer StopWatchInternalTimer {
			set { internalStopWatch = value; }
			get { return internalStopWatch; }
		}
		
		public int AddButtonAmount {
			set { addButtonAmount = value; }
			get { return addButtonAmount; }
		}
		
		public string ControlLabel {
			set { 
				controlLabel = value; 
				// Keeps the toolbar label in step with the stored text; the label item exists only
				// after InitializeComponent has run in the constructor.
				toolStripLbName.Text = controlLabel ; 
			}
			get { return controlLabel; }
		}

		#endregion
		

		#region Constructor and Dispose

		public StopWatchControl() {

			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Init our timer...
			internalStopWatch = new Sollemex.Utils.StopWatchTimer(0);
			internalStopWatch.Interval = 100;
			internalStopWatch.IsCountDownTimer = false;		//don't count down by default
			internalStopWatch.Reset() ;
		}


		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

	
		#region TOOLSTRIP Button event handlers

		private void toolStripBtStart_Click(object sender, System.EventArgs e) {
			internalStopWatch.Start();
			if (buttonPushedCallback != null) {
				buttonPushedCallback(this, StopWatchButton.Start);
			}
		}

		private void toolStripBtStop_Click(object sender, System.EventArgs e) {
			internalStopWatch.Stop();
			if (buttonPushedCallback != null) {
				buttonPushedCallback(this, StopWatchButton.Stop);
			}
		}

		private void toolStripBtClear_Click(object sender, System.EventArgs e) {
			// 'Clear' means stop the timer and turn off countdown mode
			if (internalStopWatch.TimerIsRunning) {
				internalStopWatch.Stop();
			}
			// Clear stops the timer and leaves count-down mode but does not call Reset, so the
			// value shown stays where it was.
			internalStopWatch.IsCountDownTimer = false;
			if (buttonPushedCallback != null) {
				buttonPushedCallback(this, StopWatchButton.Clear) ;
			}
		}

		private void toolStripBtReset_Click(object sender, System.EventArgs e) {
			// 'Reset' means reset timer to its starting value and,
			//   if a starting value has been set, go into countdown mode...
			if (internalStopWatch.TimerIsRunning)  {
				internalStopWatch.Stop();
			}
			// Count-down mode is entered only when a positive reset value exists, for example
			// 30000. With 0 the flag is left as it was, so after a Clear the timer resets and
			// keeps counting up.
			if (internalStopWatch.TimerResetValueInMilliSecs > 0)  {
				internalStopWatch.IsCountDownTimer = true;
			}
			internalStopWatch.Reset();
			if (buttonPushedCallback != null) {
				buttonPushedCallback(this, StopWatchButton.Reset);
			}
		}
		private void toolStripBtAdd_Click(object sender, System.EventArgs e) {
			// Stopping first means the adjustment lands on a paused value, and the user must press
			// Start again to resume.
			if (internalStopWatch.TimerIsRunning) {
				internalStopWatch.Stop() ;
			}
			internalStopWatch.AddSeconds(addButtonAmount);
			if (buttonPushedCallback != null) {
				buttonPushedCallback(this, StopWatchButton.Add);
			}
		}

		private void toolStripBtSubtract_Click(object sender, System.EventArgs e) {
			if (internalStopWatch.TimerIsRunning)  {
				internalStopWatch.Stop();
			}
			internalStopWatch.AddSeconds(-addButtonAmount);
			if (buttonPushedCallback != null) {
				buttonPushedCallback(this, StopWatchButton.Subtract);
			}
		}

		private void toolStripBtEdit_Click(object sender, System.EventArgs e) {
			if (internalStopWatch.TimerIsRunning) {
				internalStopWatch.Stop();
			}
			// The dialog is handed the live timer object and runs modally; it is disposed right
			// after it closes, and the callback fires whatever result it returned.
			StopWatchEditDialog aStopWatchEditDialog = new StopWatchEditDialog(internalStopWatch);
			DialogResult aDlgResult = aStopWatchEditDialog.ShowDialog();
			aStopWatchEditDialog.Dispose();
			if (buttonPushedCallback != null) {
				buttonPushedCallback(this, StopWatchButton.Edit);
			}
		}
		#endregion



		#region Designer Generated Code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripLabel toolStripLbName;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolStripBtStart;
		private System.Windows.Forms.ToolStripButton toolStripBtStop;
		private System.Windows.Forms.ToolStripButton toolStripBtClear;
		private System.Windows.Forms.ToolStripButton toolStripBtReset;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton toolStripBtAdd;
		private System.Windows.Forms.ToolStripButton toolStripBtSubtract;
		private System.Windows.Forms.ToolStripButton toolStripBtEdit;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;


		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StopWatchControl));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripLbName = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripBtStart = new System.Windows.Forms.ToolStripButton();
			this.toolStripBtStop = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripBtClear = new System.Windows.Forms.ToolStripButton();
			this.toolStripBtReset = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripBtAdd = new System.Windows.Forms.ToolStripButton();
			this.toolStripBtSubtract = new System.Windows.Forms.ToolStripButton();
			this.toolStripBtEdit = new System.Windows.Forms.ToolStripButton();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripLbName,
            this.toolStripSeparator1,
            this.toolStripBtStart,
            this.toolStripBtStop,
            this.toolStripSeparator3,
            this.toolStripBtClear,
            this.toolStripBtReset,
            this.toolStripSeparator2,
            this.toolStripBtAdd,
            this.toolStripBtSubtract,
            this.toolStripBtEdit});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(350, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.TabStop = true;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripLbName
			// 
			this.toolStripLbName.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLbName.Image")));
			this.toolStripLbName.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.toolStripLbName.Name = "toolStripLbName";
			this.toolStripLbName.Size = new System.Drawing.Size(49, 22);
			this.toolStripLbName.Text = "Timer";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripBtStart
			// 
			this.toolStripBtStart.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtStart.Image")));
			this.toolStripBtStart.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtStart.Name = "toolStripBtStart";
			this.toolStripBtStart.Size = new System.Drawing.Size(51, 22);
			this.toolStripBtStart.Text = "Start";
			this.toolStripBtStart.Click += new System.EventHandler(this.toolStripBtStart_Click);
			// 
			// toolStripBtStop
			// 
			this.toolStripBtStop.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtStop.Image")));
			this.toolStripBtStop.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtStop.Name = "toolStripBtStop";
			this.toolStripBtStop.Size = new System.Drawing.Size(49, 22);
			this.toolStripBtStop.Text = "Stop";
			this.toolStripBtStop.Click += new System.EventHandler(this.toolStripBtStop_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripBtClear
			// 
			this.toolStripBtClear.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripBtClear.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtClear.Image")));
			this.toolStripBtClear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtClear.Name = "toolStripBtClear";
			this.toolStripBtClear.Size = new System.Drawing.Size(23, 22);
			this.toolStripBtClear.Text = "Clear";
			this.toolStripBtClear.Click += new System.EventHandler(this.toolStripBtClear_Click);
			// 
			// toolStripBtReset
			// 
			this.toolStripBtReset.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripBtReset.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtReset.Image")));
			this.toolStripBtReset.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtReset.Name = "toolStripBtReset";
			this.toolStripBtReset.Size = new System.Drawing.Size(23, 22);
			this.toolStripBtReset.Text = "Reset";
			this.toolStripBtReset.Click += new System.EventHandler(this.toolStripBtReset_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripBtAdd
			// 
			this.toolStripBtAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripBtAdd.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtAdd.Image")));
			this.toolStripBtAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtAdd.Name = "toolStripBtAdd";
			this.toolStripBtAdd.Size = new System.Drawing.Size(23, 22);
			this.toolStripBtAdd.Text = "Add";
			this.toolStripBtAdd.Click += new System.EventHandler(this.toolStripBtAdd_Click);
			// 
			// toolStripBtSubtract
			// 
			this.toolStripBtSubtract.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripBtSubtract.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtSubtract.Image")));
			this.toolStripBtSubtract.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtSubtract.Name = "toolStripBtSubtract";
			this.toolStripBtSubtract.Size = new System.Drawing.Size(23, 22);
			this.toolStripBtSubtract.Text = "Subtract";
			this.toolStripBtSubtract.Click += new System.EventHandler(this.toolStripBtSubtract_Click);
			// 
			// toolStripBtEdit
			// 
			this.toolStripBtEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripBtEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtEdit.Image")));
			this.toolStripBtEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtEdit.Name = "toolStripBtEdit";
			this.toolStripBtEdit.Size = new System.Drawing.Size(23, 22);
			this.toolStripBtEdit.Text = "Edit Time";
			this.toolStripBtEdit.Click += new System.EventHandler(this.toolStripBtEdit_Click);
			// 
			// StopWatchControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.toolStrip1);
			this.Name = "StopWatchControl";
			this.Size = new System.Drawing.Size(350, 28);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
