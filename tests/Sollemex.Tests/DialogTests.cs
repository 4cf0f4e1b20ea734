/*
 * Drives two dialogs through their controls and checks the outcome. An OK/Cancel dialog subclass
 * records which extra button ran and shows a timed status message. The About dialog is read while
 * it is open, through a handler armed before the call that shows it, because that call blocks
 * until the dialog closes.
 */
using System;
using System.Windows.Forms;
using Sollemex.UILib;
using Sollemex.Utils;
using Sollemex.UtilsBase;
using Xunit;

namespace Sollemex.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Overrides the actions of buttons 3 and 4 so that a click leaves its button number in
        /// Pressed, which lets the test see which action ran.
        /// </summary>
        class ButtonsDialog : OKCancelDialog
        {
            public int Pressed;
            public override void OkCanelDlgButton3Action() { Pressed = 3; }
            public override void OkCanelDlgButton4Action() { Pressed = 4; }
        }

        [Fact]
        public void OKCancelDialogButtonsAndStatusMessage()
        {
            using (ButtonsDialog dlg = new ButtonsDialog())
            {
                dlg.SetButtonVisibility(OKCancelDialog.BUTTON_3, true);
                dlg.SetButtonVisibility(OKCancelDialog.BUTTON_4, true);
                dlg.SetButtonText(OKCancelDialog.BUTTON_4, "More");
                dlg.Show();
                Ui.Get<Button>(dlg, "okCanelDlgButton3").PerformClick();
                Assert.Equal(3, dlg.Pressed);
                Ui.Get<Button>(dlg, "okCanelDlgButton4").PerformClick();
                Assert.Equal(4, dlg.Pressed);
                Assert.Equal("More", Ui.Get<Button>(dlg, "okCanelDlgButton4").Text);

                // Shortening the persist interval to 300 ms lets the message clear well inside the
                // 5000 ms wait below.
                Ui.Get<TimeIntervalChecker>(dlg, "statusMsgPersistTimeChecker").IntervalInMillisecs = 300;
                dlg.StatusMessageSet("Disk full", Severity.Warning);
                ToolStripStatusLabel status = Ui.Get<ToolStripStatusLabel>(dlg, "statusMsg");
                // The severity is expected as a prefix, so "Disk full" at Warning reads "Warning:
                // Disk full", with an icon that stays set until the text clears.
                Assert.Equal("Warning: Disk full", status.Text);
                Assert.NotNull(status.Image);
                Assert.True(Ui.WaitFor(() => status.Text == "", 5000));
                Assert.Null(status.Image);
            }
        }

        [Fact]
        public void AboutShowsProductDetails()
        {
            // AppProductName is static, so this value stays set for later tests in the same
            // process.
            SSUtils.AppProductName = "Tempo";
            string details = null;
            Ui.OnNextDialog<About>(dlg =>
            {
                details = Ui.Get<RichTextBoxExtendedCtl>(dlg, "richTextBoxExtendedCtlPgmData").RichTextBoxCtl.Text;
                Ui.PressOK(dlg);
            });
            UIUtils.EZAboutDialog();
            Assert.Contains("Product: Tempo", details);
            Assert.Contains("Edition: " + SSUtils.ApplicationSKU.EditionName, details);
            Assert.Contains("SKU: " + SSUtils.ApplicationSKU, details);
            Assert.Contains("OS Version: " + SSUtils.osFullName, details);
            Assert.Contains("Build: " + Application.ProductVersion, details);
            string[] version = Application.ProductVersion.Split('.');
            Assert.Contains("V.r: Version " + version[0] + " release " + version[1], details);
        }
    }
}
