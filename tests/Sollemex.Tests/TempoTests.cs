/*
 * Exercises the game-timing library. GameTypeInfo supplies each game's pieces, values and
 * behaviour flags, TimeControl presets build sequences of Period rules, GameInfo tracks turns,
 * moves, scores and a text game log, and AppState holds persisted settings. Much of this reads
 * static state in GameCtls and ScoreInfo, so each test sets that state up again through NewGame or
 * directly instead of relying on an earlier test. Favorite2, Translation and Persona are covered
 * too, including avatar images loaded from the folder named by SSUtils.appExecutablePath.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Sollemex.TempoLib;
using Sollemex.UILib;
using Sollemex.Utils;
using Sollemex.UtilsBase;
using Xunit;

namespace Sollemex.Tests
{
    public class TempoTests
    {
        /// <summary>
        /// Sets GameCtls up as a host program does, then builds the game.
        /// </summary>
        static GameInfo NewGame(GameType type, int players, int preset = 1)
        {
            GameCtls.Initialize();
            GameCtls.currGameType = new GameTypeInfo(type);
            GameCtls.currTimeCtrl = TimeControl.GetPreset(preset);
            GameCtls.appState = new AppState();
            // The static score settings are taken from the type passed in, not from currGameType,
            // as the game-type test checks by crossing the two.
            ScoreInfo.InitScoreInfo(GameCtls.currGameType);
            GameInfo game = new GameInfo(players);
            // The log clock starts at zero so that tests can set an exact time with
            // AdjustClockTime before recording notation.
            game.LogClock = new StopWatchTimer(0);
            GameCtls.gameInfo = game;
            return game;
        }

        [Fact]
        public void GameTypesHaveTheirPiecesValuesAndFlags()
        {
            GameCtls.Initialize();
            // gameTypeEnum is indexed by the enum value, and the names array below follows the
            // same order, so names[(int)type] is the expected name.
            Assert.Equal(GameType.Boggle, GameCtls.gameTypeEnum[(int)GameType.Boggle]);
            string[] names = { "General Game", "Chess", "Go", "Scrabble", "Checkers", "Boggle" };
            foreach (GameType type in GameCtls.gameTypeEnum)
            {
                GameTypeInfo info = new GameTypeInfo(type);
                Assert.Equal(names[(int)type], info.Name);
                Assert.Equal((int)type, info.Id);
                Assert.Equal(type, info.GameTypeStyle);
                // The value, name and abbreviation arrays have equal length, so a single piece
                // index reaches all three.
                Assert.Equal(info.pieceValues.Length, info.pieceNames.Length);
                Assert.Equal(info.pieceNames.Length, info.pieceNamesAbbrev.Length);
            }
            GameTypeInfo chess = new GameTypeInfo(GameType.Chess);
            // Index 1 is the Queen worth 9 and index 5 the Pawn worth 1; the chess score test
            // depends on these positions.
            Assert.Equal(new[] { 50, 9, 5, 3, 3, 1 }, chess.pieceValues);
            Assert.True(chess.UsesMoveNotation && !chess.UsesPasses);
            Assert.Equal(new[] { "Penalty", "Bonus" }, NameIntValuePair.GetNameArray(chess.ScoreAdjuster));
            GameTypeInfo scrabble = new GameTypeInfo(GameType.Scrabble);
            Assert.Equal(27, scrabble.pieceValues.Length);
            Assert.Equal(10, scrabble.pieceValues[16]);
            Assert.Equal(new[] { "OT Penalty", "Pick", "Bonus 50" }, NameIntValuePair.GetNameArray(scrabble.ScoreAdjuster));
            Assert.True(scrabble.BonusIsMultiplier && !scrabble.PieceValuesAreStructured && !scrabble.ShowPieceTotalsInStats);
            GameTypeInfo boggle = new GameTypeInfo(GameType.Boggle);
            Assert.False(boggle.GameResetZerosScores);
            Assert.Equal("Word", boggle.CaptureVerb);
            // A GameType value with no defined member still constructs, with a non-negative Id,
            // instead of failing.
            Assert.True(new GameTypeInfo((GameType)9).Id >= 0);

            // The current type and the argument are deliberately crossed, which proves that
            // InitScoreInfo uses its argument.
            GameCtls.currGameType = chess;
            ScoreInfo.InitScoreInfo(scrabble);
            Assert.True(ScoreInfo.ScoreIsString);
            Assert.False(ScoreInfo.PieceValuesAreStructured);
            GameCtls.currGameType = scrabble;
            ScoreInfo.InitScoreInfo(chess);
            Assert.False(ScoreInfo.ScoreIsString);
            Assert.Equal(chess.pieceValues, ScoreInfo.pieceValues);
        }

        [Fact]
        public void TimeControlPresetsAndPeriodRules()
        {
            // Expected number of periods for presets 0 through 14, checked by position.
            int[] periods = { 1, 2, 3, 1, 2, 2, 2, 1, 1, 1, 1, 1, 1, 1, 1 };
            for (int preset = 0; preset < periods.Length; preset++)
                Assert.Equal(periods[preset], TimeControl.GetPreset(preset).NumberOfPeriods);

            TimeControl standard = TimeControl.GetPreset(1);
            // Preset 1's first period is 5,400,000 ms = 90 minutes for 40 moves, shown as 01:30:00
            // in the definition. Its second period is Fischer sudden death.
            Assert.Equal(5400000, standard.GetPeriod(0).PeriodInMilliSecs);
            Assert.Equal(40, standard.GetPeriod(0).NumberMoves);
            Assert.True(standard.GetPeriod(1).IsFischer);
            string definition = standard.GetFullDefinition();
            Assert.Contains("Number of periods: 2", definition);
            Assert.Contains("Period length: 01:30:00", definition);
            Assert.Contains("Must complete 40 moves in the period.", definition);
            Assert.Contains("Sudden Death: Must complete ALL moves by period end.", definition);
            Assert.Contains("Bonus method: Fischer", definition);
            Assert.Contains("All players advance to the next period at the same time.", definition);

            // Preset 4 ends with a gong-mode "Over time" period. Its definition swaps the
            // all-players-advance sentence for the OT sentence.
            TimeControl overtime = TimeControl.GetPreset(4);
            Assert.Equal("Over time", overtime.GetPeriod(1).Name);
            Assert.True(overtime.GetPeriod(1).IsGongMode);
            string otDefinition = overtime.GetFullDefinition();
            Assert.Contains("Last period is Over Time (OT).", otDefinition);
            Assert.DoesNotContain("All players advance", otDefinition);
            Assert.Contains("Timer type: Gong", otDefinition);
            // Time penalty points are stored as negative values.
            Assert.Equal(-10, TimeControl.GetPreset(6).GetPeriod(1).TimePenaltyPoints);
            Assert.False(TimeControl.GetPreset(11).GetPeriod(0).GongExpiredEndsGame);
            Assert.False(TimeControl.GetPreset(12).GetPeriod(0).IsCountDownTimer);
            // A preset number with no definition still returns a control, with a gong-mode first
            // period.
            Assert.True(TimeControl.GetPreset(99).GetPeriod(0).IsGongMode);

            // Clone copies the periods deeply: changing the copy's first period or adding a third
            // leaves the original at 5,400,000 ms and two periods.
            TimeControl copy = (TimeControl)standard.Clone();
            copy.GetPeriod(0).PeriodInMilliSecs = 1;
            Assert.Equal(5400000, standard.GetPeriod(0).PeriodInMilliSecs);
            copy.PeriodAdd(new Period());
            // An added period gets a default name built from its one-based position, here 3.
            Assert.Equal("Period 3", copy.GetPeriod(2).Name);
            Assert.Equal(2, standard.NumberOfPeriods);
            // CheckPeriodInRange clamps its argument: -3 becomes 0, and 7 becomes 2, which is the
            // period count rather than the last index 1.
            Assert.Equal(0, standard.CheckPeriodInRange(-3));
            Assert.Equal(2, standard.CheckPeriodInRange(7));

            // Period setters affect one another. A delay makes UsesDelayOrBounus true; gong mode
            // turns it false and clears CheckNumberMovesAtPeriodEnd; a positive penalty is stored
            // as negative; the default NumberMoves is Period.allMoves.
            Period period = new Period();
            period.DelayInMilliSec = 5000;
            period.CheckNumberMovesAtPeriodEnd = true;
            Assert.True(period.UsesDelayOrBounus);
            period.IsGongMode = true;
            Assert.False(period.UsesDelayOrBounus);
            Assert.False(period.CheckNumberMovesAtPeriodEnd);
            period.DelayInMilliSec = 0;
            Assert.False(period.UsesDelayOrBounus);
            period.TimePenaltyPoints = 10;
            Assert.Equal(-10, period.TimePenaltyPoints);
            Assert.Equal(Period.allMoves, period.NumberMoves);
        }

        [Fact]
        public void GameRecordsTurnsMovesPassesGongsPeriodsAndFlags()
        {
            GameInfo game = NewGame(GameType.Chess, 3);
            // Turn order cycles 0, 1, 2 and wraps to 0. Once player 1 is inactive, the next turn
            // from 0 skips straight to 2.
            Assert.Equal(0, game.SetFirstPlayerIndex());
            Assert.Equal(1, game.SetNextPlayerIndex());
            Assert.Equal(2, game.SetNextPlayerIndex());
            Assert.Equal(0, game.SetNextPlayerIndex());
            game.SetIsActiveInPeriod(1, false);
            Assert.Equal(2, game.NumberOfActivePlayers);
            Assert.Equal(2, game.SetNextPlayerIndex());
            // Setting possession to 3 with three players gives 0.
            game.TeamInPossession = 3;
            Assert.Equal(0, game.TeamInPossession);

            // Counters never go below zero: 4 moves plus -6 gives 0, setting -1 passes gives 0,
            // and 2 gongs minus 5 gives 0.
            game.SetMoves(0, 4);
            game.AddToMoves(0, -6);
            Assert.Equal(0, game.GetMoves(0));
            game.SetPasses(1, -1);
            Assert.Equal(0, game.GetPasses(1));
            game.AddToNumberOfGongs(2, 2);
            game.AddToNumberOfGongs(2, -5);
            Assert.Equal(0, game.GetNumberOfGongs(2));
            // The period index is clamped to the last period of preset 1, which has two periods,
            // so 5 becomes 1.
            game.SetCurrentPeriodIndex(0, 5);
            Assert.Equal(1, game.GetCurrentPeriodIndex(0));
            // SetAllFlags clears both the still-in-game and the active-in-period flag for every
            // player.
            game.SetAllFlags(false);
            Assert.False(game.GetStillInGame(2));
            Assert.False(game.GetIsActiveInPeriod(1));

            // AdjustClockTime sets the clock rather than adding to it: 65,000 ms stamps "1:05",
            // and the later 7,000 ms stamps ":07" with no minutes shown.
            game.LogClock.AdjustClockTime(65000);
            game.RecordNotation("White", "e4");
            Assert.EndsWith("1:05 White: e4", game.GameLog.ToString());
            game.LogClock.AdjustClockTime(7000);
            // The one-argument form supplies the player name itself, here "Player 1"; log entries
            // are separated by newlines.
            game.RecordNotation("d5");
            Assert.EndsWith(Environment.NewLine + ":07 Player 1: d5", game.GameLog.ToString());

            // With two players, TeamNotInPossession is the other index, and with player 1 inactive
            // the next turn stays with 0.
            GameInfo two = NewGame(GameType.Go, 2);
            two.SetFirstPlayerIndex();
            Assert.Equal(1, two.TeamNotInPossession);
            two.SetIsActiveInPeriod(1, false);
            Assert.Equal(0, two.SetNextPlayerIndex());
            // Raising NumberOfPlayers to 4 gives four active players, so player 1's earlier
            // inactive flag does not carry over.
            two.NumberOfPlayers = 4;
            Assert.Equal(4, two.NumberOfActivePlayers);
        }

        [Fact]
        public void ChessScoresTotalsAndStatistics()
        {
            GameInfo game = NewGame(GameType.Chess, 2);
            game.SetPlayerNames(new[] { "Ann", "Bob" });
            // ScoreAdd with an index adds that piece's value: 9 + 1 + 1 = 11 for Ann ("1 Queen, 2
            // Pawn"). Bob gets 5 - 2 + 3 = 6.
            game.ScoreAdd(0, 1);
            game.ScoreAdd(0, 5);
            game.ScoreAdd(0, 5);
            game.ScoreAdd(1, 2);
            // Nominal scores are added as they are and are also summed into separate penalty and
            // bonus totals; the penalty's log line uses its Text.
            ScoreInfo penalty = new ScoreInfo { IsNominalValue = true, NominalValueType = ScoreInfo.NOMINAL_VALUE_PENALTY, ScoreValue = -2, Text = "Penalty" };
            ScoreInfo bonus = new ScoreInfo { IsNominalValue = true, NominalValueType = ScoreInfo.NOMINAL_VALUE_BONUS, ScoreValue = 3 };
            game.ScoreAdd(1, penalty);
            game.ScoreAdd(1, bonus);
            Assert.Equal(11, game.GetPlayerTotalScore(0));
            Assert.Equal(6, game.GetPlayerTotalScore(1));
            Assert.Equal(-2, game.GetPlayerTotalPenalty(1));
            Assert.Equal(3, game.GetPlayerTotalBonus(1));
            Assert.Equal("11 -6 ", game.Score);
            Assert.Equal(" 1 Queen, 2 Pawn", game.GetPlayerPieceTotals(0));
            Assert.Contains("Bob Score Penalty -2", game.GameLog.ToString());

            // ScoreStats lists each piece's value and name separated by a tab, then the total
            // score and the penalty and bonus totals.
            string stats = game.ScoreStats();
            Assert.Contains("9\tQueen", stats);
            Assert.Contains("11\tTotal score", stats);
            Assert.Contains("Total Penalty = -2", stats);
            Assert.Contains("Total Bonus = 3", stats);

            // The move counts come from SetMoves, not from list lengths (3 and 2 against lists of
            // 2 and 1). GameStatsGet pairs the lists into numbered rows and fills a missing reply
            // with "_".
            game.SetMoves(0, 3);
            game.SetMoves(1, 2);
            game.GetPlayerMoveList(0).Add("e4");
            game.GetPlayerMoveList(1).Add("e5");
            game.GetPlayerMoveList(0).Add("Nf3");
            game.EventName = "Club night";
            // The player still in the game is reported as Win and the one taken out as Loss.
            game.SetStillInGame(1, false);
            string gameStats = game.GameStatsGet();
            Assert.Contains("Event: Club night", gameStats);
            Assert.Contains("Player 2 . Bob", gameStats);
            Assert.Contains("Ann" + Environment.NewLine + "Result: Win" + Environment.NewLine + "Moves: 3" + Environment.NewLine + "Score: 11", gameStats);
            Assert.Contains("Result: Loss", gameStats);
            Assert.Contains("1. e4, e5", gameStats);
            Assert.Contains("2. Nf3, _", gameStats);
            // The moves table labels rows "Player 1" and "Player 2" even though names were set,
            // and shows the SetMoves counts.
            Assert.Equal(Environment.NewLine + Environment.NewLine + "Player\t Moves" + Environment.NewLine + " _____\t_____"
                + Environment.NewLine + "Player 1\t3" + Environment.NewLine + "Player 2\t2", game.GetMovesStats());
        }

        [Fact]
        public void ScrabbleAndBoggleScores()
        {
            GameInfo scrabble = NewGame(GameType.Scrabble, 2);
            // A word score is logged under its Text. The 50-point bonus brings the total to 22 +
            // 50 = 72 and is logged with its Comment.
            scrabble.ScoreAdd(0, new ScoreInfo { Text = "QUIZ", ScoreValue = 22 });
            scrabble.ScoreAdd(0, new ScoreInfo { IsNominalValue = true, NominalValueType = ScoreInfo.NOMINAL_VALUE_BONUS, ScoreValue = 50, Text = "Bonus", Comment = "(bingo)" });
            Assert.Equal(72, scrabble.GetPlayerTotalScore(0));
            Assert.Equal(50, scrabble.GetPlayerTotalBonus(0));
            Assert.Contains("White Score QUIZ", scrabble.GameLog.ToString());
            Assert.Contains("Bonus 50 (bingo)", scrabble.GameLog.ToString());
            // Scrabble turns off piece totals in the stats, so no per-type section appears.
            Assert.DoesNotContain("Totals by type", scrabble.ScoreStats());

            GameInfo boggle = NewGame(GameType.Boggle, 2);
            // Boggle scores are added from the word strings themselves; the test expects 12 for
            // the first player's three words and 11 for the second player's one word.
            boggle.ScoreAdd(0, "AT");
            boggle.ScoreAdd(0, "CATS");
            boggle.ScoreAdd(0, "TRAINING");
            boggle.ScoreAdd(1, "STRANGERS");
            Assert.Equal(12, boggle.GetPlayerTotalScore(0));
            Assert.Equal(11, boggle.GetPlayerTotalScore(1));
            Assert.Contains("Player 1 Score CATS", boggle.GameLog.ToString());
            // Boggle's GameResetZerosScores is false, so a reset keeps the totals.
            boggle.GameReset();
            Assert.Equal(12, boggle.GetPlayerTotalScore(0));
        }

        [Fact]
        public void AppStateDefaultsMigrationCloneAndFile()
        {
            AppState state = new AppState();
            // A new AppState comes with default names, labels, window positions, keys, colours and
            // a logo path.
            Assert.Equal("Red", state.playerDfltNames[2]);
            Assert.Equal("Penalty", state.gameDisplayLabels[GameInfo.DISPLAY_LABEL_IDX_PENALTY]);
            Assert.Equal(new Point(60, 60), state.gameDispLoc[3]);
            Assert.Equal(System.Windows.Forms.Keys.Space, state.moveKeyBothPlayers);
            Assert.Equal(Color.Cyan, state.passesColor.Color1);
            Assert.EndsWith("TGCMarquee.png", state.gameLogoFilename);

            // MigrationCheck fills some null fields, such as the recent-files list, the passes
            // colour and the version text. It leaves gameClockBorderColor null; only
            // InitNullValues fills that one.
            state.mruFilesList = null;
            state.passesColor = null;
            state.versionRel = null;
            state.MigrationCheck();
            Assert.NotNull(state.mruFilesList);
            Assert.Equal(Color.Cyan, state.passesColor.Color1);
            Assert.Equal(new VersionRelease((string)null).ToString(), state.versionRel);
            state.gameClockBorderColor = null;
            state.MigrationCheck();
            Assert.Null(state.gameClockBorderColor);
            state.InitNullValues();
            Assert.NotNull(state.gameClockBorderColor);

            // Clone makes a new timerColor object but shares the same scoreColor reference with
            // the original.
            AppState copy = (AppState)state.Clone();
            Assert.NotSame(state.timerColor, copy.timerColor);
            Assert.Same(state.scoreColor, copy.scoreColor);

            state.numPlayers = 4;
            state.mruFilesList.Add("game1.tgc");
            state.timeCtrl = TimeControl.GetPreset(2);
            state.gameTypeInfo = new GameTypeInfo(GameType.Go);
            // The temp folder has a unique name and does not exist yet, so SerializeToFile must
            // create it to return true. The round trip keeps nested objects, such as preset 2's
            // three periods, the game type, the colour and the font size.
            string file = Path.Combine(Path.GetTempPath(), "sollemex-" + Guid.NewGuid().ToString("N"), "state.dat");
            Assert.True(SSUtils.SerializeToFile(file, state));
            AppState back = (AppState)SSUtils.DeserializeFromFile(file);
            Assert.Equal(4, back.numPlayers);
            Assert.Equal("game1.tgc", back.mruFilesList[0]);
            Assert.Equal(3, back.timeCtrl.NumberOfPeriods);
            Assert.Equal("Go", back.gameTypeInfo.Name);
            Assert.Equal(Color.Red.ToArgb(), back.scoreColor.Color1.ToArgb());
            Assert.Equal(27.75F, back.scoreboardFont.Size);
        }

        [Fact]
        public void CatalogueObjectsAndPersonas()
        {
            // A new Favorite2's Text starts with "Favorite ", and Translation.ToString returns its
            // Text.
            Favorite2 favorite = new Favorite2();
            Assert.StartsWith("Favorite ", favorite.Text);
            favorite.TimeControlObj = TimeControl.GetPreset(0);
            favorite.GameTypeInfoObj = new GameTypeInfo(GameType.Checkers);
            Assert.Equal("Checkers", favorite.GameTypeInfoObj.Name);
            Translation translation = new Translation();
            translation.Text = "Deutsch";
            Assert.Equal("Deutsch", translation.ToString());

            // With counter 10 and eight names, the new persona takes name and avatar index 2
            // ("Cy") and moves the counter to 11. Its clone keeps the same Id2.
            Persona.SetDefaultNames(new[] { "Ada", "Bo", "Cy", "Di", "Ed", "Flo", "Gus", "Hal" });
            Persona.ScreenNameCounter = 10;
            Persona persona = new Persona();
            Assert.Equal(2, persona.StandardAvatarIndex);
            Assert.StartsWith("Cy ", persona.ScreenName);
            Assert.Equal(persona.ScreenName, persona.Name);
            Assert.Equal(11, Persona.ScreenNameCounter);
            Persona twin = (Persona)persona.Clone();
            Assert.Equal(persona.Id2, twin.Id2);
            // With no default names, the screen name falls back to "Persona " plus the counter,
            // here 11.
            Persona.SetDefaultNames(null);
            Assert.Equal("Persona 11", new Persona().ScreenName);

            // The avatars are read from beside the program, where the build puts Person1..8.png.
            string exePath = SSUtils.appExecutablePath;
            // appExecutablePath is static, so it is saved before the change and restored in
            // finally for other tests.
            SSUtils.appExecutablePath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
            try
            {
                // Avatar 7 loads at 48×48, and index 12 still returns an image. A folder without
                // the images yields null instead of an exception.
                Assert.Equal(new Size(48, 48), Persona.StandardAvatarGetBitMap(7).Size);
                Assert.NotNull(Persona.StandardAvatarGetBitMap(12));
                SSUtils.appExecutablePath = Path.GetTempPath();
                Assert.Null(Persona.StandardAvatarGetBitMap(0));
            }
            finally
            {
                SSUtils.appExecutablePath = exePath;
            }
        }
    }
}
