using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Sollemex.Utils
{
  /// <summary>Description of StopWatchTimer.cs.</summary>
  /// 
  /// <remarks></remarks>
  public class StopWatchTimer
  {
  #region Public Delegates

    /// <summary>A delegate CountDownExpiredCallbackHandler.</summary>
    public delegate void CountDownExpiredCallbackHandler(StopWatchTimer caller);

    /// <summary>A delegate IntervalTickCallbackHandler.</summary>
    public delegate void IntervalTickCallbackHandler(StopWatchTimer caller);

  #endregion
  
  
  #region Private Constants

    /// <summary>A constant systemClockTicksToMilliSec_Div of Int32.</summary>
    private const int systemClockTicksToMilliSec_Div = 10000; // convert from 100 nano sec to 1 msec

  #endregion

  #region Private Fields

    /// <summary>A variable timeSpan1 of type System.TimeSpan.</summary>
    private System.TimeSpan timeSpan1 = new TimeSpan(0);

    /// <summary>A variable timer1 of type System.Windows.Forms.Timer.</summary>
    private Timer timer1;

    /// <summary>A variable interval of type Int32.</summary>
    private int interval = 1000;

    /// <summary>A variable intervalTickCallback of type System.Delegate.</summary>
    private IntervalTickCallbackHandler intervalTickCallback;

    /// <summary>A variable countDownExpiredCallback of type System.Delegate.</summary>
    private CountDownExpiredCallbackHandler countDownExpiredCallback;


    /// <summary>A variable lastStartTick of type Int64.</summary>
    private long lastStartTick;

    /// <summary>A variable totalExpiredSystemClockTicks of type System.Int64.</summary>
    private long totalExpiredSystemClockTicks;

    /// <summary>A variable totalExpiredTicksInMilliSecs of type Int32.</summary>
    private int totalExpiredTicksInMilliSecs;

    /// <summary>A variable timerExpired of type System.Boolean.</summary>
    private bool timerExpired = true;

    /// <summary>A variable isCountDown of type System.Boolean.</summary>
    private bool isCountDown = true;

    /// <summary>A variable countDownStopsAtZero of type System.Boolean.</summary>
    private bool countDownStopsAtZero = true;

    /// <summary>A variable suppressLeadingZeros of type System.Boolean.</summary>
    private bool suppressLeadingZeros = true;

    /// <summary>A variable forceDoubleDigitsAtLevel of type System.Int32.</summary>
    private int forceDoubleDigitsAtLevel = 1;

    /// <summary>A variable timerResetValue of type Int32.</summary>
    private int timerResetValue;

    /// <summary>A variable ticksRemaining of type Int64.</summary>
    private long ticksRemaining;

    /// <summary>A variable milliSecsRemaining of type Int64.</summary>
    private long milliSecsRemaining;

    /// <summary>A variable timerIsRunning of type System.Boolean.</summary>
    private bool timerIsRunning;

  #endregion
  
  
  #region Public Constructors

    /// <summary>Instantiates a new instance of StopWatchTimer.</summary>
    ///
    /// <remarks></remarks>
    /// <param name="numberTicks">The number ticks.</param>
    public StopWatchTimer(long numberTicks)
    {
        // The start value is in 100 ns ticks; the millisecond total is set from it too.
        SetTotalTicksFromSystemClockTicks(numberTicks);

      //set up timer
        timer1 = new Timer();

        timer1.Interval = interval;

        // A Windows Forms timer raises Tick on the UI thread, so the callbacks run there and need
        // a message loop.
        timer1.Tick += new EventHandler(timer1_Tick);
      
    }

  #endregion

  #region Public Properties
    /// <include file='StopWatchTimer_doc.xml' path='StopWatchTimer/TimerExpired'/>
    public bool TimerExpired
    {
      get
      {
        return this.timerExpired;
      }
    }
      
    /// <include file='StopWatchTimer_doc.xml' path='StopWatchTimer/IntervalTickCallback'/>
    public IntervalTickCallbackHandler IntervalTickCallback
    {
      get
      {
        return intervalTickCallback;
      }
      set
      {
        intervalTickCallback = value;
      }
    }
    /// <include file='StopWatchTimer_doc.xml' path='StopWatchTimer/CountdownExpiredCallback'/>
    public CountDownExpiredCallbackHandler CountDownExpiredCallback
    {
      get
      {
        return countDownExpiredCallback;
      }
      set
      {
        countDownExpiredCallback = value;
      }
    }
    /// <include file='StopWatchTimer_doc.xml' path='StopWatchTimer/IntervalMilliSeconds'/>
    public int Interval
    {
      get
      {
        return interval;
      }
      set 
      {
        interval = value;
        // The WinForms timer rejects an interval of zero or less, so this setter throws on such
        // values.
        timer1.Interval = interval;
      }
    }
    /// <include file='StopWatchTimer_doc.xml' path='StopWatchTimer/ForceDoubleDigitsAtLevel'/>
    public int ForceDoubleDigitsAtLevel
    {
      get
      {
        return this.forceDoubleDigitsAtLevel;
      }
      set
      {
        forceDoubleDigitsAtLevel = value;
      }
    }       

    /// <include file='StopWatchTimer_doc.xml' path='StopWatchTimer/CountDownStopsAtZero'/>
    public bool CountDownStopsAtZero
    {
      get
      {
        return countDownStopsAtZero;
      }
      set
      {
        countDownStopsAtZero = value;
      }
    }
    /// <include file='StopWatchTimer_doc.xml' path='StopWatchTimer/TimerResetValue_Seconds'/>
    public int TimerResetValueInSeconds
    {
      get
      {
        // The reset value is stored in milliseconds; seconds are converted with integer division,
        // so 2500 ms reads back as 2 s.
        return timerResetValue / TimeSpanMod.TicksMultiplierSeconds;
      }
      set
      {
        timerResetValue = value * TimeSpanMod.TicksMultiplierSeconds;
      }
    }
    /// <include file='StopWatchTimer_doc.xml' path='StopWatchTimer/TimerResetValue_MilliSecs'/>
    public int TimerResetValueInMilliSecs
    {
      get
      {
        return timerResetValue;
      }
      set
      {
        timerResetValue = value;
      }
    }
       
    /// <include file='StopWatchTimer_doc.xml' path='StopWatchTimer/TimerIsRunning'/>
    public bool TimerIsRunning
    {
      get
      {
        return this.timerIsRunning;
      }
    }
    /// <include file='StopWatchTimer_doc.xml' path='StopWatchTimer/IsCountDownTimer'/>
    public bool IsCountDownTimer
    {
      get
      {
        return this.isCountDown;
      }
      set
      {
        isCountDown = value;
      }
    }
   #endregion

  #region Public Methods
    /// <include file='StopWatchTimer_doc.xml' path='StopWatchTimer/Start'/>
    public void Start()
    {
      // Elapsed time is measured from the wall clock, not by counting ticks, so late or missed
      // ticks lose no time.
      lastStartTick = DateTime.Now.Ticks;
      timerIsRunning = true;
      timer1.Start();
    }
    /// <include file='StopWatchTimer_doc.xml' path='StopWatchTimer/Stop'/>
    public void Stop()
    {
      // Stop folds in the running time before clearing the running flag, because AccumulateTicks
      // adds only while the flag is set.
      AccumulateTicks();
      timerIsRunning = false;
      timer1.Stop();
    }
    /// <include file='StopWatchTimer_doc.xml' path='StopWatchTimer/Reset'/>
    public void Reset()
    {
      timerExpired = false;
      SetTotalTicksFromSystemClockTicks(0);
      timerIsRunning = false;
      timer1.Stop();
    }
    /// <summary>
    /// Moving lastStartTick forward after each add keeps every span from being counted twice.
    /// </summary>
    private void AccumulateTicks()
    {
      if (timerIsRunning)
      {
        long currentTick = DateTime.Now.Ticks;
        totalExpiredSystemClockTicks = totalExpiredSystemClockTicks + (currentTick - lastStartTick);
        SetTotalTicksFromSystemClockTicks(totalExpiredSystemClockTicks);
        lastStartTick = currentTick;
      }
    }
    /// <include file='StopWatchTimer_doc.xml' path='StopWatchTimer/TicksRemaining_MilliSecs'/>
    public long TicksRemainingInMilliSecs
    { 
      get 
      {
        CalcTicksRemaining();

        return ticksRemaining;
      } 
    }
    /// <include file='StopWatchTimer_doc.xml' path='StopWatchTimer/TicksRemaining_Seconds'/>
    public long TicksRemainingInSecs
    { 
      get 
      {
        CalcTicksRemaining();
        return ticksRemaining / TimeSpanMod.TicksMultiplierSeconds;
      } 
    }
        
    /// <include file='StopWatchTimer_doc.xml' path='StopWatchTimer/TotalSystemClockTicks'/>
    public long TotalSystemClockTicks
    {
      set
      {
        SetTotalTicksFromSystemClockTicks(value);
      }
      get { return totalExpiredSystemClockTicks; }
    }
    /// <include file='StopWatchTimer_doc.xml' path='StopWatchTimer/TotalTicksInMilliSeconds'/>
    public long TotalTicksInMilliSeconds
    {
      get { return totalExpiredTicksInMilliSecs; }
    }
    private void AddTimeToClock(int addValue, int multiplier)
    {
      if (isCountDown)
      {
        // In a countdown the total is time used, so adding seconds to the clock means subtracting
        // them from the total.
        int subTime = addValue * multiplier * -1;
        totalExpiredTicksInMilliSecs = totalExpiredTicksInMilliSecs + subTime;
      }
      else
      {
        totalExpiredTicksInMilliSecs = totalExpiredTicksInMilliSecs + (addValue * multiplier);
      }

      SetTotalTicksInMilliSecs(totalExpiredTicksInMilliSecs);

    }
    /// <include file='StopWatchTimer_doc.xml' path='StopWatchTimer/AdjustClockTime'/>
    public void AdjustClockTime(int newClockTimeInMilliSecs)
    {
      
      // A clock time above the reset value raises the reset value, so a countdown display cannot
      // start below zero.
      if (newClockTimeInMilliSecs > this.timerResetValue)
      {
        this.TimerResetValueInMilliSecs = newClockTimeInMilliSecs;
      }


      int tickerDisplayValue = 0;
      if (isCountDown)
      {
        // For a countdown the total holds used time, so showing X ms left means storing reset
        // value minus X.
        tickerDisplayValue = this.timerResetValue - newClockTimeInMilliSecs;

      }
      else
      {
        tickerDisplayValue = newClockTimeInMilliSecs;
      }
      if (tickerDisplayValue < 0)
      {
        tickerDisplayValue = 0;
      }
      SetTotalTicksInMilliSecs(tickerDisplayValue);
    }
 
    private void SetTotalTicksFromSystemClockTicks(long systemClockTicks)
    {
      totalExpiredSystemClockTicks = systemClockTicks;
      // The cast to int limits the millisecond total to about 24.8 days.
      totalExpiredTicksInMilliSecs = (int)(totalExpiredSystemClockTicks / systemClockTicksToMilliSec_Div);
    }
    private void SetTotalTicksInMilliSecs(int milliSecsTicks)
    {
      totalExpiredTicksInMilliSecs = milliSecsTicks;
      totalExpiredSystemClockTicks = (long)totalExpiredTicksInMilliSecs * systemClockTicksToMilliSec_Div;
    }

    /// <include file='StopWatchTimer_doc.xml' path='StopWatchTimer/AddSeconds'/>
    public void AddSeconds(int numberSeconds)
    {
      AddTimeToClock(numberSeconds, TimeSpanMod.TicksMultiplierSeconds);
    }
          
    private long CalcTicksRemaining()
    {
      long ticksBal;
      if (isCountDown)
      {
        ticksBal = timerResetValue - totalExpiredTicksInMilliSecs;
      }
      else
      {
        ticksBal = totalExpiredTicksInMilliSecs;
      }
      
      // A count-up past the reset value, or a countdown past zero when it does not stop, gives a
      // negative balance, and its size is shown.
      if (ticksBal < 0) // then we have a negative # which we don't really care about
      {
        ticksBal = Math.Abs(ticksBal);
      }
      ticksRemaining = ticksBal;

      return ticksBal;
      
    }
    /// <include file='StopWatchTimer_doc.xml' path='StopWatchTimer/Days'/>
    public int Days
    {
      get
      {
        UpdateTimeSpanObject();
        return timeSpan1.Days;
      }
    }
    /// <include file='StopWatchTimer_doc.xml' path='StopWatchTimer/Seconds'/>
    public int Seconds
    {
      get
      {
        UpdateTimeSpanObject();
        return timeSpan1.Seconds;
      }
    }
    /// <include file='StopWatchTimer_doc.xml' path='StopWatchTimer/Minutes'/>
    public int Minutes
    {
      get
      {
        UpdateTimeSpanObject();
        return timeSpan1.Minutes;
      }
    }
    /// <include file='StopWatchTimer_doc.xml' path='StopWatchTimer/Hours'/>
    public int Hours
    {
      get
      {
        UpdateTimeSpanObject();
        return timeSpan1.Hours;
      }
    }
    /// <include file='StopWatchTimer_doc.xml' path='StopWatchTimer/Milliseconds'/>
    public long Milliseconds
    {
      get
      {
        UpdateTimeSpanObject();
        return timeSpan1.Milliseconds;
      }
    }

    private void UpdateTimeSpanObject()
    {
      milliSecsRemaining = CalcTicksRemaining();
      // The balance is in milliseconds, so it is scaled to 100 ns ticks for TimeSpan.
      timeSpan1 = new System.TimeSpan(milliSecsRemaining * systemClockTicksToMilliSec_Div);

    }

    /// <include file='StopWatchTimer_doc.xml' path='StopWatchTimer/ToString'/>
    public override string ToString()
    {

      this.UpdateTimeSpanObject();

      string timeStr = timeSpan1.ToString();


      // TimeSpan text has the form [d.]hh:mm:ss[.fffffff]. Split on '.' with a day part puts the
      // days in part zero and the time in part one, so the two are joined as d:hh:mm:ss.
      string[] parts = timeStr.Split('.');
      string[] subParts = (timeSpan1.Days > 0 ? parts[0] + ":" + parts[1] : parts[0]).Split(':');
      bool alignDigits = false;
      int startingPrintLevel = -1;
      int countParts = subParts.Length;
      for (int i = 0; i < subParts.Length; i++)
      {
        // The first part that is not "00" is the highest level printed; levels above it are
        // dropped.
        if ((subParts[i] != "00") & !alignDigits)
        {
          alignDigits = true;
          startingPrintLevel = i;
        }
        // The leading zero is dropped only at that first printed level, and only while more than
        // forceDoubleDigitsAtLevel parts remain. With the default of 1 and 00:05:07, the result is
        // "5:07".
        if ((countParts > this.forceDoubleDigitsAtLevel) & (i == startingPrintLevel))
        {
          if (subParts[i].Substring(0, 1) == "0")
          {
            subParts[i] = subParts[i].Substring(1, 1);
          }
        }
        countParts -=1;
      }
      string bal = "";
      if (startingPrintLevel == -1)
      {
        // A zero span prints only the seconds part, as ":00".
        startingPrintLevel = subParts.Length - 1;
      }
      for (int i = startingPrintLevel; i < subParts.Length; i++)
      {
        bal += ":" + subParts[i];
      }
      // A lone seconds part keeps its leading colon (":07"); longer results lose it.
      if (bal.Length > 3)
      {
        bal = bal.Substring(1);
      }

      return bal;
    }
  #endregion

  #region Private methods

    /// <summary>An event-handling method that executes on timer1 Tick event. Handles the timer1 Tick event.</summary>
    ///
    /// <remarks></remarks>
    /// <param name="sender">Source of the calling object.</param>
    /// <param name="e">Event arguments</param>
    private void timer1_Tick(object sender, EventArgs e)
    {
      if (timerIsRunning)
      {
        this.AccumulateTicks();

        if (intervalTickCallback != null)
        {
          intervalTickCallback(this);
        }
        if (isCountDown)
        {
          // Countdown and count-up both finish when the used total reaches the reset value; only a
          // countdown may be told to keep going.
          if ((totalExpiredTicksInMilliSecs >= timerResetValue) & countDownStopsAtZero)  // times up stop the timer
          {
              timer1.Stop();
              timerIsRunning = false;
              timerExpired = true;
              // Expiry fires after the interval callback in the same tick, and only once, since
              // the running flag is cleared.
              if (countDownExpiredCallback != null)
              {
                countDownExpiredCallback(this);
              }
          }
        }// is count down
        if (!isCountDown)  //then a countup counter
        {
          if ((totalExpiredTicksInMilliSecs >= timerResetValue))  // times up stop the timer
          {
              timer1.Stop();
              timerIsRunning = false;
              timerExpired = true;
              if (countDownExpiredCallback != null)
              {
                countDownExpiredCallback(this);
              }
          }
        }
      } // timer is running
    }

  #endregion
  
  }//StopWatchTimer
}//Namespace
