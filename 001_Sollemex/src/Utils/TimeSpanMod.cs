using System;
using System.Windows.Forms;

namespace Sollemex.Utils
{
  /// <summary>Description of TimeSpanMod.cs.</summary>
  ///
  /// <remarks>Provides one-way translation from any number of milliseconds</remarks>
  [Serializable]
  public class TimeSpanMod : System.ICloneable
  {
    // Constructors
    public TimeSpanMod( int numMilliseconds)
    {
      this.SetTime(numMilliseconds);
    }
    // variables
#region Private Constants

    /// <summary>A constant ticksMultiplierHours of type Int32.</summary>
    private static int ticksMultiplierHours = (int)3600E3; 
    /// <summary>A constant ticksMultiplierMinutes of type Int32.</summary>
    private static int ticksMultiplierMinutes = (int)(1E3 * 60); 
    /// <summary>A constant ticksMultiplierSeconds of type Int32.</summary>
    private static int ticksMultiplierSeconds = (int)1E3; 
    /// <summary>A constant ticksMultiplierDays of type Int32.</summary>
    private static int ticksMultiplierDays = (int)(24 * 1E3 * 3600); 
    /// <summary>A constant ticksMultiplierMilliSec of type Int32.</summary>
    private static int ticksMultiplierMilliSec = 1; 
    /// <summary>A constant oneMinuteInSystemTicks of type System.Int32.</summary>
    private static int oneMinuteInSystemTicks = (int)(6E8); 
    /// <summary>A constant oneSececondInSystemTicks of type System.Int32.</summary>
    private static int oneSececondInSystemTicks = (int)(1E7);
    /// <summary>A constant oneMilliSecInSystemTicks of type Int32.</summary>
    private static int oneMilliSecInSystemTicks = (int)(1E4); 
  #endregion


    #region Private Fields

    /// <summary>A variable showDaysAlways of type System.Boolean.</summary>
    private bool showDaysAlways = false;

    /// <summary>A variable showHoursAlways of type System.Boolean.</summary>
    private bool showHoursAlways = false;

    /// <summary>A variable showMilliseconds of type System.Boolean.</summary>
    private bool showMilliseconds = false;

    /// <summary>A variable showMinutesAlways of type System.Boolean.</summary>
    private bool showMinutesAlways = false;

    /// <summary>A variable showSecondsAlways of type System.Boolean.</summary>
    private bool showSecondsAlways = false;


    /// <summary>A variable totalTicks of type Int64.</summary>
    private long totalTicks;

    /// <summary>A variable hours of type Int32.</summary>
    private int hours;

    /// <summary>A variable minutes of type Int32.</summary>
    private int minutes;

    /// <summary>A variable seconds of type Int32.</summary>
    private int seconds;

    /// <summary>A variable days of type Int32.</summary>
    private int days;

    /// <summary>A variable milliseconds of type Int32.</summary>
    private int milliseconds;

    /// <summary>A variable alwaysShowSecsColon of type System.Boolean.</summary>
    private static bool alwaysShowSecsColon = true;

    /// <summary>A variable theTimeStr of type System.String.</summary>
    private string theTimeStr = "00";

    /// <summary>A variable negative of type System.Boolean.</summary>
    private bool negative = false;


    #endregion

#region Static Properties
    public static bool AlwaysShowSecsColon
    {
      get
      {
        return TimeSpanMod.alwaysShowSecsColon;
      }
      set
      {
        TimeSpanMod.alwaysShowSecsColon = value;
      }
    }
#endregion

     //properties
#region Public Properties

    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/ShowDaysAlways'/>
    public bool ShowDaysAlways
    {
      set { showDaysAlways = value; }
      get { return showDaysAlways; }
    }
    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/ShowHoursAlways'/>
    public bool ShowHoursAlways
    {
      set { showHoursAlways = value; }
      get { return showHoursAlways; }
    }
    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/ShowMilliseconds'/>
    public bool ShowMilliseconds
    {
      set { showMilliseconds = value; }
      get { return showMilliseconds; }
    }
    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/ShowMinutesAlways'/>
    public bool ShowMinutesAlways
    {
      set { showMinutesAlways = value; }
      get { return showMinutesAlways; }
    }
    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/ShowSecondsAlways'/>
    public bool ShowSecondsAlways
    {
      set { showSecondsAlways = value; }
      get { return showSecondsAlways; }
    }
    public static int TicksMultiplierHours
    {
      get { return ticksMultiplierHours; }
    }
    public static int TicksMultiplierMinutes
    {
      get { return ticksMultiplierMinutes; }
    }
    public static int TicksMultiplierSeconds
    {
      get { return ticksMultiplierSeconds; }
    }
    public static int TicksMultiplierDays
    {
      get { return ticksMultiplierDays; }
    }
    public static int TicksMultiplierMilliSec
    {
      get { return ticksMultiplierMilliSec; }
    }
    public static int OneMinuteInSystemTicks
    {
      get { return oneMinuteInSystemTicks; }
      set
      {
        TimeSpanMod.oneMinuteInSystemTicks = value;
      }
    }
    public static int OneSececondInSystemTicks
    {
      get { return oneSececondInSystemTicks; }
      set
      {
          TimeSpanMod.oneSececondInSystemTicks = value;
      }
    }
    /// <summary>
    /// This setter is public and static; TimeIntervalChecker divides by it, so a change alters its
    /// millisecond results.
    /// </summary>
    public static int OneMilliSecInSystemTicks
    {
      get { return oneMilliSecInSystemTicks; }
      set
      {
        TimeSpanMod.oneMilliSecInSystemTicks = value;
      }
    }
    public long TotalTicks
    {
      get { return totalTicks; }
    }
    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/TotalMilliseconds'/>
    public long TotalTicksInMilliseconds
    {
      // totalTicks holds milliseconds, not 100 ns ticks, so both properties return the same value.
      get { return totalTicks; }
    }
    public int Days
    {
      set 
      {
        days = value;
        this.SetTimeSpanFromInternalFields();

      }
      get { return days; }
    }
    public int Seconds
    {
      set 
      {
        seconds = value;
        this.SetTimeSpanFromInternalFields();

      }
      get { return seconds; }
    }
    public int Minutes
    {
      set 
      {
        minutes = value;
        this.SetTimeSpanFromInternalFields();

      }
      get { return minutes; }
    }
    public int Hours
    {
      set
      {
        hours = value;
        this.SetTimeSpanFromInternalFields();

      }
      get { return hours; }
    }
    public int Milliseconds
    {
      set
      {
        milliseconds = value;
        this.SetTimeSpanFromInternalFields();

      }
      get { return milliseconds; }
    }
 #endregion

    //method
#region Public Methods

    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/Negate'/>
    public void Negate()
    {
      
      long negTicks = totalTicks * -1;
      SetTime(negTicks);
      
    }
    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/Reset'/>
    public void Reset()
    {
      hours = minutes = seconds = days = milliseconds = 0;
      this.SetTimeSpanFromInternalFields();
    }
    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/ResetToNow'/>
    public void ResetToNow()
    {
      
      System.DateTime currentTime = System.DateTime.Now;
      // Only the time of day is kept, in milliseconds, and SetTime splits it into the unit fields.
      SetTime(currentTime.TimeOfDay.Ticks / TimeSpanMod.OneMilliSecInSystemTicks);
      
    }
    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/Add'/>
    public void Add(long numMilliseconds)
    {

      long addTicks = totalTicks + numMilliseconds;
      this.SetTime(addTicks);     
      
    }
    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/Subtract'/>
    public void Subtract(long numMilliseconds)
    {

      long subTicks = totalTicks - numMilliseconds;
      this.SetTime(subTicks);     
      
    }
    /// <summary>Sets the time span from internal fields.</summary>
///
/// <remarks></remarks>
    public void SetTimeSpanFromInternalFields()
    {
      long iTime = 0;
      // The sum is done in long, so spans of 25 days or more do not overflow. The unit fields
      // hold the magnitude, so the negative flag gives the sign back.
      iTime = (long)days * ticksMultiplierDays +
          (long)hours * ticksMultiplierHours +
          (long)minutes * ticksMultiplierMinutes +
          (long)seconds * ticksMultiplierSeconds +
          milliseconds;

      this.SetTime(negative ? -iTime : iTime);

    }

    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/SetTime'/>
    public void SetTime(long numMilliseconds)
    {
      // The signed total is kept; the unit fields hold the magnitude, and the sign is kept only in
      // the negative flag.
      this.totalTicks = numMilliseconds;
      if (numMilliseconds < 0)
      {
        negative = true;
        numMilliseconds = Math.Abs(numMilliseconds);
      }
      else
      {
        negative = false;
      }

      // The division is done in long before the cast. Example: 90,061,001 ms gives 1 day, 1 h,
      // 1 min, 1 s, 1 ms.
      days = (int)(numMilliseconds / ticksMultiplierDays);
      numMilliseconds = numMilliseconds - (long)days * ticksMultiplierDays;

      hours = (int)numMilliseconds / ticksMultiplierHours;
      numMilliseconds = numMilliseconds - hours * ticksMultiplierHours;

      minutes = (int)numMilliseconds / ticksMultiplierMinutes;
      numMilliseconds = numMilliseconds - minutes * ticksMultiplierMinutes;

      seconds = (int)numMilliseconds / ticksMultiplierSeconds;
      numMilliseconds = numMilliseconds - seconds * ticksMultiplierSeconds;

      milliseconds = (int)(numMilliseconds);
    }
    private void CreatePrintString()
    {
      this.theTimeStr = "";
      if (this.totalTicks == 0)
      {
        if (alwaysShowSecsColon)
        {
          this.theTimeStr = ":00";
        }
        else
        {
          this.theTimeStr =  "0";
        }
      }
      else
      {
        bool iHigherLevel = false;

        // Once a level is printed, all lower levels are printed too, so no gap appears
        // (1:00:00:05, not 1:05).
        if ((days > 0) | showDaysAlways)
        {

          theTimeStr = theTimeStr + days.ToString() + ":";
          iHigherLevel = true;
        }

        if ((hours > 0) | iHigherLevel | showHoursAlways)
        {
          theTimeStr = theTimeStr + hours.ToString("d2") + ":";
          iHigherLevel = true;
        }

        if ((minutes > 0) | iHigherLevel | showMinutesAlways)
        {

          theTimeStr = theTimeStr + minutes.ToString("d2");
          iHigherLevel = true;
        }
        if ((seconds > 0) | iHigherLevel | showSecondsAlways)
        {
          string szSLeadingColon = "";
          // With no higher level, the seconds colon is shown only when alwaysShowSecsColon is set:
          // 7 s gives ":07" or "07".
          if (alwaysShowSecsColon | iHigherLevel)
          {
            szSLeadingColon = ":";
          }

          theTimeStr = theTimeStr + szSLeadingColon + seconds.ToString("d2");
          iHigherLevel = true;
        }

        // Milliseconds are printed only when nonzero, and need a leading "0" when nothing else was
        // printed, giving "0.250".
        if ((milliseconds > 0) & showMilliseconds)
        {
          if (theTimeStr == "")
          {
            theTimeStr = "0";
          }
          theTimeStr = theTimeStr + "." + milliseconds.ToString("d3");
          iHigherLevel = true;
        }
        if (theTimeStr == "")
        {
          theTimeStr = "0";
        }
        if (negative)
        {
          theTimeStr = "-" + theTimeStr;
        }

      }

    }

    /// <include file='TimeSpanExt_doc.xml' path='TimeSpan/ToString'/>
    public override string ToString()
    {
      this.CreatePrintString();
      return theTimeStr;
    }
    #endregion

#region Public ICloneable Member

    /// <summary>Implements Cloneable.Clone</summary>
    /// <returns>Returns a new object copying all internal fields from the original.</returns>
    /// <remarks>See .NET doc for ICloneable.</remarks>
 

    public object Clone()
    {
      
      // Every field is a value type or a string, so a member copy is independent of the original.
      return this.MemberwiseClone();
    }
    #endregion

  }// end class TimeSpanMod  

}//end namespace
