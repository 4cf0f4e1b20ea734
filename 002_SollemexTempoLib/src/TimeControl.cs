/*
 * Models a game clock setup as an ordered list of periods plus match-wide rule switches, with
 * numbered factory presets and plain-text summaries. A TimeControl creates its numbered periods on
 * construction, can grow with PeriodAdd, or can take a whole replacement list. GetPreset builds
 * each preset by making a control and then changing its periods one property at a time. Period
 * setters for DelayInMilliSec and IsGongMode also change other flags, so the order of assignments
 * matters. Period instances share static state: a construction counter used for default names, and
 * the default length read from TimeControl.PeriodLengthDefault.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sollemex.Utils;

namespace Sollemex.TempoLib
{
    /// <summary>
    /// Match-wide rules are boolean switches, and the periods are held in a list. Being
    /// Serializable, instance fields including the period list are serialized, while static
    /// settings such as PeriodLengthDefault are not.
    /// </summary>
    [Serializable()]
    public class TimeControl
    {
        private const Int32 minsToSecMultiplier = 60; // for turning min to seconds
        private const Int32 secondsMultiplier = 1000; // for turning seconds to ms

        /// <summary>
        /// The same List instance is shared with callers of GetAllPeriods and SetAllPeriods, so
        /// edits made through that reference change this control directly.
        /// </summary>
        private List<Period> periodList;

        private int gameTypeId = 0;

        /// <summary>
        /// These are the field defaults for every control. Each switch that is true adds one
        /// sentence to GetFullDefinition. Presets override only some switches, so changing a
        /// default here changes every preset that leaves it alone.
        /// </summary>
        private bool stopClocksWhenOnlyOnePlayerIsActive = true;
        private bool startNextClockImmediate = true;
        private bool autoEliminatePlayers = true;
        private bool autoAdvancePeriods = false;
        private bool synchronizePeriods = true;
        private bool carryForwardUnusedPasses = false;
        private bool carryForwardUnusedTime = true;
        private bool lastPeriodIsOT = false;

        /// <summary>
        /// 50 * 60 * 1000 = 3,000,000 ms, or 50 minutes. It is static and read by each new Period's
        /// constructor, so a change affects only periods created afterwards, in every TimeControl,
        /// including presets that set no length.
        /// </summary>
        private static int periodLengthDefault = 50 * minsToSecMultiplier * secondsMultiplier;

        private string name = "Time Control";
        private string description = "";

        public static int PeriodLengthDefault
        {
            get { return periodLengthDefault; }
            set { periodLengthDefault = value; }
        }

        public int GameTypeId
        {
            get { return gameTypeId; }
            set { gameTypeId = value; }
        }
        public bool StopClocksWhenOnlyOnePlayerIsActive
        {
            get { return stopClocksWhenOnlyOnePlayerIsActive; }
            set { stopClocksWhenOnlyOnePlayerIsActive = value; }
        }
        public bool StartNextClockImmediate
        {
            get { return startNextClockImmediate; }
            set { startNextClockImmediate = value; }
        }
        public bool AutoEliminatePlayers
        {
            get { return autoEliminatePlayers; }
            set { autoEliminatePlayers = value; }
        }
        public bool AutoAdvancePeriods
        {
            get { return autoAdvancePeriods; }
            set { autoAdvancePeriods = value; }
        }
        public bool SynchronizePeriods
        {
            get { return synchronizePeriods; }
            set { synchronizePeriods = value; }
        }
        public bool CarryForwardUnusedPasses
        {
            get { return carryForwardUnusedPasses; }
            set { carryForwardUnusedPasses = value; }
        }
        public bool CarryForwardUnusedTime
        {
            get { return carryForwardUnusedTime; }
            set { carryForwardUnusedTime = value; }
        }
        public bool LastPeriodIsOT
        {
            get { return lastPeriodIsOT; }
            set { lastPeriodIsOT = value; }
        }
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Builds numberOfPeriods periods and renames each by position to "Period 1".."Period n",
        /// replacing the counter-based name the Period constructor gave it. A count of zero or less
        /// leaves an empty list.
        /// </summary>
        public TimeControl(int numberOfPeriods)
        {
            periodList = new List<Period>();
            for (int i = 0; i < numberOfPeriods; i++)
            {
                Period period = new Period();
                periodList.Add(period);
                period.Name = "Period " + (i + 1).ToString();
            }
        }
        /// <summary>
        /// Clamps an index: negative values become 0 and values above the period count become the
        /// count. For example, with 2 periods, -3 gives 0 and 7 gives 2.
        /// </summary>
        public Int32 CheckPeriodInRange(Int32 periodIdx)
        {
            if (periodIdx < 0)
                periodIdx = 0;

            if (periodIdx > periodList.Count)
                periodIdx = periodList.Count;

            return periodIdx;
        }

        /// <summary>
        /// MemberwiseClone copies the switches and strings, then a fresh list of cloned periods is
        /// installed so that editing a copy's period leaves the original untouched.
        /// </summary>
        public Object Clone()
        {
            TimeControl clone = (TimeControl)MemberwiseClone();
            List<Period> cloneList = new List<Period>();
            Period clonePeriod;
            foreach (Period period in periodList)
            {
                clonePeriod = (Period)period.Clone();
                cloneList.Add(clonePeriod);
            }
            // Without this step the clone would hold the same List reference as the original,
            // because MemberwiseClone copies references, not lists.
            clone.SetAllPeriods(cloneList);
            return clone;
        }

        //-- All Public Methods
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        
        public Int32 NumberOfPeriods
        {
            get { return periodList.Count; }
        }
        /// <summary>
        /// The List indexer throws ArgumentOutOfRangeException for any index outside
        /// 0..NumberOfPeriods-1, including on an empty control.
        /// </summary>
        public Period GetPeriod(Int32 index)
        {
            return periodList[index];
        }
        /// <summary>
        /// Replaces the entry in place without renaming, unlike PeriodAdd, so the stored period
        /// keeps whatever name it had.
        /// </summary>
        public void SetPeriod(Int32 index, Period aPeriod)
        {
            periodList[index] = aPeriod;
        }
        /// <summary>
        /// Returns the live list rather than a copy. Adding through it bypasses PeriodAdd's
        /// positional renaming.
        /// </summary>
        public List<Period> GetAllPeriods()
        {
            return periodList;
        }
        /// <summary>
        /// Stores the caller's reference as is. Clone relies on this to attach its newly cloned
        /// periods.
        /// </summary>
        public void SetAllPeriods(List<Period> periodListIn)
        {
            periodList = periodListIn;
        }
        /// <summary>
        /// Renames the added period to its 1-based position, replacing any name it carried. For
        /// example, adding to a 2-period control names it "Period 3".
        /// </summary>
        public void PeriodAdd(Period period)
        {
            periodList.Add(period);
            period.Name = "Period " + periodList.Count.ToString();
        }
        /// <summary>
        /// Leaves an empty list, so NumberOfPeriods becomes 0 and GetPeriod(0) throws until periods
        /// are added again.
        /// </summary>
        public void Clear()
        {
            periodList.Clear();
        }
        /// <summary>
        /// Returns an instance of the class populated with the requested preset periods
        /// </summary> 
        public static TimeControl GetPreset(Int32 gamePresetIndex)
        {
            TimeControl timeControl = null;
            Period period;

            // Each case starts from new TimeControl(n), whose periods already hold constructor
            // defaults: the PeriodLengthDefault length, all moves, and no delay. The case then
            // changes only what that preset needs. Any unmatched index, including negatives, falls
            // to default: one 30-second gong period.
            switch (gamePresetIndex)
            {
                case 0: // Time Limit - 50 mins
                    timeControl = new TimeControl(1);
                    period = timeControl.GetPeriod(0);
                    period.UsesDelayOrBounus = false;
                    // 3,000,000 ms is 50 minutes. Further down, 5,400,000 ms is 90 minutes and
                    // 30000 ms is 30 seconds.
                    period.PeriodInMilliSecs = 3000000;
                    period.CheckNumberMovesAtPeriodEnd = true;
                    period.NumberMoves = Period.allMoves;
                    break;
                case 1: //Standard - 90 mins + 30s per move
                    timeControl = new TimeControl(2);
                    period = timeControl.GetPeriod(0);
                    // The DelayInMilliSec setter also sets this flag from the delay value. With
                    // 30000 it ends true either way, but a zero delay assigned after this line
                    // would switch it back off.
                    period.UsesDelayOrBounus = true;
                    period.IsFischer = true;
                    period.DelayInMilliSec = 30000;
                    period.PeriodInMilliSecs = 5400000;
                    period.NumberMoves = 40;
                    period.CheckNumberMovesAtPeriodEnd = true;

                    period = timeControl.GetPeriod(1);
                    period.UsesDelayOrBounus = true;
                    period.IsFischer = true;
                    period.DelayInMilliSec = 30000;
                    period.PeriodInMilliSecs = 30 * minsToSecMultiplier * secondsMultiplier;
                    period.CheckNumberMovesAtPeriodEnd = true;
                    period.NumberMoves = Period.allMoves;
                    break;
                case 2: // Rapid (3 period) - 30 mins + 30s per move
                    timeControl = new TimeControl(3);
                    period = timeControl.GetPeriod(0);
                    period.PeriodInMilliSecs = 30 * minsToSecMultiplier * secondsMultiplier;
                    period.UsesDelayOrBounus = true;
                    period.IsFischer = true;
                    period.DelayInMilliSec = 30000;
                    period.NumberMoves = 15;
                    period.CheckNumberMovesAtPeriodEnd = true;

                    period = timeControl.GetPeriod(1);
                    period.PeriodInMilliSecs = 30 * minsToSecMultiplier * secondsMultiplier;
                    period.UsesDelayOrBounus = true;
                    period.IsFischer = true;
                    period.DelayInMilliSec = 30000;
                    period.NumberMoves = 15;
                    period.CheckNumberMovesAtPeriodEnd = true;

                    period = timeControl.GetPeriod(2);
                    period.UsesDelayOrBounus = true;
                    period.IsFischer = true;
                    period.DelayInMilliSec = 30000;
                    period.PeriodInMilliSecs = 30 * minsToSecMultiplier * secondsMultiplier;
                    period.CheckNumberMovesAtPeriodEnd = true;
                    period.NumberMoves = Period.allMoves;
                    break;
                case 3: // Gong only example
                    timeControl = new TimeControl(1);
                    period = timeControl.GetPeriod(0);
                    // Setting IsGongMode to true clears UsesDelayOrBounus and
                    // CheckNumberMovesAtPeriodEnd, so those must be assigned after it if a gong
                    // preset ever needs them.
                    period.IsGongMode = true;
                    period.PeriodInMilliSecs = 30000;
                    break;
                case 4: // Main Time, then Gong Mode Example
                    timeControl = new TimeControl(2);
                    period = timeControl.GetPeriod(0);
                    period.Name = "Main time";
                    period.PeriodInMilliSecs = 60 * minsToSecMultiplier * secondsMultiplier; 

                    period = timeControl.GetPeriod(1);
                    period.IsGongMode = true;
                    period.Name = "Over time";
                    period.PeriodInMilliSecs = 30000;
                    period.EnforceNumberOfGongs = false;

                    // Cases 4 to 6 all turn on auto advance and last-period overtime, and turn off
                    // synchronisation and carried-forward time. Every other switch keeps its field
                    // default.
                    timeControl.AutoAdvancePeriods = true;
                    timeControl.SynchronizePeriods = false;
                    timeControl.LastPeriodIsOT = true;
                    timeControl.CarryForwardUnusedTime = false;
                    break;
                case 5: // Main Time, then Sudden death.
                    timeControl = new TimeControl(2);
                    period = timeControl.GetPeriod(0);
                    period.Name = "Main time";
                    period.PeriodInMilliSecs = 25 * minsToSecMultiplier * secondsMultiplier;

                    period = timeControl.GetPeriod(1);
                    period.Name = "Over time";
                    period.CheckNumberMovesAtPeriodEnd = true;
                    period.NumberMoves = 20;
                    period.PeriodInMilliSecs = 5 * minsToSecMultiplier * secondsMultiplier;

                    timeControl.AutoAdvancePeriods = true;
                    timeControl.SynchronizePeriods = false;
                    timeControl.LastPeriodIsOT = true;
                    timeControl.CarryForwardUnusedTime = false;
                    break;
                case 6: // Main Time, then Over-time penalty after 25 mins.
                    timeControl = new TimeControl(2);
                    period = timeControl.GetPeriod(0);
                    period.Name = "Main time";
                    period.PeriodInMilliSecs = 25 * minsToSecMultiplier * secondsMultiplier;

                    period = timeControl.GetPeriod(1);
                    period.Name = "Over time";
                    period.IsCountDownTimer = false;
                    period.PeriodInMilliSecs = 25 * minsToSecMultiplier * secondsMultiplier;
                    // The setter negates positive input, so assigning 10 here would also store
                    // -10. The value is never stored as positive.
                    period.TimePenaltyPoints = -10;
                    period.EnforceTimePenalty = true;
                    period.EnforceTimePenaltyOnPeriodStart = true;

                    timeControl.AutoAdvancePeriods = true;
                    timeControl.SynchronizePeriods = false;
                    timeControl.LastPeriodIsOT = true;
                    timeControl.CarryForwardUnusedTime = false;
                    break;
                case 7: // Blitz - Sudden Death Limit
                    // No length is assigned, so this period keeps PeriodLengthDefault as it stood
                    // when the period was constructed: 50 minutes unless changed. Case 9 builds
                    // the same configuration.
                    timeControl = new TimeControl(1);
                    period = timeControl.GetPeriod(0);
                    period.CheckNumberMovesAtPeriodEnd = true;
                    period.NumberMoves = Period.allMoves;
                    break;
                case 8: // Sudden Death within 30 secs per move 
                    timeControl = new TimeControl(1);
                    period = timeControl.GetPeriod(0);
                    period.PeriodInMilliSecs = 30000;
                    period.IsGongMode = true;
                    timeControl.CarryForwardUnusedTime = false;
                    break;
                case 9: // Blitz - Sudden Death Limit scale
                    timeControl = new TimeControl(1);
                    period = timeControl.GetPeriod(0);
                    period.CheckNumberMovesAtPeriodEnd = true;
                    period.NumberMoves = Period.allMoves;
                    break;
                case 10: // ICCF Class 1 - Gong syle 30 secs
                    timeControl = new TimeControl(1);
                    timeControl.CarryForwardUnusedTime = false;
                    period = timeControl.GetPeriod(0);
                    period.IsGongMode = true;
                    period.PeriodInMilliSecs = 30000;
                    break;
                case 11: // Gong 3 mins, expiry does not end the game
                    timeControl = new TimeControl(1);
                    timeControl.CarryForwardUnusedTime = false;
                    period = timeControl.GetPeriod(0);
                    period.IsGongMode = true;
                    // This preset differs from case 10 in two ways: gong expiry does not end the
                    // game, and the gong is 3 * 60 * 1000 = 180,000 ms instead of 30 seconds.
                    period.GongExpiredEndsGame = false;
                    period.PeriodInMilliSecs = 3 * minsToSecMultiplier * secondsMultiplier;
                    break;
                case 12: // Fide blitz scale - 3m
                    timeControl = new TimeControl(1);
                    period = timeControl.GetPeriod(0);
                    period.Name = "Period 1";
                    // Cases 12 and 13 differ only in this count-up setting. Both leave the move
                    // check off, so their summaries print no move requirement.
                    period.IsCountDownTimer = false;
                    period.PeriodInMilliSecs = 3 * minsToSecMultiplier * secondsMultiplier;
                    period.NumberMoves = Period.allMoves;
                    break;
                case 13: // Fide blitz CD - 3m
                    timeControl = new TimeControl(1);
                    period = timeControl.GetPeriod(0);
                    period.Name = "Period 1";
                    period.PeriodInMilliSecs = 3 * minsToSecMultiplier * secondsMultiplier;
                    period.NumberMoves = Period.allMoves;
                    break;
                default:
                    timeControl = new TimeControl(1);
                    period = timeControl.GetPeriod(0);
                    period.PeriodInMilliSecs = 30000;
                    period.IsGongMode = true;
                    break;
            }

            return timeControl;
        }
        /// <summary>
        /// Builds a multi-line report in a fixed order: header, name, optional description, one
        /// sentence per true switch, the period count, then each period's own summary. Blank lines
        /// separate the parts. Environment.NewLine sets the line-break characters.
        /// </summary>
        public string GetFullDefinition()
        {
            string crlf = Environment.NewLine;
            string returnDeff = "Game Time Controls Summary" + crlf + crlf + "Name: " + name;
            // The description line is omitted only when the text is exactly the empty string,
            // which is its default.
            if (description != "")
                returnDeff += crlf + "Description: " + description;

            returnDeff += crlf + crlf + "Attributes ";
            returnDeff += crlf + "---------- ";

            if (AutoAdvancePeriods)
                returnDeff += crlf + "Auto advance to next period when a period time expires.";
            if (SynchronizePeriods)
                returnDeff += crlf + "All players advance to the next period at the same time.";
            if (CarryForwardUnusedTime)
                returnDeff += crlf + "Carry forward any remaining time to next period. ";
            if (LastPeriodIsOT)
                returnDeff += crlf + "Last period is Over Time (OT).  ";
            if (StopClocksWhenOnlyOnePlayerIsActive)
                returnDeff += crlf + "Stop game in last period when only one player has time remaining.  ";
            if (AutoEliminatePlayers)
                returnDeff += crlf + "Auto Eliminate players that lose on time or game rules.  ";
            if (StartNextClockImmediate)
                returnDeff += crlf + "Next player clock starts immediately when a player completes his/her turn.  ";
            if (CarryForwardUnusedPasses)
                returnDeff += crlf + "Carry forward any unused passes to next period. ";

            returnDeff += crlf + crlf + "Number of periods: " + periodList.Count.ToString();
            // Periods appear in list order, each preceded by a blank line.
            foreach (Period period in periodList)
            {
                returnDeff += crlf + crlf + period.GetFullDefinition();
            }

            return returnDeff;
        }
    }

    /// <summary>
    /// Holds the settings for one clock period. Static fields such as the name counter are shared
    /// by all instances and are not serialized with them.
    /// </summary>
    [Serializable()]
    public class Period
    {
        private static string crlf = Environment.NewLine;
        /// <summary>
        /// Sentinel for "every move". GetFullDefinition compares NumberMoves against it for exact
        /// equality to choose the sudden death wording.
        /// </summary>
        public static Int32 allMoves = 999999;

        private bool usesDelayOrBounus = false;
        private bool isFischer = false;
        private bool isFischerAfter = false;
        private bool isBronstein = false;
        private bool isDelaySimple = false;
        private bool enforceNumberOfGongs = false;
        private bool isCountDownTimer = true;
        private int timePenaltyPoints = 0;
        private bool enforceTimePenalty = false;
        private bool enforceTimePenaltyOnPeriodStart = false;
        private bool isGongMode = false;
        private bool checkNumberMovesAtPeriodEnd = false;

        /// <summary>
        /// A single counter shared by every Period in every TimeControl. Each constructor call uses
        /// up one number, so default names keep rising even when TimeControl later renames the
        /// periods.
        /// </summary>
        private static Int32 nextNewPeriodNumber = 1;

        private string name = "Period";
        /// <summary>
        /// The constructor replaces this with allMoves, so new periods never keep 1.
        /// </summary>
        private Int32 numberMoves = 1;
        private Int32 numberPasses = 3;
        private Int32 periodInMilliSeconds = 3000000; // 50 Mins
        private Int32 delayInMilliSec = 3000; //3 secs
        private Int32 numberOfGongs = 20;
        bool gongExpiredEndsGame = true;

        private long penaltyTimeSliceInMilliSec = 60000; // one min

        /// <summary>
        /// The name comes from the shared counter. For example, the third Period ever constructed
        /// is "Period 3" even if it is the first in its TimeControl. The length is read from
        /// TimeControl.PeriodLengthDefault at this moment.
        /// </summary>
        public Period()
        {
            name = "Period " + nextNewPeriodNumber.ToString();
            NumberMoves = allMoves;
            nextNewPeriodNumber++;
            PeriodInMilliSecs = TimeControl.PeriodLengthDefault;            
        }

        /// <summary>
        /// A member-wise copy is complete here because every instance field is a value type or a
        /// string. No constructor runs, so the copy keeps the same name and uses up no counter
        /// number.
        /// </summary>
        public Object Clone()
        {
            return MemberwiseClone();
        }

        public static Int32 NextNewPeriodNumber
        {
            get { return nextNewPeriodNumber; }
            set { nextNewPeriodNumber = value; }
        }
        public bool IsFischer
        {
            get { return isFischer; }
            set { isFischer = value;}
        }
        public bool IsFischerAfter
        {
            get { return isFischerAfter; }
            set { isFischerAfter = value; }
        }
        public bool IsBronstein
        {
            get { return isBronstein; }
            set { isBronstein = value; }
        }
        public bool IsDelaySimple
        {
            get { return isDelaySimple; }
            set { isDelaySimple = value; }
        }

        public long PenaltyTimeSliceInMilliSec
        {
            get { return penaltyTimeSliceInMilliSec; }
            set { penaltyTimeSliceInMilliSec = value; }
        }
        public bool IsCountDownTimer
        {
            get { return isCountDownTimer; }
            set { isCountDownTimer = value; }
        }
        public Int32 TimePenaltyPoints
        {
            get { return timePenaltyPoints; }
            set
            {
                // Forces the stored value to zero or below: 10 becomes -10, while -10 and 0 are
                // kept as given.
                if (value > 0)
                    value *= -1;

                timePenaltyPoints = value;
            }
        }
        public bool EnforceTimePenalty
        {
            get { return enforceTimePenalty; }
            set { enforceTimePenalty = value; }
        }
        public bool EnforceTimePenaltyOnPeriodStart
        {
            get { return enforceTimePenaltyOnPeriodStart; }
            set { enforceTimePenaltyOnPeriodStart = value; }
        }
        public Int32 NumberPasses
        {
            get { return numberPasses; }
            set { numberPasses = value; }
        }
        public bool GongExpiredEndsGame
        {
            get { return gongExpiredEndsGame; }
            set { gongExpiredEndsGame = value; }
        }
        public Int32 NumberOfGongs
        {
            get { return numberOfGongs; }
            set { numberOfGongs = value; }
        }
        public bool EnforceNumberOfGongs
        {
            get { return enforceNumberOfGongs; }
            set { enforceNumberOfGongs = value; }
        }
        public bool CheckNumberMovesAtPeriodEnd
        {
            get { return checkNumberMovesAtPeriodEnd; }
            set { checkNumberMovesAtPeriodEnd = value; }
        }
        /// <summary>
        /// Assigning also sets UsesDelayOrBounus: any positive delay turns it on, and zero or a
        /// negative value turns it off. This overwrites any earlier direct assignment of that flag.
        /// </summary>
        public Int32 DelayInMilliSec
        {
            get { return delayInMilliSec; }
            set 
            {
                delayInMilliSec = value;
                if (delayInMilliSec > 0)
                    usesDelayOrBounus = true;
                else
                    usesDelayOrBounus = false;
            }
        }
        public Int32 NumberMoves
        {
            get { return numberMoves; }
            set { numberMoves = value; }
        }
        public Int32 PeriodInMilliSecs
        {
            get { return periodInMilliSeconds; }
            set { periodInMilliSeconds = value; }
        }  
        public bool IsGongMode
        {
            get { return isGongMode; }
            set 
            { 
                // Turning gong mode on clears the delay flag and the move check. Turning it off
                // restores neither, so a period switched on and then off loses both settings.
                isGongMode = value;
                if (isGongMode)
                {
                    usesDelayOrBounus = false;
                    checkNumberMovesAtPeriodEnd = false;

                }
            }
        }
        /// <summary>
        /// Can be set directly, but a later DelayInMilliSec or IsGongMode assignment overrides it.
        /// </summary>
        public bool UsesDelayOrBounus
        {
            get { return usesDelayOrBounus; }
            set { usesDelayOrBounus = value; }
        }  
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Gong periods report gong time, the gong count only when it is enforced, and the expiry
        /// rule. Standard periods report the count direction and length. The delay block and the
        /// move requirement follow, each only when its flag is set. One TimeSpanMod is reused and
        /// reset before each time it formats.
        /// </summary>
        public string GetFullDefinition()
        {
            string deff = "Period name: " + name;
            TimeSpanMod ts = new TimeSpanMod(0);
            ts.ShowMinutesAlways = true;
            if (isGongMode)
            {
                deff += crlf + "Timer type: Gong";
                ts.SetTime(periodInMilliSeconds);
                deff += crlf + "Gong time: " + ts.ToString();
                if (enforceNumberOfGongs)
                    deff += crlf + "Number of Gongs allowed in period: " +  numberOfGongs.ToString();
                if (this.GongExpiredEndsGame)
                    deff += crlf + "Game ends if Gong time expires. ";

            }
            else
            {
                string countType = "Count Down";
                if (!isCountDownTimer)
                    countType = "Count Up";
                deff += crlf + "Timer type: Standard " + countType;
                ts.SetTime(periodInMilliSeconds);
                deff += crlf + "Period length: " + ts.ToString();
            }

            if (usesDelayOrBounus)
            {
                ts.SetTime(delayInMilliSec);
                deff += crlf + "Delay/Bonus time increment = " + ts.ToString();

                // The delay and bonus method flags are independent, so more than one method line
                // can be printed.
                if (isDelaySimple)
                    deff += crlf + "Delay method: Simple";
                if (isFischer)
                    deff += crlf + "Bonus method: Fischer";
                if (isFischerAfter)
                    deff += crlf + "Bonus method: Fischer After";
                if (isBronstein)
                    deff += crlf + "Bonus method: Bronstein";
            }

            if (checkNumberMovesAtPeriodEnd)
            {
                string moveStr = numberMoves.ToString();
                // Only the exact sentinel prints the sudden death wording. For example,
                // NumberMoves 40 prints "Must complete 40 moves in the period."
                if (numberMoves == allMoves)
                    deff += crlf + "Sudden Death: Must complete ALL moves by period end.";
                else
                    deff += crlf + "Must complete " + moveStr + " moves in the period.";
            }

            return deff;
        }
        /// <summary>
        /// Returns just the name, so string concatenation or any ToString-based display of a Period
        /// shows only its name.
        /// </summary>
        public override string ToString()
        {
            return this.name;
        }
    }
}
