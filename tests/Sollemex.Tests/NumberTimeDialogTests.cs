/*
 * Checks the IntPairDialog-based helpers in UIUtils for one int, Point, Size, Rectangle and
 * Padding, along with NameIntValuePairDialog, TextBoxIntRangeControl and the time-span dialogs and
 * controls. Each modal helper call is preceded by a handler that types into the numbered value
 * controls and presses OK or Cancel, since the helper blocks until the dialog closes. The
 * assertions pin what each helper returns on valid input, on text that fails to parse or falls out
 * of range, and on Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sollemex.UILib;
using Sollemex.Utils;
using Xunit;
using Range = Sollemex.Utils.Range;

namespace Sollemex.Tests
{
    public class NumberTimeDialogTests
    {
        /// <summary>
        /// Value controls carry a 1-based suffix, so valueIndex 1 targets
        /// textBoxIntRangeControlValue1, and the text goes into its inner textBox1.
        /// </summary>
        static void Type(Form dlg, int valueIndex, string text)
        {
            TextBoxIntRangeControl ctl = Ui.Get<TextBoxIntRangeControl>(dlg, "textBoxIntRangeControlValue" + valueIndex);
            Ui.Get<TextBox>(ctl, "textBox1").Text = text;
        }

        /// <summary>
        /// Text i goes to value control i + 1, so ("3", "4") fills Value1 and Value2.
        /// </summary>
        static void TypeAndPressOK(params string[] texts)
        {
            Ui.OnNextDialog<IntPairDialog>(dlg =>
            {
                for (int i = 0; i < texts.Length; i++)
                    Type(dlg, i + 1, texts[i]);
                Ui.PressOK(dlg);
            });
        }

        [Fact]
        public void OneIntDialogReturnsTheNumberOrLowMinusOne()
        {
            Range range = new Range(1, 100);
            Ui.OnNextDialog<IntPairDialog>(dlg =>
            {
                Assert.Equal("Set Count", dlg.Text);
                Assert.InRange(dlg.Width, 300, 500);
                Assert.True(Ui.OKAndCancelShow(dlg));
                Assert.Equal("5", Ui.Get<TextBox>(Ui.Get<TextBoxIntRangeControl>(dlg, "textBoxIntRangeControlValue1"), "textBox1").Text);
                Type(dlg, 1, "42");
                Ui.PressOK(dlg);
            });
            // The dialog opens titled "Set Count" with the initial 5 in its first field, and
            // typing 42, which is inside the range, returns 42.
            Assert.Equal(42, UIUtils.EZOneIntDialog(5, "Count", range));
            TypeAndPressOK("500");
            // 500 is outside [1, 100], so the helper is expected to return 0, the range's low
            // bound minus one; Cancel below gives the same 0.
            Assert.Equal(0, UIUtils.EZOneIntDialog(5, "Count", range));
            TypeAndPressOK("abc");
            // With no range given, text that fails to parse is expected to return -1.
            Assert.Equal(-1, UIUtils.EZOneIntDialog(5, "Count"));
            Ui.OnNextDialog<IntPairDialog>(Ui.PressCancel);
            Assert.Equal(0, UIUtils.EZOneIntDialog(5, "Count", range));
        }

        [Fact]
        public void PointSizeRectangleAndPaddingDialogs()
        {
            TypeAndPressOK("3", "4");
            Assert.Equal(new Point(3, 4), UIUtils.EZPointDialog(new Point(1, 1)));
            TypeAndPressOK("3", "-4");
            // Negative values are accepted for a point, but a field that fails to parse makes the
            // helper return the initial point unchanged.
            Assert.Equal(new Point(3, -4), UIUtils.EZPointDialog(new Point(1, 1)));
            TypeAndPressOK("3", "x");
            Assert.Equal(new Point(1, 1), UIUtils.EZPointDialog(new Point(1, 1)));

            TypeAndPressOK("640", "480");
            Assert.Equal(new Size(640, 480), UIUtils.EZSizeDialog(new Size(10, 10)));
            Ui.OnNextDialog<IntPairDialog>(Ui.PressCancel);
            Assert.Equal(new Size(10, 10), UIUtils.EZSizeDialog(new Size(10, 10)));

            TypeAndPressOK("1", "2", "30", "40");
            // The four fields map in order to X, Y, Width and Height, and a single bad field
            // returns the initial rectangle.
            Assert.Equal(new Rectangle(1, 2, 30, 40), UIUtils.EZRectangleDialog(Rectangle.Empty));
            TypeAndPressOK("1", "2", "30", "x");
            Assert.Equal(new Rectangle(5, 5, 5, 5), UIUtils.EZRectangleDialog(new Rectangle(5, 5, 5, 5)));

            Ui.OnNextDialog<IntPairDialog>(dlg =>
            {
                // The title has a trailing space after the name, and the fourth field is labelled
                // Bottom, matching Padding's left, top, right, bottom order: typing 9 there turns
                // (1, 2, 3, 4) into (1, 2, 3, 9).
                Assert.Equal("Set Margin ", dlg.Text);
                Assert.Equal("Bottom", dlg.Value4Label);
                Type(dlg, 4, "9");
                Ui.PressOK(dlg);
            });
            Assert.Equal(new Padding(1, 2, 3, 9), UIUtils.EZPaddingDialog("Margin", new Padding(1, 2, 3, 4)));

            // The four-value constructor is expected to round-trip through OK back to the same
            // rectangle.
            using (IntPairDialog dlg = new IntPairDialog(1, 2, 3, 4))
            {
                Ui.OnNextDialog<IntPairDialog>(Ui.PressOK);
                dlg.ShowDialog();
                Assert.Equal(new Rectangle(1, 2, 3, 4), dlg.RectangleGet());
            }
            using (IntPairDialog dlg = new IntPairDialog(0, 0))
            {
                // PaddingSet on a two-value dialog must make the fourth field visible and keep all
                // four values.
                dlg.PaddingSet(new Padding(1, 2, 3, 4));
                Ui.OnNextDialog<IntPairDialog>(d =>
                {
                    Assert.True(Ui.Shows(d, Ui.Get<TextBox>(Ui.Get<TextBoxIntRangeControl>(d, "textBoxIntRangeControlValue4"), "textBox1")));
                    Ui.PressOK(d);
                });
                dlg.ShowDialog();
                Assert.Equal(new Padding(1, 2, 3, 4), dlg.PaddingGet());
            }

            Ui.OnNextDialog<IntPairDialog>(dlg =>
            {
                // Clicking button 3 before OK makes the size helper return Size.Empty instead of
                // the 10 by 10 start value.
                Ui.Get<Button>(dlg, "okCanelDlgButton3").PerformClick();
                Ui.PressOK(dlg);
            });
            Assert.Equal(Size.Empty, UIUtils.EZSizeDialog(new Size(10, 10)));
        }

        [Fact]
        public void NameIntValuePairDialogEditsACopy()
        {
            NameIntValuePair pair = new NameIntValuePair("Bonus", 5);
            using (NameIntValuePairDialog dlg = new NameIntValuePairDialog(pair))
            {
                dlg.IntegerRange = new Range(0, 10);
                Ui.OnNextDialog<NameIntValuePairDialog>(d =>
                {
                    Ui.Get<TextBox>(d, "tbName").Text = "Penalty";
                    Ui.Get<TextBox>(Ui.Get<TextBoxIntRangeControl>(d, "textBoxIntRangeControlValue"), "textBox1").Text = "7";
                    Ui.PressOK(d);
                });
                Assert.Equal(DialogResult.OK, dlg.ShowDialog());
                // The dialog returns its result in ResultNVPair while the pair passed in still
                // reads "Bonus, 5", so the dialog edits a copy.
                Assert.Equal("Penalty, 7", dlg.ResultNVPair.ToString());
                Assert.Equal("Bonus, 5", pair.ToString());
            }
        }

        [Fact]
        public void TextBoxIntRangeControlChecksItsRange()
        {
            TextBoxIntRangeControl ctl = new TextBoxIntRangeControl();
            int changes = 0;
            ctl.TextValueChanged += (s, e) => changes++;
            ctl.IntegerRange = new Range(2, 12);
            ctl.TextBoxName = "Months";
            ctl.TextBoxValue = 12;
            Assert.True(ctl.IsValid);
            // 13 is outside [2, 12], so IsValid turns false and the error names the field and its
            // range, while TextBoxValue still reads the last valid 12.
            ctl.TextBoxValueInt64 = 13;
            Assert.False(ctl.IsValid);
            Assert.Equal("Months is out of range [2 to 12]", Ui.Get<ErrorProvider>(ctl, "errorProvider1").GetError(Ui.Get<TextBox>(ctl, "textBox1")));
            Assert.Equal(12, ctl.TextBoxValue);
            // Widening the range to [2, 24] re-validates the held 13 without any new input.
            ctl.IntegerRange = new Range(2, 24);
            Assert.True(ctl.IsValid);
            Assert.Equal(13, ctl.TextBoxValue);
            Ui.Get<TextBox>(ctl, "textBox1").Text = "1e";
            Assert.False(ctl.IsValid);
            // The event is expected exactly three times across the steps above.
            Assert.Equal(3, changes);
        }

        [Fact]
        public void TimeSpanDialogsReturnTheTimeTyped()
        {
            Ui.OnNextDialog<TimeSpanDialog>(dlg =>
            {
                Ui.Get<TextBox>(dlg, "tbMin").Text = "2";
                Ui.Get<TextBox>(dlg, "tbSec").Text = "5";
                Ui.PressOK(dlg);
            });
            // 2 minutes and 5 seconds make 125 seconds, returned as 125000 ms.
            Assert.Equal(125000, UIUtils.EZTimeSpanDialog("Delay", 0));
            Ui.OnNextDialog<TimeSpanDialog>(dlg =>
            {
                Ui.Get<TextBox>(dlg, "tbSec").Text = "75";
                Ui.PressOK(dlg);
            });
            // 75 is not a valid seconds value, so the helper returns -1 rather than the 1000
            // passed in.
            Assert.Equal(-1, UIUtils.EZTimeSpanDialog("Delay", 1000));

            Ui.OnNextDialog<TimeSpanExtDialog>(dlg =>
            {
                Assert.Equal("Game Time", dlg.Title);
                Assert.Equal("1", Ui.Get<TextBox>(dlg.TimeSpanExtInputCtlObj, "tbHours").Text);
                Ui.Get<TextBox>(dlg.TimeSpanExtInputCtlObj, "tbMin").Text = "30";
                Ui.Get<TextBox>(dlg.TimeSpanExtInputCtlObj, "tbMilliSec").Text = "250";
                Ui.PressOK(dlg);
            });
            // The initial 3600000 ms shows as 1 hour, and adding 30 minutes and 250 ms gives
            // 3600000 + 1800000 + 250 = 5400250.
            Assert.Equal(5400250, UIUtils.EZTimeSpanExtDialog("Game Time", 3600000));
            Ui.OnNextDialog<TimeSpanExtDialog>(dlg =>
            {
                Ui.Get<TextBox>(dlg.TimeSpanExtInputCtlObj, "tbHours").Text = "x";
                Ui.PressOK(dlg);
            });
            Assert.Equal(-1, UIUtils.EZTimeSpanExtDialog("Game Time", 3600000));
            Ui.OnNextDialog<TimeSpanExtDialog>(Ui.PressCancel);
            // Cancel returns -1, just as bad input does.
            Assert.Equal(-1, UIUtils.EZTimeSpanExtDialog("", 0, false));
        }

        [Fact]
        public void TimeSpanInputControlsValidateEachField()
        {
            TimeSpanModInputCtl modCtl = new TimeSpanModInputCtl();
            int calls = 0;
            modCtl.TextChangedCallbackHandler = () => calls++;
            modCtl.TimeSpanModObject = new TimeSpanMod(61000);
            Ui.Get<TextBox>(modCtl, "tbSec").Text = "30";
            // 61000 ms is 1 minute 1 second; setting the seconds to 30 gives 1 minute 30 seconds,
            // which is 90000 ms.
            Assert.Equal(90000, modCtl.TimeSpanModObject.TotalTicksInMilliseconds);
            Ui.Get<TextBox>(modCtl, "tbMin").Text = "60";
            // 60 is out of range for the minutes field, so the control reports invalid and keeps
            // the last valid 90000.
            Assert.False(modCtl.IsValidValue);
            Assert.Equal(90000, modCtl.TimeSpanModObject.TotalTicksInMilliseconds);
            Assert.True(calls > 0);

            TimeSpanExtInputCtl extCtl = new TimeSpanExtInputCtl();
            extCtl.SetToMilliseconds(7000);
            Ui.Get<TextBox>(extCtl, "tbHours").Text = "2";
            // Setting the hours to 2 keeps the 7 seconds taken from 7000 ms, giving 2:00:07; a
            // value of 24 hours is rejected.
            Assert.Equal(new TimeSpan(2, 0, 7), extCtl.TimeSpanExtObject.TimeSpanObj);
            Ui.Get<TextBox>(extCtl, "tbHours").Text = "24";
            Assert.False(extCtl.IsValidValue);
        }
    }
}
