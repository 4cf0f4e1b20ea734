/*
 * Keeps a named, identified list of CommandKey entries that can be deep-copied, summarised as
 * text, and given an id that is unique within a list of groups. The constructor creates a fresh id
 * and builds the default name from it. Text and Name read and write the same field.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;

using Sollemex.Utils;
using Sollemex.UtilsBase;

namespace Sollemex.UILib
{
    [Serializable]
    public class CommandKeyGroup : ICloneable, ITextString
    {
        #region Variables

        /// <summary>
        /// Text and Name both use this field, so setting either one changes both.
        /// </summary>
        private string name = "";
        private string id = "";
        private List<CommandKey> commandKeyList = new List<CommandKey>();

        #endregion Variables

        #region Properties

        public string Text
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public string Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public List<CommandKey> CommandKeyList
        {
            get { return this.commandKeyList; }
            set { this.commandKeyList = value; }
        }

        #endregion Properties

        #region Functions

        #region Init

        public CommandKeyGroup()
        {
            // The id is created first because the default name includes it: "CommandKeys-"
            // followed by the id string.
            this.id = SSUtils.GetStandardStringId();
            this.name = "CommandKeys-" + this.id;
        } // CommandKeyGroup

        #endregion Init

        public object Clone()
        {
            CommandKeyGroup clonedCopyCG = (CommandKeyGroup)this.MemberwiseClone();
            // MemberwiseClone would leave both groups sharing one list, so the copy gets the list
            // returned by CommandKey.CloneListOfCommands. The copy keeps the same Id as the
            // source.
            clonedCopyCG.CommandKeyList = CommandKey.CloneListOfCommands(commandKeyList);
            return (clonedCopyCG);
        } // Clone

        public override string ToString()
        {
            return (name);
        } // ToString

        public StringBuilder GetSummary()
        {
            StringBuilder sb = new StringBuilder();
            // The block starts with two horizontal rules joined together, then the name, a blank
            // line, the heading and the per-key summary from CommandKey.GetSummary.
            sb.AppendLine(SSUtils.horzRule + SSUtils.horzRule);
            sb.AppendLine("Name: " + name);
            sb.AppendLine(" ");
            sb.AppendLine("Shortcuts: ");
            sb.AppendLine(CommandKey.GetSummary(this.commandKeyList).ToString());
            return (sb);
        }   // GetSummary

        #endregion Functions
        #region Static Functions

        public static string IdGetUnique(List<CommandKeyGroup> commandKeyGroupList)
        {
            string localId = "";
            bool idFound = true;
            // Creates a new id and rescans the whole list until no group already holds it. An
            // empty list accepts the first id created.
            do
            {
                idFound = false;
                localId = SSUtils.GetStandardStringId();
                foreach (CommandKeyGroup cKGrp in commandKeyGroupList)
                {
                    if (cKGrp.Id == localId)
                    {
                        idFound = true;
                        break;
                    }
                }
            } while (idFound);
            return localId;
        } // IdGetUnique
        #endregion Static Functions
    } // CommandKeyGroup
} // Sollemex.UILib
