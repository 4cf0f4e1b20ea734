/*
 * Edits a TimeSpanExt through five text boxes for days, hours, minutes, seconds and milliseconds.
 * Each box's TextChanged handler parses and range-checks its text, stores the number in its own
 * field, rebuilds the shared timeSpanExtObject from all five fields and then calls the optional
 * callback. Values pushed in from outside go the other way: the object is set, the fields are
 * reloaded from it, and only then are the boxes rewritten, because rewriting them raises those
 * same handlers. A disabled box is also hidden along with its label.
 */
using System;
using System.Windows.Forms;
using Sollemex.Utils;

namespace Sollemex.UILib
{
	public partial class TimeSpanExtInputCtl : UserControl
	{
		public delegate void theTextChangedCallbackHandler();
		/// <summary>
		/// The callback is optional and takes no arguments. It runs after a box's text passes
		/// validation and the time span has been rebuilt, and not after invalid input.
		/// </summary>
		private theTextChangedCallbackHandler textChangedCallbackHandler;

		public theTextChangedCallbackHandler TextChangedCallbackHandler
		{
			get { return textChangedCallbackHandler; }
			set { textChangedCallbackHandler = value; }
		}

		// ranges
		private Range range0_59 = new Range(0, 59);
		private Range range0_23 = new Range(0, 23);
		private Range range0_999 = new Range(0, 999);
		private Range rangeDays = new Range(0, 24);

		private TimeSpanExt timeSpanExtObject = new TimeSpanExt(0);

		/// <summary>
		/// The getter returns the control's own instance. The setter stores input.Clone() and
		/// reloads the fields before the UI, so the handlers that fire rebuild the object from the
		/// new values rather than stale ones.
		/// </summary>
		public TimeSpanExt TimeSpanExtObject
		{
			get { return timeSpanExtObject; }
			set
			{
				TimeSpanExt input = value;
				timeSpanExtObject = (TimeSpanExt)input.Clone();
				ResetInternalValues();
				SetUIToTimeSpan();
			}
		}

		#region Internal days, hours, min, sec, milsecs Values
		/// <summary>
		/// These hold the last valid number from each box. Because ResetTimeSpanExtObj combines all
		/// five, a box holding bad text keeps contributing its previous value.
		/// </summary>
		private int dd;
		private int hh;
		private int mm;
		private int ss;
		private int mls;
		#endregion Internal Values

		#region IsValid values
		private bool ddValid = true;
		private bool hhValid = true;
		private bool mmValid = true;
		private bool ssValid = true;
		private bool milsValid = true;

		/// <summary>
		/// False while any box holds text that failed to parse or was out of range, even though
		/// TimeSpanExtObject still reflects the last valid values.
		/// </summary>
		public bool IsValidValue
		{
			get
			{
				if (ddValid && hhValid && mmValid && ssValid && milsValid) return true;
				return false;
			}
		}
		#endregion

		#region Some Enables
		/// <summary>
		/// Each setter also re-runs SetUIControlsVisibility, so disabling a box hides it and its
		/// label.
		/// </summary>
		public bool EnableMilliSecondsTextbox { get { return tbMilliSec.Enabled; } set { tbMilliSec.Enabled = value; SetUIControlsVisibility(); } }
		public bool EnableDaysTextbox { get { return tbDays.Enabled; } set { tbDays.Enabled = value; SetUIControlsVisibility(); } }
		public bool EnableHoursTextbox { get { return tbHours.Enabled; } set { tbHours.Enabled = value; SetUIControlsVisibility(); } }
		public bool EnableMinutesTextbox { get { return tbMin.Enabled; } set { tbMin.Enabled = value; SetUIControlsVisibility(); } }
		public bool EnableSecondsTextbox { get { return tbSec.Enabled; } set { tbSec.Enabled = value; SetUIControlsVisibility(); } }
		#endregion Some Enables

		public TimeSpanExtInputCtl()
		{
			InitializeComponent();

			tbDays.Enabled = false; // for now, for reasons of sanity
			tbMilliSec.Enabled = false; // for now, for reasons of sanity

			ResetUI();
		}


		//--------------------------------------------------------------------------
		#region Methods

		public void ResetUI()
		{
			SetUIControlsVisibility();
			SetUIToTimeSpan();
		}

		/// <summary>
		/// Same order as the TimeSpanExtObject setter: object first, then fields, then text boxes.
		/// </summary>
		public void SetToMilliseconds(int milliSecs)
		{
			timeSpanExtObject.SetToMilliseconds(milliSecs);
			ResetInternalValues();
			SetUIToTimeSpan();
		}

		#region private methods

		private void ResetInternalValues()
		{
			dd = timeSpanExtObject.TimeSpanObj.Days;
			hh = timeSpanExtObject.TimeSpanObj.Hours;
			mm = timeSpanExtObject.TimeSpanObj.Minutes;
			ss = timeSpanExtObject.TimeSpanObj.Seconds;
			mls = timeSpanExtObject.TimeSpanObj.Milliseconds;
		}

		/// <summary>
		/// For example, dd=0, hh=1, mm=30, ss=5 and mls=0 give 01:30:05.
		/// </summary>
		private void ResetTimeSpanExtObj()
		{
			timeSpanExtObject.SetToTimeSpan(new TimeSpan(dd, hh, mm, ss, mls));
		}

		/// <summary>
		/// Turn on or off the labels and textboxes for day, hour, min, sec and millisec
		/// based on which textboxes are enabled.
		/// </summary>
		private void SetUIControlsVisibility()
		{
			tbDays.Visible = tbDays.Enabled;
			lbDays.Visible = tbDays.Enabled;

			tbHours.Visible = tbHours.Enabled;
			lbHours.Visible = tbHours.Enabled;

			tbMin.Visible = tbMin.Enabled;
			lbMins.Visible = tbMin.Enabled;

			tbSec.Visible = tbSec.Enabled;
			lbSecs.Visible = tbSec.Enabled;

			tbMilliSec.Visible = tbMilliSec.Enabled;
			lbMSecs.Visible = tbMilliSec.Enabled;
		}

		/// <summary>
		/// A changed Text raises that box's handler, which calls ResetTimeSpanExtObj, so the fields
		/// must already match the object.
		/// </summary>
		private void SetUIToTimeSpan()
		{
			tbDays.Text = timeSpanExtObject.TimeSpanObj.Days.ToString();
			tbHours.Text = timeSpanExtObject.TimeSpanObj.Hours.ToString();
			tbMin.Text = timeSpanExtObject.TimeSpanObj.Minutes.ToString();
			tbSec.Text = timeSpanExtObject.TimeSpanObj.Seconds.ToString();
			tbMilliSec.Text = timeSpanExtObject.TimeSpanObj.Milliseconds.ToString();
		}
		#endregion

		#region Events
		private void tbSec_TextChanged(object sender, EventArgs e)
		{
			ssValid = ValidateInput(sender, e, "Seconds", ref ss, range0_59);

			if (ssValid)
			{
				ResetTimeSpanExtObj();
				if (textChangedCallbackHandler != null)
					textChangedCallbackHandler();
			}
		}

		private void tbMilliSec_TextChanged(object sender, EventArgs e)
		{
			milsValid = ValidateInput(sender, e, "Milli-Seconds", ref mls, range0_999);

			if (milsValid)
			{
				ResetTimeSpanExtObj();
				if (textChangedCallbackHandler != null)
					textChangedCallbackHandler();
			}
		}

		private void tbHours_TextChanged(object sender, EventArgs e)
		{
			hhValid = ValidateInput(sender, e, "Hours", ref hh, range0_23);

			if (hhValid)
			{
				ResetTimeSpanExtObj();
				if (textChangedCallbackHandler != null)
					textChangedCallbackHandler();
			}
		}

		private void tbDays_TextChanged(object sender, EventArgs e)
		{
			ddValid = ValidateInput(sender, e, "Days", ref dd, rangeDays);

			if (ddValid)
			{
				ResetTimeSpanExtObj();
				if (textChangedCallbackHandler != null)
					textChangedCallbackHandler();
			}

		}

		private void tbMin_TextChanged(object sender, EventArgs e)
		{
			mmValid = ValidateInput(sender, e, "Minutes", ref mm, range0_59);

			if (mmValid)
			{
				ResetTimeSpanExtObj();
				if (textChangedCallbackHandler != null)
					textChangedCallbackHandler();
			}
		}

		/// <summary>
		/// All five handlers share this method. It writes textboxValueHolder only on success. For
		/// example, "75" typed in the seconds box fails range0_59, so ss keeps its old value, the
		/// error names Seconds and the range, and false is returned.
		/// </summary>
		private bool ValidateInput(object sender, EventArgs e, string textboxName, ref int textboxValueHolder, Range validRange)
		{
			bool retVal = true;
			TextBox tb = (TextBox)sender;
			string input = tb.Text.Trim();
			IntegerFromString i32 = new IntegerFromString(input);
			if (!i32.HasValue)
			{
				errorProviderTimeSpanDialog.SetError(tb, i32.ResultMessage);
				retVal = false;
			}
			else
			{
				bool isInRange = validRange.IsInRange(i32.ValueInt32);

				if (!isInRange)
				{
					errorProviderTimeSpanDialog.SetError(tb, textboxName + " is out of range " + validRange.ToString());
					retVal = false;
				}
				else
				{
					// An empty string clears this box's error icon.
					errorProviderTimeSpanDialog.SetError(tb, "");
					retVal = true;
					textboxValueHolder = i32.ValueInt32;
				}
			}
			return retVal;
		}

		#endregion Events

		#endregion Methods
		//--------------------------------------------------------------------------
	}
}
