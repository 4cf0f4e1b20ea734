using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sollemex.Utils;

namespace Sollemex.UILib
{
	/// <summary>
	/// CLASS: A normal OkCancelDialog that displays an input area metered by timespan component values.
	/// </summary>
	public partial class TimeSpanDialog : OKCancelDialog
	{
		private Range				range0_59 = new Range(0, 59);
		private Range				range0_23 = new Range(0, 23);
		private Range				range0_999 = new Range(0, 999);
		/// <summary>
		/// Days are kept to 0..24, a tighter limit than a time span would need.
		/// </summary>
		private Range				rangeDays = new Range(0, 24 );
		/// <summary>
		/// Text boxes in screen order, days to milliseconds; SetInputFocus walks this order, so it
		/// must match the layout.
		/// </summary>
		private TextBox[]			txtBoxes = new TextBox[5];

		// Input TextBox is valid == true
		private bool				ddValid = true;
		/// <summary>
		/// Each flag holds the result of the most recent check of its box; all five must be true
		/// for the value to be written back on close.
		/// </summary>
		private bool				hhValid = true;
		private bool				mmValid = true;
		private bool				ssValid = true;
		private bool				milsValid = true;

		// the returnable time span value
		private TimeSpanMod			timeSpanModReturnObject;

		// cache current input values
		private int					dd;
		/// <summary>
		/// Last values that passed the range check; a box that fails keeps its previous good value
		/// here.
		/// </summary>
		private int					hh;
		private int					mm;
		private int					ss;
		private int					mls;

		// UI Input is Valid
		private bool				inputValid = true;

		//---------------------------------------------------------------
		/// <summary>
		/// Constructor: Set controls to enable only days, hours, minutes, 
		/// seconds, and/or milliseconds values.
		/// </summary>
		/// <param name="tsIn">Time span: controls will be shown
		/// according to non-zero values in the
		/// duration with priority:
		/// Days, Hours, Minutes, Seconds and MilliSeconds.</param>
		//---------------------------------------------------------------
		public TimeSpanDialog ( TimeSpanMod tsIn ) : base ( )
		{
			InitializeComponent();

			//add the custom form control panel to panelWorkArea 
			panelWorkArea.Controls.Add ( panel1 );
			panel1.Location = new Point ( 0, 0 );

			// keep track of our text boxes, used to setfocus throughout
			// the UI
			txtBoxes[0] = tbDays;
			txtBoxes[1] = tbHours;
			txtBoxes[2] = tbMin;
			txtBoxes[3] = tbSec;
			txtBoxes[4] = tbMilliSec;

			//create a local object reference to the returnable value
			//since it is readonly.  Set initial values.
			if ( tsIn == null )
			{
				//if the time span object is null, create a new 
				//time span to work with that represents 0 (or None):
				//instance has nothing set
				timeSpanModReturnObject = new TimeSpanMod(0);
			}
			else
			{
				//here we set local objects to a CLONE object and disable some
				//textboxes to limit the input to custom input like
				//"Process every x days, x minutes, seconds, or milliseconds"
				timeSpanModReturnObject = tsIn.Clone ( ) as TimeSpanMod;
			}

			// Days and milliseconds start hidden; callers turn them on through the Enable...
			// properties after construction.
			Description = "Enter numeric values, then click OK.";
			tbDays.Enabled = false;
			tbMilliSec.Enabled = false;

			// set up UI controls visibility based upon Enabled="false"
			// in order to limit user to custom input.
			SetUIControlsVisibility ();
			// Filling the boxes raises TextChanged, which checks each value and fills the cached
			// fields, so this runs after the boxes are wired up.
			SetUIToTimeSpan ();

			// set and show custom 'clear input fields' button
			SetButtonVisibility ( 3, true );
			// Button 3 is the base dialog's spare button, used here to reset every box to zero.
			SetButtonText ( 3, "Clear All" );

			// Manual placement is needed, or the form's start position would override the location
			// set on the next line near the mouse.
			StartPosition = FormStartPosition.Manual;
			Location = UIUtils.PopupCalcBestLocation ( System.Windows.Forms.Control.MousePosition, Size );
		}

		//---------------------------------------------------------------
		/// <summary>
		/// Enable and show the milliseconds input.
		/// </summary>
		//---------------------------------------------------------------
		public bool EnableMilliSecondsTextbox
		{
			get
			{
				return tbMilliSec.Enabled;
			}
			set
			{
				tbMilliSec.Enabled = value;
				// Each setter refreshes visibility, and focus moves to the first enabled box
				// again.
				SetUIControlsVisibility ();
			}
		}

		//---------------------------------------------------------------
		/// <summary>
		/// Enable and show the days input.
		/// </summary>
		//---------------------------------------------------------------
		public bool EnableDaysTextbox
		{
			get
			{
				return tbDays.Enabled;
			}
			set
			{
				tbDays.Enabled = value;
				SetUIControlsVisibility ();
			}
		}

		//---------------------------------------------------------------
		/// <summary>
		/// Enable and show the hours input.
		/// </summary>
		//---------------------------------------------------------------
		public bool EnableHoursTextbox
		{
			get
			{
				return tbHours.Enabled;
			}
			set
			{
				tbHours.Enabled = value;
				SetUIControlsVisibility ();
			}
		}

		//---------------------------------------------------------------
		/// <summary>
		/// Enable and show the minutes input.
		/// </summary>
		//---------------------------------------------------------------
		public bool EnableMinutesTextbox
		{
			get
			{
				return tbMin.Enabled;
			}
			set
			{
				tbMin.Enabled = value;
				SetUIControlsVisibility ();
			}
		}

		//---------------------------------------------------------------
		/// <summary>
		/// Enable and show the seconds input.
		/// </summary>
		//---------------------------------------------------------------
		public bool EnableSecondsTextbox
		{
			get
			{
				return tbSec.Enabled;
			}
			set
			{
				tbSec.Enabled = value;
				SetUIControlsVisibility ();
			}
		}

		//---------------------------------------------------------------
		/// <summary>
		/// True when all user input was valid as the dialog closed.
		/// </summary>
		//---------------------------------------------------------------
		public bool InputIsValid
		{
			get
			{
				return inputValid;
			}
		}

		//---------------------------------------------------------------
		/// <summary>
		/// Get the TimeSpanMod that represents values from input textboxes.
		/// </summary>
		//---------------------------------------------------------------
		public TimeSpanMod TimeSpanModReturnObject
		{
			get
			{
				return timeSpanModReturnObject;
			}
		}

		//---------------------------------------------------------------
		// Set input textbox values from TimeSpanMod.
		//---------------------------------------------------------------
		private void SetUIToTimeSpan ( )
		{
			tbDays.Text			= timeSpanModReturnObject.Days.ToString();
			tbHours.Text		= timeSpanModReturnObject.Hours.ToString();
			tbMin.Text			= timeSpanModReturnObject.Minutes.ToString();
			tbSec.Text			= timeSpanModReturnObject.Seconds.ToString();
			tbMilliSec.Text		= timeSpanModReturnObject.Milliseconds.ToString();

			dd					= timeSpanModReturnObject.Days;
			hh					= timeSpanModReturnObject.Hours;
			mm					= timeSpanModReturnObject.Minutes;
			ss					= timeSpanModReturnObject.Seconds;
			mls					= timeSpanModReturnObject.Milliseconds;
		}

		//---------------------------------------------------------------
		// Clear the UI
		//---------------------------------------------------------------
		public override void OkCanelDlgButton3Action ( )
		{
			// called from OKCancelDialog clear button - re-init the return
			// value on the dialog, and call SetUIToTimeSpan() to 
			// re-wire up the input UI with 0's for the current duration value.
			timeSpanModReturnObject = new TimeSpanMod ( 0 );
			// Setting the boxes to zero raises TextChanged, which also clears any error marks and
			// resets the validity flags.
			SetUIToTimeSpan ();
		}

		//---------------------------------------------------------------
		//---------------------------------------------------------------
		private void SetUIControlsVisibility ( )
		{
			//---
			// based upon which controls are enabled, turn on visibility
			// to show only custom input application dialog period controls
			// like minutes, days, hours, seconds, milliseconds.
			//---
			tbDays.Visible		= tbDays.Enabled;
			lbDays.Visible		= tbDays.Enabled;

			tbHours.Visible		= tbHours.Enabled;
			lbHours.Visible		= tbHours.Enabled;

			tbMin.Visible		= tbMin.Enabled;
			lbMins.Visible		= tbMin.Enabled;

			tbSec.Visible		= tbSec.Enabled;
			lbSecs.Visible		= tbSec.Enabled;

			tbMilliSec.Visible	= tbMilliSec.Enabled;
			// Each label shows or hides with its box, so a hidden field leaves no stray caption.
			lbMSecs.Visible		= tbMilliSec.Enabled;

			// set input focus to the first 'visible' input
			// TextBox from top to bottom.
			SetInputFocus ();
		}

		//---------------------------------------------------------------
		// Set 'TimeSpanModReturnObject' value from UI values.
		//---------------------------------------------------------------
		private void SetResetTimeSpanFromUI ( )
		{
			// init the current values
			timeSpanModReturnObject.SetTime ( 0 );

			// bring up current value as set in the UI
			// textboxes.
			timeSpanModReturnObject.Days			= dd;
			timeSpanModReturnObject.Hours			= hh;
			timeSpanModReturnObject.Minutes			= mm;
			timeSpanModReturnObject.Seconds			= ss;
			// Hidden boxes still add their cached values, which came from the starting time span.
			timeSpanModReturnObject.Milliseconds	= mls;
		}

		private void tbSec_Validated ( object sender, EventArgs e )
		{
			ssValid = ValidateInput ( sender, e, "Seconds", ref ss, range0_59 );
		}

		private void tbMin_Validated ( object sender, EventArgs e )
		{
			mmValid = ValidateInput ( sender, e, "Minutes", ref mm, range0_59 );
		}

		private void tbHours_Validated ( object sender, EventArgs e )
		{
			hhValid = ValidateInput ( sender, e, "Hours", ref hh, range0_23 );
		}

		private void TimeSpanDialog_FormClosing ( object sender, FormClosingEventArgs e )
		{
			// Only when every flag is true is the return object rebuilt from the cached values;
			// otherwise it keeps what it held, and the caller should check InputIsValid.
			if ( ddValid && hhValid && mmValid && ssValid && milsValid )
			{
				SetResetTimeSpanFromUI ();
				inputValid		= true;
			}
			else
			{
				// there is a problem with the user input
				inputValid		= false;
			}
		}

		private void tbMilliSec_Validated ( object sender, EventArgs e )
		{
			milsValid = ValidateInput ( sender, e, "Milli-Seconds", ref mls, range0_999 );
		}

		private void tbDays_Validated ( object sender, EventArgs e )
		{
			ddValid = ValidateInput ( sender, e, "Days", ref dd, rangeDays );
		}

		//---------------------------------------------------------------
		/// <summary>
		/// Validate UI Input for range and visual status. 
		/// </summary>
		//---------------------------------------------------------------
		private bool ValidateInput ( object sender, EventArgs e, 
									String textboxName,
									ref int textboxValueHolder, 
									Range validRange )
		{
			bool				r = true;
			TextBox				t = (TextBox)sender;
			// Spaces at either end are trimmed before parsing, so " 5 " counts as 5.
			String				ts = t.Text.Trim();
			IntegerFromString	ifs = new IntegerFromString ( ts );

			// test for valid integer input
			if ( ifs.HasValue == false )
			{
				// input value not an integer enough to resolve - error
				errorProviderTimeSpanDialog.SetError ( t, ifs.ResultMessage );
				// The cached value is left as it was; only the flag returned to the caller shows
				// the failure.
				r = false;
			}
			else
			{
				//test for a valid range
				if ( validRange.IsInRange( ifs.ValueInt32 ) == false )
				{
					// input value out of range
					errorProviderTimeSpanDialog.SetError( t, textboxName + 
						" is out of range " + validRange.ToString() );
					r = false;
				}
				else
				{
					// input is valid, clear any error indicators
					// and set the return value
					errorProviderTimeSpanDialog.SetError( t, "" );
					r = true;
					// The ref field is written only on success, so a bad entry never replaces the
					// last good value.
					textboxValueHolder = ifs.ValueInt32;
				}
			}

			return r;
		}

		//---------------------------------------------------------------
		private void tbSec_TextChanged ( object sender, EventArgs e )
		{
			// Checking on every keystroke keeps the error icon current while typing; Validated
			// repeats the check when focus leaves.
			ssValid = ValidateInput ( sender, e, "Seconds", ref ss, range0_59 );
		}

		//---------------------------------------------------------------
		private void tbMilliSec_TextChanged ( object sender, EventArgs e )
		{
			milsValid = ValidateInput ( sender, e, "Milli-Seconds", ref mls, range0_999 );
		}

		//---------------------------------------------------------------
		private void tbHours_TextChanged ( object sender, EventArgs e )
		{
			hhValid = ValidateInput ( sender, e, "Hours", ref hh, range0_23 );
		}

		//---------------------------------------------------------------
		private void tbDays_TextChanged ( object sender, EventArgs e )
		{
			ddValid = ValidateInput ( sender, e, "Days", ref dd, rangeDays );
		}

		//---------------------------------------------------------------
		private void tbMin_TextChanged ( object sender, EventArgs e )
		{
			mmValid = ValidateInput ( sender, e, "Minutes", ref mm, range0_59 );
		}

		private void TimeSpanDialog_Activated ( object sender, EventArgs e )
		{
			SetInputFocus ();
		}

		private void SetInputFocus ()
		{
			for ( int i = 0; i < txtBoxes.Length; i++ )
			{
				// Enabled is tested rather than Visible, since Visible reads false until the form
				// is shown, but the two are kept equal.
				if ( txtBoxes[i].Enabled == true )
				{
					txtBoxes[i].Focus ();
					break;
				}
			}
		}
	}
}
