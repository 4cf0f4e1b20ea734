using System.Drawing;
using System.Windows.Forms;
using Sollemex.Utils;

namespace Sollemex.UILib
{
	/// <summary>
	/// The TimeSpanExt twin of TimeSpanDialog: a TimeSpanExtInputCtl in an OKCancelDialog.
	/// TimeSpanExtObj is the edited copy, IsValid the control's verdict on what was typed.
	/// </summary>
	public class TimeSpanExtDialog : OKCancelDialog
	{
		public TimeSpanExt TimeSpanExtObj
		{
			get { return timeSpanExtInputCtl1.TimeSpanExtObject; }
		}

		public TimeSpanExtInputCtl TimeSpanExtInputCtlObj
		{
			get { return timeSpanExtInputCtl1; }
		}

		public bool IsValid
		{
			get { return timeSpanExtInputCtl1.IsValidValue; }
		}

		public TimeSpanExtDialog(TimeSpanExt tsIn)
		{
			InitializeComponent();
			panelWorkArea.Controls.Add(timeSpanExtInputCtl1);
			timeSpanExtInputCtl1.Location = new Point(0, 0);
			Description = "Enter numeric values, then click OK.";
			// The control keeps a clone, so Cancel leaves the caller's object unchanged.
			timeSpanExtInputCtl1.TimeSpanExtObject = (tsIn == null) ? new TimeSpanExt(0) : tsIn;
			StartPosition = FormStartPosition.Manual;
			Location = UIUtils.PopupCalcBestLocation(Control.MousePosition, Size);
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
			// TimeSpanExtDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(330, 150);
			this.Controls.Add(this.timeSpanExtInputCtl1);
			this.DescriptionVisible = true;
			this.Name = "TimeSpanExtDialog";
			this.Text = "Enter a Time";
			this.Controls.SetChildIndex(this.timeSpanExtInputCtl1, 0);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
