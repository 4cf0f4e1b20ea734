using System.Drawing;
using System.Windows.Forms;
using Sollemex.Utils;

namespace Sollemex.UILib
{
	/// <summary>
	/// Sets the clock time of the StopWatchTimer it is given. OK with valid input applies the time
	/// through StopWatchTimer.AdjustClockTime; Cancel leaves the timer as it was.
	/// </summary>
	public class StopWatchEditDialog : OKCancelDialog
	{
		private StopWatchTimer stopWatchTimer;

		public StopWatchEditDialog(StopWatchTimer aStopWatchTimer)
		{
			InitializeComponent();
			stopWatchTimer = aStopWatchTimer;
			panelWorkArea.Controls.Add(timeSpanExtInputCtl1);
			timeSpanExtInputCtl1.Location = new Point(0, 0);
			Description = "Set the clock time, then click OK.";
			timeSpanExtInputCtl1.SetToMilliseconds((int)stopWatchTimer.TicksRemainingInMilliSecs);
			StartPosition = FormStartPosition.Manual;
			Location = UIUtils.PopupCalcBestLocation(Control.MousePosition, Size);
		}

		private void StopWatchEditDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult == DialogResult.OK && timeSpanExtInputCtl1.IsValidValue)
			{
				stopWatchTimer.AdjustClockTime((int)timeSpanExtInputCtl1.TimeSpanExtObject.TimeSpanObj.TotalMilliseconds);
			}
		}

		#region Windows Form Designer generated code
		private TimeSpanExtInputCtl timeSpanExtInputCtl1;

		private void InitializeComponent()
		{
			this.timeSpanExtInputCtl1 = new Sollemex.UILib.TimeSpanExtInputCtl();
			this.SuspendLayout();
			// 
			// timeSpanExtInputCtl1
			// 
			this.timeSpanExtInputCtl1.AutoSize = true;
			this.timeSpanExtInputCtl1.Location = new System.Drawing.Point(8, 24);
			this.timeSpanExtInputCtl1.Name = "timeSpanExtInputCtl1";
			this.timeSpanExtInputCtl1.TabIndex = 0;
			// 
			// StopWatchEditDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(330, 150);
			this.Controls.Add(this.timeSpanExtInputCtl1);
			this.DescriptionVisible = true;
			this.Name = "StopWatchEditDialog";
			this.Text = "Edit Timer";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StopWatchEditDialog_FormClosing);
			this.Controls.SetChildIndex(this.timeSpanExtInputCtl1, 0);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
