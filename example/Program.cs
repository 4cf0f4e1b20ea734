using System;
using System.Windows.Forms;
using Sollemex.TempoLib;
using Sollemex.UILib;
using Sollemex.Utils;
using Sollemex.UtilsBase;

namespace Sollemex.Example
{
    /// <summary>
    /// Uses the three libraries as a game clock program would: sets up the game model, records a
    /// short chess game, prints its statistics and time control, then opens the About dialog.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            SSUtils.AppProductName = "Tempo Example";

            // The host fills GameCtls before it builds a game.
            GameCtls.Initialize();
            GameCtls.appState = new AppState();
            GameCtls.currGameType = new GameTypeInfo(GameType.Chess);
            GameCtls.currTimeCtrl = TimeControl.GetPreset(1);
            ScoreInfo.InitScoreInfo(GameCtls.currGameType);
            GameInfo game = new GameInfo(2);
            game.LogClock = new StopWatchTimer(0);
            GameCtls.gameInfo = game;
            game.EventName = "Example game";

            string[] names = GameCtls.appState.playerDfltNames;
            game.SetFirstPlayerIndex();
            foreach (string move in new[] { "e4", "e5", "Nf3", "Nc6", "Bb5", "a6", "Bxc6", "dxc6" })
            {
                int player = game.TeamInPossession;
                game.GetPlayerMoveList(player).Add(move);
                game.SetMoves(player, game.GetMoves(player) + 1);
                game.RecordNotation(names[player], move);
                if (move.Contains("x"))
                    game.ScoreAdd(player, move == "Bxc6" ? 4 : 3);
                game.SetNextPlayerIndex();
            }

            Console.WriteLine(game.GameStatsGet());
            Console.WriteLine(game.ScoreStats());
            Console.WriteLine(game.GameLog);
            Console.WriteLine();
            Console.WriteLine(GameCtls.currTimeCtrl.GetFullDefinition());

            UIUtils.EZAboutDialog();
        }
    }
}
