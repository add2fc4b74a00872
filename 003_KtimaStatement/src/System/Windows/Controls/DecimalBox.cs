/*
 * A WinForms text box for decimal input. Key presses are limited to digits, control keys,
 * whitespace and the two separators. Each change rewrites '.' to the current culture's decimal
 * separator and strips everything else. Leaving the box parses the text and reformats it to two
 * decimals.
 */
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace System.Windows.Controls
{
	public class DecimalBox : TextBox
	{
		/// <summary>
		/// Locale Separator
		/// </summary>
		static char decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.First();

		/// <summary>
		/// Makes sure no non allowed decimal separators are entered
		/// </summary>
		readonly char[] allowedCharacters;
		/// <summary>
		/// Set by LeaveOnlyNumbersAndCommas, then read and cleared by OnTextChanged during the same
		/// change.
		/// </summary>
		bool replacedDot = false;

		public DecimalBox() : base()
		{
			this.TextChanged += new EventHandler(OnTextChanged);
			this.KeyPress += new KeyPressEventHandler(InKeyPress);
			this.Validating += new CancelEventHandler(DecimalBox_Validating);

			allowedCharacters = new char[] {decimalSeparator, '.'};
		}
		private void DecimalBox_Validating(object sender,CancelEventArgs e)
		{
			TextBox box = (sender as TextBox);
			// Blank text becomes "0" before parsing. With a comma-separator culture, "3,5" is
			// rewritten as "3,50". Text that fails decimal.TryParse shows a message, keeps focus
			// and is fully selected.
			if(string.IsNullOrEmpty(box.Text) || string.IsNullOrWhiteSpace(box.Text))
				box.Text = "0";
			decimal number;
			if( !decimal.TryParse(box.Text,out number)) {
				System.Windows.Forms.MessageBox.Show("Μη αποδεκτή τιμή");
				e.Cancel = true;
				box.SelectionStart = 0;
				box.SelectionLength = box.Text.Length;
			} else
				box.Text = number.ToString("F2");//format to 2 decimal digits
		}

		private bool isAllowedCharacter(char character) {
			foreach(char ch in allowedCharacters) {
				if(character == ch)
					return true;
			}
			return false;
		}

		private string LeaveOnlyNumbersAndCommas(string inString) {
			if(string.IsNullOrWhiteSpace(inString)) {
				inString = string.Empty;
			}
			string sbText = inString;
			foreach(char ch in inString.ToCharArray()) {
				if(!char.IsDigit(ch) && !isAllowedCharacter(ch)) {
					sbText = sbText.Replace(ch.ToString(),string.Empty);
				} else {
					if(ch == '.') {
						// replacedDot is set even on a culture whose separator is '.', which still
						// moves the caret to the end.
						sbText = sbText.Replace('.',decimalSeparator);
						replacedDot = true;
					}
				}
			}
			return sbText;
		}

		protected void InKeyPress(object sender,KeyPressEventArgs e) {
			// Minus signs are rejected here and stripped on change, so only non-negative values
			// can be entered; whitespace passes here but is removed on change.
			e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar) || char.IsWhiteSpace(e.KeyChar) || isAllowedCharacter(e.KeyChar));
		}

		protected void OnTextChanged(object sender,EventArgs e) {
			this.Text = LeaveOnlyNumbersAndCommas(this.Text);
			if(replacedDot) {
				this.SelectionStart = this.Text.Length;
			}
			replacedDot = false;
		}
	}
}
