/*
 * Keeps static references to the current game type, time control, app state and game info, plus an
 * array that maps a game type's integer value back to its GameType. Initialize fills that array,
 * and every GameCtls construction calls it again.
 */
using System.Windows.Forms;
using Sollemex.UILib;

namespace Sollemex.TempoLib
{
	public class GameCtls
	{
		public static GameType[] gameTypeEnum;

		public static GameTypeInfo		currGameType	= null;
		public static TimeControl		currTimeCtrl	= null;
		public static AppState			appState		= null;
		public static GameInfo			gameInfo		= null;
		/// <summary>
		/// Each construction allocates the static array anew, and every user of the class shares
		/// that array.
		/// </summary>
		public GameCtls()
		{
			Initialize();
		}

		public static void Initialize()
		{
			// There are six slots, and each GameType member is stored at its own integer value.
			// Those six enum values must therefore lie in 0..5, the range the region in
			// GameTypeInfo reserves for predefined types.
			gameTypeEnum							= new GameType[6];
			gameTypeEnum[(int)GameType.General_Game]= GameType.General_Game;
			gameTypeEnum[(int)GameType.Chess]		= GameType.Chess;
			gameTypeEnum[(int)GameType.Go]			= GameType.Go;
			gameTypeEnum[(int)GameType.Scrabble]	= GameType.Scrabble;
			gameTypeEnum[(int)GameType.Checkers]	= GameType.Checkers;
			gameTypeEnum[(int)GameType.Boggle]	    = GameType.Boggle;
		}

    }
}
