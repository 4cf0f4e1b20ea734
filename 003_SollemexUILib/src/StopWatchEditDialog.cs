using System.Windows.Forms;
using Sollemex.Utils;

namespace Sollemex.UILib
{
	/// <summary>
	/// Sets the clock time of the StopWatchTimer it is given. OK with valid input applies the time
	/// through StopWatchTimer.AdjustClockTime; Cancel leaves the timer as it was.
	/// </summary>
	public class StopWatchEditDialog : TimeSpanExtDialog
	{
		private StopWatchTimer stopWatchTimer;

		// Whole seconds: the milliseconds box is hidden, so OK applies only the time the user sees.
		public StopWatchEditDialog(StopWatchTimer aStopWatchTimer)
			: base(new TimeSpanExt((int)aStopWatchTimer.TicksRemainingInMilliSecs / 1000 * 1000))
		{
			stopWatchTimer = aStopWatchTimer;
			Title = "Edit Timer";
			Description = "Set the clock time, then click OK.";
			this.FormClosing += new FormClosingEventHandler(this.StopWatchEditDialog_FormClosing);
		}

		private void StopWatchEditDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult == DialogResult.OK && IsValid)
			{
				stopWatchTimer.AdjustClockTime((int)TimeSpanExtObj.TimeSpanObj.TotalMilliseconds);
			}
		}
	}
}
