using System;

using Sollemex.UILib;

namespace Sollemex.TempoLib
{
    // General Game = 0,
    // Chess = 1,
    // Go = 2,
    // Scrabble = 3,
    // Checkers = 4
    public enum GameType { General_Game, Chess, Go, Scrabble, Checkers , Boggle };

	/// <summary>
	///  A class for recording score events in games.
	/// </summary>
	[Serializable]
    public class ScoreInfo : ITextString
	{

        public const int NOMINAL_VALUE_OTHER = 0;
        public const int NOMINAL_VALUE_BONUS = 1;
        public const int NOMINAL_VALUE_PENALTY = 2;
        public const int NOMINAL_VALUE_ADJUSTMENT = 3;
        public const int NOMINAL_VALUE_SCRABBLE = 4;
    
        // Various tracking precedents ar being established here.
        // IsNominalValue was one but a second primitive is needed to
        // allow precedence b/n items.
        private int flags;
        private int nominalValueType;

        // Is a score given for passing, or a similar value that is not attached to
        // a specific item like a piece.
        private bool isNominalValue;

        // Total value including calculations of bonus current value of a piece.
        private int scoreValue;

        // Not really used yet but we could allow for multiple index for multiple bonuses...
        private int bonusIndex;

        private int pieceIndex;
        private int bonus;        // not used.

        // For some games there is a constant comment
		// s.a " for passing" for pentalty style scores.
		private string comment = "";
		
        // Human readable text that is typically displayed in log or score.
        private string text = "";

        /// <summary>
        /// Holds values per piece type, or per word-length band for Boggle. InitScoreInfo replaces
        /// the array from the current game type.
        /// </summary>
        public static int[] pieceValues = new int[] { 1 };
        private static bool pieceValuesAreStructured = true;
        private static bool scoreIsString = false;
        private static string bonusOperator = "*";
        private static bool bonusIsMultiplier = true;

        #region properties


        // Bit based flags for serialization or other purposes.
        public int Flags
        {
            get { return flags; }
            set { flags = value; }
        }

        public int NominalValueType
        {
            get { return nominalValueType; }
            set { nominalValueType = value; }
        }

        // Ie a nominal value typically s.a for passing.
        public bool IsNominalValue
        {
            get { return isNominalValue; }
            set { isNominalValue = value; }
        }


        public static bool PieceValuesAreStructured
        {
            get { return pieceValuesAreStructured; }
            set { pieceValuesAreStructured = value; }
        }

        public static bool ScoreIsString
        {
            get { return scoreIsString; }
            set { scoreIsString = value; }
        }

        public int ScoreValue
        {
            // Reading the value recalculates it from the current game type first, overwriting any
            // value set for non-nominal scores with structured piece values.
            get { this.ScoreValueCalc(); return scoreValue; }
            set { scoreValue = value; }
        }

        // When score value bonuses are in use.
        public int BonusIndex
        {
            get { return bonusIndex; }
            set { bonusIndex = value; }
        }

        // Comment (basically a constant for Penalties)
        // or sometimes a tracking counter for iteratives like scrabble.
        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        // Human readable description.
        public string Text
        {
            get { ScoreValueCalc(); return text; }
            set { text = value; }
        }

        // Some scoring systems only have a count of pieces other don't and need a
        // human readable descriptor.
        public int PieceIndex
        {
            get { return pieceIndex; }
            set { pieceIndex = value;  }
        }

        public int Bonus
        {
            get { return bonus; }
            set { bonus = value; }
        }

        // This is really a static property but since its value is mirrored from the
        // currently app State its a little tricky. IE the scores is populated before
        // the selection of the current app state. Its one of those things that the
        // Read() procedure from the Xml doesn't have access to because of order of events.
        public static bool BonusIsMultiplier
        {
            get { return bonusIsMultiplier; }
            set
            {
                bonusIsMultiplier = value;
                // Keeps the display operator in step with the multiplier flag.
                if (bonusIsMultiplier)
                    bonusOperator = " * ";
                else
                    bonusOperator = " + ";
            }
        }

        #endregion

        public ScoreInfo()
		{
		}

        public static void InitScoreInfo(GameTypeInfo currGameType)
        {
            BonusIsMultiplier = currGameType.BonusIsMultiplier;

            pieceValues = currGameType.pieceValues;
            pieceValuesAreStructured = currGameType.PieceValuesAreStructured;
            // Boggle and Scrabble scores are shown by their text rather than by piece name.
            if (currGameType.GameTypeStyle == GameType.Boggle | currGameType.GameTypeStyle == GameType.Scrabble)
                scoreIsString = true;
            else
                scoreIsString = false;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        // Returns move type depending on what kind of info there is.
        public override string ToString()
        {
            string result = "";
            if (isNominalValue)
            {
                // Nominal scores show their text, or "Points", followed by the stored value. The
                // value is not recalculated.
                if (text != "")
                    result = text;
                else
                    result = "Points";
                result = result + " " + scoreValue;
                if (GameCtls.currGameType.GameTypeStyle == GameType.Scrabble)
                    result = result + " " + comment;
                return result;
            }

            if (scoreIsString)
                result = this.Text;
            else
            {
                result = GameCtls.currGameType.pieceNames[pieceIndex];
                // Without structured piece values, the raw value is shown instead of a piece name.
                if (!pieceValuesAreStructured)
                    result = scoreValue.ToString();
            }
            return result;
        }

        private int ScrabbleGetCharValue(string theChar)
        {
            int result = 0;
            // Returns the value of the first piece name that matches the character, or 0 when none
            // matches.
            for (int idx = 0; idx < GameCtls.currGameType.pieceNames.Length; idx++)
            {
                if (GameCtls.currGameType.pieceNames[idx] == theChar)
                {
                    result = pieceValues[idx];
                    break;
                }
            }
            return result;
        }

        private void ScoreValueCalc()
        {
            int result = 0;
            // Nominal values are entered directly and are never recalculated.
            if (isNominalValue)
                return;

            GameType gameStyle = GameCtls.currGameType.GameTypeStyle;
            switch (gameStyle)
            {
                case GameType.Boggle:
                    {
                        result = 0;
                        int wordLen = this.text.Length;
                        // Words shorter than 3 letters score 0. Lengths 3 to 8 map to indexes 0 to
                        // 5, and longer words use index 5. For example, a 10-letter word uses
                        // pieceValues[5], so this array needs at least 6 entries.
                        int wordIndex = wordLen - 3;    // includes len2 & len1 words
                        if (wordIndex >= 0)
                        {
                            if (wordIndex > 5)
                                wordIndex = 5;
                            result = pieceValues[wordIndex];
                        }
                        break;
                    }

                default:  // esp Chess
                    {
                        result = pieceValues[pieceIndex];
                        // For unstructured games the stored value is kept, although
                        // pieceValues[pieceIndex] is still read and must be in range.
                        if (!pieceValuesAreStructured)
                            result = scoreValue;
                        break;
                    }
            }

            scoreValue = result;
        }

        // There are situations when string representation of a score changes anyway eg
        // a play in Scrabble adds a TWS.
        public void ScoreValueReCalc()
        {
            ScoreValueCalc();
        }
    }
}
