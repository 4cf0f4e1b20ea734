using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Sollemex.UtilsBase;

namespace Sollemex.Utils
{
[Serializable()]
	public class Schedule : IIdentify
	{

#region "=======================Shared Variables and Methods"

		public const int TOSTRING_STARTTIME = 0;

		/// <summary>
		/// Bits in flagsMisc. These masks share values with the flagsTimerType masks below, and
		/// that is safe only because each set reads a different field.
		/// </summary>
		public const Int32 MASK_UsesTimePeriod = 0b100;
		public const Int32 MASK_UseMonthlyOccurence = 0b1000;
		public const Int32 MASK_UseRepeatFrequency = 0b1_0000;

		/// <summary>
		/// Bits in flagsTimerType. ApplyDateRange shares 0b1000 with UseMonthlyOccurence but is
		/// stored apart from it.
		/// </summary>
		public const Int32 MASK_ExcludeWeekends = 0b0000_0010;
		public const Int32 MASK_ApplyDateRange = 0b0000_1000;

		/// <summary>
		/// These values index scheduleRepeatTypes and scheduleRepeatTypeUnits, so their order must
		/// match those arrays.
		/// </summary>
		public const int REPEAT_Daily = 0;
		public const int REPEAT_Weekly = 1;
		public const int REPEAT_MonthlyByDate = 2;
		public const int REPEAT_MonthlyByDay = 3;
		public const int REPEAT_Yearly = 4;


		public static int ToStringFormat
		{
			set
			{
				toStringFormat = value;
			}
			get
			{
				return toStringFormat;
			}
		}

		public static bool ShowDateDescription
		{
			set
			{
				showDateDescription = value;
			}
			get
			{
				return showDateDescription;
			}
		}


		public static int TestDurationInDays
		{
			set
			{
				// Zero is replaced by the default because an unset value read back from XML is 0.
				// This means a duration of zero days can never be stored.
				int val = value;
				//Check for zero for xml persisience;
				if (val == 0) { val = 180; }
				testDurationInDays = val;
			}
			get
			{
				return testDurationInDays;
			}
		}


		public static List<TimePeriod> TimePeriods
		{
			set
			{
				timePeriods = value;
			}
			get
			{
				return timePeriods;
			}
		}



#endregion


#region "Member Variables"


		/// <summary>
		/// Static settings like this one are shared by every Schedule, so changing them changes how
		/// all instances describe themselves.
		/// </summary>
		private static int toStringFormat = TOSTRING_STARTTIME;
		private static bool showDateDescription = false; //Shows only times if false.

		private DateTime startDate = DateInfo.Today;
		private DateTime startTime = DateInfo.Today;

		private string id = "";

		private DateTime endDate = DateInfo.Today;
		private DateTime endTime = DateInfo.TodayMidnight;

		private string name = "";

		private string timePeriodId = "";

		private static int testDurationInDays = 180;//Six Months.

		private static List<TimePeriod> timePeriods = new List<TimePeriod>();

		// A dictionary of repeat types and there names would seem to be the best index to
		// the repeat types.

		// 0 Daily
		// 1 Weekly
		// 2 Monthly
		public static string[] scheduleRepeatTypes = { "Daily",
													  "Weekly",
													  "Monthly by Date"
	};

		public static string[] scheduleRepeatTypeUnits = { "days",
													  "weeks",
													  "months"
		};

		private bool enable = true;
		private int repeatType = REPEAT_Daily;
		private int repeatFrequency = 2; // 1 = every unit, 2 = every other unit

		private int id2; //An Int32 version of Id.

		private int timePeriodId2; //An Int32 version of timePeriodId.

		// These flags control how this is used.  In some cases the times themselves
		// will have to speak for how thes are to be used. Certain flags may be
		// mutually exclusive.
		private UInt32 flagsMisc;
		private UInt32 flagsTimerType;

		public UInt32 flagsDayOfWeek;
		public UInt32 flagsMonthlyOccurrence; //Use UseMonthlyOccurence and monthlyOccurrenceStrings for propper access.
		public UInt32 flagsDatesOfMonth;

#endregion


		public Schedule()
		{
			this.id2 = SSUtils.GetStandardIdInt();
			this.name = "Schedule-" + SSUtils.GetStandardStringIdShort();

		}


		public object Clone()
		{
			// Memberwise copy: the clone keeps the same Id, Id2 and Name, so it is not a new
			// identity. Only the fields are copied, and statics such as the TimePeriods list are
			// shared anyway.
			return this.MemberwiseClone();
		}


		#region "Public Properties"

		public DateTime StartDate
		{
			set
			{
				startDate = value;

			}
			get
			{
				return startDate;
			}
		}

		public DateTime StartTime
		{
			set
			{
				startTime = value;
			}
			get
			{
				return startTime;
			}
		}

		public string Id
		{
			set
			{
				id = value;
			}
			get
			{
				return id;
			}
		}

		public DateTime EndDate
		{
			set
			{
				endDate = value;
			}
			get
			{
				return endDate;
			}
		}

		public DateTime EndTime
		{
			set
			{
				endTime = value;
			}
			get
			{
				return endTime;
			}
		}

		public int Id2
		{
			set
			{
				id2 = value;
			}
			get
			{
				// Zero means unassigned. A fresh id is issued lazily on first read, so a stored
				// value of 0 never comes back from the getter.
				if (id2 == 0)
				{
					id2 = SSUtils.GetStandardIdInt();
				}
				return id2;
			}
		}

		public string Text
		{
			set
			{
				name = value;
			}
			get
			{
				return name;
			}
		}

		public string Name
		{
			set
			{
				name = value;
			}
			get
			{
				return name;
			}
		}


		public int TimePeriodId2
		{
			set
			{
				this.timePeriodId2 = value;
			}
			get
			{
				return timePeriodId2;
			}
		}

		public string TimePeriodId
		{
			set
			{
				this.timePeriodId = value;
			}
			get
			{
				return timePeriodId;
			}
		}

		public bool UsesTimePeriod
		{
			set
			{
				flagsMisc = SSUtils.BitFlagSet(flagsMisc, MASK_UsesTimePeriod, value);
			}
			get
			{
				return SSUtils.IsBitSet(flagsMisc, MASK_UsesTimePeriod);
			}
		}

		public bool UseMonthlyOccurence
		{
			set
			{
				flagsMisc = SSUtils.BitFlagSet(flagsMisc, MASK_UseMonthlyOccurence, value);
			}
			get
			{
				return SSUtils.IsBitSet(flagsMisc, MASK_UseMonthlyOccurence);
			}
		}

		public bool UseRepeatFrequency
		{
			set
			{
				flagsMisc = SSUtils.BitFlagSet(flagsMisc, MASK_UseRepeatFrequency, value);
			}
			get
			{
				return SSUtils.IsBitSet(flagsMisc, MASK_UseRepeatFrequency);
			}
		}

		public bool ApplyDateRange
		{
			set
			{
				flagsTimerType = SSUtils.BitFlagSet(flagsTimerType, MASK_ApplyDateRange, value);
			}
			get
			{
				return SSUtils.IsBitSet(flagsTimerType, MASK_ApplyDateRange);
			}
		}

		public bool ExcludeWeekendDates
		{
			set
			{
				flagsTimerType = SSUtils.BitFlagSet(flagsTimerType, MASK_ExcludeWeekends, value);
			}
			get
			{
				return SSUtils.IsBitSet(flagsTimerType, MASK_ExcludeWeekends);
			}
		}

		//This is a flag
		public bool Enable
		{
			set
			{
				enable = value;
			}
			get
			{
				return enable;
			}
		}

		public int RepeatType
		{
			set
			{
				repeatType = value;
			}
			get
			{
				return repeatType;
			}
		}

		public int RepeatFrequency
		{
			set
			{
				repeatFrequency = value;
			}
			get
			{
				return repeatFrequency;
			}
		}

#endregion

		#region "Public Funtions"

		public override string ToString()
		{
			string st;

			// Both branches give the same text, so ToStringFormat has no effect on the output at
			// present.
			if (toStringFormat == TOSTRING_STARTTIME)
			{
				st = DateInfo.GetTimeOfDayWithSeconds(startTime);
			}
			else
			{
				st = DateInfo.GetTimeOfDayWithSeconds(startTime);
			}

			return st;
		}

		public void SetTimeRangeToPointInTime()
		{
			// Turns the start time into a half-second window, so a range check against start and
			// end can match a single instant. Schedules that use a named period are left alone.
			if (!this.UsesTimePeriod) { this.endTime = this.startTime.AddMilliseconds(500); }
		}

		public string GetTimeRange()
		{
			string desc = "";


			desc = "*Period-24 Hours";

			if (UsesTimePeriod)
			{
				if (timePeriods != null)
				{
					// The lookup uses the numeric TimePeriodId2, not the string TimePeriodId, so
					// only the int id needs to be kept in step with the shared list.
					int index = TimePeriod.FindTimePeriodById(this.TimePeriodId2,
																timePeriods);
					if (index > -1)
					{
						desc = "Period-" + timePeriods[index].Name;
					}
					else
					{
						desc = "ERROR, Period Id=" + this.TimePeriodId2.ToString()
																  + ", Not Found. ";
					}
				}
				else
				{
					desc = "ERROR, Period Not Set.";
				}
			}
			else
			{
				TimePeriod tp = new TimePeriod(startTime, endTime);
				desc = tp.GetRange();
			}

			return desc;
		}

		public string GetDescription()
		{

			if (!showDateDescription)
			{
				return GetTimeRange();
			}

			// A dictionary of repeat types and there names would seem to be the best index to
			// the repeat types.  See scheduleRepeatTypes above.
			string granPeriod = "Repeats: " + scheduleRepeatTypes[repeatType];


			string meatOfDescription = ""; //The bits computed from flags.
			string dateRangeDescription = "";
			string day = "";
			string date = "";
			string frequency = "";
			string amhmDesc = "";
			string wdDesc = "";

			if (this.RepeatType == REPEAT_Daily)
			{

				granPeriod += ".";
			}

			if (this.RepeatType == REPEAT_Weekly)
			{
				meatOfDescription = " on ";

				for (int indx = 0; indx < DateInfo.daysOfWeekAbbrevs.Length; indx++)
				{
					// The bit index follows the position in daysOfWeekAbbrevs, so bit 0 is the
					// first abbreviation.
					if (SSUtils.IsBitSet(this.flagsDayOfWeek, indx))
					{
						meatOfDescription = meatOfDescription +
											DateInfo.daysOfWeekAbbrevs[indx] + ",";
					}
				}
				//Strip the last comma.
				meatOfDescription = meatOfDescription.Substring(0, meatOfDescription.Length - 1);
				meatOfDescription += ". ";


				if (this.UseMonthlyOccurence)
				{
					amhmDesc += "On ";

					for (int indx = 0; indx < DateInfo.monthlyOccurrenceStrings.Length; indx++)
					{
						// The loop is bounded by monthlyOccurrenceStrings but reads
						// monthlyOccurrenceAbbrevs, so the two arrays must be the same length.
						if (SSUtils.IsBitSet(this.flagsMonthlyOccurrence, indx))
						{
							amhmDesc = amhmDesc +
												DateInfo.monthlyOccurrenceAbbrevs[indx] + ",";
						}
					}
					//Strip the last comma.
					amhmDesc = amhmDesc.Substring(0, amhmDesc.Length - 1);
					amhmDesc += " Monthly Occurrence. ";
				}

			}

			if (this.RepeatType == REPEAT_MonthlyByDate)
			{
				day = " on day ";
				for (int indx = 0; indx < DateInfo.datesOfMonthStrings.Length; indx++)
				{
					if (SSUtils.IsBitSet(this.flagsDatesOfMonth, indx))
					{
						day = day +
							DateInfo.datesOfMonthStrings[indx] + ",";
					}
				}
				//Strip the last comma.
				day = day.Substring(0, day.Length - 1);
				day += ". ";
			}


			// Dates range section
			if (this.UseRepeatFrequency)
			{
				frequency += " Every " + repeatFrequency.ToString() + " " + scheduleRepeatTypeUnits[repeatType] + ". ";
			}


			if (this.ApplyDateRange)
			{
				// Only the calendar dates are compared. The time parts of startDate and endDate do
				// not matter.
				if (this.startDate.Date == this.endDate.Date)
				{
					//Only one date
					dateRangeDescription = ", Only on ";
					dateRangeDescription += this.startDate.ToShortDateString();
				}
				else
				{
					dateRangeDescription = " From ";
					dateRangeDescription += this.startDate.ToShortDateString() + " to " +
													  this.endDate.ToShortDateString();
				}

			}
			else
			{
				// Without ApplyDateRange, endDate is ignored and the text always states an open
				// end.
				dateRangeDescription = " Starts " + this.startDate.ToShortDateString() +
																" [No end date.]";
			}

			if (this.ExcludeWeekendDates)
			{
				wdDesc += " Exclude Weekends.";
			}

			// The parts are joined as they stand. Their leading spaces and periods make the
			// separators, and unused parts are empty strings.
			return (this.GetTimeRange() + ". " + granPeriod + meatOfDescription + amhmDesc + day +
			   frequency + dateRangeDescription + wdDesc);
		}

#endregion

	}
}


namespace Sollemex.Utils
{
	[Serializable()]
	public class NameIntValuePair : System.IComparable
	{
		private string name = "New";
		private Int32 intValue;
		private bool useAscendingSort = true;




		public Int32 IntValue
		{
			set
			{
				intValue = value;
			}
			get
			{
				return intValue;
			}
		}

		public string Name
		{
			set
			{
				name = value;
			}
			get
			{
				return name;
			}
		}

		public bool UseAscendingSort
		{
			set
			{
				useAscendingSort = value;
			}
			get
			{
				return useAscendingSort;
			}
		}

		//To be used with Drop downs or filters
		public NameIntValuePair()
		{
		}

		public NameIntValuePair(Int32 intValueIn)
		{
			this.intValue = intValueIn;
			this.name = this.intValue.ToString();
		}

		public NameIntValuePair(string nameIn, Int32 intValueIn)
		{
			this.name = nameIn;
			this.intValue = intValueIn;
		}

		public override string ToString()
		{
			return (this.name + ", " + this.intValue.ToString());
		}


		#region Implementation of IComparer

		public int CompareTo(Object obj)
		{
			if (obj is NameIntValuePair)
			{
				NameIntValuePair aps = (NameIntValuePair)obj;
				if (useAscendingSort)
				{
					// String.Compare here is culture-sensitive. The sort order comes from this
					// instance's flag only, so two items whose flags differ can compare
					// inconsistently.
					return String.Compare(this.Name, aps.Name);
				}
				else
				{
					return (String.Compare(this.Name, aps.Name) * (-1));
				}

			}
			else
				throw new ArgumentException("Object is not an ArraySorter -- cannot be sorted. ");
		}


		public static string[] GetNameArray(ArrayList aList)
		{
			string[] entries;
			entries = new string[aList.Count];
			int indx = 0;
			// The foreach casts every element, so a list holding anything else throws
			// InvalidCastException. An empty list gives an empty array.
			foreach (NameIntValuePair entry in aList)
			{
				entries[indx] = entry.Name;
				indx++;
			}
			return entries;

		}

		public static Int32[] GetIntValueArray(ArrayList aList)
		{
			Int32[] entries;
			entries = new Int32[aList.Count];
			int indx = 0;
			foreach (NameIntValuePair entry in aList)
			{
				entries[indx] = entry.IntValue;
				indx++;
			}
			return entries;

		}

		public static string NameIntValuePairArrayListToString(ArrayList aList)
		{
			string st = "";
			foreach (NameIntValuePair val in aList)
			{
				// A null Name throws NullReferenceException here.
				st = st + val.IntValue.ToString() + " : " + val.Name.ToString() + SSUtils.crlf;
			}
			return st;
		}


		#endregion

	}
}
namespace Sollemex.Utils
{
	[Serializable()]
	public class NameObjectValuePair : System.IComparable
	{
		private object valueObject = new object();
		private string name = "New";
		private bool useAscendingSort = true;

		public object ValueObject
		{
			set
			{
				valueObject = value;
			}
			get
			{
				return valueObject;
			}
		}

		public string Name
		{
			set
			{
				name = value;
			}
			get
			{
				return name;
			}
		}

		public bool UseAscendingSort
		{
			set
			{
				useAscendingSort = value;
			}
			get
			{
				return useAscendingSort;
			}
		}

		//To be used with Drop downs or filters
		public NameObjectValuePair()
		{
		}



		public NameObjectValuePair(string nameIn, object valueObjectIn)
		{
			this.name = nameIn;
			this.valueObject = valueObjectIn;

		}

		public override string ToString()
		{
			// valueObject can be set to null, and ToString then throws.
			return (this.name + ", " + this.valueObject.ToString());
		}


		#region Implementation of IComparer

		public int CompareTo(Object obj)
		{
			if (obj is NameObjectValuePair)
			{
				NameObjectValuePair aps = (NameObjectValuePair)obj;
				if (useAscendingSort)
				{

					return String.Compare(this.Name, aps.Name);
				}
				else
				{

					return (String.Compare(this.Name, aps.Name) * (-1));
				}

			}
			else
				throw new ArgumentException("Object is not an ArraySorter -- cannot be sorted. ");
		}

		#endregion
	}
}

namespace Sollemex.Utils
{
	/// <summary>
	/// The SKU structure represents a product size, or type.
	/// Each member is a component of the SKU. The SKU is
	/// persisted in the following form:
	///
	/// A.B.C.D
	///
	/// Where:
	/// A is the product Id.
	/// B is the product Edition.
	/// C is the product Version.
	/// D is the product Release.
	///
	/// The SKU properties have their values stored as strings
	/// for heigened portability.
	///
	/// As of this writing a typical SKU looks like this:
	/// 1.1.1.1
	/// </summary>
	[Serializable()]
	public struct SKU
	{
		private bool isValid;
		private string productId;
		private string edition;
		private string version;
		private string release;

		/// <summary>
		/// Returns true if the string from whence this SKU came, was in a valid SKU format.
		/// </summary>
		public bool IsValid
		{
			get { return isValid; }
		}

		public string ProductId
		{
			set
			{
				productId = value;

			}
			get
			{
				return productId;
			}
		}
		public int ProductIdInt
		{
			set
			{
				productId = value.ToString();
			}
			get
			{
				int id = 0;
				id = SSUtils.ConvertStringToInt(productId, false);
				return id;
			}
		}

		public string Edition
		{
			set
			{
				edition = value;

			}
			get
			{
				return edition;
			}
		}

		public string EditionName
		{
			get { return GetEditionName(); }
		}

		public int EditionInt
		{
			set
			{
				edition = value.ToString();
			}
			get
			{
				int id = 0;
				id = SSUtils.ConvertStringToInt(edition, false);
				return id;
			}
		}

		public string Version
		{
			set
			{
				version = value;

			}
			get
			{
				return version;
			}
		}

		public int VersionInt
		{
			set
			{
				version = value.ToString();
			}
			get
			{
				int id = 0;
				id = SSUtils.ConvertStringToInt(version, false);
				return id;
			}
		}

		public string Release
		{
			set
			{
				release = value;

			}
			get
			{
				return release;
			}
		}

		public int ReleaseInt
		{
			set
			{
				release = value.ToString();
			}
			get
			{
				int id = 0;
				id = SSUtils.ConvertStringToInt(release, false);
				return id;
			}
		}

		/// <summary>
		/// Creates an SKU from a string in the form 1.1.1.1.  Each part is trimmed of spaces,
		/// and the SKU is valid only when there are four parts and each is an integer.
		/// </summary>
		/// <param name="skuIn">Any string, usually a SKU in the form: 1.1.1.1</param>
		public SKU(string skuIn)
		{
			productId = "0";
			edition = "0";
			version = "0";
			release = "0";
			isValid = false;
			// Split on '.' needs exactly four parts. "1.1.1" or "1.1.1.1.1" leaves every part "0"
			// and IsValid false. A null skuIn throws before any check.
			string[] splits = skuIn.Split('.');
			if (splits.Length == 4)
			{


				productId = splits[0].Trim();
				edition = splits[1].Trim();
				version = splits[2].Trim();
				release = splits[3].Trim();
				// The parts are kept as written even if a later check fails, so an invalid SKU
				// such as "1.x.1.1" still echoes its text through ToString.
				isValid = true;

				//Make sure the SKU has all legal integer formats
				for (int i = 0; i < splits.Length; i++)
				{
					// Int64.Parse accepts values beyond Int32, so "1.1.1.99999999999" is marked
					// valid while the Int getters still go through ConvertStringToInt.
					IntegerFromString ifs = new IntegerFromString(splits[i].Trim());
					if (!ifs.HasValue)
					{
						isValid = false;
						break;
					}
				}
			}
		}


		public override string ToString()
		{
			return productId + "." + edition + "." + version + "." + release;
		}

		/// <summary>
		/// The edition number is used as a position in the names of the Edition enum, in
		/// declaration order, not as an enum value. An edition beyond the number of names throws
		/// IndexOutOfRangeException.
		/// </summary>
		private string GetEditionName()
		{
			Type itsType = typeof(Edition);
			string[] names = Enum.GetNames(itsType);
			// This calls the single-argument overload, unlike the Int getters, which pass false.
			int eds = SSUtils.ConvertStringToInt(edition);
			return names[eds];
		}


#region Implementation of IComparer

		public int CompareTo(Object obj)
		{
			if (obj is SKU)
			{
				SKU vr = (SKU)obj;
				if (this.VersionInt > vr.VersionInt)
				{
					return 1;
				}
				else if (this.VersionInt < vr.VersionInt)
				{
					return -1;
				}
				else
				{
					if (this.ReleaseInt > vr.ReleaseInt)
					{
						return 1;
					}
					else
					{
						if (this.ReleaseInt == vr.ReleaseInt)
						{
							return 0;
						}
						else
						{
							return -1;
						}
					}
				}
			}
			else
				return -999999;
		}

#endregion
	}


	[Serializable()]
	public struct RangeCounter
	{
		private Range range;
		private Int64 bumpIncrement;

		private Int64 resetValue;

		private Int64 currentValue;

		public Range Range
		{
			set
			{
				range = value;
			}
			get
			{
				return range;
			}
		}

		public Int64 BumpIncrementInt64
		{
			set
			{
				bumpIncrement = value;

			}
			get
			{
				return bumpIncrement;
			}
		}

		public int BumpIncrement
		{
			set
			{
				bumpIncrement = value;

			}
			get
			{
				// The increment is held as Int64. This getter truncates it to 32 bits when a value
				// set through BumpIncrementInt64 does not fit in an int.
				return (int)bumpIncrement;
			}
		}

		public int ResetValue
		{
			set
			{
				resetValue = value;
			}
			get
			{
				return (int)resetValue;
			}
		}

		public Int64 ResetValueInt64
		{
			set
			{
				resetValue = value;
			}
			get
			{
				return resetValue;
			}
		}

		public Int64 MaxValueInt64
		{
			get
			{
				return this.range.High;
			}
		}

		public Int64 MinValueInt64
		{
			get
			{
				return this.range.Low;
			}
		}

		public int MaxValue
		{
			get
			{
				// The Range property returns the low 32 bits of the stored Int64, so an Int64
				// range that does not fit in an int reads wrongly here.
				return this.range.High;
			}
		}

		public int MinValue
		{
			get
			{
				return this.range.Low;
			}
		}

		public int Value
		{
			set
			{
				currentValue = value;
				// Assigning an out of range value does not clamp it; it wraps it. With range [0 to
				// 9], setting 15 stores 0 and setting -4 stores 9.
				currentValue = FindWrapAroundValue();
			}
			get
			{
				return (int)currentValue;
			}
		}

		public Int64 ValueInt64
		{
			set
			{
				currentValue = value;
				currentValue = FindWrapAroundValue();
			}
			get
			{
				return currentValue;
			}
		}

		public RangeCounter(int rangeLowIn, int rangehighIn, int resetValueIn, int bumpIncrementIn,
																			 int currentValueIn)
		{
			// The Range constructor swaps reversed ends, so (10, 0) gives range [0 to 10]. The
			// reset and current values are stored as given and are not checked against the range.
			range = new Range(rangeLowIn, rangehighIn);
			resetValue = resetValueIn;
			bumpIncrement = bumpIncrementIn;
			currentValue = currentValueIn;
		}

		public RangeCounter(Int64 rangeLowIn, Int64 rangehighIn, Int64 resetValueIn,
										Int64 bumpIncrementIn, Int64 currentValueIn)
		{
			range = new Range(rangeLowIn, rangehighIn);
			resetValue = resetValueIn;
			bumpIncrement = bumpIncrementIn;
			currentValue = currentValueIn;
		}

		/// <summary>
		/// The counter starts at the given low argument, and Reset returns to it. If the arguments
		/// are reversed, that value is the range's High after the swap.
		/// </summary>
		public RangeCounter(int rangeLowIn, int rangehighIn)
		{
			range = new Range(rangeLowIn, rangehighIn);
			resetValue = rangeLowIn;
			bumpIncrement = 1;
			currentValue = rangeLowIn;
		}

		/// <summary>
		/// Wraps to the opposite end instead of clamping: one step past High lands on Low and one
		/// step below Low lands on High. The overshoot is discarded, so with range [0 to 9] and an
		/// increment of 3, a value of 8 bumps to 11 and then wraps to 0, not 1.
		/// </summary>
		Int64 FindWrapAroundValue()
		{
			Int64 val = currentValue;

			if (val > range.HighInt64)
			{
				val = range.LowInt64;
			}
			// This second test runs even after the first has moved the value to Low. It cannot
			// fire then, because Low is never above High once the Range constructor has ordered
			// the ends.
			if (val < range.LowInt64)
			{
				val = range.HighInt64;
			}

			return val;
		}

		public int BumpInReverse()
		{
			// The decrement can take the value out of range. The wrap below then moves it to High,
			// not to High minus the overshoot.
			currentValue -= bumpIncrement;
			if (!range.IsInRange(currentValue))
			{
				currentValue = this.FindWrapAroundValue();
			}
			return (int)currentValue;
		}

		public int Bump()
		{
			// If currentValue plus bumpIncrement overflows Int64, it wraps silently in an
			// unchecked context before the range test runs.
			currentValue += bumpIncrement;
			if (!range.IsInRange(currentValue))
			{
				currentValue = this.FindWrapAroundValue();
			}
			return (int)currentValue;
		}


		public void Reset()
		{
			currentValue = resetValue;

		}

		public override string ToString()
		{
			return this.currentValue.ToString();

		}

	}


	/// <summary>
	/// An integer range that is inclusive of both ends.  So the range [0 to 100]
	/// includes 0 and 100 in the range.  If the ends are given in the wrong order
	/// they are swapped.
	/// </summary>
	[Serializable()]
	public struct Range
	{
		private Int64 high;

		private Int64 low;

		public int High
		{
			set
			{
				high = value;
			}
			get
			{
				return (int)high;
			}
		}

		public int Low
		{
			set
			{
				low = value;
			}
			get
			{
				return (int)low;
			}
		}

		public Int64 HighInt64
		{
			set
			{
				high = value;
			}
			get
			{
				return high;
			}
		}

		public Int64 LowInt64
		{
			set
			{
				low = value;
			}
			get
			{
				return low;
			}
		}

		/// <summary>
		/// Only the constructors call this. The High and Low setters assign directly and can leave
		/// low above high, which makes IsInRange false for every value.
		/// </summary>
		void EnsureLowIsLow()
		{
			if (low > high)
			{
				Int64 swap = low;
				low = high;
				high = swap;
			}
		}

		public Range(int rangeLow, int rangehigh)
		{
			low = rangeLow;
			high = rangehigh;
			EnsureLowIsLow();
		}

		public Range(Int64 rangeLow, Int64 rangehigh)
		{
			low = rangeLow;
			high = rangehigh;
			EnsureLowIsLow();
		}

		/// <summary>
		/// Comparing the int argument against Int64 ends needs no cast. The result is cast back to
		/// int, so an end outside int range truncates.
		/// </summary>
		public int ClosestInRangeValue(int checkValue)
		{
			Int64 returnValue;

			returnValue = checkValue;
			if (checkValue < low)
			{
				returnValue = low;
			}

			if (checkValue > high)
			{
				returnValue = high;
			}

			return (int)returnValue;
		}

		public Int64 ClosestInRangeValue(Int64 checkValue)
		{
			Int64 returnValue;

			returnValue = checkValue;
			if (checkValue < low)
			{
				returnValue = low;
			}

			if (checkValue > high)
			{
				returnValue = high;
			}

			return returnValue;
		}



		/// <summary>
		/// This checks if one number is between two other numbers inclusivly.
		/// Note the range where low = 0, high = 7 and checkValue = 0 is valid.
		/// </summary>
		/// <param name="checkValue">A value to see if it is inclusively between two other numbers.</param>
		/// <returns>True or false for if the checkValue is inclusively between two other numbers.</returns>
		public bool IsInRange(int checkValue)
		{
			bool val = false;

			if (checkValue >= low && checkValue <= high)
			{
				val = true;
			}
			return val;
		}


		/// <summary>
		/// See the comment for  this Method: bool IsInRange(int checkValue)
		/// </summary>
		/// <param name="checkValue">A value to see if it is inclusively between two other numbers.</param>
		/// <returns>True or false for if the checkValue is inclusively between two other numbers.</returns>
		public bool IsInRange(Int64 checkValue)
		{
			bool val = false;

			if (checkValue >= low && checkValue <= high)
			{
				val = true;
			}
			return val;
		}



		public static Range GetValidIntegerRange()
		{
			// Int32.MinValue and Int32.MaxValue are widened to Int64 here, so the int High and Low
			// getters of this range round-trip unchanged.
			return new Range(Int32.MinValue, Int32.MaxValue);
		}

		public static Range GetValidPositiveIntegerRange()
		{
			return new Range(0, Int32.MaxValue);
		}

		public static Range GetValidNegativeIntegerRange()
		{
			return new Range(Int32.MinValue, 0);
		}

		public override string ToString()
		{
			return "[" + this.low.ToString() + " to " + this.high.ToString() + "]";

		}

	}

	/// <summary>
	/// A range of doubles that is inclusive of both ends.  If the ends are given
	/// in the wrong order they are swapped.
	/// </summary>
	[Serializable()]
	public class RangeDouble
	{
		private double high;

		private double low;

		public double High
		{
			set
			{
				high = value;
				// Reorders the ends after each setter. Setting High below the current Low swaps
				// them, so High then holds the old Low.
				OrderEndPoints();
			}
			get
			{
				return high;
			}
		}

		public double Low
		{
			set
			{
				low = value;
				OrderEndPoints();
			}
			get
			{
				return low;
			}
		}

		public RangeDouble(double rangeLow, double rangehigh)
		{
			low = rangeLow;
			high = rangehigh;
			OrderEndPoints();
		}

		void OrderEndPoints()
		{
			if (low > high)
			{
				double swap = low;
				low = high;
				high = swap;
			}
		}


		public double ClosestInRangeValue(double checkValue)
		{
			double returnValue;

			returnValue = checkValue;
			if (checkValue < low)
			{
				returnValue = low;
			}

			if (checkValue > high)
			{
				returnValue = high;
			}

			return returnValue;
		}


		public bool IsInRange(double checkValue)
		{
			bool val = false;

			if (checkValue >= low && checkValue <= high)
			{
				val = true;
			}
			return val;
		}


		public override string ToString()
		{
			return "Range [" + this.low.ToString() + " to " + this.high.ToString() + "]";

		}


	}

	[Serializable()]
	public class RangeDoubleCounter
	{
		public const int BUMP_METHOD_CONTINUOUS = 0;
		public const int BUMP_METHOD_STOP_AT_LIMITS = 1;
		public const int BUMP_METHOD_AUTOREV_LIMITS = 2;

		private RangeDouble range;
		//
		// limit point 1 must be the lower point, or is ordered as so.
		//
		private double limitPoint1;

		private int bumpMethod = BUMP_METHOD_STOP_AT_LIMITS;

		public const double NEGATIVE1 = -1;
		private double limitPoint2 = 1;

		private double bumpIncrement = 1;

		//
		//the current value.
		//
		private double value;

		public RangeDouble Range
		{
			set
			{
				range = value;
			}
			get
			{
				return range;
			}
		}

		public int BumpMethod
		{
			set
			{
				bumpMethod = value;
			}
			get
			{
				return bumpMethod;
			}
		}

		public double LimitPoint1
		{
			set
			{
				limitPoint1 = value;
			}
			get
			{
				return limitPoint1;
			}
		}

		public double LimitPoint2
		{
			set
			{
				limitPoint2 = value;
			}
			get
			{
				return limitPoint2;
			}
		}

		public double BumpIncrement
		{
			set
			{
				bumpIncrement = value;
			}
			get
			{
				return bumpIncrement;
			}
		}

		public double Value
		{
			set
			{
				// Value is set by adding to zero, so an out of window value is folded or clamped
				// by the bump method just as a bump would be. With AUTOREV_LIMITS, such an
				// assignment can also flip the increment's sign.
				this.value = 0.0;
				this.AddToValue(value);
			}
			get
			{
				return value;
			}
		}

		public double High
		{
			set
			{
				// This changes the range without moving the limit points or the value, so both can
				// end up outside the new range until LimitPointsResetToFullRange is called.
				range.High = value;

			}
			get
			{
				return range.High;
			}
		}

		public double Low
		{
			set
			{
				range.Low = value;

			}
			get
			{
				return range.Low;
			}
		}

		public RangeDoubleCounter(double rangeLow, double rangeHigh)
		{
			range = new RangeDouble(rangeLow, rangeHigh);
			value = range.Low;
			// The limits start at the range ends, so the counter uses the whole range until
			// LimitPoint1 and LimitPoint2 are narrowed.
			LimitPointsResetToFullRange();
		}

		public double BumpValue()
		{
			AddToValue(bumpIncrement);
			return value;
		}

		public void LimitPointsResetToFullRange()
		{
			limitPoint1 = range.Low;
			limitPoint2 = range.High;
			OrderLimitPoints();
		}

		/// <summary>
		/// Keeps limitPoint1 at or below limitPoint2, which ValueAdjustForLimitCrossed relies on.
		/// The LimitPoint setters do not call this, so callers who set both points must call it
		/// themselves.
		/// </summary>
		public void OrderLimitPoints()
		{
			if (limitPoint1 > limitPoint2)
			{
				double swap = limitPoint1;
				limitPoint1 = limitPoint2;
				limitPoint2 = swap;

			}

		}



		//Needs to call ValueAdjustForLimitCrossed()
		public double AddToValue(double addValue)
		{
			double newValue = value + addValue;

			// bump method will have been changed toward the end of the range values.
			newValue = ValueAdjustForLimitCrossed(newValue);

			value = newValue;
			return newValue;
		}

		/// <summary>
		/// The limit points make a window inside the range. CONTINUOUS carries the overshoot
		/// around, STOP_AT_LIMITS clamps, and AUTOREV_LIMITS clamps and reverses direction. Example
		/// with limits [0, 10], value 9 and increment 3: CONTINUOUS gives 2, STOP gives 10, and
		/// AUTOREV gives 10 with the increment now -3.
		/// </summary>
		double ValueAdjustForLimitCrossed(double newValue)
		{
			double difference;

			if (newValue < limitPoint1)
			{
				switch (bumpMethod)
				{
					//------------------------------------
					case BUMP_METHOD_CONTINUOUS:
						// The difference is not reduced modulo the window width. A step larger
						// than the window can land outside the window, and the final range check
						// below catches that.
						difference = limitPoint1 - newValue;
						newValue = limitPoint2 - difference;
						break;

					//------------------------------------
					case BUMP_METHOD_STOP_AT_LIMITS:
						newValue = limitPoint1;
						break;

					//------------------------------------
					case BUMP_METHOD_AUTOREV_LIMITS:
						newValue = limitPoint1;
						// Flipping the sign is a side effect on the counter. After this, later
						// calls to BumpValue move in the other direction until the opposite limit
						// flips it back.
						bumpIncrement = this.bumpIncrement * NEGATIVE1;
						break;
					//------------------------------------
					default:     //case BUMP_METHOD_STOP_AT_LIMITS:
						newValue = limitPoint1;
						break;
						//------------------------------------
				}
			}
			else if (newValue > limitPoint2)
			{
				switch (bumpMethod)
				{
					//------------------------------------
					case BUMP_METHOD_CONTINUOUS:
						difference = newValue - limitPoint2;
						newValue = limitPoint1 + difference;
						break;

					//------------------------------------
					case BUMP_METHOD_STOP_AT_LIMITS:
						newValue = limitPoint2;
						break;

					//------------------------------------
					case BUMP_METHOD_AUTOREV_LIMITS:
						newValue = limitPoint2;
						bumpIncrement = this.bumpIncrement * NEGATIVE1;
						break;

					//------------------------------------
					default:    //case BUMP_METHOD_STOP_AT_LIMITS:
						newValue = limitPoint2;
						break;
						//------------------------------------
				}
			}
			// Last of all it needs to be checked that it is in range.
			// Newvalue isnt in the range [0,1] we know it must not
			// have exceeded a limit point in the form [0.1, .9] so we
			// can just set newValue to the lower limit point without
			// having the limit points outside the range-end points.
			if (!IsInRange(newValue))
			{
				newValue = limitPoint1;
			}

			return newValue;
		}


		public bool IsInRange(double checkValue)
		{
			return range.IsInRange(checkValue);
		}

		public override string ToString()
		{
			return range.ToString();
		}

	}



//=====================================================================================

	public struct DoubleFromString
	{
		private string resultMessage;
		private double doubleValue;
		private bool hasAValue;
		private string stringValue;

		public string ResultMessage
		{
			set
			{
				resultMessage = value;
			}
			get
			{
				return resultMessage;
			}
		}

		public double DoubleValue
		{
			set
			{
				doubleValue = value;
			}
			get
			{
				return doubleValue;
			}
		}

		public bool HasValue
		{
			get
			{
				return hasAValue;
			}
		}

		public string StringValue
		{
			set
			{
				ConvertToDouble(value);
			}
			get
			{
				return stringValue;
			}
		}

		public DoubleFromString(string aString)
		{
			doubleValue = 0.0;
			hasAValue = true;
			stringValue = aString;
			resultMessage = "The string converted successfully.";
			ConvertToDouble(aString);
		}

		private void ConvertToDouble(string aString)
		{
			doubleValue = 0.0;
			hasAValue = true;
			stringValue = aString;
			resultMessage = "The string converted successfully.";

			try
			{
				// Like the integer version, this parses in the current culture, so the decimal
				// separator depends on the machine's settings.
				doubleValue = double.Parse(stringValue);
			}
			catch
			{
				hasAValue = false;
				resultMessage = "Error: Either a non numeric character was encountered " +
												"or the number is too large in string '" + stringValue + "'";
			}
		}

		public override string ToString()
		{
			return stringValue;
		}
	}


	public struct IntegerFromString
	{
		private string resultMessage;
		private Int64 intValue;
		private bool hasAValue;
		private string stringValue;

		public string ResultMessage
		{
			set
			{
				resultMessage = value;
			}
			get
			{
				return resultMessage;
			}
		}

		public Int64 ValueInt64
		{
			get
			{
				return intValue;
			}
		}

		public int ValueInt32
		{
			get
			{
				int intValOut = 0;
				try
				{
					// An Int64 outside Int32 range returns 0, and the message is changed only on
					// the copy the getter runs on. On a struct read through a field or property,
					// the caller may not see the new message.
					intValOut = Convert.ToInt32(this.intValue);
				}
				catch
				{
					resultMessage = "Error: Value was out of range for 32 bit Integer, zero is returned";
				}
				return intValOut;
			}
		}

		public bool HasValue
		{
			get
			{
				return hasAValue;
			}
		}

		public string StringValue
		{
			set
			{
				ConvertToInt64(value);
			}
			get
			{
				return stringValue;
			}
		}

		public IntegerFromString(string aString)
		{
			intValue = 0;
			hasAValue = true;
			stringValue = aString;
			resultMessage = "The string converted successfully.";
			ConvertToInt64(aString);
		}

		private void ConvertToInt64(string aString)
		{
			intValue = 0;
			hasAValue = true;
			stringValue = aString;
			resultMessage = "The string converted successfully.";

			try
			{
				// This uses the current culture's number format. Null text fails the same way as
				// text that is not a number, leaving HasValue false and the value 0.
				intValue = Int64.Parse(stringValue);
			}
			catch
			{
				hasAValue = false;
				resultMessage = "Error: Either a non numeric character was encountered " +
											"or the number is too large in string '" + stringValue + "'";
			}
		}

		public override string ToString()
		{
			return stringValue;
		}
	}



}


namespace Sollemex.Utils
{
	/// <summary>
	/// Sleeps for SleepTimeInMilliSec and then calls the user supplied callback.
	/// Start it on its own thread:
	/// <code>
	///     SleeperThread st = new SleeperThread();
	///     st.SleeperAwakeCallbackHandler =
	///         new SleeperThread.theSleeperAwakeCallbackHandler(SomeCallback);
	///     Thread t = new Thread(st.Sleep);
	///     t.Start();
	/// </code>
	/// See Also ThreadGeneric.
	/// </summary>
	public class SleeperThread
	{
		private int sleepTime = 1000;
		private theSleeperAwakeCallbackHandler sleeperAwakeCallbackHandler;

		public delegate void theSleeperAwakeCallbackHandler();


		public theSleeperAwakeCallbackHandler SleeperAwakeCallbackHandler
		{
			set
			{
				this.sleeperAwakeCallbackHandler = value;

			}
			get
			{
				return this.sleeperAwakeCallbackHandler;
			}
		}


		public SleeperThread()
		{
			this.sleeperAwakeCallbackHandler = null;
		}


		public int SleepTimeInMilliSec
		{
			set
			{
				sleepTime = value;

			}
			get
			{
				return sleepTime;
			}
		}

		/// <summary>
		/// This method actually waits, in a thread context and calls a user supplied callback when done.
		/// It blocks the calling thread, so it is meant to be run on its own thread.
		/// </summary>
		public void Sleep()
		{
			// Blocks the calling thread for the whole period, and the callback then runs on that
			// same thread. Windows Forms controls touched from the callback need Invoke.
			Thread.Sleep(sleepTime);
			if (this.sleeperAwakeCallbackHandler != null)
			{
				this.sleeperAwakeCallbackHandler();
			}
		}




	}
}
namespace Sollemex.Utils
{
	/// <summary>
	/// The purpose of a Thread Generic is to execute a user supplied method
	/// on its own thread and not leave the main thread unresponsive.
	/// The user supplied StartUpMethod is invoked as the top-level method,
	/// repeatedly while Loop is true, and ThreadCompletedCallbackHandler is
	/// called when it is done.
	/// <code>
	///     ThreadGeneric tg = new ThreadGeneric();
	///     tg.StartUpMethod = new SSUtils.DelegateNoParameters(preTrialSetup);
	///     tg.ThreadCompletedCallbackHandler = new SSUtils.DelegateNoParameters(preTrialSetupDone);
	///     Thread t = new Thread(tg.Start);
	///     t.Start();
	/// </code>
	/// See Also SleeperThread.
	/// </summary>
	public class ThreadGeneric
	{
		private bool loop;

		private SSUtils.DelegateNoParameters threadCompletedCallbackHandler;

		/// <summary>
		/// If true the start up method is invoked repeatedly until StopLooping() is called.
		/// </summary>
		public bool Loop
		{
			set { loop = value; }
			get { return loop; }
		}

		/// <param name="value">This access must be DelegateNoParameters void f();
		/// i.e. there are no return types and any arguments are ignored.</param>
		public SSUtils.DelegateNoParameters ThreadCompletedCallbackHandler
		{
			set
			{
				this.threadCompletedCallbackHandler = value;
			}
			get
			{
				return this.threadCompletedCallbackHandler;
			}
		}


		private SSUtils.DelegateNoParameters startUpMethod;

		/// <summary>
		/// The startUpMethod is used to specifiy
		/// the top-level mehtod for spawned thread execution. It is invoked within the
		/// Start() method of this class in a loop.
		/// </summary>
		public SSUtils.DelegateNoParameters StartUpMethod
		{
			set
			{
				this.startUpMethod = value;
			}
			get
			{
				return this.startUpMethod;
			}
		}


		/// <summary>
		///  This constructor really does nothing. Just be sure and instance
		///  this class and call Start() on that instance.
		/// </summary>
		public ThreadGeneric()
		{
			this.threadCompletedCallbackHandler = null;
			this.startUpMethod = null;
		}

		/// <summary>
		/// Stops the loop after the current call of the start up method.
		/// </summary>
		public void StopLooping()
		{
			this.loop = false;
		}

		public void Start()
		{
			// The method runs at least once even when Loop is false. StopLooping takes effect only
			// after the current call returns, and loop is not volatile, so a change from another
			// thread may not be seen at once.
			do
			{
				if (startUpMethod != null)
				{
					this.startUpMethod();
				}
			} while (loop);
			//Always send a callback when the thread exits.

			if (this.threadCompletedCallbackHandler != null)
			{
				// Runs on the worker thread, not the UI thread. If the start up method throws,
				// this callback is skipped.
				threadCompletedCallbackHandler();
			}
		}

	}
}


namespace Sollemex.Utils
{
/// <summary>
/// Runs a user supplied method that returns a result code on its own thread,
/// and passes the last result code to the completed callback.
/// <code>
///  ThreadCheckUpdates cu = new ThreadCheckUpdates();
///  cu.StartUpMethod = new ThreadCheckUpdates.DelegateCu(check);
///  cu.ThreadCompletedCallbackHandler = new ThreadCheckUpdates.DelegateCuDone(done);
///  cu.Loop = false;
///  Thread tg = new Thread(cu.Start);
///  tg.Start();
/// </code>
/// </summary>
public class ThreadCheckUpdates
{
	bool loop;


	public bool Loop
	{
		set { loop = value; }
		get { return loop; }
	}

	private DelegateCu startUpMethod;

	public delegate int DelegateCu();
	public delegate void DelegateCuDone(int rc);

	private DelegateCuDone threadCompletedCallbackHandler;


	public DelegateCuDone ThreadCompletedCallbackHandler
	{
		set
		{
			this.threadCompletedCallbackHandler = value;
		}
		get
		{
			return this.threadCompletedCallbackHandler;
		}
	}


	///<summary>
	/// The startUpMethod is used to specifiy
	/// the top-level mehtod for spawned thread execution. It is invoked within the
	/// Start() method of this class in a loop.
	///</summary>
	public DelegateCu StartUpMethod
	{
		set
		{
			this.startUpMethod = value;
		}
		get
		{
			return this.startUpMethod;
		}
	}


	///<summary>
	///  This constructor really does nothing
	/// </summary>
	public ThreadCheckUpdates()
	{
		this.threadCompletedCallbackHandler = null;
		this.startUpMethod = null;
	}

	///<summary>
	/// Stops the loop after the current call of the start up method.
	///</summary>
	public void StopLooping()
	{
		this.loop = false;
	}

	public void Start()
	{
		// The value -2 reaches the callback when no start up method was set. With Loop on, only
		// the last call's result is passed.
		int rcCurrent = -2;
		do
		{
			if (startUpMethod != null)
			{
				rcCurrent = this.startUpMethod();
			}
		} while (loop);
		//Always send a callback when the thread exits.

		if (this.threadCompletedCallbackHandler != null)
		{
			threadCompletedCallbackHandler(rcCurrent);
		}
	}

}
}

namespace Sollemex.Utils
{
	public class VersionRelease
	{
		private string version;
		private string release;

		public string Version
		{
			get { return version; }
		}
		public int VersionInt
		{
			get
			{
				return SSUtils.ConvertStringToInt(version, false);
			}
		}

		public string Release
		{
			get { return release; }
		}
		public int ReleaseInt
		{
			get
			{
				return SSUtils.ConvertStringToInt(release, false);
			}
		}

		public VersionRelease(string VersionReleaseIn)
		{
			string val;
			if (VersionReleaseIn == null)
			{
				val = Application.ProductVersion;
			}
			else
			{
				val = VersionReleaseIn;
			}

			string[] splits = val.Split('.');
			version = splits[0];
			release = splits[1];
		}

		public override string ToString()
		{
			return version + "." + release;
		}

#region Implementation of IComparer

		/// <summary>
		/// Release decides only when the versions are equal. A non-VersionRelease argument returns
		/// -999999 from the version step, which skips the release step.
		/// </summary>
		public int CompareTo(Object obj)
		{
			int val;
			val = this.CompareToVersion(obj);
			if (val == 0)
			{
				val = this.CompareToRelease(obj);
			}
			return val;
		}

		public int CompareToVersion(Object obj)
		{
			if (obj is VersionRelease)
			{
				VersionRelease vr = (VersionRelease)obj;
				int thisV = this.VersionInt;
				int objV = vr.VersionInt;
				if (thisV > objV)
				{
					return 1;
				}
				else
				{
					if (thisV < objV)
					{
						return -1;
					}
					else
					{
						return 0;
					}
				}
			}
			else
			{
				return -999999;
			}
		}

		public int CompareToRelease(Object obj)
		{
			if (obj is VersionRelease)
			{
				VersionRelease vr = (VersionRelease)obj;
				int thisV = this.ReleaseInt;
				int objV = vr.ReleaseInt;
				if (thisV > objV)
				{
					return 1;
				}
				else
				{
					if (thisV < objV)
					{
						return -1;
					}
					else
					{
						return 0;
					}
				}
			}
			else
			{
				// This sentinel differs from the version one, so callers can tell which comparison
				// rejected the argument.
				return -888888;
			}
		}

#endregion
	}
}
