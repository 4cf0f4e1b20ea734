/*
 * Holds a set of display attributes for a WinForms control: text, colors, font, images, size,
 * docking and so on. It applies, describes or copies them under a bit mask of AttrId flags. Each
 * static Control...Set method tests its own flag with IsAttrFlagSet, so part of one DispAttrs can
 * be pushed to a control. ControlSetAttributes handles the attributes that any Control has, and
 * LabelSetAttributes and ButtonSetAttributes add the label and button specifics. AttrNames lists
 * display names in the same order as the AttrId values, and attrIdEnumValues, filled by the
 * constructor, lets the index lookups turn a position into a flag. GetDescriptionByAttrsGroup and
 * AttrsReplaceByAttrsGroup walk the same flags to print or copy the selected values.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using Sollemex.Utils;
using Sollemex.UtilsBase;

namespace Sollemex.UILib
{
    [Serializable]
    public class DispAttrs : ICloneable, IIdentify
    {
        #region Properties

        /// <summary>
        /// These codes are returned by ControlTypeGet. The image methods switch on them to pick the
        /// cast and the Image property to set.
        /// </summary>
        public const int CTLTYPE_UNKNOWN = 0;
        public const int CTLTYPE_BUTTON = 1;
        public const int CTLTYPE_LABEL = 2;
        public const int CTLTYPE_PANEL = 3;
        public const int CTLTYPE_PICTUREBOX = 4;

        /// <summary>
        /// Entry i names the AttrId flag whose value is 1 &lt;&lt; i. For example, index 7 "Font"
        /// pairs with 0x80. The list and the enum both have 21 entries in the same order.
        /// </summary>
        public static string[] AttrNames =
            {
                "Anchor",
                "AutoSize",
                "Background Image",
                "Background Image Layout",
                "Border Style",
                "Colors",
                "Dock Style",
                "Font",
                "Image",
                "Image Alignment",
                "Image Size Mode",
                "Name",
                "Padding",
                "Size",
                "Style",
                "Text",
                "Text Alignment",
                "Transparent Background",
                "Location",
                "Margin",
                "Visible"
            };

        /// <summary>
        /// Each attribute has one bit, so a set of attributes fits in one value. For example, Text
        /// | Font = 0x8080.
        /// </summary>
        [Flags]
        public enum AttrId
        {
            Anchor = 0x1,
            AutoSize = 0x2,
            BackgroundImage = 0x4,
            BackgroundImageLayout = 0x8,
            BorderStyle = 0x10,
            Colors = 0x20,
            DockStyle = 0x40,
            Font = 0x80,
            Image = 0x100,
            ImageAlignment = 0x200,
            ImageSizeMode = 0x400,
            Name = 0x800,
            Padding = 0x1000,
            Size = 0x2000,
            Style = 0x4000,
            Text = 0x8000,
            TextAlignment = 0x10000,
            TransparentBackground = 0x20000,
            Location = 0x40000,
            Margin = 0x80000,
            Visible = 0x100000
        }

        /// <summary>
        /// As the mask, this value makes every IsAttrFlagSet test false. As the flag being tested,
        /// it makes the test true, because zero bits are always contained.
        /// </summary>
        public static AttrId FLAGS_EMPTY = (AttrId) 0;
        /// <summary>
        /// All bits are set, so every AttrId test passes. DispAttrsGetAll returns the same value.
        /// </summary>
        public static AttrId FLAGS_SETALL = (AttrId) (-1);

        /// <summary>
        /// Holds the AttrId values in ascending order, which for these increasing single bits
        /// matches the AttrNames order. It is assigned by the constructor, so the index lookups
        /// depend on a DispAttrs having been constructed.
        /// </summary>
        public static Array attrIdEnumValues;

        /// <summary>
        /// Counts the display names (21), which equals the number of AttrId values.
        /// </summary>
        public static int TotalAttributes
        {
            get { return DispAttrs.AttrNames.Length; }
        }

        #endregion

        #region Variables

        private int id2;
        private int version = 0x1;
        private string name = "Control Attributes";
        private string text = "";
        private ColorGroup colors = new ColorGroup();
        private bool transparentBack = false;
        private bool autoSize = true;
        private Size size = new Size();
        private Point location = new Point();
        private Padding margin = new Padding(0);
        private Padding padding = new Padding(0);
        /// <summary>
        /// Image paths are stored as strings, and a blank or whitespace-only path means no image.
        /// ControlImageSet and ControlBackgndImageSet clear the control's image in that case.
        /// </summary>
        private string image = "";
        private string backgroundImage = "";
        /// <summary>
        /// Null by default. With a null font, ControlFontSet leaves the control's font as it is and
        /// GetDescriptionByAttrsGroup prints "Font: Null".
        /// </summary>
        private Font font;
        private DockStyle dockStyle = DockStyle.None;
        private BorderStyle borderStyle = BorderStyle.None;
        private AnchorStyles anchorStyle = AnchorStyles.None;
        private FlatStyle flatStyle = FlatStyle.Popup;
        private ContentAlignment textAlign = ContentAlignment.MiddleCenter;
        private PictureBoxSizeMode imageSizeMode = PictureBoxSizeMode.AutoSize;
        private ContentAlignment imageAlign = ContentAlignment.MiddleCenter;
        private ImageLayout backImageLayout = ImageLayout.Stretch;
        private bool visible = true;

        #endregion

        #region Property Methods

        /// <summary>
        /// Assigns an id lazily when the stored value is zero, for example after an explicit set to
        /// 0.
        /// </summary>
        public int Id2
        {
            get
            {
                if (id2 == 0)
                {
                    id2 = SSUtils.GetStandardIdInt();
                }
                return id2;
            }
            set { id2 = value; }
        }

        public int Version
        {
            get { return version; }
            set { version = value; }
        }

        public string Name
        {
            get { return name; }
            set
            {
                name = value;
            }
        }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
            }
        }

        public bool TransparentBack
        {
            get { return transparentBack; }
            set
            {
                transparentBack = value;
            }
        }

        public Font Font
        {
            get { return font; }
            set
            {
                font = value;
            }
        }

        public ColorGroup Colors
        {
            get { return colors; }
            set
            {
                colors = value;
            }
        }

        public bool AutoSize
        {
            get { return autoSize; }
            set
            {
                autoSize = value;
            }
        }

        public Size Size
        {
            get { return size; }
            set
            {
                size = value;
            }
        }

        public Point Location
        {
            get { return location; }
            set
            {
                location = value;
            }
        }

        public Padding Margin
        {
            get { return margin; }
            set
            {
                margin = value;
            }
        }

        public Padding Padding
        {
            get { return padding; }
            set
            {
                padding = value;
            }
        }

        public string Image
        {
            get { return image; }
            set
            {
                image = value;
            }
        }

        public string BackgroundImage
        {
            get { return backgroundImage; }
            set
            {
                backgroundImage = value;
            }
        }

        public DockStyle DockStyle
        {
            get { return dockStyle; }
            set
            {
                dockStyle = value;
            }
        }

        public BorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
            }
        }

        public AnchorStyles AnchorStyle
        {
            get { return anchorStyle; }
            set
            {
                anchorStyle = value;
            }
        }

        public FlatStyle FlatStyle
        {
            get { return flatStyle; }
            set
            {
                flatStyle = value;
            }
        }

        public ContentAlignment TextAlign
        {
            get { return (textAlign); }
            set
            {
                textAlign = value;
            }
        }

        public PictureBoxSizeMode ImageSizeMode
        {
            get { return imageSizeMode; }
            set
            {
                imageSizeMode = value;
            }
        }

        public ContentAlignment ImageAlign
        {
            get { return imageAlign; }
            set
            {
                imageAlign = value;
            }
        }

        public ImageLayout BackImageLayout
        {
            get { return backImageLayout; }
            set
            {
                backImageLayout = value;
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
            }
        }


        #endregion Properties

        #region Init

        public DispAttrs()
        {
            id2 = SSUtils.GetStandardIdInt();
            name = "Visual Attrs " + SSUtils.GetStandardStringIdShort();
            // Refreshed on every construction, because the static index lookups read this array.
            attrIdEnumValues = Enum.GetValues(typeof(AttrId));
            // Takes its colors from a clone of UIUtils.ColorGroupAppDefault instead of holding
            // that shared group.
            colors = (ColorGroup)UIUtils.ColorGroupAppDefault.Clone();
        }

        #endregion

        public object Clone()
        {
            // MemberwiseClone copies the value fields and string references and keeps the same
            // Id2. The Colors and Font references are replaced below so the copy holds its own
            // clones.
            DispAttrs clone = (DispAttrs)this.MemberwiseClone();
            // If this object has no colors, an empty group is first assigned to this object
            // itself, so the Clone call below always has a group to copy.
            if (Colors == null)
            {
                Colors = new ColorGroup();
            }
            ColorGroup cgClone = (ColorGroup)this.Colors.Clone();
            clone.Colors = cgClone;
            // A null font stays null in the copy.
            Font clonedFont = null;
            if (this.Font != null)
            {
                clonedFont = (Font)this.Font.Clone();
            }
            clone.Font = clonedFont;
            return clone;
        } // Clone

        public override string ToString()
        {
            return (name);
        } // ToString

        public static bool IsAttrFlagSet(AttrId aAttrId, AttrId attrFlags)
        {
            bool retVal = false;
            // Every bit of aAttrId must be present in attrFlags. Testing Font (0x80) against 0x81
            // gives true, and against 0x01 gives false. A multi-bit aAttrId needs all of its bits
            // set.
            if ((attrFlags & aAttrId) == aAttrId)
            {
                retVal = true;
            }
            return retVal;
        } // IsAttrFlagSet


        #region ControlSet

        /// <summary>
        /// Sets Selected Attributes from DispAttributes to the Control
        /// </summary>
        public static bool ControlImageSet
            (Control ctl, AttrId attrFlags, DispAttrs ctlAttrs)
        {
            // Only buttons and labels are handled. Any other control type falls through both
            // switches, is left unchanged, and gets a false result.
            if (IsAttrFlagSet(AttrId.Image, attrFlags) == false)
            {
                return false;
            }
            bool retVal = false;
            int cType = ControlTypeGet(ctl);
            string imagePathAttr = ctlAttrs.Image;
            bool displayImage = false;
            // A blank or whitespace path clears the button or label image and returns false.
            if (imagePathAttr.Trim() == "")
            {
                switch (cType)
                {
                    case (CTLTYPE_BUTTON):
                        {
                            Button ctlBtn = (Button)ctl;
                            ctlBtn.Image = null;
                            break;
                        }
                    case (CTLTYPE_LABEL):
                        {
                            Label lbl = (Label)ctl;
                            lbl.Image = null;
                            break;
                        }
                }
                return false;
            }
            else
            {
                displayImage = true;
                Bitmap bitmap = null;
                if (displayImage)
                {
                    // If the file cannot be opened, the ImageMissing resource is shown instead and
                    // the result for a button or label is still true.
                    bitmap = UIUtils.OpenBitMap(imagePathAttr);
                    if (bitmap == null)
                    {
                        bitmap = Sollemex.UILib.Properties.Resources.ImageMissing;
                    }
                }
                if (bitmap != null)
                {
                    switch (cType)
                    {
                        case (CTLTYPE_BUTTON):
                            {
                                Button ctlBtn = (Button)ctl;
                                ctlBtn.Image = bitmap;
                                ctlBtn.ImageAlign = ctlAttrs.ImageAlign;
                                retVal = true;
                                break;
                            }
                        case (CTLTYPE_LABEL):
                            {
                                Label lbl = (Label)ctl;
                                lbl.Image = bitmap;
                                lbl.ImageAlign = ctlAttrs.ImageAlign;
                                retVal = true;
                                break;
                            }
                    }
                }
            } // do we have a valid image path
            return retVal;
        } // ControlImageSet

        public static int ControlTypeGet(Control ctl)
        {
            // Tested in this order with "is", so a subclass matches its base type; a LinkLabel,
            // for example, gives CTLTYPE_LABEL. Any other control gives CTLTYPE_UNKNOWN.
            if (ctl is Button)
            {
                return CTLTYPE_BUTTON;
            }
            else
            {
                if (ctl is Label)
                {
                    return CTLTYPE_LABEL;
                }
                else
                {
                    if (ctl is Panel)
                    {
                        return CTLTYPE_PANEL;
                    }
                    else {
                        if (ctl is PictureBox)
                        {
                            return CTLTYPE_PICTUREBOX;
                        }
                        else {
                            return CTLTYPE_UNKNOWN;
                        }
                    }
                }
            }
        } // ControlTypeGet

        public static bool ControlBackgndImageSet
            (Control ctl, AttrId attrFlags, DispAttrs ctlAttrs)
        {
            bool retVal = false;
            if (IsAttrFlagSet(AttrId.BackgroundImage, attrFlags) == false)
            {
                return false;
            }
            string imagePathAttr = ctlAttrs.BackgroundImage;
            bool displayImage = false;
            // Works on any Control. A blank path clears the background image and returns false.
            if (imagePathAttr.Trim() == "")
            {
                ctl.BackgroundImage = null;
                return false;
            }
            else
            {
                displayImage = true;
                if (displayImage)
                {
                    Bitmap bitmap = UIUtils.OpenBitMap(imagePathAttr);
                    // Returns true only when the file loads, and only then is BackImageLayout
                    // applied. A failed load shows the ImageMissing resource and returns false.
                    if (bitmap != null)
                    {
                        ctl.BackgroundImage = bitmap;
                        ctl.BackgroundImageLayout = ctlAttrs.BackImageLayout;
                        retVal = true;
                    }
                    else
                    {
                        ctl.BackgroundImage = Sollemex.UILib.Properties.Resources.ImageMissing;
                    }
                }
            } // do we have a valid image path
            return retVal;
        } // ControlBackgndImageSet

        public static bool ControlPictureBoxImageSet
            (Control ctl, AttrId attrFlags, DispAttrs ctlAttrs)
        {
            bool retVal = false;
            if (IsAttrFlagSet(AttrId.Image, attrFlags) == false)
            {
                return false;
            }
            int cType = ControlTypeGet(ctl);
            // Only PictureBox controls are handled. Any other control returns false and is left
            // unchanged.
            if (cType != CTLTYPE_PICTUREBOX)
            {
                return false;
            }
            PictureBox pictureBox = (PictureBox)ctl;
            string imagePathAttr = ctlAttrs.Image;
            bool displayImage = false;
            // A blank path leaves the current picture in place rather than clearing it.
            if (imagePathAttr.Trim() != "")
            {
                displayImage = true;
            }
            if (displayImage)
            {
                Bitmap bitmap = UIUtils.OpenBitMap(imagePathAttr);
                if (bitmap != null)
                {
                    pictureBox.Image = bitmap;
                    pictureBox.SizeMode = ctlAttrs.ImageSizeMode;
                    retVal = true;
                    // Outside AutoSize mode the stored Size is applied. A zero width or height
                    // counts as no size given, so the mode falls back to AutoSize. For example,
                    // Zoom with Size(200, 0) ends up as AutoSize.
                    if (ctlAttrs.ImageSizeMode != PictureBoxSizeMode.AutoSize)
                    {
                        Size sz = ctlAttrs.Size;
                        if ((sz.Height == 0) || (sz.Width == 0))
                        {
                            pictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
                        }
                        else
                        {
                            pictureBox.Size = sz;
                        }
                    }
                }
                else
                {
                    // A failed load shows the ImageMissing resource and returns false.
                    pictureBox.Image = Sollemex.UILib.Properties.Resources.ImageMissing;
                }
            } // do we have a valid image path
            return (retVal);
        } // ControlPictureBoxImageSet

        /// <summary>
        /// Applies the attributes that any Control has, each only when its flag is set. Border
        /// style, text alignment, flat style and the foreground image are applied by
        /// LabelSetAttributes, ButtonSetAttributes or ControlPictureBoxImageSet.
        /// </summary>
        public static void ControlSetAttributes
            (Control ctl, AttrId attrFlags, DispAttrs ctlAttrs)
        {
            if (IsAttrFlagSet(AttrId.Text, attrFlags))
            {
                ctl.Text = ctlAttrs.Text;
            }
            if (IsAttrFlagSet(AttrId.Anchor, attrFlags))
            {
                ctl.Anchor = ctlAttrs.AnchorStyle;
            }
            if (IsAttrFlagSet(AttrId.AutoSize, attrFlags))
            {
                ctl.AutoSize = ctlAttrs.AutoSize;
            }
            if (IsAttrFlagSet(AttrId.Location, attrFlags))
            {
                ctl.Location = ctlAttrs.Location;
            }
            if (IsAttrFlagSet(AttrId.Margin, attrFlags))
            {
                ctl.Margin = ctlAttrs.Margin;
            }
            // BackImageLayout is applied inside this call, and only when the background file
            // loads, so it depends on the BackgroundImage flag rather than its own flag.
            if (IsAttrFlagSet(AttrId.BackgroundImage, attrFlags))
            {
                ControlBackgndImageSet(ctl, attrFlags, ctlAttrs);
            }
            // TransparentBack has no flag test here. ControlColorsSet reads it whenever the Colors
            // flag is set.
            if (IsAttrFlagSet(AttrId.Colors, attrFlags))
            {
                ControlColorsSet(ctl, attrFlags, ctlAttrs);
            }
            if (IsAttrFlagSet(AttrId.DockStyle, attrFlags))
            {
                ctl.Dock = ctlAttrs.DockStyle;
            }
            if (IsAttrFlagSet(AttrId.Font, attrFlags))
            {
                ControlFontSet(ctl, attrFlags, ctlAttrs);
            }
            if (IsAttrFlagSet(AttrId.Padding, attrFlags))
            {
                ctl.Padding = ctlAttrs.Padding;
            }
            // Runs after the AutoSize step and can change AutoSize again, so when both flags are
            // set the outcome of ControlSizeSet wins.
            if (IsAttrFlagSet(AttrId.Size, attrFlags))
            {
                ControlSizeSet(ctl, attrFlags, ctlAttrs);
            }
            if (IsAttrFlagSet(AttrId.Visible, attrFlags))
            {
                ctl.Visible = ctlAttrs.Visible;
            }
        } // ControlSetAttributes

        public static void ControlColorsSet(Control ctl, AttrId attrFlags, DispAttrs ctlAttrs)
        {
            if (IsAttrFlagSet(AttrId.Colors, attrFlags))
            {
                // With a transparent back, Color1 becomes the fore color and the back color
                // becomes Color.Transparent. Otherwise the whole group is applied through
                // ColorGroup.SetControlColors.
                if (ctlAttrs.TransparentBack)
                {
                    ctl.ForeColor = ctlAttrs.Colors.Color1;
                    ctl.BackColor = Color.Transparent;
                }
                else
                {
                    if (IsAttrFlagSet(AttrId.Colors, attrFlags))
                    {
                        ctlAttrs.Colors.SetControlColors(ctl);
                    }
                }
            }
        }

        public static void ControlFontSet(Control ctl, AttrId attrFlags, DispAttrs ctlAttrs)
        {
            if (IsAttrFlagSet(AttrId.Font, attrFlags))
            {
                // A null font leaves the control's current font unchanged.
                if (ctlAttrs.Font != null)
                {
                    ctl.Font = ctlAttrs.Font;
                }
            }
        }

        /// <summary>
        /// Reads no flag, so callers must gate it. With AutoSize false and Size(120, 30), it turns
        /// AutoSize off and applies that size. With Size(120, 0), or with AutoSize true, it turns
        /// AutoSize on and leaves the control's size untouched.
        /// </summary>
        public static void ControlSizeSet(Control ctl, AttrId attrFlags, DispAttrs ctlAttrs)
        {
            if (ctlAttrs.AutoSize == false)
            {
                Size sz = ctlAttrs.Size;
                if ((sz.Height == 0) || (sz.Width == 0))
                {
                    ctl.AutoSize = true;
                }
                else
                {
                    ctl.AutoSize = false;
                    ctl.Size = sz;
                }
            }
            else
            {
                ctl.AutoSize = true;
            }
        }
        #endregion

        #region ControlSetAll

        /// <summary>
        /// The BorderStyle, TextAlignment and Style flags go straight to the label. The image goes
        /// through ControlImageSet, which does its own Image flag test.
        /// </summary>
        public static void LabelSetAttributes(Label aLabel, AttrId attrFlags, DispAttrs ctlAttrs, bool displayImage)
        {
            if (IsAttrFlagSet(AttrId.BorderStyle, attrFlags))
            {
                aLabel.BorderStyle = ctlAttrs.BorderStyle;
            }
            if (IsAttrFlagSet(AttrId.TextAlignment, attrFlags))
            {
                aLabel.TextAlign = ctlAttrs.TextAlign;
            }
            if (IsAttrFlagSet(AttrId.Style, attrFlags))
            {
                aLabel.FlatStyle = ctlAttrs.FlatStyle;
            }
            ControlImageSet(aLabel, attrFlags, ctlAttrs);
        } // LabelSetAttributes

        public static void ButtonSetAttributes(Button aButton, AttrId attrFlags, DispAttrs ctlAttrs, bool displayImage, bool displayBackgndImage)
        {
            if (IsAttrFlagSet(AttrId.TextAlignment, attrFlags))
            {
                aButton.TextAlign = ctlAttrs.TextAlign;
            }
            if (IsAttrFlagSet(AttrId.Style, attrFlags))
            {
                aButton.FlatStyle = ctlAttrs.FlatStyle;
            }
            ControlImageSet(aButton, attrFlags, ctlAttrs);

            // The background image is always cleared first. It is set only when
            // displayBackgndImage is true, the path is not blank and the file loads. No flag is
            // tested here, and no ImageMissing placeholder is used.
            aButton.BackgroundImage = null;
            string imagePathAttr = ctlAttrs.BackgroundImage;
            if ((displayBackgndImage) && (imagePathAttr.Trim() != ""))
            {
                Bitmap bitmap = UIUtils.OpenBitMap(imagePathAttr);
                if (bitmap != null)
                {
                    aButton.BackgroundImage = bitmap;
                    aButton.BackgroundImageLayout = ctlAttrs.BackImageLayout;
                }
            }
        } // ButtonSetAttributes


        #endregion
        #region Attributes Descriptions

        public static string GetDescription(DispAttrs aTypeObj, int numberOfTabs)
        {
            // Uses the runtime type of the object, and the listing comes from
            // SSUtils.GetPropertyNamesValuesFromObject indented by numberOfTabs.
            Type tdType = aTypeObj.GetType();
            StringBuilder text =
                SSUtils.GetPropertyNamesValuesFromObject
                    (tdType, aTypeObj, numberOfTabs);
            return text.ToString();
        }

        #endregion Attributes Descriptions

        public static DispAttrs.AttrId AttrIdValueAtEnumIndex(int attrIndex)
        {
            // Position 0 gives Anchor (0x1), position 7 gives Font (0x80) and position 20 gives
            // Visible. An index outside 0 to 20 makes Array.GetValue throw.
            DispAttrs.AttrId retVal = (DispAttrs.AttrId)
                DispAttrs.attrIdEnumValues.GetValue(attrIndex);
            return retVal;
        } // AttrIdValueAtEnumIndex

        public static AttrId AttrIdClearAFlag(AttrId flagToClear, AttrId attrFlags)
        {
            // For example, clearing Font (0x80) from 0x83 gives 0x03. Clearing a flag that is not
            // set leaves the mask unchanged.
            return attrFlags & ~flagToClear;
        } // AttrIdClearAFlag

        public static AttrId AttrIdSetAFlag(AttrId flagToSet, AttrId attrFlags)
        {
            // For example, setting Font (0x80) on 0x03 gives 0x83. Setting a flag that is already
            // set changes nothing.
            return attrFlags | flagToSet;
        } // AttrIdSetAFlag


        public static AttrId AttrIndexGet(int attrIndex)
        {
            // Does the same lookup as AttrIdValueAtEnumIndex.
            return(DispAttrs.AttrIdValueAtEnumIndex(attrIndex));
        } // AttrIndexGet

        public static AttrId AttrNameByEnumIndex(int attrIndex)
        {
            // Returns the AttrId at that position, the same lookup as AttrIdValueAtEnumIndex. The
            // display text for that position is AttrNames[attrIndex].
            AttrId retVal = (AttrId)
                DispAttrs.attrIdEnumValues.GetValue(attrIndex);
            return retVal;
        } // AttrNameByEnumIndex

        public static AttrId DispAttrsGetAll()
        {
            // All bits are set, equal to FLAGS_SETALL, so every attribute test passes.
            return (DispAttrs.AttrId)(-1);
        }

        public static string GetDescriptionByAttrsGroup(AttrId attrFlags, DispAttrs aDispAttrs)
        {
            // Writes one line per selected attribute in a fixed order that starts with Name and
            // Text. For example, Text | Visible gives a "Text: ..." line then a "Visible: ..."
            // line. An empty mask gives an empty string.
            StringBuilder attrDesc = new StringBuilder();
            if (IsAttrFlagSet(DispAttrs.AttrId.Name, attrFlags))
            {
                attrDesc.AppendLine("Name: " + aDispAttrs.Name.ToString());
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.Text, attrFlags))
            {
                attrDesc.AppendLine("Text: " +  aDispAttrs.Text.ToString());
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.Anchor, attrFlags))
            {
                attrDesc.AppendLine("Anchor: " + aDispAttrs.AnchorStyle.ToString());
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.AutoSize, attrFlags))
            {
                attrDesc.AppendLine("Auto Size: " + aDispAttrs.AutoSize.ToString());
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.Location, attrFlags))
            {
                attrDesc.AppendLine("Location: " + aDispAttrs.Location.ToString());
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.Margin, attrFlags))
            {
                attrDesc.AppendLine("Margin: " + aDispAttrs.Margin.ToString());
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.BackgroundImage, attrFlags))
            {
                attrDesc.AppendLine("Background Image: " + aDispAttrs.BackgroundImage.ToString());
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.BackgroundImageLayout, attrFlags))
            {
                attrDesc.AppendLine("Background Image Layout: " + aDispAttrs.BackImageLayout.ToString());
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.BorderStyle, attrFlags))
            {
                attrDesc.AppendLine("Border: " + aDispAttrs.BorderStyle.ToString());
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.Colors, attrFlags))
            {
                attrDesc.AppendLine("Colors: " + aDispAttrs.Colors.ToString());
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.DockStyle, attrFlags))
            {
                attrDesc.AppendLine("Dock: " + aDispAttrs.DockStyle.ToString());
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.Font, attrFlags))
            {
                // Tested first, since calling ToString on a null font would throw.
                if (aDispAttrs.Font == null)
                {
                    attrDesc.AppendLine("Font: Null");
                }
                else
                {
                    attrDesc.AppendLine("Font: " + aDispAttrs.Font.ToString());
                }
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.Image, attrFlags))
            {
                attrDesc.AppendLine("Image: " + aDispAttrs.Image.ToString());
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.ImageAlignment, attrFlags))
            {
                attrDesc.AppendLine("Image Alignment: " + aDispAttrs.ImageAlign.ToString());
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.ImageSizeMode, attrFlags))
            {
                attrDesc.AppendLine("Image Size Mode: " + aDispAttrs.ImageSizeMode.ToString());
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.Padding, attrFlags))
            {
                attrDesc.AppendLine("Padding: " + aDispAttrs.Padding.ToString());
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.Size, attrFlags))
            {
                attrDesc.AppendLine("Size: " + aDispAttrs.Size.ToString());
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.Style, attrFlags))
            {
                attrDesc.AppendLine("Style: " + aDispAttrs.FlatStyle.ToString());
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.TextAlignment, attrFlags))
            {
                attrDesc.AppendLine("Text Alignment: " + aDispAttrs.TextAlign.ToString());
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.TransparentBackground, attrFlags))
            {
                attrDesc.AppendLine("Transparent Background : " + aDispAttrs.TransparentBack.ToString());
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.Visible, attrFlags))
            {
                attrDesc.AppendLine("Visible: " + aDispAttrs.Visible.ToString());
            }
            return (attrDesc.ToString());
        } // GetDescriptionByAttrsGroup

        /// <summary>
        /// Replaces sepected attribute value with the matching attribute from the source
        /// </summary>
        public void AttrsReplaceByAttrsGroup(AttrId attrFlags, DispAttrs aDispAttrsSource)
        {
            // Working from a clone means the Colors and Font taken below are the clone's own
            // copies rather than the source's references.
            DispAttrs clonedAttrs = (DispAttrs)aDispAttrsSource.Clone();
            // Only the flagged attributes are overwritten and every other value is kept. Id2 and
            // Version are never copied.
            if (IsAttrFlagSet(DispAttrs.AttrId.Name, attrFlags))
            {
                this.Name = clonedAttrs.Name;
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.Text, attrFlags))
            {
                this.Text = clonedAttrs.Text;
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.Anchor, attrFlags))
            {
                this.AnchorStyle = clonedAttrs.AnchorStyle;
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.AutoSize, attrFlags))
            {
                this.AutoSize = clonedAttrs.AutoSize;
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.Location, attrFlags))
            {
                this.Location = clonedAttrs.Location;
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.Margin, attrFlags))
            {
                this.Margin = clonedAttrs.Margin;
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.BackgroundImage, attrFlags))
            {
                this.BackgroundImage = clonedAttrs.BackgroundImage;
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.BackgroundImageLayout, attrFlags))
            {
                this.BackImageLayout = clonedAttrs.BackImageLayout;
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.BorderStyle, attrFlags))
            {
                this.BorderStyle = clonedAttrs.BorderStyle;
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.Colors, attrFlags))
            {
                this.Colors = clonedAttrs.Colors;
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.DockStyle, attrFlags))
            {
                this.DockStyle = clonedAttrs.DockStyle;
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.Font, attrFlags))
            {
                this.Font = clonedAttrs.Font;
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.Image, attrFlags))
            {
                this.Image = clonedAttrs.Image;
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.ImageAlignment, attrFlags))
            {
                this.ImageAlign = clonedAttrs.ImageAlign;
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.ImageSizeMode, attrFlags))
            {
                this.ImageSizeMode = clonedAttrs.ImageSizeMode;
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.Padding, attrFlags))
            {
                this.Padding = clonedAttrs.Padding;
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.Size, attrFlags))
            {
                this.Size = clonedAttrs.Size;
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.Style, attrFlags))
            {
                this.FlatStyle = clonedAttrs.FlatStyle;
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.TextAlignment, attrFlags))
            {
                this.TextAlign = clonedAttrs.TextAlign;
            }
            // TransparentBack has its own flag here, whereas ControlColorsSet applies it under the
            // Colors flag.
            if (IsAttrFlagSet(DispAttrs.AttrId.TransparentBackground, attrFlags))
            {
                this.TransparentBack = clonedAttrs.TransparentBack;
            }
            if (IsAttrFlagSet(DispAttrs.AttrId.Visible, attrFlags))
            {
                this.Visible = clonedAttrs.Visible;
            }
        } // AttrsReplaceByAttrsGroup
    } // DispAttrs
} // Sollemex.UILib
