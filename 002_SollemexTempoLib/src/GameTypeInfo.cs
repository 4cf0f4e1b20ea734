/*
 * Describes how one game type is scored. Pieces are held as parallel arrays of names,
 * abbreviations and point values, alongside a list of score adjusters and flags for moves, passes,
 * penalties and move notation. The constructor adds a default Penalty adjuster (-1) and a Bonus
 * adjuster (+1), then InitForGameType overwrites the fields named in the case for the requested
 * type. A type with no case keeps the field defaults and gets a random id. Clone returns a shallow
 * copy.
 */
using System;
using System.Collections;
using System.Drawing;
using Sollemex.Utils;
using Sollemex.UtilsBase;
using Sollemex.UILib;

namespace Sollemex.TempoLib
{
    [Serializable()]
    public class GameTypeInfo
    {
        private bool usesMoves								= false;
        private bool usesMoveNotation                       = false;
        /// <summary>
        /// These fourteen preset indices run from 0 to 13. They are plain ints, separate from the
        /// GameType values that InitForGameType switches on.
        /// </summary>
        public const int CHESS_1PER = 0;
		public const int CHESS_2PER = 1;
		public const int CHESS_3PER = 2;
		public const int CHESS_GONG = 3;
		public const int GO_STD		= 4;
		public const int GO_CAN		= 5;
		public const int SCRABBLE	= 6;
		public const int CHECKERS_STD	= 7;
		public const int CHECKERS_GONG	= 8;
		public const int BOARD_1PER	= 9;
		public const int BOARD_GONG	= 10;
        public const int BOGGLE     = 11;
		public const int STD_COUNT_UP = 12;
		public const int STD_COUNT_DOWN		= 13;	

		private bool usesPenalty							= false;
		private bool usesPasses								= false;
		private bool bonusIsMultiplier						= false;
		private int gameTypeIndex							= 0;

		// data members visible for external modification
		private ArrayList scoreAdjuster     = new ArrayList();
		private bool gameResetZerosScores								= true;

		public ArrayList ScoreAdjuster		{get{return scoreAdjuster;}		set{scoreAdjuster = value;}}
		public bool GameResetZerosScores	{get{return gameResetZerosScores;}set{gameResetZerosScores = value;}}
	
        private bool showPieceTotalsInStats                             = true;

		public bool ShowPieceTotalsInStats	{get{return showPieceTotalsInStats;}set{showPieceTotalsInStats = value;}}
		public bool UsesMoves               {get{return usesMoves;}         set{usesMoves = value;}}
        public bool UsesMoveNotation        {get{return usesMoveNotation;}  set{usesMoveNotation = value;}}
                
        private bool pieceValuesAreStructured							= true;
        private string version											= "1.1";
        private string captureVerb                                      = "Capture";
        private string name												= "General Game";
        /// <summary>
        /// pieceValues, pieceNames and pieceNamesAbbrev are parallel arrays, and every case in
        /// InitForGameType keeps them the same length. Chess, for example, has 6 entries in each,
        /// with King at index 0 worth 50.
        /// </summary>
        public int[] pieceValues = new int[] { 2 };

        public bool PieceValuesAreStructured
        {
            get { return pieceValuesAreStructured; }
            set { pieceValuesAreStructured = value; }
        }
        public string Version { get { return version; } set { version = value; } }
        public string CaptureVerb { get { return captureVerb; } set { captureVerb = value; } }
        public GameType GameTypeStyle { get { return gameTypeStyle; } set { gameTypeStyle = value; } }
        private GameType gameTypeStyle = GameType.General_Game;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private int passValue = 1;
        public int PassValue
        {
            get { return passValue; }
            set { passValue = value; }
        }
        public bool UsesPenalty
        {
            get { return usesPenalty; }
            set { usesPenalty = value; }
        }
        public bool UsesPasses
        {
            get { return usesPasses; }
            set { usesPasses = value; }
        }
        public bool BonusIsMultiplier {
            get { return bonusIsMultiplier; }
            set { bonusIsMultiplier = value; }
        }
        public int GameTypeIndex
        {
            get { return gameTypeIndex; }
            set { gameTypeIndex = value; }
        }
        public int Id { get { return id; } set { id = value; } }


        public string[] pieceNames = new string[] { "Piece" };
        public string[] pieceNamesAbbrev = new string[] { "P" };
        private int id = 1;

        /// <summary>
        /// The defaults are added before InitForGameType runs because the Scrabble case clears this
        /// list and installs its own three entries. Every other type keeps Penalty -1 and Bonus 1.
        /// </summary>
        public GameTypeInfo(GameType aGameType)
        {
            NameIntValuePair npenalty = new NameIntValuePair("Penalty", -1);
            NameIntValuePair nbonus = new NameIntValuePair("Bonus", 1);

            scoreAdjuster.Add(npenalty);
            scoreAdjuster.Add(nbonus);
            InitForGameType(aGameType);
        }

        #region Range 0..5 of CHESS...BOGGLE are reserved for pre-defined Tempo game types
        /// <summary>
        /// Each case assigns only the fields it names. Calling this again on the same instance with
        /// a different type keeps earlier values: after a Scrabble call, bonusIsMultiplier stays
        /// true and the Scrabble adjusters remain.
        /// </summary>
        public void InitForGameType(GameType aGameType)
        {
            // In the known cases, id is set to the enum's integer value, so id matches the slot
            // that GameCtls.gameTypeEnum uses.
            int aGameTypeIndex = (int)aGameType;
            switch (aGameType)
            {
                case GameType.General_Game:
                    name = "General Game";
                    gameTypeStyle = aGameType;
                    // General Game models manual scoring as two pieces worth +1 and -1 points.
                    pieceValues = new int[] { 1, -1 };
                    pieceNames = new string[] { "Add Point", "Subtract Point" };
                    pieceNamesAbbrev = new string[] { "+P", "-P" };
                    id = aGameTypeIndex;
                    captureVerb = "Score";
                    usesMoves = true;
                    usesPasses = true;
                    usesPenalty = true;
                    break;
                case GameType.Chess:
                    name = "Chess";
                    gameTypeStyle = aGameType;
                    pieceValues = new int[] { 50, 9, 5, 3, 3, 1 };
                    pieceNames = new string[] { "King", "Queen", "Rook", "Bishop", "Knight", "Pawn" };
                    pieceNamesAbbrev = new string[] { "K", "Q", "R", "B", "N", "P" };
                    id = aGameTypeIndex;
                    usesMoveNotation = true;
                    usesMoves = true;
                    break;
                case GameType.Go:
                    name = "Go";
                    gameTypeStyle = aGameType;
                    pieceValues = new int[] { 1, 1 };
                    pieceNames = new string[] { "Stone", "Empty Point" };
                    pieceNamesAbbrev = new string[] { "S", "P" };
                    id = aGameTypeIndex;
                    usesMoves = true;
                    captureVerb = "Score";
                    break;
                case GameType.Scrabble:
                    // Scrabble replaces the adjusters with OT Penalty -10, Pick 1 and Bonus 50,
                    // and bonusIsMultiplier is set below.
                    NameIntValuePair npenalty, npick, nbonus;

                    name = "Scrabble";
                    gameTypeStyle = aGameType;
                    scoreAdjuster.Clear();
                    npenalty = new NameIntValuePair("OT Penalty", -10);
                    npick = new NameIntValuePair("Pick", 1);
                    nbonus = new NameIntValuePair("Bonus 50", 50);
                    scoreAdjuster.Add(npenalty);
                    scoreAdjuster.Add(npick);
                    scoreAdjuster.Add(nbonus);
                    // There are 27 values in alphabetical order with the blank tile last, so a
                    // letter's index is its offset from A. Q is at index 16, which gives 10.
                    pieceValues = new int[] { 1, 3, 3, 2, 1, 4, //A,B,C,D,E,F
											  2, 4, 1, 8, 5, 1, //G,H,I,J,K,L
											  3, 1, 1, 3, 10, 1,//M,N,O,P,Q,R
											  1, 1, 1, 4, 4, 8, //S,T,U,V,W,X
											  4, 10, 0};	//Y,Z,Blank
                    pieceNames = new string[]{"A","B","C","D","E","F",
											  "G","H","I","J","K","L",
											  "M","N","O","P","Q","R",
											  "S","T","U","V","W","X",
											  "Y","Z"," "};
                    pieceNamesAbbrev = new string[]{"A","B","C","D","E","F",
												   "G","H","I","J","K","L",
												   "M","N","O","P","Q","R",
												   "S","T","U","V","W","X",
												   "Y","Z"," "};
                    id = aGameTypeIndex;
                    usesPasses = true;
                    usesPenalty = true;
                    bonusIsMultiplier = true;
                    captureVerb = "Word";
                    pieceValuesAreStructured = false;
                    usesMoves = true;
                    showPieceTotalsInStats = false;
                    break;
                case GameType.Checkers:
                    name = "Checkers";
                    gameTypeStyle = aGameType;
                    pieceValues = new int[] { 2, 1 };
                    pieceNames = new string[] { "King", "Pawn" };
                    pieceNamesAbbrev = new string[] { "K", "P" };
                    id = aGameTypeIndex;
                    usesMoveNotation = true;
                    usesMoves = true;
                    break;
                // The Boggle case does not set usesMoves, so it keeps the default false. It also
                // turns off gameResetZerosScores.
                case GameType.Boggle:
                    name = "Boggle";
                    gameTypeStyle = aGameType;
                    pieceValues = new int[] { 1, 1, 2, 3, 5, 11 };
                    pieceNames = new string[] { "3 Letters", "4 Letters", 
                                                "5 Letters", "6 Letters", 
                                                "7 Letters", "8+ Letters" };
                    pieceNamesAbbrev = new string[] { "3L", "4L", 
													  "5L", "6L", 
													  "7L", "8L+" };
                    id = aGameTypeIndex;
                    captureVerb = "Word";
                    showPieceTotalsInStats = false;
                    gameResetZerosScores = false;
                    break;
                default:
                    // An unrecognized type keeps the defaults set on the fields, including the
                    // name "General Game", and gets a random id instead of its enum value.
                    id = SSUtils.GetRandomInt();
                    break;
            }
        }

        /// <summary>
        /// The copy shares the scoreAdjuster list and the piece arrays with the original, so
        /// editing an element through one of them changes both.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
    #endregion
}
