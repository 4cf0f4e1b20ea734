/*
 * Captures and restores the layout of tool strips held in a ToolStripContainer's panels, as
 * serializable records keyed by tool strip name. ToolStripsGetListOfAll gathers the strips, and
 * AttrsGetFromToolStrips snapshots each one's name, location, size and visibility into a new
 * record. ToolStripsSetAllFromAttrs writes the records back to the strips in three passes:
 * location, then size, then visibility. Strips and records are matched by exact Name comparison; a
 * strip without a record, or a record without a strip, is skipped. The visibility helpers read or
 * change only the records and never touch a control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace Sollemex.UILib
{
    // ToolStripAttrs implements the attributes in a generic way that is common to all ToolStrips.
    // This has attributes for Location and Visble that we may want to persist.
    // If derived classes from ToolStrip instances want to save additional attributes they can
    // put them in a list of ToolStripAttrs parents, without sacrifacing anything in this class.

    [Serializable()]
    public class ToolStripAttrs
    {
        private string panelName = "";
        private string name = "ToolStripAttrs";
        private Point location = new Point(0, 0);
        private Size sizeWH = new Size(0, 0);
        private bool visible = true;

        /// <summary>
        /// Selectors for ToolStripsSetFromAttrs, where each pass applies just the one property
        /// chosen.
        /// </summary>
        public const int ATTR_LOCATION   = 1;
        public const int ATTR_SIZE       = 2;
        public const int ATTR_VISIBLE    = 3;
        public const int ATTR_NAME       = 4;

        public string PanelName { get { return panelName; } set { panelName = value; } }
        public string Name { get { return name; } set { name = value; } }
        public Point Location { get { return location; } set { location = value; } }
        public Size SizeWH { get { return sizeWH; } set { sizeWH = value; } }
        public bool Visible { get { return visible; } set { visible = value; } }

        //-------------------------------------------------------------------------------
        // ToolStripAttrs.cTor
        public ToolStripAttrs()
        {
        }
        /// <summary>
        /// Returns the tool strip name, so a record shown in a list or debugger displays that name.
        /// </summary>
        public override string ToString()
        {
            return name;
        }

        // In some SetAll cases, size and location get mixed up, and in others Show/Hide does not 
        // persist properly.
        //-------------------------------------------------------------------------------
        // ToolStripAttrs.ToolStripsSetAllFromAttrs
        public static void ToolStripsSetAllFromAttrs(List<ToolStrip> toolStrips, List<ToolStripAttrs> tsAttrsList)
        {
            // Each pass walks every record and every strip, so all locations are set before any
            // size, and all sizes before any visibility.
            ToolStripsSetFromAttrs(toolStrips, tsAttrsList, ATTR_LOCATION);
            ToolStripsSetFromAttrs(toolStrips, tsAttrsList, ATTR_SIZE);
            ToolStripsSetFromAttrs(toolStrips, tsAttrsList, ATTR_VISIBLE);
        }

        //-------------------------------------------------------------------------------
        // ToolStripAttrs.AttrVisibleGet
        public static bool AttrVisibleGet(List<ToolStripAttrs> tsAttrsList, string toolStripName)
        {
            // A strip with no saved record counts as visible.
            bool isVisible = true;
            ToolStripAttrs tsAttrsFound = AttrsGetForToolStrip(tsAttrsList, toolStripName);
            if (tsAttrsFound != null)
                isVisible = tsAttrsFound.Visible;
            return isVisible;
        }

        //-------------------------------------------------------------------------------
        // ToolStripAttrs.AttrVisibleSetAll
        public static void AttrVisibleSetAll(List<ToolStripAttrs> tsAttrsList, bool isVisible)
        {
            // The empty name never matters here, because applyToAll makes every record match.
            AttrVisibleSet(tsAttrsList, "", isVisible, true);
        }
        //-------------------------------------------------------------------------------
        // ToolStripAttrs.AttrVisibleSet
        public static void AttrVisibleSet(List<ToolStripAttrs> tsAttrsList, string toolStripName, bool isVisible)
        {
            AttrVisibleSet(tsAttrsList, toolStripName, isVisible, false);
        }
        //-------------------------------------------------------------------------------
        // ToolStripAttrs.AttrVisibleSet
        private static void AttrVisibleSet(List<ToolStripAttrs> tsAttrsList, string toolStripName, bool isVisible, bool applyToAll)
        {
            // Sets every record whose Name equals toolStripName, so records with duplicate names
            // all change, while AttrsGetForToolStrip stops at the first match.
            foreach (ToolStripAttrs tsAttrs in tsAttrsList)
                if (toolStripName == tsAttrs.Name || applyToAll)
                    tsAttrs.Visible = isVisible;
        }

        //-------------------------------------------------------------------------------
        // ToolStripAttrs.AttrsGetForToolStrip
        public static ToolStripAttrs AttrsGetForToolStrip(List<ToolStripAttrs> tsAttrsList, string toolStripName)
        {
            // Stays null when the list is empty or no record has the name; AttrVisibleGet relies
            // on that null to fall back to visible.
            ToolStripAttrs tsAttrsFound = null;
            foreach (ToolStripAttrs tsAttrs in tsAttrsList)
                if (toolStripName == tsAttrs.Name)
                {
                    tsAttrsFound = tsAttrs;
                    break;
                }
            return tsAttrsFound;
        }
        //-------------------------------------------------------------------------------
        // ToolStripAttrs.ToolStripsGetListOfAll
        public static List<ToolStrip> ToolStripsGetListOfAll(ToolStripContainer toolStripContainer1)
        {
            List<ToolStrip> toolStrips = new List<ToolStrip>();

            // Collects only ToolStrips that are direct children of the container's
            // ToolStripPanels, panel by panel in Controls order; the content panel is not a
            // ToolStripPanel, so strips placed there are left out.
            foreach (Control toolStripPanelCntrl in toolStripContainer1.Controls)
            {
                if (toolStripPanelCntrl is ToolStripPanel)
                    foreach (Control ctrl in toolStripPanelCntrl.Controls)
                        if (ctrl is ToolStrip)
                            toolStrips.Add((ToolStrip)ctrl);
            }
            return toolStrips;
        }

        //-------------------------------------------------------------------------------
        // ToolStripAttrs.ToolStripsSetFromAttrs
        // This was difficult to implement.  The existing iteration structure is what makes
        // this work, so changing it will probably be a headache.
        public static void ToolStripsSetFromAttrs(List<ToolStrip> toolStrips, List<ToolStripAttrs> tsAttrsList, int settingAttrType)
        {
            // Records form the outer loop, so each record is applied to every strip with the same
            // name, and when a strip has several matching records, the last one in the list wins.
            foreach (ToolStripAttrs tsAttrs in tsAttrsList)
                foreach (ToolStrip ts in toolStrips)
                {
                    if (ts.Name == tsAttrs.Name)
                    {
                        // An unknown settingAttrType, ATTR_NAME included, matches no case and
                        // leaves the strip unchanged.
                        switch (settingAttrType)
                        {
                            case ToolStripAttrs.ATTR_LOCATION:
                                ts.Location = tsAttrs.Location;
                                break;
                            case ToolStripAttrs.ATTR_SIZE:
                                ts.Size = tsAttrs.SizeWH;
                                break;
                            case ToolStripAttrs.ATTR_VISIBLE:
                                ts.Visible = tsAttrs.Visible;
                                break;
                        }
                    }
                }
        }

        //-------------------------------------------------------------------------------
        // ToolStripAttrs.AttrsGetFromToolStrips
        public static List<ToolStripAttrs> AttrsGetFromToolStrips(List<ToolStrip> toolStrips)
        {
            // Builds fresh records, so the returned list shares nothing with an earlier list;
            // PanelName is not captured and keeps its empty default.
            List<ToolStripAttrs> tsAttrsList = new List<ToolStripAttrs>();
            ToolStripAttrs tsAttrs;
            foreach (ToolStrip ts in toolStrips)
            {
                tsAttrs = new ToolStripAttrs();
                tsAttrs.Name = ts.Name;
                tsAttrs.Location = ts.Location;
                tsAttrs.Visible = ts.Visible;
                tsAttrs.SizeWH = ts.Size;
                tsAttrsList.Add(tsAttrs);
            }
            return tsAttrsList;
        }
    }
}
