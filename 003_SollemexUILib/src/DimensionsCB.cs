/*
 * Holds a named location and size for one item, plus a modified flag and timestamp. The setters
 * for name, location and size update both through Modified. The integer id is created at
 * construction, created again on Clone, and created lazily whenever it reads as zero. A static
 * counter numbers the default names across all instances, and list-wide unique ids come from
 * Identify.Id2GetUnique.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

using Sollemex.Utils;
using Sollemex.UtilsBase;

namespace Sollemex.UILib
{
    [Serializable]
    public class DimensionsCB : ICloneable, IIdentify
    {
        private int id2;
        /// <summary>
        /// All instances share this counter and each construction increments it, so the first
        /// default name is "Dimensions1" and the next is "Dimensions2".
        /// </summary>
        public static int newItemCounter = 1;
        private string name = "Dimensions";
        bool isModified = false;
        DateTime lastModified = DateTime.Now;
        private Point location = new Point(0, 0);
        private Size sizeWH = new Size(400, 300);

        public DimensionsCB()
        {
            this.Id2 = SSUtils.GetStandardIdInt();
            // Writes the field rather than the Name property, so construction does not run
            // Modified.
            this.name = "Dimensions" + newItemCounter++;
            this.IsModified = false;
        } // DimensionsCB

        #region Properties

        public string Text
        {
            get { return this.name; }
            set
            {
                this.name = value;
                Modified();
            }
        }

        public string Name
        {
            get { return this.name; }
            set
            {
                this.name = value;
                Modified();
            }
        }

        public int Id2
        {
            get
            {
                // Zero is taken as "no id yet", and a fresh id replaces it on the next read.
                if (this.id2 == 0)
                {
                    this.id2 = SSUtils.GetStandardIdInt();
                }
                return this.id2;
            }
            set { this.id2 = value; }
        }

        public DateTime LastModified
        {
            get { return this.lastModified; }
            set { this.lastModified = value; }
        }

        public bool IsModified
        {
            get { return this.isModified; }
            set
            {
                this.isModified = value;
                // Only true runs Modified, which also stamps LastModified. Setting false clears
                // the flag and leaves the timestamp as it was.
                if (this.isModified)
                {
                    Modified();
                }
            }
        }

        private void Modified()
        {
            this.isModified = true;
            this.lastModified = DateTime.Now;
        }

        public Point Location
        {
            get { return this.location; }
            set
            {
                this.location = value;
                Modified();
            }
        }

        public Size SizeWH
        {
            get { return this.sizeWH; }
            set
            {
                this.sizeWH = value;
                Modified();
            }
        }

        #endregion Properties

        #region Functions

        public string DimensionsText()
        {
            // With the default values this gives "{X=0,Y=0}{Width=400, Height=300}".
            return ("" + location.ToString() + sizeWH.ToString());
        }

        public object Clone()
        {
            DimensionsCB newCopy = (DimensionsCB)this.MemberwiseClone();
            // The copy gets its own id and a cleared flag, but it keeps the source's LastModified
            // value.
            newCopy.Id2 = SSUtils.GetStandardIdInt();
            newCopy.IsModified = false;
            return (newCopy);
        }

        public override string ToString()
        {
            return (name);
        }

        #endregion Functions

        #region Static Functions

        public static int IdGetUnique(List<DimensionsCB> dimensionsList)
        {
            return (Identify.Id2GetUnique<DimensionsCB>(dimensionsList));
        }


        #endregion Functions
    } // DimensionsCB
} // Sollemex.UILib
