/*
 * Holds the application's saved settings: window geometry, display sizes, visibility flags, sound
 * file paths, color groups, fonts and the current game type. The constructor first sizes the
 * per-player arrays from maxPlayers. It then fills in sounds, colors and default labels, places
 * each player's display, and ends with InitNullValues. InitNullValues and MigrationCheck only
 * replace null values in a few fields and update the stored version string, and they leave every
 * other setting as it is. Clone makes a shallow copy in which only the three timekeeper color
 * groups get their own instances.
 */
using System;
using System.Timers;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections.Generic;
using Sollemex.Utils;
using Sollemex.UtilsBase;
using Sollemex.UILib;

namespace Sollemex.TempoLib
{
    [Serializable()]
    public class AppState : ICloneable
    {
        /// <summary>
        /// Because this field is static, every AppState instance shares it, and MemberwiseClone
        /// does not copy it per instance. InitNullValues puts it back to 10 whenever it is zero.
        /// </summary>
        public static int msgPersistInSecs = 10;
        public string name									= "AppState";
		public bool resetToolStripManager					= false;
        public Size clientSize								= new Size(697,400);
        public int clientTop								= 100;
        public int clientLeft								= 100;
        public int logFileSize								= 100000;

        public string versionRel							= "0.0";
        public string appUserDocsPath;
		public bool id2MigratedV1							= true;
		/// <summary>
		/// This field is private and is read and written only through the ScoreboardTitle property.
		/// </summary>
		private string scoreboardTitle						= "Tempo Game Clock";
        public string customerId							= "unknown";
        public bool useOppsSavePrompt						= true;
        public bool showTooltips							= true;
        public string lastFolderBrowsed						= "";
        /// <summary>
        /// Nothing initializes this list at its declaration. The constructor creates it through
        /// InitNullValues, and that method creates it again if it is ever null.
        /// </summary>
        public List<string> mruFilesList;
        public int mruListMax								= 10;
        /// <summary>
        /// This value sets the length of playerPersonaId and gameDispLoc. The constructor loop also
        /// indexes gameDispSize, which has 16 slots, up to this value, so it must stay at 16 or
        /// below or that loop throws IndexOutOfRangeException.
        /// </summary>
        public int maxPlayers								= 16;
        public int numPlayers								= 2;
        public int sbactcode								= 0;
        /// <summary>
        /// The array has a fixed length of 16, and the constructor fills each slot below maxPlayers
        /// with 390x390.
        /// </summary>
        public Size[] gameDispSize							= new Size[16];

		public Size diceViewClientSize		= new Size(363,264);
		

        public int dispSizeLabels							= 0;
        public int scoreFontSize							= 0;

        /// <summary>
        /// The two zoom defaults agree: a factor of 1.0f matches 100 percent.
        /// </summary>
        public float sbZoomFactor							= 1.0f;
        public int sbZoomFactorPercent						= 100;
        public int dispSizeClockTime						= 5;
        public int dispSizeScoreIndic						= 3;
        public int dispSizePlayerName						= 3;
        public int dispSizeTitle							= 1;
        public int dispSizeMsgLine							= 1;
        public int dispBorderWidth							= 3;
        public int dispPaddingWidth							= 3;
        public int tileNumberPerRow							= 2;
        public int tilingSpacer								= 10;
        public int cascadeOffsetX							= 25;
        public int cascadeOffsetY							= 25;
        public int numberOfDice								= 2;

        public bool centerMarquee							= false;
        public bool centerTitle								= false;
        public bool centerClockRow							= false;
        public bool centerAvatarRow							= false;
        public bool centerPlayerName						= false;
        public bool showTitle								= false;
        public bool showPeriod								= false;
        public bool showBonus								= false;
        public bool showPasses								= false;
        public bool restoreLastUsedPersonas					= true;
        public bool showGameLogo							= true;
        public bool showMove								= true;
        public bool showScore								= true;
        public bool showFlag								= true;
        public bool showPenalty								= true;
        public bool showDelay								= true;
        public bool showAvatar								= true;
        public bool showPlayerName							= true;
        public bool showTimeProgressBar						= true;
		public bool showRepairInfoPrompt					= true;

        /// <summary>
        /// The constructor replaces this bare file name with a full path under
        /// Application.StartupPath.
        /// </summary>
        public string gameLogoFilename						= "TGCMarquee.png";
        public string[] pieceColorsAbbrev					= new string[] {"W", "B"};
        /// <summary>
        /// playerPersonaId and gameDispLoc are allocated in the constructor. playerDfltNames and
        /// gameDisplayLabels come from SetDefaultTranslations.
        /// </summary>
        public int[] playerPersonaId;
        public string[] playerDfltNames;
        public Point[] gameDispLoc;
        public string[] gameDisplayLabels;
        public bool muteSound								= false;
        /// <summary>
        /// SetDefaultSounds, called from the constructor, overwrites these four bare names with
        /// paths into the Sounds folder under the startup directory.
        /// </summary>
        public string timerGameEndFilename					= "finalBuzzer.WAV";
        public string timerPeriodEndFilename				= "finalBuzzer.WAV";
        public string timerAlertFilename					= "shotClock.WAV";
        public string moveClickFilename						= "moveClick.wav";
        public bool promptOnPeriodChange					= true;
        public bool showResetGamePrompts					= false;
        public bool warningBeepOnFinalSeconds				= false;
        public bool showTimerControls						= false;
        public bool showDelayTimerAdjustControls			= false;
        public bool moveClickEndBuzzEnable					= true;
        public bool periodEndBuzzEnable						= true;
        public bool gameEndBuzzEnable						= true;
        public bool soundBuzzerOnGameEnd					= true;
        public bool alertBuzzEnable							= true;
        public bool forceOppsSavePrompt						= false;
        public bool commonMoveCompletedKeyEnabled			= true;
        /// <summary>
        /// The constructor sets this key to Space.
        /// </summary>
        public System.Windows.Forms.Keys moveKeyBothPlayers;
        /// <summary>
        /// No code in this class assigns this field, so it stays null until a caller sets it.
        /// </summary>
        public TimeControl timeCtrl;

        // stopwatch colors
        public Sollemex.UILib.ColorGroup playerActiveColor			= new Sollemex.UILib.ColorGroup();
        public Sollemex.UILib.ColorGroup playerEliminatedColor		= new Sollemex.UILib.ColorGroup();
        public Sollemex.UILib.ColorGroup playerClockExpiredColor	= new Sollemex.UILib.ColorGroup();
        public Sollemex.UILib.ColorGroup gameClockColor			= new Sollemex.UILib.ColorGroup();
        public Sollemex.UILib.ColorGroup	gameClockDimmedColor	= new Sollemex.UILib.ColorGroup();
        public Sollemex.UILib.ColorGroup scoreColor				= new Sollemex.UILib.ColorGroup();
        public Sollemex.UILib.ColorGroup movesColor				= new Sollemex.UILib.ColorGroup();
        public Sollemex.UILib.ColorGroup penaltyColor				= new Sollemex.UILib.ColorGroup();
        public Sollemex.UILib.ColorGroup passesColor				= new Sollemex.UILib.ColorGroup();
        public Sollemex.UILib.ColorGroup periodColor				= new Sollemex.UILib.ColorGroup();
        public Sollemex.UILib.ColorGroup gameClockBorderColor		= new Sollemex.UILib.ColorGroup();
        public Sollemex.UILib.ColorGroup possessionIndicatorColor	= new Sollemex.UILib.ColorGroup();

        // timekeeper colors
        public string clockAlarmFilename					= "";
        public string clockChimeFilename					= "";
        public string eventName								= "Not Specified";
        public string eventLocation							= "Not Specified";

        /// <summary>
        /// Clone gives the copy its own instances of these three groups only. The copy and the
        /// original keep sharing every other ColorGroup, both fonts, the arrays and gameTypeInfo.
        /// </summary>
        public Sollemex.UILib.ColorGroup clockColor		= new Sollemex.UILib.ColorGroup();
        public Sollemex.UILib.ColorGroup timerColor		= new Sollemex.UILib.ColorGroup();
        public Sollemex.UILib.ColorGroup timerExpiredColor	= new Sollemex.UILib.ColorGroup();

       
        // font settings
        public Font scoreboardFont							= new Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold);
        public Font scoreboardLabelsFont					= new Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold);

		public int currGameTypeId					= 1;
		/// <summary>
		/// This is built for General_Game, so its scoring defaults are the ones set by that case in
		/// GameTypeInfo.InitForGameType.
		/// </summary>
		public GameTypeInfo gameTypeInfo			= new GameTypeInfo(GameType.General_Game);


        /// <summary>
        /// The order matters. The arrays must exist before the loop writes gameDispLoc, and
        /// SetDefaultColorScheme relies on the color groups already created by the field
        /// initializers, which run before this body.
        /// </summary>
        public AppState()
        {
            playerPersonaId = new int[maxPlayers];
            gameDispLoc = new Point[maxPlayers];

            appUserDocsPath = SSUtils.appUserDocsPath;

            SetDefaultSounds();
            SetDefaultColorScheme();
            SetDefaultTranslations();

            gameLogoFilename = Application.StartupPath + "\\TGCMarquee.png";
            for (int i = 0; i < maxPlayers; i++)
            {
                // This cascades each player's display 20 pixels right and down from the one before
                // it: player 0 sits at (0,0) and player 3 at (60,60).
                gameDispLoc[i] = new Point(i*20, i*20);

                gameDispSize[i] = new Size(390, 390);
            }
            moveKeyBothPlayers = System.Windows.Forms.Keys.Space;
            // Called last because nothing earlier in the constructor creates mruFilesList.
            InitNullValues();
        }

        /// <summary>
        /// Safe to call any number of times, because each step acts only on a null or zero value
        /// and leaves values that are already set alone.
        /// </summary>
        public void InitNullValues()
        {
            if (mruFilesList == null)
            {
                mruFilesList = new List<string>();
            }
            if (gameClockBorderColor == null)
            {
                // Unlike passesColor below, this replacement group gets no colors here.
                // SetDefaultColorScheme is the code that sets its black and white.
                gameClockBorderColor = new ColorGroup();
            }

            if (passesColor == null)
            {
                passesColor = new ColorGroup();
                // Uses the same cyan-on-black pair that SetDefaultColorScheme gives passesColor.
                passesColor.Color1 = System.Drawing.Color.Cyan;
                passesColor.Color2 = System.Drawing.Color.Black;
            }

            if (msgPersistInSecs == 0)
            {
                msgPersistInSecs = 10;
            }
        }

        /// <summary>
        /// Any mismatch between the stored and current versions triggers this work, whether the
        /// stored one is older or newer. It fills null fields and then stores the current version
        /// string.
        /// </summary>
        public void MigrationCheck()
        {
            if (versionRel == null)
            {
                versionRel = "0.0";
            }
            // This instance is built with null and treated here as the running version, so its
            // ToString value becomes the stored versionRel.
            VersionRelease curVerRel = new VersionRelease(null);
            VersionRelease verRel = new VersionRelease(versionRel);
            int compareResult = verRel.CompareTo(curVerRel);
            if (compareResult != 0)
            {
                InitNullValues();
                versionRel = curVerRel.ToString();
            }
        }

        public void SetDefaultSounds()
        {
            // These four paths all point into a Sounds subfolder of Application.StartupPath, and
            // the game end and period end sounds share one file.
            timerGameEndFilename	= Application.StartupPath + "\\Sounds\\finalBuzzer.WAV";
            timerPeriodEndFilename	= Application.StartupPath + "\\Sounds\\finalBuzzer.WAV";
            timerAlertFilename		= Application.StartupPath + "\\Sounds\\shotClock.WAV";
            moveClickFilename		= Application.StartupPath + "\\Sounds\\moveClick.WAV";
        }

        public void SetDefaultTranslations()
        {
            // There are eight default player names and nine display labels. The name array is
            // shorter than maxPlayers (16), so it does not supply a name for every player slot.
            playerDfltNames = new string[8] {"White", "Black", "Red", "Blue", "Yellow", "Green", "Orange", "Purple"};
            gameDisplayLabels = new string[9] {"Delay", "Score", "Period", "Move", "Capture",  "Game", "Penalty", "Bonus", "Pass"};
        }

        public void SetDefaultColorScheme()
        {
            playerActiveColor.Color1			= System.Drawing.Color.White;
            playerActiveColor.Color2			= System.Drawing.Color.MidnightBlue;
            playerEliminatedColor.Color1		= System.Drawing.Color.White;
            playerEliminatedColor.Color2		= System.Drawing.Color.Red;
            playerClockExpiredColor.Color1		= System.Drawing.Color.MidnightBlue;
            playerClockExpiredColor.Color2		= System.Drawing.Color.DarkGray;
            gameClockColor.Color1				= System.Drawing.Color.Orange;
            gameClockColor.Color2				= System.Drawing.Color.Black;
            gameClockDimmedColor.Color1			= System.Drawing.Color.DarkGray;
            gameClockDimmedColor.Color2			= System.Drawing.Color.Black;
            scoreColor.Color1					= System.Drawing.Color.Red;
            scoreColor.Color2					= System.Drawing.Color.Black;
            movesColor.Color1					= System.Drawing.Color.LightGreen;
            movesColor.Color2					= System.Drawing.Color.Black;
            penaltyColor.Color1					= System.Drawing.Color.Yellow;
            penaltyColor.Color2					= System.Drawing.Color.Black;
            passesColor.Color1					= System.Drawing.Color.Cyan;
            passesColor.Color2					= System.Drawing.Color.Black;
            periodColor.Color1					= System.Drawing.Color.LightGreen;
            periodColor.Color2					= System.Drawing.Color.Black;
            possessionIndicatorColor.Color1		= System.Drawing.Color.Red;
            possessionIndicatorColor.Color2		= System.Drawing.Color.Black;
            gameClockBorderColor.Color1			= System.Drawing.Color.Black;
            gameClockBorderColor.Color2			= System.Drawing.Color.White;
        }

        public string ScoreboardTitle
        {
            get {return scoreboardTitle;}
            set {scoreboardTitle = value;}
        }
        #region ICloneable Members

        /// <summary>
        /// MemberwiseClone copies value fields and copies references for everything else. Changing
        /// an element of a shared array, the MRU list or a shared color group through the copy
        /// therefore also changes the original.
        /// </summary>
        public object Clone()
        {
            AppState aAppState		= (AppState)this.MemberwiseClone();

            aAppState.timerColor = (ColorGroup)this.timerColor.Clone();
            aAppState.clockColor = (ColorGroup)this.clockColor.Clone();
            aAppState.timerExpiredColor = (ColorGroup)this.timerExpiredColor.Clone();

            return aAppState;
        }
        #endregion

    }
}
