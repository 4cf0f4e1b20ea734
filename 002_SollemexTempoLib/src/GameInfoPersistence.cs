/*
 * Holds the saved state of one game: per-team arrays sized by numberOfPlayers, one list of
 * ScoreInfo entries per team, and a text game log. The constructor sets the team count and date,
 * then calls GameReset, which reads GameCtls.currGameType and GameCtls.currTimeCtrl, so both must
 * be set before a GameInfo is built or reset. The turn order uses teamInPossession and a
 * RangeCounter, and skips teams that are inactive in the period. Log appends use logClock, which
 * is not serialized and must be assigned again before logging. The report methods build plain text
 * from the same arrays and score lists.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;

using Sollemex.UILib;
using Sollemex.UtilsBase;
using Sollemex.Utils;

namespace Sollemex.TempoLib
{
    public partial class GameInfo
	{
        private string  eventName = "Not specified.";
        private string  eventLocation = "Not specified.";
        private int numberOfPlayers= 2;  // generic really EG # teams
        private int numberOfPeriods= 1;
        /// <summary>
        /// One period index per team; GameReset replaces this array with a fresh one sized to
        /// numberOfPlayers.
        /// </summary>
        public int[] currentPeriod = new int[2];   // in fact a list idx
        public int[] passes= new int[2];

        private string[] playerNames = new string[2] { "White", "Black" };
 		private int movesSinceLastCapture = 0;
        private int[] moves = new int[2];
        private int[] numberGongs = new int[2];
        private int[] personaIndex = new int[2] { 0, 1 };
        private string gameDate = "01/01/2000";
        /// <summary>
        /// One ArrayList of ScoreInfo per team. GameReset keeps it unless the game type zeros
        /// scores or it is still null, so scores can survive a reset.
        /// </summary>
        ArrayList[] scores1;
        private int teamInPossession;
        /// <summary>
        /// Rebuilt in GameReset with the range 0 to numberOfPlayers - 1; SetNextPlayerIndex reloads
        /// its value from teamInPossession before each use.
        /// </summary>
        private RangeCounter playerRngCtr = new RangeCounter(0, 1);   // cycles through 2 players
        /// <summary>
        /// Set by most setters and by GameReset; the constructor clears it so that a new game
        /// starts out unmodified.
        /// </summary>
        private bool hasBeenModified;
        private ArrayList[] playerMoves;
        private StringBuilder gameLog = new StringBuilder();
        /// <summary>
        /// Read by GameStatsGet to choose between "Loss" and "Win" for each team.
        /// </summary>
        private  bool[] stillInGame = new bool[2] { true, true };
        private bool[] isActiveInPeriod = new bool[2] { true, true };
        private  TimeControl savedTimeControl;

		/// <summary>
		/// Excluded from serialization, so after deserialization it is null until the LogClock
		/// setter assigns it; AppendToGameLog calls ToString on it.
		/// </summary>
		[NonSerialized]
        private	StopWatchTimer logClock;

        private int gameTypeId;

        /// <summary>
        /// Every log entry starts with this separator, so the log begins with a newline rather than
        /// ending with one.
        /// </summary>
        private static string crlf = Environment.NewLine;

        /// <summary>
        /// GameInfo constructor
        /// </summary>
        /// <param name="numberOfPlayersIn"></param>
		public GameInfo(int numberOfPlayersIn)
		{
			// Must be set before GameReset, because every per-team array is sized from it.
			numberOfPlayers= numberOfPlayersIn;
			gameDate = DateTime.Now.ToShortDateString();
			GameReset();
			// GameReset sets the flag to true, so it is cleared afterwards; ScoresReset then gives
			// the new game empty score lists whatever the game type says.
			hasBeenModified = false;
			ScoresReset();
		}

        public int MovesSinceLastCapture
        {
            get { return movesSinceLastCapture; }
            set { movesSinceLastCapture = value; }
        }

        public TimeControl SavedTimeControl
        {
            get { return savedTimeControl; }
            set { savedTimeControl = value; }
        }

        public string GameDate
        {
            get { return gameDate; }
            set { gameDate = value; hasBeenModified = true; }
        }

        // SCORES

        public void ScoresReset()
        {
            // Replaces every list with an empty one, sized to the current numberOfPlayers, so a
            // change in team count needs this call for score indexing to match.
            scores1 = new ArrayList[numberOfPlayers];
            for (int teamIdx = 0; teamIdx < numberOfPlayers; teamIdx++)
                scores1[teamIdx] = new ArrayList();
        }

        // GAME Reset
        public void GameReset()
        {
            // Call it anyway since we have a method to prevent it from being called needlessly.
            if (GameCtls.currGameType.GameResetZerosScores | scores1 == null)
                    ScoresReset();

            // Each per-team array is reallocated to numberOfPlayers. The NumberOfPlayers setter
            // triggers this too, which also wipes moves, passes and the log.
            numberGongs = new int[numberOfPlayers];
            moves = new int[numberOfPlayers];
            playerMoves = new ArrayList[numberOfPlayers];
            personaIndex = new int[numberOfPlayers];
            currentPeriod = new int[numberOfPlayers];
            passes = new int[numberOfPlayers];
            stillInGame = new bool[numberOfPlayers];
            isActiveInPeriod = new bool[numberOfPlayers];
            // For two players this gives the range 0 to 1, the same as the field's initial value.
            playerRngCtr = new RangeCounter(0, numberOfPlayers - 1);

            // Overwrites any value set earlier through NumberOfPeriods with the time control's
            // count.
            numberOfPeriods = GameCtls.currTimeCtrl.NumberOfPeriods;

            for (int teamIdx = 0; teamIdx < numberOfPlayers; teamIdx++)
            {
                numberGongs[teamIdx] = 0;
                moves[teamIdx] = 0;
                // Each team's persona starts as its own team index, so team 2 uses persona 2 until
                // SetPersonaIndex changes it.
                personaIndex[teamIdx] = teamIdx;
                passes[teamIdx] = 0;
                playerMoves[teamIdx] = new ArrayList();
                // All teams start the game still in play and active in the period.
                stillInGame[teamIdx] = isActiveInPeriod[teamIdx] = true;
            }

            gameLog= new StringBuilder();
            movesSinceLastCapture = 0;
            hasBeenModified = true;
        }

        public void SetPlayerNames(string[] currPlayerNames)
        {
            // Stores the caller's array itself. The log, score, stats and ToString methods index
            // it by team, so it needs at least numberOfPlayers entries.
            playerNames = currPlayerNames;
        }

        public ArrayList GetPlayerMoveList(int teamIndex)
        {
            // Returns the stored list itself, so changes the caller makes to it change the game's
            // move record.
            return playerMoves[teamIndex];
        }

        public void SetPlayerMoveList(int teamIndex, ArrayList newList)
        {
            playerMoves[teamIndex] = newList;
            hasBeenModified = true;
        }

        public int GetCurrentPeriodIndex(int playerIndex)
        {
            return this.currentPeriod[playerIndex];
        }

        public void SetCurrentPeriodIndex(int playerIndex, int newValue)
        {
            // Only the upper end is clamped: with 3 periods, a value of 5 becomes 2. Values below
            // zero are stored as given.
            currentPeriod[playerIndex] = newValue;
            if (newValue >= numberOfPeriods)
                currentPeriod[playerIndex] = numberOfPeriods - 1;
            hasBeenModified = true;
        }

        public bool GetIsActiveInPeriod(int teamIndex)
        {
            return isActiveInPeriod[teamIndex];
        }

        public void SetIsActiveInPeriod(int teamIndex, bool newValue)
        {
            isActiveInPeriod[teamIndex] = newValue;
            hasBeenModified = true;
        }

        public bool GetStillInGame(int teamIndex)
        {
            return stillInGame[teamIndex];
        }

        public void SetStillInGame(int teamIndex, bool newValue)
        {
            stillInGame[teamIndex] = newValue;
            hasBeenModified = true;
        }

        /// <summary>
        /// Sets only stillInGame for every team; isActiveInPeriod is left unchanged.
        /// </summary>
        public void SetAllFlags(bool setToUp)
        {
            hasBeenModified = true;
            for (int teamIdx = 0; teamIdx < numberOfPlayers; teamIdx++)
                stillInGame[teamIdx] = setToUp;
        }

        public int GetPersonaIndex(int teamIndex)
        {
            return personaIndex[teamIndex];
        }

        public void SetPersonaIndex(int teamIndex, int persIndex)
        {
             // Unlike the other per-team setters, this does not set hasBeenModified.
             personaIndex[teamIndex] = persIndex;
        }

        public int GetMoves(int teamIndex)
        {
            return moves[teamIndex];
        }

        public void SetMoves(int teamIndex, int newValue)
        {
            moves[teamIndex] = newValue;
            // Each call adds one to movesSinceLastCapture whatever the new value is; the ScoreAdd
            // overloads set it back to zero.
            movesSinceLastCapture++;
            hasBeenModified = true;
        }

        public int GetPasses(int teamIndex)
        {
            return passes[teamIndex];
        }

        public void SetPasses(int teamIndex, int newValueIn)
        {
            int newValue = newValueIn;
            // Negative counts are stored as zero, so -2 becomes 0.
            if (newValue < 0)
                newValue = 0;
            passes[teamIndex] = newValue;
            hasBeenModified = true;
        }

        public int GetNumberOfGongs(int teamIndex)
        {
            return numberGongs[teamIndex];
        }

        public void SetNumberOfGongs(int teamIndex, int newValue)
        {
            numberGongs[teamIndex] = newValue;
            hasBeenModified = true;
        }

        public string Score
        {
            get
            {
                string result = "";
                // Only teams 0 and 1 are included. Totals of 5 and 3 build "5 -3 -", and TrimEnd
                // leaves "5 -3 " with its trailing space.
                for (int playerIdx = 0; playerIdx < 2; playerIdx++)
                    result += GetPlayerTotalScore(playerIdx) + " -";
                result = result.TrimEnd('-');   // remove last - sign
                return result;
            }
        }

        public StringBuilder GameLog
        {
            get { return gameLog; }
            set { gameLog = value; hasBeenModified = true; }
        }

        // Add a move to the event log.
        public void AppendToGameLog(string newEntry)
        {
            // logClock must be assigned first. A clock string under three characters gets a "00:"
            // prefix, so "45" becomes "00:45".
            string clockStr = logClock.ToString();
            if (clockStr.Length < 3)
                clockStr = "00:" + clockStr;
            newEntry = crlf + clockStr + " " + newEntry;
            this.gameLog.Append(newEntry);
            hasBeenModified = true;
        }

        public void AppendToGameLogByTeamInPossession(string newEntry, StopWatchTimer playerClock)
        {
            // Times the entry with the clock passed in rather than logClock, and names the team
            // that currently has possession.
            string playerLogTime = playerClock.ToString();
            if (playerLogTime.Length < 3)
                playerLogTime = "00:" + playerLogTime;
            newEntry = crlf + playerLogTime + " " + playerNames[teamInPossession] + " " + newEntry;
            this.gameLog.Append(newEntry);
            hasBeenModified = true;
        }

        public int TeamNotInPossession
        {
            get
            {
                // Toggles between teams 0 and 1 only: 0 gives 1, and any index of 1 or more gives
                // 0.
                int result = teamInPossession + 1;
                if (result > 1)
                    result = 0;
                return result;
            }
        }

        public int TeamInPossession
        {
            get { return teamInPossession; }
            set
            {
                teamInPossession = value;
                // Indexes at or above the team count wrap to 0, so with 3 teams a value of 3
                // becomes 0. Negative values are stored as given.
                if (teamInPossession >= numberOfPlayers)
                    teamInPossession = 0;

                hasBeenModified = true;
            }
        }

        /// <summary>
        /// Sets the team index to start the game.
        /// </summary>
        /// <returns>team index. not index of PLayerInfo or persona.</returns>
        public int SetFirstPlayerIndex()
        {
            // Possession is placed on the last team so that the search in SetNextPlayerIndex
            // starts from the team after it.
            teamInPossession = numberOfPlayers - 1;
            return SetNextPlayerIndex();
        }

        /// <summary>
        /// Toggles the team index.
        /// </summary>
        /// <returns>team index. not index of PLayerInfo or persona.</returns>
        public int SetNextPlayerIndex()
        {
            bool foundActive = false;

            // The search starts from the current holder and makes at most numberOfPlayers bumps,
            // one full cycle.
            playerRngCtr.Value = teamInPossession;

            // Cycle once back to original value.
            for (int idx = 0; idx < numberOfPlayers; ++idx) 
            {
                playerRngCtr.Bump();
                if (isActiveInPeriod[playerRngCtr.Value])
                {
                    foundActive = true;
                    break;
                }
            }

            // When no team is active in the period, possession stays where it was and that index
            // is returned.
            if (foundActive)
                teamInPossession = playerRngCtr.Value;
            return teamInPossession;
        }

        // Returns a string of the number and types of pieces a player captured.
        public string GetPlayerPieceTotals(int playerIndex)
        {
            ArrayList scrList = GetPlayerScoreList(playerIndex);
            string result = "";
            // When piece values are not structured, the result is an empty string.
            if (ScoreInfo.PieceValuesAreStructured)
            {
                int totalPieceTypes = GameCtls.currGameType.pieceNames.Length;
                int[] totalList = new int[totalPieceTypes];
                ScoreInfo scr;
                int pieceIndex = 0;

                foreach (object obj in scrList)
                {
                    scr = (ScoreInfo)obj;
                    pieceIndex = scr.PieceIndex;
                    // Each PieceIndex must be below the number of piece names, or the count array
                    // is indexed out of range.
                    totalList[pieceIndex] += 1;
                }

                for (int idx = 0; idx < totalList.Length; ++idx)
                {
                    if (totalList[idx] > 0)
                        result += " " + totalList[idx] + " " + GameCtls.currGameType.pieceNames[idx] + ",";
                }
                // Counts of {2, 0, 1} build " 2 name0, 1 name2,", and the final comma is removed;
                // the leading space stays.
                if (result.Length > 0)
                    result = result.Substring(0, result.Length - 1); // last , sign
            }
            return result;
        }

        // Score for a player.
        public int GetPlayerTotalScore(int playerIndex)
        {
            int playerscore = 0;

            // Reading ScoreValue recalculates non-nominal entries from the current game type's
            // piece values, so the totals follow GameCtls.currGameType.
            foreach (ScoreInfo scr in scores1[playerIndex])
                playerscore += scr.ScoreValue;

            return playerscore;
        }

        public int GetPlayerTotalPenalty(int playerIndex)
        {
            int playerscore = 0;

            foreach (ScoreInfo scr in scores1[playerIndex])
            {
                // Counts only nominal entries marked as penalties; ScoreStats prints the sum only
                // when it is below zero.
                if (scr.IsNominalValue & scr.NominalValueType == ScoreInfo.NOMINAL_VALUE_PENALTY)
                    playerscore += scr.ScoreValue;
            }

            return playerscore;
        }

        public int GetPlayerTotalBonus(int playerIndex)
        {
            int playerscore = 0;

            foreach (ScoreInfo scr in scores1[playerIndex])
            {
                // Counts only nominal entries marked as bonuses; ScoreStats prints the sum only
                // when it is above zero.
                if (scr.IsNominalValue & scr.NominalValueType == ScoreInfo.NOMINAL_VALUE_BONUS)
                    playerscore += scr.ScoreValue;
            }

            return  playerscore;
        }

        // Puts description into game log not individual moves ArrayList.
        public void RecordNotation(string theNote)
        {
            // The index is fixed at 0, so this overload always labels the note "Player 1".
            int playerIndex= 0;
            AppendToGameLog("Player " + (playerIndex + 1) + ": " + theNote );
        }

        public void RecordNotation(string notationSender, string theNote)
        {
            AppendToGameLog(notationSender + ": " + theNote );
        }

        public ArrayList GetPlayerScoreList(int playerIdx)
        {
            return scores1[playerIdx];
        }

        public void SetPlayerScoreList(int playerIdx, ArrayList lst)
        {
            scores1[playerIdx] = lst;
        }

        // Record a score for the current player, sometimes different from active player.
        // in current player must always be set first.
        public void ScoreAdd( int playerIndex, string aString)
        {
            // The ScoreInfo holds only text. The log names the team by 1-based number rather than
            // by name, and uses display label 1.
            ScoreInfo scr = new ScoreInfo();
            scr.Text = aString;
            scores1[playerIndex].Add(scr);
            AppendToGameLog("Player " + (playerIndex + 1) + " " + GameCtls.appState.gameDisplayLabels[1] + " " + scr.ToString());
            movesSinceLastCapture = 0;
        }

        public void ScoreAdd(int playerIndex, ScoreInfo aScore)
        {
            // The given ScoreInfo is stored as is, and the log shows it by its ToString form.
            scores1[playerIndex].Add(aScore);
            AppendToGameLog(playerNames[playerIndex] + " " + GameCtls.appState.gameDisplayLabels[1] + " " + aScore.ToString());
            movesSinceLastCapture = 0;
        }

        public void ScoreAdd(int playerIndex, int scoreTypeIdx)
        {
            ScoreInfo scr = new ScoreInfo();
            // Records a piece capture by index; its value is resolved later through ScoreValue.
            scr.PieceIndex = scoreTypeIdx;
            scores1[playerIndex].Add(scr);
            AppendToGameLog(playerNames[playerIndex] + " " + GameCtls.appState.gameDisplayLabels[1] + " " + scr.ToString());
            movesSinceLastCapture = 0;
        }

        // General stats
        public string GameStatsGet()
        {
            StringBuilder sb = new StringBuilder();

            // Top out info.
            string tempStr = crlf + " ====== Game Statistics ========================";
            string bar = crlf + "  ";
            sb.Append(tempStr);
            tempStr = crlf + "Event: " + this.EventName;
            sb.Append(tempStr);
            tempStr = crlf + "Location: " + this.EventLocation;
            sb.Append(tempStr);
            tempStr = crlf + "Date: " + this.GameDate;
            sb.Append(tempStr);

            // Players
            tempStr = crlf + "Players: ";
            sb.Append(tempStr);
            for (int playerIdx = 0; playerIdx < numberOfPlayers; playerIdx++)
            {
                tempStr = crlf + "Player " + (playerIdx + 1) + " . " + playerNames[playerIdx];
                sb.Append(tempStr);
            }

            // Results header
            tempStr = crlf + "Results: ";
            sb.Append(tempStr);
            // The entry is chosen from stillInGame through SSUtils.ConvertBooleanToInt.
            string[] result = new string[2] {"Loss", "Win"};

            // Results detail
            for (int playerIdx = 0; playerIdx < numberOfPlayers; playerIdx++)
            {
                tempStr = crlf + "------------- ";
                sb.Append(tempStr);
                tempStr = crlf + playerNames[playerIdx];
                sb.Append(tempStr);
                tempStr = crlf + "Result: " + result[SSUtils.ConvertBooleanToInt(stillInGame[playerIdx])];
                sb.Append(tempStr);
                tempStr = crlf + "Moves: " + moves[playerIdx];
                sb.Append(tempStr);
                tempStr = crlf + "Score: " + GetPlayerTotalScore(playerIdx);
                sb.Append(tempStr);
                tempStr = crlf + "Passes: " + passes[playerIdx];
                sb.Append(tempStr);
            }

            // All moves.
            tempStr = crlf + crlf + "Recorded Moves:";
            sb.Append(tempStr);
            // The move table uses only teams 0 and 1, each as one column.
            ArrayList alist1 = playerMoves[0];   // WHITE
            ArrayList alist2 = playerMoves[1];   // BLACK
            int mostRows = alist1.Count;
            int moveIdx;
            // The row count is the longer list's length, and a shorter column is padded with "_":
            // with 3 and 2 moves, row 3 reads "3. m, _".
            if (alist2.Count > mostRows)
                mostRows = alist2.Count;

            string move1 = "_";
            string move2 = "_";
            if (mostRows == 0)
            {
                tempStr = crlf + crlf + "None recorded.";
                sb.Append(tempStr);
            }
            else
            {
                for (moveIdx = 0; moveIdx < mostRows; moveIdx++)
                {
                    move1 = "_";
                    move2 = "_";

                    if (moveIdx < alist2.Count)
                        move2 = alist2[moveIdx].ToString();

                    if (moveIdx < (alist1.Count))
                        move1 = alist1[moveIdx].ToString();

                    tempStr = crlf + (moveIdx + 1) + ". " + move1 + ", " + move2;

                    sb.Append(tempStr);
                }
            }

            sb.Append(bar);
            tempStr = crlf + crlf + "Game Stats generated by " + SSUtils.AppProductName + ", Sollemex Software";
            sb.Append(tempStr);
            return sb.ToString();
        }

        // Summary of move stats.
        public string GetMovesStats()
        {
            StringBuilder sb = new StringBuilder();

            string bar = "_____";
            string headerTop = crlf + " " + bar + "\t" + bar;
            string headerBot = "";

            // Header
            headerBot = crlf + crlf + "Player\t Moves";
            sb.Append(headerBot);
            sb.Append(headerTop);
            headerBot = "";

            // Only the first two teams are listed, whatever numberOfPlayers is.
            for (int d = 0; d < 2; ++d)
            {
                headerBot = "";
                headerBot = headerBot + crlf + "Player " + (d + 1) + "\t";
                headerBot = headerBot + moves[d];
                sb.Append(headerBot);
            }
            return sb.ToString();
        }

        public string ScoreStats()
        {
            StringBuilder sb = new StringBuilder();

            string bar = "_____";
            string headerTop = crlf + " " + bar + "\t";
            string txt = "";

            // Score Summary
            txt = crlf + " Score Summary" + crlf;
            sb.Append(txt);

            ArrayList alistScores;
            int[] scoreTtls = new int[numberOfPlayers];
            for (int playerIdx = 0; playerIdx < numberOfPlayers; ++playerIdx)
            {
                txt = crlf + crlf + "Player " + (playerIdx + 1);
                sb.Append(txt);
                sb.Append(headerTop);

                alistScores = scores1[playerIdx];

                foreach (Object item in alistScores)
                {
                    ScoreInfo si = (ScoreInfo)item;
                    txt = crlf + si.ScoreValue + "\t" + si;
                    sb.Append(txt);
                    // Totals are summed here apart from GetPlayerTotalScore, while the entries are
                    // printed.
                    scoreTtls[playerIdx] += si.ScoreValue;
                }
                sb.Append(crlf + "___");

                txt = crlf + scoreTtls[playerIdx] + "\tTotal score";
                sb.Append(txt);

                if (GameCtls.currGameType.ShowPieceTotalsInStats)
                {
                    sb.Append(crlf + " ");
                    sb.Append(crlf + "Totals by type ");
                    txt = crlf + GetPlayerPieceTotals(playerIdx);
                    sb.Append(txt);
                }

                // optionally show count of negatives and bonuses
                string tmpl = "";
                // Penalty and bonus totals are read through GameCtls.gameInfo, the shared
                // instance, not necessarily this object.
                int cnt = GameCtls.gameInfo.GetPlayerTotalPenalty(playerIdx);

                if (cnt < 0)
                {
                    tmpl = GameCtls.appState.gameDisplayLabels[DISPLAY_LABEL_IDX_PENALTY] + " = " + cnt;
                    sb.Append(crlf + " ");
                    sb.Append(crlf + "Total " + tmpl);
                }

                tmpl = "";
                cnt = GameCtls.gameInfo.GetPlayerTotalBonus(playerIdx);

                if (cnt > 0)
                {
                    tmpl = GameCtls.appState.gameDisplayLabels[DISPLAY_LABEL_IDX_BONUS] + " = " + cnt;
                    sb.Append(crlf + " ");
                    sb.Append(crlf + "Total " + tmpl);
                }
            }

            return sb.ToString();
        }

        public void AddToMoves(int teamIdx, int addValue)
        {
            // The total is clamped at zero, but the log records the requested change: moves 2 plus
            // -5 stores 0 and logs "-5". The team is shown as a zero-based index, such as
            // "Player-0".
            moves[teamIdx] += addValue;
            if (moves[teamIdx] < 0)
                moves[teamIdx] = 0;

            // Info
            AppendToGameLog("Player-" + teamIdx + " Move adjustment " + addValue);
        }

        public void AddToNumberOfGongs(int teamIndex, int addValue)
        {
            // Clamped at zero like AddToMoves, but nothing is logged and hasBeenModified is not
            // set.
            numberGongs[teamIndex] += addValue;
            if (numberGongs[teamIndex] < 0)
                numberGongs[teamIndex] = 0;
        }

        public override string ToString()
        {
            string result = "";
            // Each name is followed by a comma, so two names give "Game: White,Black,".
            for (int idx= 0; idx < numberOfPlayers; idx++)
                result = result + playerNames[idx] + ",";
            return "Game: " + result;
        } 
	}
}
