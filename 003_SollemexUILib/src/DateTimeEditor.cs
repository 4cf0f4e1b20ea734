/*
 * Wraps one DateTimePicker in an OK/Cancel dialog, with the displayed format chosen by index.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sollemex.UILib
{
	/// <summary>
	/// Edits one DateTime. FormatOfEditor picks what the picker shows: 0 date and time, 1 date,
	/// 2 time of day (ScheduleEditor.FormatOfTimeOfDay).
	/// </summary>
	public class DateTimeEditor : OKCancelDialog
	{
		private static string[] editorFormats = { "ddd dd MMM yyyy  h:mm:ss tt", "ddd dd MMM yyyy", "h:mm:ss tt" };

		public int FormatOfEditor
		{
			set
			{
				// CustomFormat takes effect because the designer sets Format to Custom; any value
				// outside 0 to 2 throws IndexOutOfRangeException.
				dateTimePicker1.CustomFormat = editorFormats[value];
				// Times of day are stepped with the up-down arrows, as a calendar cannot set them.
				dateTimePicker1.ShowUpDown = (value == 2);
			}
		}

		public string TitleText
		{
			set { Title = value; }
		}

		public DateTime ResultDateTime
		{
			// This is read live from the picker, so it changes only the shown format, never the
			// stored value.
			get { return dateTimePicker1.Value; }
		}

		public DateTimeEditor(DateTime dateTimeIn)
		{
			InitializeComponent();
			panelWorkArea.Controls.Add(dateTimePicker1);
			dateTimePicker1.Location = new Point(4, 8);
			// The value is set before the format, which affects display only.
			dateTimePicker1.Value = dateTimeIn;
			FormatOfEditor = 0;
			Description = "Set the value, then press OK.";
			StartPosition = FormStartPosition.Manual;
			Location = UIUtils.PopupCalcBestLocation(Control.MousePosition, Size);
		}

		#region Windows Form Designer generated code
		private DateTimePicker dateTimePicker1;

		private void InitializeComponent()
		{
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.SuspendLayout();
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.AccessibleName = "Date and Time";
			this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker1.Location = new System.Drawing.Point(8, 24);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.Size = new System.Drawing.Size(220, 20);
			this.dateTimePicker1.TabIndex = 0;
			// 
			// DateTimeEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(300, 120);
			this.Controls.Add(this.dateTimePicker1);
			this.DescriptionVisible = true;
			this.Name = "DateTimeEditor";
			this.Text = "Date and Time Editor";
			this.Controls.SetChildIndex(this.dateTimePicker1, 0);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
