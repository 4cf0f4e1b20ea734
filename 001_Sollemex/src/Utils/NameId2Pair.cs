/*
 * Holds a display name paired with an integer Id2, plus a second integer and two untyped object
 * references a caller can attach. Text and Name read and write the same field, so setting either
 * changes both and also what ToString returns. Implementing IIdentify lets lists of these pairs go
 * through the Identify helpers for lookups by Id2 and for unique names.
 */
using System;
using Sollemex.UtilsBase;
//------------------------------------------------------
//------------------------------------------------------
//------------------------------------------------------
namespace Sollemex.Utils
{
    public class NameId2Pair : ICloneable, IIdentify
    {
        //-------------------------------------------------------------------
        //-------------------------------------------------------------------
        //-------------------------------------------------------------------

        private string name = "Name-Id2 Pair";
        /// <summary>
        /// Text is an alias of Name; both use the single name field.
        /// </summary>
        public string Text
        {
            get { return name; }
            set { name = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// No constructor sets id1, so it stays 0 until assigned through Id1.
        /// </summary>
        private int id1;
        public int Id1
        {
            get { return id1; }
            set { id1 = value; }
        }
        private int id2;
        public int Id2
        {
            get { return id2; }
            set { id2 = value; }
        }
        private Object objectRef1;
        public Object ObjectRef1
        {
            get { return objectRef1; }
            set { objectRef1 = value; }
        }
        private Object objectRef2;
        public Object ObjectRef2
        {
            get { return objectRef2; }
            set { objectRef2 = value; }
        }
        //-------------------------------------------------------------------
        //-------------------------------------------------------------------
        //-------------------------------------------------------------------
        public NameId2Pair()
        {
            // Takes a fresh id from SSUtils.GetStandardIdInt and uses its decimal text as the
            // name, e.g. id 42 gives the name "42".
            id2 = SSUtils.GetStandardIdInt();
            this.name = id2.ToString();
        }
        //-------------------------------------------------------------------
        //-------------------------------------------------------------------
        //-------------------------------------------------------------------
        public NameId2Pair(string aName, int anId)
        {
            this.id2 = anId;
            this.name = aName;
        }
        //-------------------------------------------------------------------
        //-------------------------------------------------------------------
        //-------------------------------------------------------------------
        public NameId2Pair(IIdentify aIIdentifyObj)
        {
            // Copies only Id2 and Name from the source; Id1 and both object references stay at
            // their defaults.
            this.id2 = aIIdentifyObj.Id2;
            this.name = aIIdentifyObj.Name;
        }
        //-------------------------------------------------------------------
        //-------------------------------------------------------------------
        //-------------------------------------------------------------------
        public object Clone()
        {
            // Shallow copy: the two ObjectRef fields in the clone point at the same objects as the
            // original.
            return this.MemberwiseClone();
        }

        //-------------------------------------------------------------------
        //-------------------------------------------------------------------
        //-------------------------------------------------------------------
        public override string ToString()
        {
            // Returns the name, the same value that Name and Text give.
            return this.name;
        }
    }
}
