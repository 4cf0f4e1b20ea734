using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Sollemex.UtilsBase;

namespace Sollemex.Utils
{
    [Serializable]
    public class CommandKey : ICloneable
    {
        /// <summary>
        /// CommandId indexes this array, so an id outside its bounds makes CommandName and ToString
        /// throw IndexOutOfRangeException. Only "None" is present until CommandNamesSet is called.
        /// </summary>
        private static string[] commandNames = {"None"};

        public string Name
        {
            get
            {
                string retStr = name;
                // An empty name falls back to ToString; under ToStringIsName mode, ToString calls
                // back into Name, which returns the empty name and stops the recursion there.
                if (name == "" && cmdKeyToStringType != ToStringIsName)
                {
                    retStr = this.ToString();
                }
                return retStr;
            }
            set { name = value; }
        }
        public string CommandName
        {
            get
            {
                return commandNames[commandId];
            }
        }

        public ShortcutKey Shortcut
        {
            get { return shortcut; }
            set { shortcut = value; }
        }
        public int CommandId
        {
            get { return commandId; }
            set { commandId = value; }
        }
        public int ParmInt
        {
            get { return parmInt; }
            set { parmInt = value; }
        }
        public string ParmString
        {
            get { return parmString; }
            set { parmString = value; }
        }
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// A static setting, so changing it changes ToString for every CommandKey at once,
        /// including the ones in lists already built.
        /// </summary>
        public static int CmdKeyToStringType
        {
            get { return cmdKeyToStringType; }
            set { cmdKeyToStringType = value; }
        }
        //-----------------------------------------------------
        //-----------------------------------------------------
        //-----------------------------------------------------
        //-------Members
        private string name = "";   // name such as "Save As"
        public const int ToStringIsCommandName = 0;     // value of toString() is the specified command name
        public const int ToStringIsShortcut = 1;        // value is the shortcut
        public const int ToStringIsName = 2;            // value is the descriptive name (v. 'Save As')
        public const int ToStringIsCommandNamePlusShortcut = 3; // value is the Command + Shortcut  (v. "Save As, Ctrl+F"
        private static int cmdKeyToStringType = ToStringIsCommandName;
        private ShortcutKey shortcut = new ShortcutKey();
        private int commandId;
        private int parmInt = -1;
        private string parmString = "Null";
        private int id;         // a unique id not used per se, but set by user
        public CommandKey()
        {
            // A random id is not checked against other keys, so two commands can get the same Id.
            id = SSUtils.GetRandomInt();
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            CommandKey cmdKeyObj = (CommandKey)this.MemberwiseClone();
            // The shortcut is copied separately because MemberwiseClone would otherwise leave the
            // copy sharing one ShortcutKey with the original.
            cmdKeyObj.Shortcut = (ShortcutKey)this.shortcut.Clone();
            return cmdKeyObj;
        }
        //------------------------------------------------------
        //------------------------------------------------------
        //------------------------------------------------------
        /// <summary>
        /// CommandNamesSet ... used so that different apps can use different command names for their shortcuts
        /// </summary>
        /// <param name="commandNamesIn"></param>
        public static void CommandNamesSet(String[] commandNamesIn)
        {
            // The array is kept by reference, not copied, and existing CommandIds are not checked
            // against the new length.
            commandNames = commandNamesIn;
        }

        /// <summary>
        /// Accessor method
        /// </summary>
        /// <returns></returns>
		public static String[] CommandNamesGet()
		{
			return commandNames;
		}

        public override string ToString()
        {
            // The command name is read first even in the shortcut and name modes, so a bad
            // CommandId throws in every mode.
            string retString = commandNames[commandId];
            if (cmdKeyToStringType == ToStringIsShortcut)
            {
                retString = shortcut.ToString();
            }
            if (cmdKeyToStringType == ToStringIsName)
            {
                retString = Name;
            }
            if (cmdKeyToStringType == ToStringIsCommandNamePlusShortcut)
            {
                retString = commandNames[commandId] + ", " + shortcut.ToString();
            }
            return retString;
        }
        //------------------------------------------------------
        //------------------------------------------------------
        //------------------------------------------------------
        /// <summary>
        /// GetListOfAllShortcutKeys from a list of all the commands
        /// </summary>
        /// <returns></returns>
        public static List<ShortcutKey> GetListOfAllShortcutKeys(List<CommandKey> cmdKeysList)
        {
            List<ShortcutKey> sKeysList = new List<ShortcutKey>();
            // populate the shortcutKey list
            foreach (CommandKey mCmdKey in cmdKeysList)
            {
                // Adds references to each command's own ShortcutKey, so editing an item in the
                // result changes that command.
                sKeysList.Add(mCmdKey.Shortcut);
            }
            return sKeysList;
        }
        //------------------------------------------------------
        //------------------------------------------------------
        //------------------------------------------------------
        /// <summary>
        /// GetStringArrayOfAllShortcutKeys from a list of all the commands
        /// </summary>
        /// <returns></returns>
        public static string[] GetStringArrayOfAllShortcutKeys(List<CommandKey> cmdKeysList)
        {
            string[] sKeysArray = new string[0];
            // A null list gives an empty array; GetListOfAllShortcutKeys by itself would throw on
            // null.
            if (cmdKeysList == null)
            {
                return sKeysArray;
            }
            List<ShortcutKey> sKeysList = CommandKey.GetListOfAllShortcutKeys(cmdKeysList);
            sKeysArray = SSUtils.GetStringArrayFromGenericList(sKeysList); 
            return sKeysArray;
        }

        //-----------------------------------------------------
        //-----------------------------------------------------
        //-----------------------------------------------------
        /// <summary>
        /// Return a list with a new CommandKey for each of the command names,
        /// with its CommandId set to the position of the name.
        /// </summary>
        /// <returns></returns>
        public static List<CommandKey> GetListOfAllCommands()
        {
            CommandKey mCmdKey;
            List<CommandKey> cmdKeysList = new List<CommandKey>();
            int ctr = 0;
            // CommandId ends up equal to the position of the name, e.g. names {"None","Save"} give
            // ids 0 and 1.
            foreach (string sComm in commandNames)
            {
                mCmdKey = new CommandKey();
                mCmdKey.CommandId = ctr;
                cmdKeysList.Add(mCmdKey);
                ctr++;
            }
            return cmdKeysList;
        }
        //------------------------------------------------------
        //------------------------------------------------------
        //------------------------------------------------------
        /// <summary>
        /// Clone List of commands.. Clones each command of the passed list into a new list.
        /// Used to initialize working list of commands and shortcuts as user can
        /// edit them and cancel the edit until the user edits and saves.
        /// </summary>
        /// <returns></returns>
        public static List<CommandKey> CloneListOfCommands(List<CommandKey> aListToClone)
        {
            CommandKey mCmdKey;
            List<CommandKey> cmdKeysList = new List<CommandKey>();
            foreach (CommandKey origCmdKey in aListToClone)
            {
                mCmdKey = (CommandKey)origCmdKey.Clone();
                cmdKeysList.Add(mCmdKey);
            }
            return cmdKeysList;
        }
        //------------------------------------------------------
        //------------------------------------------------------
        //------------------------------------------------------
        /// <summary>
        /// Remove a given command (Id) from a list cmdKeys and return the index where it was removed
        /// </summary>
        /// <param name="cmdKeyToRemove">The command Id to remove</param>
        /// <param name="cmdKeysList">The list of commands such as CommandKey list</param>
        /// <returns></returns>
        public static int RemoveCmdFromListById(int cmdKeyToRemove, List<CommandKey> cmdKeysList)
        {
            int indexFound = -1;
            // Searches from the end and removes only the last command with that id; the returned
            // index is its position before removal, or -1.
            for (int i = (cmdKeysList.Count - 1); i > -1; i--) // for each command
            {
                if (cmdKeysList[i].CommandId == cmdKeyToRemove)
                {
                    cmdKeysList.RemoveAt(i);
                    indexFound = i;
                    break;
                }
            }
            return indexFound;
        }
        //------------------------------------------------------
        //------------------------------------------------------
        //------------------------------------------------------
        /// <summary>
        /// Given a CommandKey object (generally the cannonical List) find the index of the CommandKey with a particular Id
        /// from that list. Returns -1 if not found.
        /// </summary>
        /// <param name="cmdKeyToFind">the command Id to find</param>
        /// <param name="cmdKeysList">the list (type canonicalCommandsList) to search</param>
        /// <returns></returns>
        public static int FindCmdKeyIdInList(int cmdKeyToFind, List<CommandKey> cmdKeysList)
        {
            int index = -1;
            for (int i = 0; i < cmdKeysList.Count; i++)
            {
                if (cmdKeysList[i].CommandId == cmdKeyToFind)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        //------------------------------------------------------
        //------------------------------------------------------
        //------------------------------------------------------
        /// <summary>
        /// returns a stringbuilder which will contain a comma delimited list of all the commands and their shortcuts.
        /// one command per line. Useful for summarizing.
        /// </summary>
        /// <param name="cmdKeysList"></param>
        /// <returns></returns>
        public static StringBuilder GetSummary(List<CommandKey> cmdKeysList)
        {
            StringBuilder sB = new StringBuilder();
            string lineString = "";
            foreach (CommandKey mCmdKey in cmdKeysList)
            {
                // Under the shortcut mode of ToString the shortcut text appears twice on the line.
                lineString = mCmdKey.ToString() + ", \t\t";
                lineString += mCmdKey.Shortcut.ToString();
                sB.AppendLine(lineString);
            }
            return sB;
        }
    }
}
