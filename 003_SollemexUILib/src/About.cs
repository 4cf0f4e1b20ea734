using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using Sollemex.Utils;
using Sollemex.UtilsBase;

namespace Sollemex.UILib
{
	/// <summary>
	/// CLASS: About dialog for programs to show program and version information.
	/// Uses OkCancelDialog as its base class for consistency with the default
	/// dialog appearance used in other programs.
	/// </summary>
	public partial class About : OKCancelDialog
	{
		private RichTextBox			rtBoxExtPgmData;

		/// <summary>
		/// Constructor: Create custom About object.
		/// </summary>
		public About ( ) : base ( )
		{
			InitializeComponent();
			// The designer leaves the text box editable; it is made read-only here so the details
			// can be selected but not changed.
			richTextBoxExtendedCtlPgmData.IsReadOnly = true;
			rtBoxExtPgmData = richTextBoxExtendedCtlPgmData.RichTextBoxCtl;

			//add the custom "About" form control panel to panelWorkArea 
			panelWorkArea.Controls.Add ( tableLayoutPanelCtlSurface );
			tableLayoutPanelCtlSurface.Location = new Point ( 0, 0 );
			tableLayoutPanelCtlSurface.Dock = DockStyle.Fill;

			// Button 2 is the Cancel button of the base dialog; only OK stays, as there is nothing
			// to cancel.
			SetButtonVisibility(BUTTON_CANCEL, false); // hide the "Cancel" button on the OKCancelDialog dialog.

			Description = "";		// no description showing
			this.Text = "About " + SSUtils.AppProductName;

			//Set the program name
			lbProdName.Text = SSUtils.AppProductName;

			String		pi;
			String[]	applicationVerStr = Application.ProductVersion.Split(new char[] { '.' });
			SKU 		sku = SSUtils.ApplicationSKU;

			pi = "Product: " + SSUtils.AppProductName + Environment.NewLine;
			pi = pi + "Edition: " + sku.EditionName + Environment.NewLine;
			pi = pi + "V.r: Version " + applicationVerStr[0] + " release " + applicationVerStr[1] + Environment.NewLine;
			pi = pi + "Build: " + Application.ProductVersion + Environment.NewLine;
			pi = pi + "SKU: " + SSUtils.ApplicationSKU + Environment.NewLine;
			pi = pi + "Program Id: " + SSUtils.di + Environment.NewLine;
			pi = pi + "OS Version: " + SSUtils.osFullName + Environment.NewLine;
			pi = pi + "SP level: " + Environment.OSVersion.ServicePack + Environment.NewLine;
			// Pointer size in bytes times eight gives the process width: 4 gives 32, 8 gives 64.
			int mode = IntPtr.Size * 8;
			pi = pi + "Execution Mode: " + mode + " bit mode." + Environment.NewLine + Environment.NewLine;
			pi = pi + "Manufacturer: " + Application.CompanyName + Environment.NewLine;
			pi = pi + SSUtils.COPYR + Environment.NewLine;
			pi = pi + "All rights reserved." + Environment.NewLine;
			pi = pi + SSUtils.WEBHOMEURI + Environment.NewLine;

			//----
			// Show program info in the Richtext box
			//
			richTextBoxExtendedCtlPgmData.TextSet (pi);

			linkLabelWebHome.Text = Application.CompanyName + " Website";

			//
			// Put the App's picture in a pictureBox called 'pictureBox1'
			// 
			Bitmap BMapImage = UIUtils.OpenBitMap (SSUtils.appLogoFileName);
			// A missing or unreadable logo file leaves the picture box empty instead of failing
			// the dialog.
			if ( BMapImage != null )
			{
				pictureBox1.Image = BMapImage;
			}

			// Are we to use the application's skin color?
			if ( UIUtils.UseAppSkinColor )
			{
				SkinColorsSet ();
			}
		}

		private void SkinColorsSet ( )
		{
			ColorGroup		  skinColors = UIUtils.AppSkinColor;
			skinColors.SetControlColors ( panel1 );
			skinColors.SetControlColors ( rtBoxExtPgmData	);
		}

		/// <summary>link to website
		/// 
		/// </summary>
		private void linkLabelWebHome_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start(SSUtils.WEBHOMEURI);
		}

		/// <summary>link to end user license agreement
		/// 
		/// </summary>
		private void linkLabelLicense_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The licence file name has no folder, so it resolves against the working directory
			// and opens in whatever program is tied to .txt files.
			Process.Start ("EULA.txt");
		}

		/// <summary>
		/// Control passes to user data blob.
		/// </summary>
		private void About_Activated(object sender, EventArgs e)
		{
			// Focus goes to the details box each time the form is activated, so it can be scrolled
			// or copied from the keyboard at once.
			rtBoxExtPgmData.Focus ();
		}
	}
}
