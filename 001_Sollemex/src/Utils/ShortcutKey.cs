/*
 * Describes a keyboard shortcut as a Windows Forms Keys value plus a set of Ctrl, Shift and Alt
 * flags kept apart from it. Boolean properties test or toggle single flag bits, ToString renders
 * the combination as text, and KeysEquivalentGet folds the flags back into one Keys value.
 * ShortcutKeyFindIndex matches a list of shortcuts by that rendered text, so the ToString format
 * doubles as a lookup key. A static helper also supplies the digit keys for picking a shortcut.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


//------------------------------------------------------
//------------------------------------------------------
//------------------------------------------------------
namespace Sollemex.Utils
{
    [Flags]
    public enum KeyModifier
    {
        // this enum must have powers of 2 values or queries will break logic
        Ctrl = 1,
        Shift = 2,
        Alt = 4,
    }

    /// <summary>
    /// Its only state is the two value-type fields, so a serialized shortcut is just its key and
    /// its modifier bits.
    /// </summary>
    [Serializable]
    public class ShortcutKey
    {
        public Keys Key
        {
            get { return key; }
            set { key = value; }
        }

        public KeyModifier Modifiers
        {
            get { return modifiers; }
            set { modifiers = value; }
        }

        public bool IsCtrlSet
        {
            get
            {
                bool isCtrlSet = false;
                // Masks out the Ctrl bit alone; other flags do not affect the result, e.g.
                // modifiers 3 (Ctrl|Shift) still reports true.
                if ((modifiers & KeyModifier.Ctrl) == KeyModifier.Ctrl)
                {
                    isCtrlSet = true;
                }
                return isCtrlSet;
            }
            set
            {
                if (value)
                {
                    // OR sets only the Ctrl bit, leaving Shift and Alt as they were.
                    modifiers = modifiers | KeyModifier.Ctrl;
                }
                else
                {
                    // AND with the complement clears only Ctrl, e.g. 7 becomes 6 (Shift|Alt).
                    modifiers = modifiers & (~KeyModifier.Ctrl);
                }
            }
        }
        public bool IsShiftSet
        {
            get
            {
                bool isShiftSet = false;
                if ((modifiers & KeyModifier.Shift) == KeyModifier.Shift)
                {
                    isShiftSet = true;
                }
                return isShiftSet;
            }
            set
            {
                if (value)
                {
                    modifiers = modifiers | KeyModifier.Shift;
                }
                else
                {
                    modifiers = modifiers & (~KeyModifier.Shift);
                }
            }
        }
        public bool IsAltSet
        {
            get
            {
                bool isAltSet = false;
                if ((modifiers & KeyModifier.Alt) == KeyModifier.Alt)
                {
                    isAltSet = true;
                }
                return isAltSet;
            }
            set
            {
                if (value)
                {
                    modifiers = modifiers | KeyModifier.Alt;
                }
                else
                {
                    modifiers = modifiers & (~KeyModifier.Alt);
                }
            }
        }
        public bool IsModifiersClear
        {
            get
            {
                bool isModifiersClear = false;
                // True only when no flag bit is set, that is when the underlying value is 0.
                int modifierSum = (int)modifiers;
                if (modifierSum == 0)
                {
                    isModifiersClear = true;
                }
                return isModifiersClear;
            }
        }


        private Keys key;
        private KeyModifier modifiers;


        public ShortcutKey()
        {
        }
        public override string ToString()
        {
            // Builds the modifiers in the fixed order Shift, Control, Alt, separated by ", ", then
            // adds "+" and the key name; Ctrl and Shift with key F give "Shift, Control+F", and no
            // modifiers give just "F".
            string sKey = "";
            if(IsShiftSet)
            {
                sKey += Keys.Shift.ToString();
            }
            if(IsCtrlSet)
            {
                if (sKey != "")
                {
                    sKey += ", ";
                }
                sKey += Keys.Control.ToString();
            }
            if(IsAltSet)
            {
                if (sKey != "")
                {
                    sKey += ", ";
                }
                sKey += Keys.Alt.ToString();
            }
            if (sKey != "")
            {
                sKey += "+";
            }
            // The key name comes from the Keys enum text, so Keys.None renders as "None".
            sKey += this.key.ToString();
            return sKey;
        }
        //------------------------------------------------------
        //------------------------------------------------------
        //------------------------------------------------------
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // A memberwise copy is complete here because both fields are value types, so the clone
            // shares no state with the original.
            return this.MemberwiseClone();
        }
        //------------------------------------------------------
        //------------------------------------------------------
        //------------------------------------------------------
        /// <summary>
        /// KeysEquivalentGet
        /// </summary>
        /// <returns></returns>
        public Keys KeysEquivalentGet()
        {
            // Keys keeps Control, Shift and Alt in high bits separate from the key code, so ORing
            // them on yields one combined value, e.g. Ctrl set with key S gives Keys.Control |
            // Keys.S; the order of the ORs does not matter.
            Keys mainKey = this.Key;
            // combine Ctrl/Alt/Shift into mainKey
            if (IsCtrlSet == true)
	        {
                mainKey = (Keys.Control | mainKey);
	        }
       	    if (IsShiftSet == true)
	        {
                mainKey = (Keys.Shift | mainKey);
	        }
            if (IsAltSet == true)
            {
                mainKey = (Keys.Alt | mainKey);
            }
     	    return mainKey;
        }

        //------------------------------------------------------
        //------------------------------------------------------
        //------------------------------------------------------
        /// <summary>
        /// ModifiersSetAll... set Ctrl+Shift+ALT or clear
        /// </summary>
        /// <param name="setFlagsTo"></param>
        public void ModifiersSetAll(bool setFlagsTo)
        {
            if (setFlagsTo)
	        {
                // Assigns all three flags at once (value 7), discarding the previous set.
                modifiers = KeyModifier.Ctrl | KeyModifier.Shift | KeyModifier.Alt;
	        }
            else
            {
                // The literal 0 converts implicitly to the enum and clears every flag.
                modifiers = 0;
            }
        }
        //------------------------------------------------------
        //------------------------------------------------------
        //------------------------------------------------------
        /// <summary>
        /// // function to set an array of keys { Keys } copy in numbers for use when user sets shortcut keys
        /// </summary>
        /// <returns></returns>
        public static System.Array KeysNumbersOnlyGet(bool includeKeyNone)
        {
            System.Array keysArray;
            // Ten slots hold D0 through D9; an eleventh holds Keys.None when requested, always
            // last at index 10.
            int numKeys = 10;
	        if (includeKeyNone == true)
	        {
                numKeys = 11;
	        }
            // Created as Keys[] but returned as System.Array, so SetValue fills each slot and
            // callers must cast elements back to Keys.
            keysArray = new Keys[numKeys];
            keysArray.SetValue(Keys.D0, 0);
            keysArray.SetValue(Keys.D1, 1);
            keysArray.SetValue(Keys.D2, 2);
            keysArray.SetValue(Keys.D3, 3);
            keysArray.SetValue(Keys.D4, 4);
            keysArray.SetValue(Keys.D5, 5);
            keysArray.SetValue(Keys.D6, 6);
            keysArray.SetValue(Keys.D7, 7);
            keysArray.SetValue(Keys.D8, 8);
            keysArray.SetValue(Keys.D9, 9);
	        if (includeKeyNone == true)
	        {
                keysArray.SetValue(Keys.None, 10);
	        }
	        return keysArray;
        }
        //------------------------------------------------------
        //------------------------------------------------------
        //------------------------------------------------------
        /// <summary>
        /// ShortcutKeyFindIndex... given the key strings and the corresponding list of shortcut keys
        /// return the index into the shortcut key where the string is matched
        /// </summary>
        /// <param name="sKeyString">the key string</param>
        /// <param name="sKeysList">list of shortcut keys</param>
        /// <returns></returns>
        public static int ShortcutKeyFindIndex(string sKeyString, System.Collections.Generic.List<ShortcutKey> sKeysList)
        {
            // Returns the first index whose ToString equals sKeyString, or -1 when none does; the
            // comparison is exact and case-sensitive, so the text must follow ToString's format.
            int index = -1;
            for (int i = 0; i < sKeysList.Count; i++)
            {
                if (sKeyString == sKeysList[i].ToString())
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

    } // end of class
} // end of namespace
