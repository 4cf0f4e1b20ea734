/*
 * Holds one time-of-day range with a numeric Id2 and a display name; a list of these is searched
 * by Id2 through Identify, and GetRange and ToString build the display text from the two times.
 */
using System;
using System.Collections.Generic;
using Sollemex.UtilsBase;

namespace Sollemex.Utils
{
	/// <summary>
	/// A named time-of-day range that schedules refer to by Id2 (Schedule.TimePeriods).
	/// </summary>
	[Serializable()]
	public class TimePeriod : IIdentify, ICloneable
	{
		private string id = "";
		private int id2;
		private string name = "";
		private DateTime startTime = DateInfo.Today;
		private DateTime endTime = DateInfo.TodayMidnight;

		public TimePeriod()
		{
			// Each new period gets its own Id2 and a default name, and the two-argument
			// constructor keeps them because it runs this one first.
			this.id2 = SSUtils.GetStandardIdInt();
			this.name = "TimePeriod-" + SSUtils.GetStandardStringIdShort();
		}

		public TimePeriod(DateTime start, DateTime end) : this()
		{
			this.startTime = start;
			this.endTime = end;
		}

		public string Id
		{
			set { id = value; }
			get { return id; }
		}

		public int Id2
		{
			set { id2 = value; }
			get { return id2; }
		}

		public string Name
		{
			set { name = value; }
			get { return name; }
		}

		/// <summary>
		/// Text and Name read and write the same field.
		/// </summary>
		public string Text
		{
			set { name = value; }
			get { return name; }
		}

		public DateTime StartTime
		{
			set { startTime = value; }
			get { return startTime; }
		}

		public DateTime EndTime
		{
			set { endTime = value; }
			get { return endTime; }
		}

		public static int FindTimePeriodById(int id2ToFind, List<TimePeriod> timePeriods)
		{
			return Identify.FindInListReturnIndex(id2ToFind, timePeriods);
		}

		/// <summary>
		/// False when the start time of day is later than the end time of day.
		/// </summary>
		public bool IsValid()
		{
			// Only the time of day is compared, so the dates play no part: 22:00 to 06:00 is
			// invalid, and equal times are valid.
			return startTime.TimeOfDay <= endTime.TimeOfDay;
		}

		public string GetRange()
		{
			return DateInfo.GetTimeOfDayWithSeconds(startTime) + " - " + DateInfo.GetTimeOfDayWithSeconds(endTime);
		}

		public object Clone()
		{
			// A shallow copy is independent here, since every field is a value type or a string.
			return this.MemberwiseClone();
		}

		public override string ToString()
		{
			return name + " (" + GetRange() + ")";
		}
	}
}
