/*
 * Parses the box's trimmed text as a whole number on every edit and checks it against
 * IntegerRange. It shows the parse or range message through an ErrorProvider beside the box.
 * ValidateText keeps isValid and the last good value in step with the text, and it runs again
 * whenever the range or the name changes, so the message uses the current name. TextValueChanged
 * is raised after each validation, whether or not the text is valid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sollemex.Utils;

namespace Sollemex.UILib
{
	/// <summary>
	/// Raised by TextBoxIntRangeControl each time its text changes.
	/// </summary>
	public class TextChangedEventArgs : EventArgs
	{
	}

	/// <summary>
	/// A text box for one whole number. IsValid is true while the text parses and lies in
	/// IntegerRange; TextBoxName names the value in the error shown beside the box.
	/// </summary>
	public class TextBoxIntRangeControl : UserControl
	{
		public delegate void ValueChangedEventHandler(object sender, TextChangedEventArgs e);

		/// <summary>
		/// Raised on every edit of the text, valid or not.
		/// </summary>
		public event ValueChangedEventHandler TextValueChanged;

		private Range integerRange = Range.GetValidIntegerRange();
		private string textBoxName = "Input";
		private bool isValid;
		/// <summary>
		/// Updated only when the text is valid, so invalid text leaves the last good number in
		/// place.
		/// </summary>
		private Int64 textBoxValue;

		public Range IntegerRange
		{
			get { return integerRange; }
			set { integerRange = value; ValidateText(); }
		}

		public string TextBoxName
		{
			get { return textBoxName; }
			set { textBoxName = value; textBox1.AccessibleName = value; ValidateText(); }
		}

		public bool IsValid
		{
			get { return isValid; }
		}

		public int TextBoxValue
		{
			// Values outside the int range lose their high bits in this cast. Use
			// TextBoxValueInt64 for those.
			get { return (int)textBoxValue; }
			// Setting the text raises TextChanged, which validates it and raises TextValueChanged.
			set { textBox1.Text = value.ToString(); }
		}

		public Int64 TextBoxValueInt64
		{
			get { return textBoxValue; }
			set { textBox1.Text = value.ToString(); }
		}

		public TextBoxIntRangeControl()
		{
			InitializeComponent();
			// Validates the designer's starting text of "0", so IsValid is correct before the
			// first edit.
			ValidateText();
		}

		public void ResizeTextBoxToFitControl()
		{
			textBox1.Location = new Point(0, 0);
			// Leaves room on the right for the error icon.
			textBox1.Width = ClientSize.Width - errorProvider1.Icon.Width;
		}

		private void ValidateText()
		{
			IntegerFromString ifs = new IntegerFromString(textBox1.Text.Trim());
			string error = "";
			if (!ifs.HasValue)
			{
				error = ifs.ResultMessage;
			}
			else if (!integerRange.IsInRange(ifs.ValueInt64))
			{
				// With TextBoxName "Count", the message reads "Count is out of range " followed by
				// the range's own ToString text.
				error = textBoxName + " is out of range " + integerRange.ToString();
			}
			else
			{
				textBoxValue = ifs.ValueInt64;
			}
			// The empty message is the only sign of success. Both failure branches set a message.
			isValid = (error == "");
			// An empty message clears the error icon.
			errorProvider1.SetError(textBox1, error);
		}

		private void textBox1_TextChanged(object sender, EventArgs e)
		{
			ValidateText();
			// The event is raised after validation, so handlers read the updated IsValid and
			// value.
			if (TextValueChanged != null)
				TextValueChanged(this, new TextChangedEventArgs());
		}

		#region Designer generated code
		private System.ComponentModel.IContainer components;
		private TextBox textBox1;
		private ErrorProvider errorProvider1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(0, 0);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(80, 20);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "0";
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
			// errorProvider1
			// 
			this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.errorProvider1.ContainerControl = this;
			// 
			// TextBoxIntRangeControl
			// 
			this.Controls.Add(this.textBox1);
			this.Name = "TextBoxIntRangeControl";
			this.Size = new System.Drawing.Size(100, 23);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
