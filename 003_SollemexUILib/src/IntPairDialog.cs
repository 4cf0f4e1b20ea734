using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Sollemex.Utils;

//The IntPairDialog is used to collect Point, Size, Rectangle and Padding settings from the user.

namespace Sollemex.UILib
{
    /// <summary>
    /// Collects one to four whole numbers, each with its own Range, label and
    /// TextBoxIntRangeControl. The Value fields are pushed into the text boxes by the setters, and
    /// they take back what was typed only when the form closes.
    /// </summary>
    public class IntPairDialog : OKCancelDialog
    {

        /// <summary>
        /// Set/get the number of integer values displayed by IntPairDialog
        /// </summary>
        public int NumberOfValues
        {
            get
            {
                return numberOfValues;
            }

            set
            {
                numberOfValues = value;
                // VisibilitySet shows the fields the count needs, hides the rest and resizes the
                // form, so any change in the count also changes the width.
                VisibilitySet();
            }
        }

        /// <summary>
        /// Specifies whether value1 is valid.
        /// </summary>
        public bool IsValidValue1
        {
            get
            {
                return isValidValue1;
            }

            set
            {
                isValidValue1 = value;
            }
        }


        /// <summary>
        /// Specifies whether value2 is valid.
        /// </summary>
        public bool IsValidValue2
        {
            get
            {
                return isValidValue2;
            }

            set
            {
                isValidValue2 = value;
            }
        }


        /// <summary>
        /// Specifies whether value3 is valid.
        /// </summary>
        public bool IsValidValue3
        {
            get
            {
                return isValidValue3;
            }

            set
            {
                isValidValue3 = value;
            }
        }


        /// <summary>
        /// Specifies whether value4 is valid.
        /// </summary>
        public bool IsValidValue4
        {
            get
            {
                return isValidValue4;
            }

            set
            {
                isValidValue4 = value;
            }
        }


        /// <summary>
        /// Specifies whether both value1 and value2 are valid.
        /// </summary>
        public bool IsValidValueBothValues
        {
            get
            {
                return isValidValueBothValues;
            }

            set
            {
                isValidValueBothValues = value;
            }
        }


        /// <summary>
        /// Specifies whether both value1, value2, value3 and value4 are valid.
        /// </summary>
        public bool IsValidValueFourValues
        {
            get
            {
                return isValidValueFourValues;
            }

            set
            {
                isValidValueFourValues = value;
            }
        }

        /// <summary>
        /// value range1 setter and getter.
        /// </summary>

        public Sollemex.Utils.Range Value1Range
        {
            get
            {
                return value1Range;
            }

            set
            {
                value1Range = value;

                // Changing a range refreshes the text box straight away, so the control never
                // holds bounds older than this field.
                UIResetValue1();
            }
        }


        /// <summary>
        /// value range2 setter and getter.
        /// </summary>

        public Sollemex.Utils.Range Value2Range
        {
            get
            {
                return value2Range;
            }

            set
            {
                value2Range = value;

                UIResetValue2();
            }
        }


        /// <summary>
        /// value range3 setter and getter.
        /// </summary>

        public Sollemex.Utils.Range Value3Range
        {
            get
            {
                return value3Range;
            }

            set
            {
                value3Range = value;

                UIResetValue3();
            }
        }


        /// <summary>
        /// value range4 setter and getter.
        /// </summary>

        public Sollemex.Utils.Range Value4Range
        {
            get
            {
                return value4Range;
            }

            set
            {
                value4Range = value;

                UIResetValue4();
            }
        }


        /// <summary>
        /// TextBox value1 setter and getter.
        /// </summary>
        public int Value1
        {
            get
            {
                return value1;
            }

            set
            {
                value1 = value;

                // The setter pushes the number into the text box. Otherwise the closing handler
                // would read the old text and copy it back over this value.
                UIResetValue1();
            }
        }


        /// <summary>
        /// TextBox value2 setter and getter.
        /// </summary>
        public int Value2
        {
            get
            {
                return value2;
            }

            set
            {
                value2 = value;

                UIResetValue2();
            }
        }


        /// <summary>
        /// TextBox value3 setter and getter.
        /// </summary>
        public int Value3
        {
            get
            {
                return value3;
            }

            set
            {
                value3 = value;

                UIResetValue3();
            }
        }


        /// <summary>
        /// TextBox value4 setter and getter.
        /// </summary>
        public int Value4
        {
            get
            {
                return value4;
            }

            set
            {
                value4 = value;

                UIResetValue4();
            }
        }


        /// <summary>
        /// Label1 setter and getter.
        /// </summary>
        public string Value1Label
        {
            get
            {
                return lbValue1.Text;
            }

            set
            {
                // Goes through LabelTextSet so the label and the text box name stay the same.
                LabelTextSet(1, value);
            }
        }


        /// <summary>
        /// Label2 setter and getter.
        /// </summary>
        public string Value2Label
        {
            get
            {
                return lbValue2.Text;
            }

            set
            {
                LabelTextSet(2, value);
            }
        }


        /// <summary>
        /// Label3 setter and getter.
        /// </summary>
        public string Value3Label
        {
            get
            {
                return lbValue3.Text;
            }

            set
            {
                LabelTextSet(3, value);
            }
        }


        /// <summary>
        /// Label4 setter and getter.
        /// </summary>
        public string Value4Label
        {
            get
            {
                return lbValue4.Text;
            }

            set
            {
                LabelTextSet(4, value);
            }
        }

        // Contain how many integers are in IntPairDialog.
        private int numberOfValues = 2;

        // Indicate whether value1 is valid.
        private bool isValidValue1;

        // Indicate whether value2 is valid.
        private bool isValidValue2;

        // Indicate whether value3 is valid.
        private bool isValidValue3;

        // Indicate whether value4 is valid.
        private bool isValidValue4;

        // Indicate whether both value1 and value2 are valid.
        private bool isValidValueBothValues;

        // Indicate whether all values (value1,value2,value3 and value4) are valid.
        private bool isValidValueFourValues;

        // Range value1.
        private Range value1Range = positiveIntRange;
        // Range value2.
        private Range value2Range = positiveIntRange;
        // Range value3.
        private Range value3Range = positiveIntRange;
        // Range value4.
        private Range value4Range = positiveIntRange;

        // Value1.
        private int value1;
       
        // Value2.
        private int value2;

        // Value3.
        private int value3;

        // Value4.
        private int value4;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="value1In">Contain value1</param>
        /// <param name="value2In">Contain value2</param> 
        public IntPairDialog(int value1In, int value2In)
        {
            InitializeComponent();
            // Assigning through the property runs VisibilitySet, which hides fields 3 and 4 and
            // narrows the form before LocationInit measures it.
            NumberOfValues = 2;
            value1 = value1In;
            value2 = value2In;

            // These replace the positiveIntRange defaults set by the field initialisers.
            value1Range = Range.GetValidPositiveIntegerRange();
            value2Range = Range.GetValidPositiveIntegerRange();

            // Pushes the new ranges and values into the text boxes. The fields alone do not reach
            // the screen.
            UIResetValue1();
            UIResetValue2();

            // Runs last, because the popup position depends on the final Size.
            LocationInit();
        }

        /// <summary>
        /// Sets up the third dialog button as Clear All and places the dialog near the mouse.
        /// </summary>
        private void LocationInit()
        {   
            SetButtonVisibility(BUTTON_3, true);
            SetButtonText(BUTTON_3, "Clear All");
            // Manual start position is needed, or the Location set on the next line is not used
            // when the form is shown.
            StartPosition = FormStartPosition.Manual;
            // Uses the current Size, so it must run after any width change from VisibilitySet.
            this.Location = UIUtils.PopupCalcBestLocation(Control.MousePosition, this.Size);
        }


        /// <summary>
        /// Implements the OKCancelDlg's Button3 Action.
        /// </summary>
        public override void OkCanelDlgButton3Action()
        {
            // Clears all four values, including any that are hidden.
            this.value1 = 0;
            this.value2 = 0;
            this.value3 = 0;
            this.value4 = 0;

            // The resets are required. The closing handler copies the text boxes back into the
            // fields, so zeroing only the fields would not last.
            UIResetValue1();
            UIResetValue2();
            UIResetValue3();
            UIResetValue4();
         }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="value1In">Contain value1</param>
        /// <param name="value2In">Contain value2</param>  
        /// <param name="value3In">Contain value3</param> 
        /// <param name="value4In">Contain value4</param>
        public IntPairDialog(int value1In, int value2In, int value3In, int value4In)
        {
            InitializeComponent();
            // With a count of 4 the switch in VisibilitySet hides nothing and keeps the full
            // ratio.
            NumberOfValues = 4;
            value1 = value1In;
            value2 = value2In;
            value3 = value3In;
            value4 = value4In;

            // Pushes the values into the text boxes, or the closing handler would copy the
            // designer's zeros back over them.
            UIResetValue1();
            UIResetValue2();
            UIResetValue3();
            UIResetValue4();

            LocationInit();
        }   
        
        

        /// <summary>
        /// Reset value2's textbox
        /// </summary>
        private void UIResetValue2()
        {
            // The range goes in before the value, so the control holds the new bounds when it
            // receives the number.
            textBoxIntRangeControlValue2.IntegerRange = value2Range;
            textBoxIntRangeControlValue2.ResizeTextBoxToFitControl();
            textBoxIntRangeControlValue2.TextBoxValue = value2;
            // Copies the current label into the control's name. LabelTextSet overwrites it later
            // when a caller also sets a label.
            textBoxIntRangeControlValue2.TextBoxName = lbValue2.Text;
        }

        /// <summary>
        /// Reset value1's textbox
        /// </summary>
        private void UIResetValue1()
        {
            textBoxIntRangeControlValue1.IntegerRange = value1Range;
            textBoxIntRangeControlValue1.ResizeTextBoxToFitControl();
            textBoxIntRangeControlValue1.TextBoxValue = value1;
            textBoxIntRangeControlValue1.TextBoxName = lbValue1.Text;
        }

        /// <summary>
        /// Reset value3's textbox
        /// </summary>
        private void UIResetValue3()
        {
            textBoxIntRangeControlValue3.IntegerRange = value3Range;
            textBoxIntRangeControlValue3.ResizeTextBoxToFitControl();
            textBoxIntRangeControlValue3.TextBoxValue = value3;
            textBoxIntRangeControlValue3.TextBoxName = lbValue3.Text;
        }

        /// <summary>
        /// Reset value4's textbox
        /// </summary>
        private void UIResetValue4()
        {
            textBoxIntRangeControlValue4.IntegerRange = value4Range;
            textBoxIntRangeControlValue4.ResizeTextBoxToFitControl();
            textBoxIntRangeControlValue4.TextBoxValue = value4;
            textBoxIntRangeControlValue4.TextBoxName = lbValue4.Text;
        }


        /// <summary>
        /// This layout is hiding by default.
        ///        //   Show on  Show off
        ///        // | val  |      |           | 1 | 2 | -> 25% (IntSet, IntGet)
        ///        // | val  | val  |           | 1 | 2 | 3 | -> 50% (SizeSet/Get, PointSet/Get)
        ///        // | val  | val  | val       | 1 | 2 | 3 | 4 | -> 75% (Set/Get)
        ///        // | val  | val  | val | val                 -> 100% (Set/Get)
        ///        //
        /// </summary>
        public void VisibilitySet()
        {
            // Every field is shown first, so a count other than 1 to 3 (4, 0, 5) falls through the
            // switch with every field visible and the full ratio.
            float sizeRatio = 1;
            // Adds room for the buttons beside the scaled panel width.
            int buttonWidth = 60;
            Value4Visible(true);
            Value3Visible(true);
            Value2Visible(true);

            switch (numberOfValues)
            {
                case 1:
                    Value4Visible(false);
                    Value3Visible(false);
                    Value2Visible(false);
                    sizeRatio = .25f;
                    break;

                case 2:
                    Value4Visible(false);
                    Value3Visible(false);
                    sizeRatio = .50f;
                    break;

                case 3:
                    Value4Visible(false);
                    sizeRatio = .75f;
                    break;
            }

            // With the designer panel width of 466, two values give 466 * 0.5 + 60 = 293, which
            // the 300 minimum width raises to 300. Four values give 526, which the 500 maximum
            // lowers to 500.
            this.Width = Math.Min(Math.Max((int)(this.tableLayoutPanel1.Width * sizeRatio) + buttonWidth, this.MinimumSize.Width), this.MaximumSize.Width);
            
        }

        /// <summary>
        /// Set textbox and its label VISIBLE on value 2
        /// </summary>
        /// <param name="visible"></param>
        private void Value2Visible(bool visible)
        {
            textBoxIntRangeControlValue2.Visible = visible;
            lbValue2.Visible = visible;
        }

        /// <summary>
        /// Set textbox and its label VISIBLE on value 3
        /// </summary>
        /// <param name="visible"></param>
        private void Value3Visible(bool visible)
        {
            textBoxIntRangeControlValue3.Visible = visible;
            lbValue3.Visible = visible;
        }

        /// <summary>
        /// Set textbox and its label VISIBLE on value 4
        /// </summary>
        private void Value4Visible(bool visible)
        {
            textBoxIntRangeControlValue4.Visible = visible;
            lbValue4.Visible = visible;
        }


        /// <summary>
        /// Called when IntPairDialog is closing. Get values and set valid values.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IntPairDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A field and its flag change only when the box reports valid. An invalid entry leaves
            // the earlier value in place and its flag as it was.
            if (textBoxIntRangeControlValue1.IsValid)
            {
                // These flags are only ever set to true here and never cleared, so once a value
                // has been valid it stays flagged as valid.
                isValidValue1 = textBoxIntRangeControlValue1.IsValid;
                value1 = textBoxIntRangeControlValue1.TextBoxValue;
            }

            if (textBoxIntRangeControlValue2.IsValid)
            {
                isValidValue2 = textBoxIntRangeControlValue2.IsValid;
                value2 = textBoxIntRangeControlValue2.TextBoxValue;
            }


            // Must run after both checks above, since it reads the flags they may have just set.
            if (isValidValue1 && isValidValue2)
            {
                isValidValueBothValues = true;
            }
            else
            {
                isValidValueBothValues = false;
            }


            // Hidden boxes 3 and 4 are still read, so their contents affect IsValidValueFourValues
            // even in one- or two-value mode.
            if (textBoxIntRangeControlValue3.IsValid)
            {
                isValidValue3 = textBoxIntRangeControlValue3.IsValid;
                value3 = textBoxIntRangeControlValue3.TextBoxValue;
            }


            if (textBoxIntRangeControlValue4.IsValid)
            {
                isValidValue4 = textBoxIntRangeControlValue4.IsValid;
                value4 = textBoxIntRangeControlValue4.TextBoxValue;
            }


            // Depends on isValidValueBothValues, so it has to come after the block that computes
            // it.
            if (isValidValue3 && isValidValue4 && isValidValueBothValues)
            {
                isValidValueFourValues = true;
            }
            else
            {
                isValidValueFourValues = false;
            }
        }


        /// <summary>
        /// Set values of contained labels.
        /// </summary>
        /// <param name="labelIndex">1 to 4, index of the value whose label is set.</param> 
        /// <param name="labelText"></param>

        private void LabelTextSet(int labelIndex, string labelText)
        {
            // An index outside 1 to 4 matches no branch and changes nothing.
            if (labelIndex == 1)
            {
                lbValue1.Text = labelText;
                textBoxIntRangeControlValue1.TextBoxName = labelText;
            }

            if (labelIndex == 2)
            {
                lbValue2.Text = labelText;
                textBoxIntRangeControlValue2.TextBoxName= labelText;
            }

            if (labelIndex == 3)
            {
                lbValue3.Text = labelText;
                textBoxIntRangeControlValue3.TextBoxName = labelText;
            }

            if (labelIndex == 4)
            {
                lbValue4.Text = labelText;
                textBoxIntRangeControlValue4.TextBoxName = labelText;
            }
        }


        /// <summary>
        /// Set single int for 1 spinner mode
        ///        // | val |
        /// </summary>
        /// <param name="aInt"></param>
        /// <param name="nameOfValue">text to place on the spinner</param>
        public void OneIntSet(int aInt, string nameOfValue)
        {
            // Set first so the visible fields and the width match single-value mode before the
            // value is shown.
            NumberOfValues = 1;
            // The caption becomes "Set " followed by the given name, for example "Set Count".
            Text = "Set " + nameOfValue;
            Value1 = aInt;
            LabelTextSet(1, nameOfValue);
        }

        /// <summary>
        /// Get the single int of 1 spinner mode.
        ///        // | val |
        /// </summary>
        /// <returns>an int</returns>
        public int OneIntGet()
        {
            // Before the dialog closes this is the value passed in; afterwards it is whatever the
            // closing handler copied from the text box.
            return Value1;
        }

        /// <summary>
        /// Set a size with width and height.
        ///                        //   Show on  Show off
        ///        // | val  | val  |           | 1 | 2 | -> 50% (SizeSet / Get)
        /// </summary>
        /// <param name="aSize"></param>
        public void SizeSet(System.Drawing.Size aSize)
        {
            // Two values: Width goes in field 1 and Height in field 2.
            NumberOfValues = 2;
            string widthStr = "Width";
            string heightStr = "Height";

            Text = "Set Size ";

            int setWidth = aSize.Width;
            int setHeight = aSize.Height;

            // Each value is set before its label. The Value setter copies the old label into the
            // text box name, and LabelTextSet then replaces it with the new one.
            Value1 = setWidth;
            LabelTextSet(1, widthStr);

            Value2 = setHeight;
            LabelTextSet(2, heightStr);
        }

        /// <summary>
        /// Get a size.
        ///                        //   Show on  Show off
        ///        // | val  | val  |           | 1 | 2 | -> 50% (SizeSet / Get)
        /// </summary>
        /// <returns>Returns the specific size</returns>
        public System.Drawing.Size SizeGet()
        {
            // Reads the fields, not the text boxes, so entries are seen only after the form has
            // closed.
            int retWidth = Value1; 
            int retHeight = Value2;
            Size retSize = new Size();
            retSize.Width = retWidth;
            retSize.Height = retHeight;

            return retSize;
        }


        /// <summary>
        /// Set a point with X and Y values.
        ///                        //   Show on  Show off
        ///        // | val  | val  |           | 1 | 2 | -> 50% (PointSet / Get)
        /// </summary>
        /// <param name="aPoint"></param>        
        public void PointSet(System.Drawing.Point aPoint)
        {
            // Point uses the same two-field layout as Size, with X in field 1 and Y in field 2.
            // Coordinates may be negative, so both fields take the full int range.
            NumberOfValues = 2;
            Value1Range = fullIntRange;
            Value2Range = fullIntRange;
            string xValStr = "X";
            string yValStr = "Y";

            Text = "Set Point ";

            int setXValue = aPoint.X;
            int setYValue = aPoint.Y;

            Value1 = setXValue;
            LabelTextSet(1, xValStr);

            Value2 = setYValue;
            LabelTextSet(2, yValStr);

        }


        /// <summary>
        /// Get a point.
        ///                        //   Show on  Show off
        ///        // | val  | val  |           | 1 | 2 | -> 50% (PointSet / Get)
        /// </summary>
        /// <returns>Returns the specific point</returns>
        public System.Drawing.Point PointGet()
        {
            // X comes from field 1 and Y from field 2, in the order PointSet wrote them.
            int retXVal = Value1;
            int retYVal = Value2;
            Point retPoint = new Point();
            retPoint.X = retXVal;
            retPoint.Y = retYVal;

            return retPoint;
        }


        /// <summary>
        /// Set a rectangle with X,Y, width and height values.
        ///        //   Show on  Show off
        ///        // | val  | val  | val  | val  |           | 1 | 2 | 3 | 4 | -> 100% (Set/Get)
        /// </summary>
        /// <param name="aRectangle"></param>  
        public void RectangleSet(System.Drawing.Rectangle aRectangle)
        {
            // Four fields: X, Y, Width, Height in that order, which RectangleGet reads back in the
            // same order. X and Y may be negative, as in PointSet.
            NumberOfValues = 4;
            Value1Range = fullIntRange;
            Value2Range = fullIntRange;
            string xValStr = "X";
            string yValStr = "Y";
            string widthStr = "Width";
            string heightStr = "Height";

            Text = "Set Rectangle ";

            int setXValue = aRectangle.X;
            int setYValue = aRectangle.Y;
            int setWidth = aRectangle.Width;
            int setHeight = aRectangle.Height;

            Value1 = setXValue;
            LabelTextSet(1, xValStr);

            Value2 = setYValue;
            LabelTextSet(2, yValStr);

            Value3 = setWidth;
            LabelTextSet(3, widthStr);

            Value4 = setHeight;
            LabelTextSet(4, heightStr);
        }


        /// <summary>
        /// Get a rectangle.
        ///        //   Show on  Show off
        ///        // | val  | val  | val  | val  |           | 1 | 2 | 3 | 4 | -> 100% (Set/Get)
        /// </summary>
        /// <returns>Returns the specific rectangle</returns>
        public System.Drawing.Rectangle RectangleGet()
        {
            // The field order must match RectangleSet, or values would come back in the wrong
            // members.
            int retXVal = Value1;
            int retYVal = Value2;
            int retWidth = Value3;
            int retHeight = Value4;
            Rectangle retRectangle = new Rectangle();
            retRectangle.X = retXVal;
            retRectangle.Y = retYVal;
            retRectangle.Width = retWidth;
            retRectangle.Height = retHeight;

            return retRectangle;
        }

        /// <summary>
        /// Formats and sets up the dialog (Data that is passed in is matched up with dialog fields)
        /// </summary>
        /// <param name="attrName">Name of the attribute</param>
        /// <param name="aPadding">Value of the attribute</param>
        public void PaddingSet(string attrName, System.Windows.Forms.Padding aPadding)
        {
            // Four fields in Left, Top, Right, Bottom order, read back in the same order by
            // PaddingGet.
            NumberOfValues = 4;
            string leftStr = "Left";
            string topStr = "Top";
            string rightStr = "Right";
            string bottomStr = "Bottom";

            // attrName only changes the caption. For "Margin" the caption reads "Set Margin ".
            this.Text = "Set " + attrName + " ";

            int leftVal = aPadding.Left;
            int topVal = aPadding.Top;
            int rightVal = aPadding.Right;
            int bottomVal = aPadding.Bottom;

            Value1 = leftVal;
            LabelTextSet(1, leftStr);

            Value2 = topVal;
            LabelTextSet(2, topStr);

            Value3 = rightVal;
            LabelTextSet(3, rightStr);

            Value4 = bottomVal;
            LabelTextSet(4, bottomStr);
        }

        public void PaddingSet(Padding aPadding)
        {
            // Uses "Padding" as the name when the caller gives none.
            PaddingSet("Padding", aPadding);
        }
        /// <summary>
        /// Get that padding! 
        /// </summary>
        /// <returns>Returns the specific padding</returns>
        public System.Windows.Forms.Padding PaddingGet()
        {
            // Values come back in the Left, Top, Right, Bottom order set by PaddingSet.
            int retLeftVal = Value1;
            int retTopVal = Value2;
            int retRightVal = Value3;
            int retbottomVal = Value4; 

            Padding retPadding = new Padding();
            retPadding.Left = retLeftVal;
            retPadding.Top = retTopVal;
            retPadding.Right = retRightVal;
            retPadding.Bottom = retbottomVal;

            return retPadding;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Range of all non-negative integers, the default range of every value.
        /// </summary>
        private static Range positiveIntRange = new Range(0, Int32.MaxValue);

        /// <summary>
        /// Range of all integers.
        /// </summary>
        private static Range fullIntRange = new Range(Int32.MinValue, Int32.MaxValue);

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lbValue1;
        private Label lbValue2;
        private TextBoxIntRangeControl textBoxIntRangeControlValue2;
        private TextBoxIntRangeControl textBoxIntRangeControlValue1;
        private Label lbValue3;
        private Label lbValue4;
        private TextBoxIntRangeControl textBoxIntRangeControlValue3;
        private TextBoxIntRangeControl textBoxIntRangeControlValue4;

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IntPairDialog));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxIntRangeControlValue1 = new Sollemex.UILib.TextBoxIntRangeControl();
            this.lbValue1 = new System.Windows.Forms.Label();
            this.lbValue2 = new System.Windows.Forms.Label();
            this.textBoxIntRangeControlValue2 = new Sollemex.UILib.TextBoxIntRangeControl();
            this.lbValue3 = new System.Windows.Forms.Label();
            this.lbValue4 = new System.Windows.Forms.Label();
            this.textBoxIntRangeControlValue3 = new Sollemex.UILib.TextBoxIntRangeControl();
            this.textBoxIntRangeControlValue4 = new Sollemex.UILib.TextBoxIntRangeControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.textBoxIntRangeControlValue1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbValue1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbValue2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxIntRangeControlValue2, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbValue3, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbValue4, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxIntRangeControlValue3, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxIntRangeControlValue4, 6, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(466, 42);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // textBoxIntRangeControlValue1
            // 
            this.textBoxIntRangeControlValue1.IntegerRange = ((Sollemex.Utils.Range)(resources.GetObject("textBoxIntRangeControlValue1.IntegerRange")));
            this.textBoxIntRangeControlValue1.Location = new System.Drawing.Point(3, 16);
            this.textBoxIntRangeControlValue1.Name = "textBoxIntRangeControlValue1";
            this.textBoxIntRangeControlValue1.Size = new System.Drawing.Size(103, 23);
            this.textBoxIntRangeControlValue1.TabIndex = 1;
            this.textBoxIntRangeControlValue1.TextBoxName = "Input";
            this.textBoxIntRangeControlValue1.TextBoxValue = 0;
            this.textBoxIntRangeControlValue1.TextBoxValueInt64 = ((long)(0));
            // 
            // lbValue1
            // 
            this.lbValue1.AutoSize = true;
            this.lbValue1.Location = new System.Drawing.Point(3, 0);
            this.lbValue1.Name = "lbValue1";
            this.lbValue1.Size = new System.Drawing.Size(13, 13);
            this.lbValue1.TabIndex = 0;
            this.lbValue1.Text = "X";
            // 
            // lbValue2
            // 
            this.lbValue2.AutoSize = true;
            this.lbValue2.Location = new System.Drawing.Point(122, 0);
            this.lbValue2.Name = "lbValue2";
            this.lbValue2.Size = new System.Drawing.Size(13, 13);
            this.lbValue2.TabIndex = 2;
            this.lbValue2.Text = "Y";
            // 
            // textBoxIntRangeControlValue2
            // 
            this.textBoxIntRangeControlValue2.IntegerRange = ((Sollemex.Utils.Range)(resources.GetObject("textBoxIntRangeControlValue2.IntegerRange")));
            this.textBoxIntRangeControlValue2.Location = new System.Drawing.Point(122, 16);
            this.textBoxIntRangeControlValue2.Name = "textBoxIntRangeControlValue2";
            this.textBoxIntRangeControlValue2.Size = new System.Drawing.Size(103, 23);
            this.textBoxIntRangeControlValue2.TabIndex = 3;
            this.textBoxIntRangeControlValue2.TextBoxName = "Input";
            this.textBoxIntRangeControlValue2.TextBoxValue = 0;
            this.textBoxIntRangeControlValue2.TextBoxValueInt64 = ((long)(0));
            // 
            // lbValue3
            // 
            this.lbValue3.AutoSize = true;
            this.lbValue3.Location = new System.Drawing.Point(241, 0);
            this.lbValue3.Name = "lbValue3";
            this.lbValue3.Size = new System.Drawing.Size(19, 13);
            this.lbValue3.TabIndex = 4;
            this.lbValue3.Text = "X3";
            // 
            // lbValue4
            // 
            this.lbValue4.AutoSize = true;
            this.lbValue4.Location = new System.Drawing.Point(360, 0);
            this.lbValue4.Name = "lbValue4";
            this.lbValue4.Size = new System.Drawing.Size(19, 13);
            this.lbValue4.TabIndex = 6;
            this.lbValue4.Text = "Y4";
            // 
            // textBoxIntRangeControlValue3
            // 
            this.textBoxIntRangeControlValue3.IntegerRange = ((Sollemex.Utils.Range)(resources.GetObject("textBoxIntRangeControlValue3.IntegerRange")));
            this.textBoxIntRangeControlValue3.Location = new System.Drawing.Point(241, 16);
            this.textBoxIntRangeControlValue3.Name = "textBoxIntRangeControlValue3";
            this.textBoxIntRangeControlValue3.Size = new System.Drawing.Size(103, 23);
            this.textBoxIntRangeControlValue3.TabIndex = 5;
            this.textBoxIntRangeControlValue3.TextBoxName = "Input";
            this.textBoxIntRangeControlValue3.TextBoxValue = 0;
            this.textBoxIntRangeControlValue3.TextBoxValueInt64 = ((long)(0));
            // 
            // textBoxIntRangeControlValue4
            // 
            this.textBoxIntRangeControlValue4.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxIntRangeControlValue4.IntegerRange = ((Sollemex.Utils.Range)(resources.GetObject("textBoxIntRangeControlValue4.IntegerRange")));
            this.textBoxIntRangeControlValue4.Location = new System.Drawing.Point(360, 16);
            this.textBoxIntRangeControlValue4.Name = "textBoxIntRangeControlValue4";
            this.textBoxIntRangeControlValue4.Size = new System.Drawing.Size(103, 23);
            this.textBoxIntRangeControlValue4.TabIndex = 7;
            this.textBoxIntRangeControlValue4.TextBoxName = "Input";
            this.textBoxIntRangeControlValue4.TextBoxValue = 0;
            this.textBoxIntRangeControlValue4.TextBoxValueInt64 = ((long)(0));
            // 
            // IntPairDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(484, 145);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DescriptionVisible = true;
            this.MaximumSize = new System.Drawing.Size(500, 180);
            this.MinimumSize = new System.Drawing.Size(300, 180);
            this.Name = "IntPairDialog";
            this.Text = "Get X,Y";
            this.Title = "Get X,Y";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IntPairDialog_FormClosing);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
