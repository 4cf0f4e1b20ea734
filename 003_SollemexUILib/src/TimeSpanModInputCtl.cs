using System;
using System.Windows.Forms;
using Sollemex.Utils;

namespace Sollemex.UILib {
    /// <summary>
    /// This UserControl implements a user control that allows a developer
    /// to have a TimeSpanMod control on a form and interact with it.
    /// </summary>
    public partial class TimeSpanModInputCtl : UserControl {

        /// <summary>
        /// Constructor
        /// </summary>
        public TimeSpanModInputCtl() {
            InitializeComponent();
            // Visibility follows Enabled, so the days and milliseconds fields start hidden.
            // Callers turn them on through EnableDaysTextbox and EnableMilliSecondsTextbox.
            tbDays.Enabled=false; // disabled by default....
            tbMilliSec.Enabled = false; // disabled by default....
            ResetUI();
        }

        Range range0_59 = new Range(0, 59);
        Range range0_23 = new Range(0, 23);
        Range range0_999 = new Range(0, 999);
        Range rangeDays = new Range(0, 24);

        TimeSpanMod timeSpanModObject=new TimeSpanMod(0);

        /// <summary>
        /// Flags start true so IsValidValue holds before any text is checked. Each one changes only
        /// when its own box raises TextChanged.
        /// </summary>
        bool ddValid=true;
        bool hhValid=true;
        bool mmValid=true;
        bool ssValid=true;
        bool milsValid=true;

        public theTextChangedCallbackHandler TextChangedCallbackHandler {
            get { return textChangedCallbackHandler;  }
            set { textChangedCallbackHandler = value;  }
        }

        public TimeSpanMod TimeSpanModObject {
            get { return timeSpanModObject;}
            // The control keeps the result of Clone, not the caller's object. Visibility is set
            // first, then the text, whose TextChanged handlers validate every field again.
            set { timeSpanModObject = (TimeSpanMod)value.Clone(); 
                     SetUIControlsVisibility(); SetUIToTimeSpan(); }
        }

        /// <summary>
        /// Hidden fields still count, because SetUIToTimeSpan fills and validates their text as
        /// well.
        /// </summary>
        public bool IsValidValue {
            get { if (ddValid && hhValid && mmValid && ssValid && milsValid)
                                              { return true; } else { return false; } }
        }

        public bool EnableMilliSecondsTextbox { get { return tbMilliSec.Enabled; } set { tbMilliSec.Enabled = value; SetUIControlsVisibility(); } }
        public bool EnableDaysTextbox { get { return tbDays.Enabled; } set { tbDays.Enabled = value; SetUIControlsVisibility(); } }
        public bool EnableHoursTextbox { get { return tbHours.Enabled; } set { tbHours.Enabled = value; SetUIControlsVisibility(); } }
        public bool EnableMinutesTextbox { get { return tbMin.Enabled; } set { tbMin.Enabled = value; SetUIControlsVisibility();  } }
        public bool EnableSecondsTextbox { get { return tbSec.Enabled; } set { tbSec.Enabled = value; SetUIControlsVisibility();  } }

        /// <summary>
        /// This resets the UI to the current timespanmod that has been set.
        /// </summary>
        public void ResetUI() {
            SetUIControlsVisibility();
            SetUIToTimeSpan();
        }

        /// <summary>
        /// This hides and shows labels and text boxes.
        /// Allows them to be disabled or enabled, which hides and shows the 
        /// text boxes and labels of 'days' 'hours' etc.
        /// </summary>
        private void SetUIControlsVisibility() {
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
        /// Update the UI to the values in the timeSpanModObject.
        /// </summary>
        private void SetUIToTimeSpan() {
            // Each Text assignment that changes a box's text raises its TextChanged handler. The
            // handler validates the text, writes the value back and can call the callback, so one
            // call may notify up to five times.
            tbDays.Text = timeSpanModObject.Days.ToString();
            tbHours.Text = timeSpanModObject.Hours.ToString();
            tbMin.Text = timeSpanModObject.Minutes.ToString();
            tbSec.Text = timeSpanModObject.Seconds.ToString();
            tbMilliSec.Text = timeSpanModObject.Milliseconds.ToString();
            // The holders are also set here directly, since a handler only writes its holder when
            // the text passes validation.
            dd = timeSpanModObject.Days;
            hh = timeSpanModObject.Hours;
            mm = timeSpanModObject.Minutes;
            ss = timeSpanModObject.Seconds;
            mls = timeSpanModObject.Milliseconds;
        }

        #region data range checking
        /// <summary>
        /// On invalid text the TimeSpanMod keeps its last valid seconds and the callback is not
        /// called, so the object can differ from what the box shows. Check IsValidValue before
        /// using it.
        /// </summary>
        private void tbSec_TextChanged(object sender, EventArgs e) {
            ssValid = ValidateInput(sender, e, "Seconds", ref ss, range0_59);
            if (ssValid)
            {
                timeSpanModObject.Seconds = ss;
                if (textChangedCallbackHandler != null)
                    textChangedCallbackHandler();
            }
        }

        // Milliseconds
        private void tbMilliSec_TextChanged(object sender, EventArgs e) {
            milsValid = ValidateInput(sender, e, "Milli-Seconds", ref mls, range0_999);
            if (milsValid)
            {
                timeSpanModObject.Milliseconds = mls;
                if (textChangedCallbackHandler != null)
                    textChangedCallbackHandler();
            }
        }

        // Hours
        private void tbHours_TextChanged(object sender, EventArgs e) {
            hhValid = ValidateInput(sender, e, "Hours", ref hh, range0_23);
            if (hhValid)
            {
                timeSpanModObject.Hours = hh;
                if (textChangedCallbackHandler != null)
                    textChangedCallbackHandler();
            }

        }

        // Days
        private void tbDays_TextChanged(object sender, EventArgs e) {
            ddValid = ValidateInput(sender, e, "Days", ref dd, rangeDays);
            if (ddValid)
            {
                timeSpanModObject.Days = dd;
                if (textChangedCallbackHandler != null)
                    textChangedCallbackHandler();
            }
        }

        // Minutes
        private void tbMin_TextChanged(object sender, EventArgs e) {
            mmValid = ValidateInput(sender, e, "Minutes", ref mm, range0_59);

            if (mmValid)
            {
                timeSpanModObject.Minutes = mm;
                if (textChangedCallbackHandler != null)
                    textChangedCallbackHandler();
            }
        }

        /// <summary>
        /// Validate and parse a textbox input against a Range
        /// object, set the errorProvider if it is in error.
        /// <para>
        /// textboxValueHolder returns  a valid, numeric in-range value if
        /// the return is true. Otherwise it is not touched.
        /// </para>
        /// </summary>
        private bool ValidateInput(object sender, EventArgs e, 
             string textboxName, ref int textboxValueHolder,  Range validRange) {
            // The sender must be a TextBox, or the cast throws. Surrounding spaces are trimmed
            // before parsing.
            bool retVal=true;
            TextBox tb = (TextBox)sender;
            string txtBoxVal = tb.Text.Trim();
            IntegerFromString tbInpVal = new IntegerFromString(txtBoxVal);

            // Wasn't a number at all, leave with invalid state
            // Is Integer flag was false.
            if (!tbInpVal.HasValue)
            {
                errorProviderTimeSpanDialog.SetError(tb, tbInpVal.ResultMessage);
                retVal=false;
            }
            else
            {
                // it was an Integer
                bool inRange = validRange.IsInRange(tbInpVal.ValueInt32);
                if (!inRange) {
                    errorProviderTimeSpanDialog.SetError(tb, textboxName + " is out of range " + validRange.ToString());
                    retVal=false;
                }
                else {

                    // in range it is valid, operations should enable their OK button.
                    errorProviderTimeSpanDialog.SetError(tb, "");
                    // The empty message above removes any earlier error icon from this box.
                    retVal=true;
                    textboxValueHolder = tbInpVal.ValueInt32; // set the external variable.
                }
            }
            return retVal;
        }

        /// <summary>
        /// The callback takes no arguments, so read TimeSpanModObject for the value. It runs only
        /// after a field passes validation.
        /// </summary>
        public delegate void theTextChangedCallbackHandler();
        theTextChangedCallbackHandler textChangedCallbackHandler;
        #endregion data range checking

        /// <summary>
        /// Last valid value per field. ValidateInput writes them only on success.
        /// </summary>
        int dd;
        int hh;
        int mm;
        int ss;
        int mls;
    }
}
