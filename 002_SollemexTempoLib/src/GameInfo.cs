using System;
using System.Windows.Forms;
using Sollemex.UILib;
using Sollemex.Utils;
using Sollemex.UtilsBase;

namespace Sollemex.TempoLib
{
	/// <summary>
	/// GameInfo is a class that represents all the persistent state data for a game.
	/// It is an important data repository that is instantiated and updated by GameCtls.
	/// </summary>
	[Serializable]
	public partial class GameInfo
	{

        public const int DISPLAY_LABEL_IDX_PENALTY = 6;
        public const int DISPLAY_LABEL_IDX_BONUS = 7;

        public string EventName
        {
            get { return eventName; }
            set { eventName = value; }
        }

        public string EventLocation
        {
            get { return eventLocation; }
            set { eventLocation = value; }
        }

        // Setting is required by TempoNet.
        public int NumberOfPlayers
        {
            get{ return numberOfPlayers; }
            // Setting the count resizes every per-player array through GameReset, so it must
            // happen before any per-player getter or setter is used.
            set { numberOfPlayers=value; GameReset(); }
        }

        // Number of TELE periods not number in a match.
        public int NumberOfPeriods
        {
            get { return numberOfPeriods; }
            set { numberOfPeriods = value; }
        }

        /// <summary>
        /// Counts players still active in the current period. The count is 0 when every flag is
        /// cleared.
        /// </summary>
        public int NumberOfActivePlayers
        {
            get
            {
                int result = 0;
                for (int idx = 0; idx < isActiveInPeriod.Length; ++idx)
                {
                    if (isActiveInPeriod[idx])
                        result++;
                }
                return result;
            }
        }

        public StopWatchTimer LogClock
        {
            get { return logClock; }
            set { logClock = value; }
        }

        public int GameTypeId
        {
            get { return gameTypeId; }
            set { gameTypeId = value; }
        }
	}
}
