/*
 * Dialog that edits a TimePeriod's name, numeric Id2 and the start and end times of day. The
 * period passed in is kept in tp, and all edits go to a clone in tpObj, which callers read through
 * ResultTimePeriod. Picker and button handlers write the new times into tpObj and show an error in
 * the status strip when the period is not valid. On close, the edited times are put back into the
 * dates of the original period, and an empty Id is given a random 4-character one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sollemex.Utils;
using Sollemex.UILib.Properties;
using Sollemex.UtilsBase;

namespace Sollemex.UILib
{
	public class TimePeriodEditor : OKCancelDialog
	{
		#region Public Properties

		public bool IsValid
		{
			get { return tpObj.IsValid(); }
		}
		public TimePeriod ResultTimePeriod
		{
			get { return tpObj; }
		}
		bool enableNameEdit = true;
		public  bool EnableNameEdit
		{
			get { return enableNameEdit; }
			// Changing this hides or shows the name/Id panel, and UIReset then resizes the form to
			// fit.
			set { enableNameEdit = value; UIReset(); }
		}
		#endregion

		#region Object Lifetime

		/// <summary>
		/// Original period, or a new one when null was passed; its dates are used when the form
		/// closes.
		/// </summary>
		TimePeriod tp;
		/// <summary>
		/// Working clone that every handler edits and that ResultTimePeriod returns.
		/// </summary>
		TimePeriod tpObj;
		
		public TimePeriodEditor(TimePeriod tpIn)
		{
			InitializeComponent();
			EnableAutoSize();
			panelWorkArea.Controls.Add(tableLayoutPanelEditCtls);
			tableLayoutPanelEditCtls.Location = new Point(0, 0);

			Description = "Set values, then press OK.";

			SetTimePeriod(tpIn);

			if (UIUtils.ShowToolTips)
			{
				toolTipEndSetToNow.SetToolTip(btEndSetToNow, "Set End Time to Now");
				toolTipStartSetToNow.SetToolTip(btStartSetToNow, "Set Start Time to Now");
				toolTipEndFillsOther.SetToolTip(btSetStartToEnd, "Set Start from End Time.");
				toolTipStartFillsOther.SetToolTip(btSetEndToStart, "Set End from Start Time.");
			}

			if (UIUtils.UseAppSkinColor)
			{
				SkinColorsSet();
			}

			// UIReset resizes the form, so it must run before the next lines, which place the
			// popup using this.Size. StartPosition is set to Manual so that Location is used.
			UIReset();
			StartPosition = FormStartPosition.Manual;
			this.Location = UIUtils.PopupCalcBestLocation(Control.MousePosition, this.Size);

		}
		
		private void SkinColorsSet()
		{
			ColorGroup skinColors = UIUtils.AppSkinColor;

			skinColors.SetControlColors(this);

			skinColors.SetControlColors(btSet12AM);
			skinColors.SetControlColors(btSetMidnight);
			skinColors.SetControlColors(statusStrip1);

			// The name box takes the text-box colour group rather than the general skin colours
			// used above.
			UIUtils.AppSkinColorTextBox.SetControlColors(tbName);
		}

		void UIReset()
		{
			panelNameId.Visible = enableNameEdit;
			if (!enableNameEdit)
				this.Title = "Time Range Edit";

			// The edit table auto-sizes with GrowAndShrink, so hiding the name panel shrinks it
			// and the form height has to be worked out again.
			ReSizeUI();
		}

		public void ReSizeUI()
		{
			int vertSpace = 0;


			// Height taken up by the window frame and title bar, beyond the client area.
			int vertSpace2 = (this.Height - ClientSize.Height) ;

			vertSpace = 28;
			vertSpace += vertSpace2;

			vertSpace += HeightButtonPanelAndDesc;

			// For example, a table 146 high with a frame of 38 and a button/description height of
			// 60 gives 146 + 28 + 38 + 60 = 272.
			int realHeight = tableLayoutPanelEditCtls.Height + vertSpace;

			this.Height = realHeight;
		}

		void SetTimePeriod(TimePeriod aTimePeriod)
		{
			// just in case we need to set the time back to its original
			if (aTimePeriod == null) 
				tp = new TimePeriod();
			else
				tp = aTimePeriod;

			tpObj = tp.Clone() as TimePeriod;

			// normalize the year to 2000 for editing
			tpObj.StartTime = DateInfo.GetDateWithNewYear(tpObj.StartTime, 2000);
			tpObj.EndTime   = DateInfo.GetDateWithNewYear(tpObj.EndTime, 2000);
			
			// tpObj is corrected before the pickers are loaded, so the ValueChanged events those
			// loads fire check a period that is already valid.
			ResetToValidTimes();

			tbName.Text = tpObj.Name;
			dateTimePickerStart.Value = tpObj.StartTime;
			dateTimePickerEnd.Value =   tpObj.EndTime;
			tbId.Text = tpObj.Id2.ToString();



		}

		void ResetToValidTimes()
		{
			if (!tpObj.IsValid())
			{
				// An invalid period is made valid by moving End back to Start, and the user is
				// warned.
				tpObj.EndTime = tpObj.StartTime;
				UIUtils.MessageWithSeveritySet(statusMsg, 
					                                        "Start time later than End time. End was reset.",
					                                        Severity.Warning);
				
			    
			}
		}

		#endregion


		#region Data Edit Methods


		void tbName_TextChanged(object sender, System.EventArgs e)
		{

			tpObj.Name = tbName.Text;
			UIUtils.MessageWithSeverityClear(statusMsg);						
		}

		void SetValidMsg()
		{
			// A valid period leaves the current message as it is; only the name box and the two
			// copy buttons clear it.
			if ( tpObj.IsValid() ) 
				return;

			string msg = "Start time later than End time.";
			StatusMessageSet(msg, Severity.Error);

		}

		void dateTimePickerStart_ValueChanged(object sender, System.EventArgs e)
		{
			tpObj.StartTime = dateTimePickerStart.Value;
			SetValidMsg();
		}

		void dateTimePickerEnd_ValueChanged(object sender, System.EventArgs e)
		{
			tpObj.EndTime = dateTimePickerEnd.Value;
			SetValidMsg();
		}

		void btSetEndToStart_Click(object sender, System.EventArgs e)
		{
			// Setting the picker fires its ValueChanged handler, which stores the time in tpObj
			// before the message is cleared.
			dateTimePickerEnd.Value = dateTimePickerStart.Value;
			UIUtils.MessageWithSeverityClear(statusMsg);
		}

		void btSetStartToEnd_Click(object sender, System.EventArgs e)
		{
			dateTimePickerStart.Value = dateTimePickerEnd.Value;
			UIUtils.MessageWithSeverityClear(statusMsg);
		}

		void btStartSetToNow_Click(object sender, System.EventArgs e)
		{
			dateTimePickerStart.Value = System.DateTime.Now;
			SetValidMsg();
		}

		void btEndSetToNow_Click(object sender, System.EventArgs e)
		{
			dateTimePickerEnd.Value = System.DateTime.Now;
			SetValidMsg();
		}

		void btSet12AM_Click(object sender, System.EventArgs e)
		{
			dateTimePickerStart.Value = System.DateTime.Today;
			SetValidMsg();
		}

		void btSetMidnight_Click(object sender, System.EventArgs e)
		{
			dateTimePickerEnd.Value = DateInfo.TodayMidnight;
			SetValidMsg();
		}




		#endregion Data Edit Methods

		void TimePeriodEditor_FormClosing(object sender, FormClosingEventArgs e)
		{
			// This runs on every close and does not check which button closed the form. It puts
			// the edited times into tp's dates in place of the year-2000 working dates.
			tpObj.StartTime = DateInfo.InsertNewTimeIntoDate(tp.StartTime, tpObj.StartTime);
			tpObj.EndTime   = DateInfo.InsertNewTimeIntoDate(tp.EndTime, tpObj.EndTime);


			// Id is a string separate from the numeric Id2 shown in the dialog; only an empty Id
			// is replaced.
			if (tpObj.Id == "")
			    tpObj.Id = SSUtils.GetRandomString(4, SSUtils.STRING_TYPE_ALPHANUMERIC, true);

		}

		void btId_Click(object sender, System.EventArgs e)
		{
			// Cancel or an invalid entry returns r.Low - 1, which is never a valid Id and is taken as no change.
			Range r = new Range(1,Int32.MaxValue);
		    int nv = UIUtils.EZOneIntDialog(tpObj.Id2, "Identifier", r);

			// With Low set to 1, the no-change value is 0.
			if (nv != r.Low - 1)
			{
				tpObj.Id2 = nv;
				tbId.Text = tpObj.Id2.ToString();
			}

		}

		#region Designer Fields

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelEditCtls;
		private System.Windows.Forms.Panel panelStartTime;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panelEndTime;
		private System.Windows.Forms.Panel panelNameId;
		private System.Windows.Forms.DateTimePicker dateTimePickerStart;
		private System.Windows.Forms.DateTimePicker dateTimePickerEnd;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btSetEndToStart;
		private System.Windows.Forms.Button btSetStartToEnd;
		private System.Windows.Forms.Button btStartSetToNow;
		private System.Windows.Forms.Button btEndSetToNow;
		private System.Windows.Forms.Button btSet12AM;
		private System.Windows.Forms.Button btSetMidnight;
		private System.Windows.Forms.ToolTip toolTipEndSetToNow;
		private System.Windows.Forms.ToolTip toolTipStartSetToNow;
		private System.Windows.Forms.ToolTip toolTipStartFillsOther;
		private System.Windows.Forms.ToolTip toolTipEndFillsOther;
		private System.Windows.Forms.ToolStripStatusLabel statusMsg;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.Button btId;
		private System.Windows.Forms.TextBox tbId;
		private System.Windows.Forms.Label label4;

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Both pickers use Time format with up/down arrows, so only the time of day is edited. The
		/// Id box is read-only, so Id2 changes only through btId.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tableLayoutPanelEditCtls = new System.Windows.Forms.TableLayoutPanel();
			this.panelStartTime = new System.Windows.Forms.Panel();
			this.btSet12AM = new System.Windows.Forms.Button();
			this.btStartSetToNow = new System.Windows.Forms.Button();
			this.btSetEndToStart = new System.Windows.Forms.Button();
			this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.panelEndTime = new System.Windows.Forms.Panel();
			this.btSetMidnight = new System.Windows.Forms.Button();
			this.btEndSetToNow = new System.Windows.Forms.Button();
			this.btSetStartToEnd = new System.Windows.Forms.Button();
			this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
			this.label2 = new System.Windows.Forms.Label();
			this.panelNameId = new System.Windows.Forms.Panel();
			this.btId = new System.Windows.Forms.Button();
			this.tbId = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.tbName = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.statusMsg = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolTipEndSetToNow = new System.Windows.Forms.ToolTip(this.components);
			this.toolTipStartSetToNow = new System.Windows.Forms.ToolTip(this.components);
			this.toolTipStartFillsOther = new System.Windows.Forms.ToolTip(this.components);
			this.toolTipEndFillsOther = new System.Windows.Forms.ToolTip(this.components);
			this.tableLayoutPanelEditCtls.SuspendLayout();
			this.panelStartTime.SuspendLayout();
			this.panelEndTime.SuspendLayout();
			this.panelNameId.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanelEditCtls
			// 
			this.tableLayoutPanelEditCtls.AutoSize = true;
			this.tableLayoutPanelEditCtls.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelEditCtls.ColumnCount = 1;
			this.tableLayoutPanelEditCtls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelEditCtls.Controls.Add(this.panelStartTime, 0, 1);
			this.tableLayoutPanelEditCtls.Controls.Add(this.panelEndTime, 0, 2);
			this.tableLayoutPanelEditCtls.Controls.Add(this.panelNameId, 0, 0);
			this.tableLayoutPanelEditCtls.Controls.Add(this.statusStrip1, 0, 3);
			this.tableLayoutPanelEditCtls.Location = new System.Drawing.Point(0, 20);
			this.tableLayoutPanelEditCtls.Name = "tableLayoutPanelEditCtls";
			this.tableLayoutPanelEditCtls.RowCount = 4;
			this.tableLayoutPanelEditCtls.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelEditCtls.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelEditCtls.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelEditCtls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanelEditCtls.Size = new System.Drawing.Size(372, 146);
			this.tableLayoutPanelEditCtls.TabIndex = 1;
			// 
			// panelStartTime
			// 
			this.panelStartTime.Controls.Add(this.btSet12AM);
			this.panelStartTime.Controls.Add(this.btStartSetToNow);
			this.panelStartTime.Controls.Add(this.btSetEndToStart);
			this.panelStartTime.Controls.Add(this.dateTimePickerStart);
			this.panelStartTime.Controls.Add(this.label1);
			this.panelStartTime.Location = new System.Drawing.Point(3, 69);
			this.panelStartTime.Name = "panelStartTime";
			this.panelStartTime.Size = new System.Drawing.Size(366, 34);
			this.panelStartTime.TabIndex = 0;
			// 
			// btSet12AM
			// 
			this.btSet12AM.AccessibleName = "Set Start to 12 AM";
			this.btSet12AM.AutoSize = true;
			this.btSet12AM.Location = new System.Drawing.Point(230, 6);
			this.btSet12AM.Name = "btSet12AM";
			this.btSet12AM.Size = new System.Drawing.Size(72, 24);
			this.btSet12AM.TabIndex = 16;
			this.btSet12AM.Text = "Set 12AM";
			this.btSet12AM.UseVisualStyleBackColor = true;
			this.btSet12AM.Click += new System.EventHandler(this.btSet12AM_Click);
			// 
			// btStartSetToNow
			// 
			this.btStartSetToNow.AccessibleName = "Set Start to Now";
			this.btStartSetToNow.AutoSize = true;
			this.btStartSetToNow.Image = Resources.ClockGetTime;
			this.btStartSetToNow.Location = new System.Drawing.Point(177, 6);
			this.btStartSetToNow.Name = "btStartSetToNow";
			this.btStartSetToNow.Size = new System.Drawing.Size(37, 24);
			this.btStartSetToNow.TabIndex = 15;
			this.btStartSetToNow.UseVisualStyleBackColor = true;
			this.btStartSetToNow.Click += new System.EventHandler(this.btStartSetToNow_Click);
			// 
			// btSetEndToStart
			// 
			this.btSetEndToStart.AccessibleName = "Set End from Start Time";
			this.btSetEndToStart.AutoSize = true;
			this.btSetEndToStart.Image = Resources.FillDownHS;
			this.btSetEndToStart.Location = new System.Drawing.Point(317, 6);
			this.btSetEndToStart.Name = "btSetEndToStart";
			this.btSetEndToStart.Size = new System.Drawing.Size(37, 24);
			this.btSetEndToStart.TabIndex = 14;
			this.btSetEndToStart.UseVisualStyleBackColor = true;
			this.btSetEndToStart.Click += new System.EventHandler(this.btSetEndToStart_Click);
			// 
			// dateTimePickerStart
			// 
			this.dateTimePickerStart.AccessibleName = "Time Period Start";
			this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dateTimePickerStart.Location = new System.Drawing.Point(46, 8);
			this.dateTimePickerStart.Name = "dateTimePickerStart";
			this.dateTimePickerStart.ShowUpDown = true;
			this.dateTimePickerStart.Size = new System.Drawing.Size(115, 21);
			this.dateTimePickerStart.TabIndex = 1;
			this.dateTimePickerStart.ValueChanged += new System.EventHandler(this.dateTimePickerStart_ValueChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(31, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Start";
			// 
			// panelEndTime
			// 
			this.panelEndTime.Controls.Add(this.btSetMidnight);
			this.panelEndTime.Controls.Add(this.btEndSetToNow);
			this.panelEndTime.Controls.Add(this.btSetStartToEnd);
			this.panelEndTime.Controls.Add(this.dateTimePickerEnd);
			this.panelEndTime.Controls.Add(this.label2);
			this.panelEndTime.Location = new System.Drawing.Point(3, 109);
			this.panelEndTime.Name = "panelEndTime";
			this.panelEndTime.Size = new System.Drawing.Size(366, 34);
			this.panelEndTime.TabIndex = 1;
			// 
			// btSetMidnight
			// 
			this.btSetMidnight.AccessibleName = "Set End to Midnight";
			this.btSetMidnight.AutoSize = true;
			this.btSetMidnight.Location = new System.Drawing.Point(230, 5);
			this.btSetMidnight.Name = "btSetMidnight";
			this.btSetMidnight.Size = new System.Drawing.Size(72, 24);
			this.btSetMidnight.TabIndex = 17;
			this.btSetMidnight.Text = "Midnight";
			this.btSetMidnight.UseVisualStyleBackColor = true;
			this.btSetMidnight.Click += new System.EventHandler(this.btSetMidnight_Click);
			// 
			// btEndSetToNow
			// 
			this.btEndSetToNow.AccessibleName = "Set End to Now";
			this.btEndSetToNow.AutoSize = true;
			this.btEndSetToNow.Image = Resources.ClockGetTime;
			this.btEndSetToNow.Location = new System.Drawing.Point(177, 5);
			this.btEndSetToNow.Name = "btEndSetToNow";
			this.btEndSetToNow.Size = new System.Drawing.Size(37, 24);
			this.btEndSetToNow.TabIndex = 16;
			this.btEndSetToNow.UseVisualStyleBackColor = true;
			this.btEndSetToNow.Click += new System.EventHandler(this.btEndSetToNow_Click);
			// 
			// btSetStartToEnd
			// 
			this.btSetStartToEnd.AccessibleName = "Set Start from End Time";
			this.btSetStartToEnd.AutoSize = true;
			this.btSetStartToEnd.Image = Resources.FillUpHS;
			this.btSetStartToEnd.Location = new System.Drawing.Point(317, 5);
			this.btSetStartToEnd.Name = "btSetStartToEnd";
			this.btSetStartToEnd.Size = new System.Drawing.Size(37, 24);
			this.btSetStartToEnd.TabIndex = 15;
			this.btSetStartToEnd.UseVisualStyleBackColor = true;
			this.btSetStartToEnd.Click += new System.EventHandler(this.btSetStartToEnd_Click);
			// 
			// dateTimePickerEnd
			// 
			this.dateTimePickerEnd.AccessibleName = "Time Period End";
			this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dateTimePickerEnd.Location = new System.Drawing.Point(46, 7);
			this.dateTimePickerEnd.Name = "dateTimePickerEnd";
			this.dateTimePickerEnd.ShowUpDown = true;
			this.dateTimePickerEnd.Size = new System.Drawing.Size(115, 21);
			this.dateTimePickerEnd.TabIndex = 3;
			this.dateTimePickerEnd.ValueChanged += new System.EventHandler(this.dateTimePickerEnd_ValueChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 11);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(25, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "End";
			// 
			// panelNameId
			// 
			this.panelNameId.Controls.Add(this.btId);
			this.panelNameId.Controls.Add(this.tbId);
			this.panelNameId.Controls.Add(this.label4);
			this.panelNameId.Controls.Add(this.tbName);
			this.panelNameId.Controls.Add(this.label3);
			this.panelNameId.Location = new System.Drawing.Point(3, 3);
			this.panelNameId.Name = "panelNameId";
			this.panelNameId.Size = new System.Drawing.Size(366, 60);
			this.panelNameId.TabIndex = 2;
			// 
			// btId
			// 
			this.btId.AccessibleName = "Set Custom Wait Time  ";
			this.btId.Image = Resources.Id;
			this.btId.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btId.Location = new System.Drawing.Point(177, 30);
			this.btId.Name = "btId";
			this.btId.Size = new System.Drawing.Size(72, 24);
			this.btId.TabIndex = 15;
			this.btId.Text = "Change";
			this.btId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btId.UseVisualStyleBackColor = true;
			this.btId.Click += new System.EventHandler(this.btId_Click);
			// 
			// tbId
			// 
			this.tbId.Location = new System.Drawing.Point(46, 33);
			this.tbId.Name = "tbId";
			this.tbId.ReadOnly = true;
			this.tbId.Size = new System.Drawing.Size(125, 21);
			this.tbId.TabIndex = 14;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(23, 36);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(17, 13);
			this.label4.TabIndex = 13;
			this.label4.Text = "Id";
			// 
			// tbName
			// 
			this.tbName.AccessibleName = "Time Period  Name";
			this.tbName.Location = new System.Drawing.Point(46, 6);
			this.tbName.Name = "tbName";
			this.tbName.Size = new System.Drawing.Size(308, 21);
			this.tbName.TabIndex = 4;
			this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(9, 9);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(34, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "Name";
			// 
			// statusStrip1
			// 
			this.statusStrip1.Dock = System.Windows.Forms.DockStyle.Top;
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.statusMsg});
			this.statusStrip1.Location = new System.Drawing.Point(0, 0);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(366, 22);
			this.statusStrip1.TabIndex = 5;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// statusMsg
			// 
			this.statusMsg.AccessibleName = "Status message";
			this.statusMsg.Name = "statusMsg";
			this.statusMsg.Size = new System.Drawing.Size(25, 17);
			this.statusMsg.Text = "Ok.";
			// 
			// TimePeriodEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(381, 230);
			this.Controls.Add(this.tableLayoutPanelEditCtls);
			this.DescriptionVisible = true;
			this.MinimumSize = new System.Drawing.Size(397, 219);
			this.Name = "TimePeriodEditor";
			this.Text = "Time Period Edit";
			this.Title = "Time Period Edit";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TimePeriodEditor_FormClosing);
			this.Controls.SetChildIndex(this.tableLayoutPanelEditCtls, 0);
			this.tableLayoutPanelEditCtls.ResumeLayout(false);
			this.panelStartTime.ResumeLayout(false);
			this.panelStartTime.PerformLayout();
			this.panelEndTime.ResumeLayout(false);
			this.panelEndTime.PerformLayout();
			this.panelNameId.ResumeLayout(false);
			this.panelNameId.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	} // end of class TimePeriodEditor
}
