using System;
using System.ComponentModel;
using System.Windows.Forms;
using
    System.Diagnostics;
using Sollemex.Utils;

namespace Sollemex.UILib
{
    public partial class ScheduleTimeEditor : OKCancelDialog
    {
        // This indicates the CheckBox at left for enable/disabled.
        bool enableCheckBoxVisible;

        // Favorite Schedule to get a copy of 
        private Schedule scheduleFavorite;

        // This is the internal reference to a schedule object that we create and manipulate, 
        // and should we choose, save to an external reference.
        public Schedule ResultSchedule { get { return schedObj; } }
        /// <summary>
        /// Edits go to the Clone() result, or to a new Schedule when null is passed; callers read
        /// it back through ResultSchedule.
        /// </summary>
        private Schedule schedObj;
        /// <summary>
        /// Starts false, so the first click picks midnight and the clicks then alternate with noon,
        /// whatever the picker currently shows.
        /// </summary>
        private bool timeSet12AM = false;

        public bool EnableCheckBoxVisible { get { return enableCheckBoxVisible; }
            set {
                enableCheckBoxVisible = value;
                cbEnableTimeCtl.Visible     = enableCheckBoxVisible;
                panelEnableCheckBox.Visible = enableCheckBoxVisible;
                ReSizeUI();
            }
        }

        public Schedule ScheduleFavorite { get { return scheduleFavorite; } set { scheduleFavorite = value; } }

        //*************************************************************************
        // ScheduleTimeEditor.cTor
        public ScheduleTimeEditor(Schedule aScheduleIn)
        {
            InitializeComponent();
            if (aScheduleIn == null)
                schedObj = new Schedule();
            else
                schedObj = (Schedule)aScheduleIn.Clone();
            cbEnableTimeCtl.Checked = schedObj.Enable;

            if (schedObj != null)
                dateTimePickerStartTime.Value = schedObj.StartTime;
            UIUpdateForTimerChanged();

            toolTipSetToNow.SetToolTip(btStartSetToNow, "Set To Now.");

            Description = "Edit the time, then click Ok.";
            // Set last, so the height is recalculated after the enable row is hidden.
            EnableCheckBoxVisible = false;
        }

        public void ReSizeUI()
        {
            int buttonRowHeight = 20;

            // The non-client height plus the room below the work area, where the button row is,
            // so the dialog ends that far below the table.
            buttonRowHeight = this.Height - panelWorkArea.Bottom;

            int height = tableLayoutPanelEditCtls.Bottom + buttonRowHeight;
            this.Height = height;
        }

        // ScheduleTimeEditor.cbEnableTimeCtl_CheckedChanged
        private void cbEnableTimeCtl_CheckedChanged(object sender, EventArgs e)
        {
            schedObj.Enable = cbEnableTimeCtl.Checked;
        }


        // ScheduleTimeEditor.btStartSetToNow_Click
        private void btStartSetToNow_Click(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            dateTimePickerStartTime.Value = now;
            // EndTime always tracks StartTime, so this editor holds one instant.
            schedObj.StartTime = now;
            schedObj.EndTime = now;
            UIUpdateForTimerChanged();
        }

        // ScheduleTimeEditor.UIUpdateForTimerChanged
        private void UIUpdateForTimerChanged()
        {
            tbSchedText.Text = DateInfo.GetTimeOfDayWithSeconds(schedObj.StartTime);
        }

        // ScheduleTimeEditor.dateTimePickerStartTime_ValueChanged
        private void dateTimePickerStartTime_ValueChanged(object sender, EventArgs e)
        {
            schedObj.StartTime = dateTimePickerStartTime.Value;
            schedObj.EndTime = dateTimePickerStartTime.Value;

            UIUpdateForTimerChanged();
        }

        // ScheduleTimeEditor.bt12AMPM_Click
        private void bt12AMPM_Click(object sender, EventArgs e)
        {
            timeSet12AM = !timeSet12AM;
            DateTime time;
            if (timeSet12AM)
                time = DateTime.Today; // It's already 12 AM today.
            else
                time = DateInfo.TodayNoon;

            dateTimePickerStartTime.Value = time;
            schedObj.StartTime = time;
            schedObj.EndTime = time;
            UIUpdateForTimerChanged();
        }
    }
}
