/*
 * A WinForms text box that accepts digits and spaces. It blocks other typed keys and strips
 * anything else from the text on every change, and it can take an optional custom autocomplete
 * list.
 */
using System.Linq;
using System.Windows.Forms;

namespace System.Windows.Controls
{
    public class DigitBox : TextBox
    {
        /// <summary>
        /// Characters allowed besides digits
        /// </summary>
			readonly static char[] allowedCharacters = new char[]{' '};

        public DigitBox() : base()
        {
					this.TextChanged += new EventHandler(OnTextChanged);
					this.KeyPress += new KeyPressEventHandler(InKeyPress);
        }
    /// <summary>
    /// Enables (partial) autocomplete with search in suggestions collection.
    /// Unlike the standard <see cref="AutoCompleteStringCollection"/> this method does not include null suggestions.
    /// </summary>
	public void setAutocomplete(string[] suggestions,AutoCompleteMode mode = AutoCompleteMode.SuggestAppend)
    {
		// Only null returns early; an empty array still replaces the autocomplete source with an
		// empty list.
		if(suggestions == null) {
			return;
		} 
		AutoCompleteStringCollection source = new AutoCompleteStringCollection();
		string[] nonNullSuggestions =
			(from string s in suggestions
			 where s != null
			 select s)
			 .ToArray();
		source.AddRange(nonNullSuggestions);
      this.AutoCompleteCustomSource = source;
      this.AutoCompleteMode = mode;
      this.AutoCompleteSource = AutoCompleteSource.CustomSource;
    }
		private static bool isAllowedCharacter(char character)
		{
				foreach (char ch in allowedCharacters)
				{
						if (ch == character)
								return true;
				}
				return false;
		}

		private string LeaveOnlyNumbers(string inString)
		{
				// Whitespace-only text becomes empty, so spaces typed into an empty box are
				// cleared.
				if (string.IsNullOrWhiteSpace(inString))
				{
						inString = string.Empty;
				}
				string sbText = inString;
				foreach (char ch in inString.ToCharArray())
				{
						// Everything except digits and ' ' is removed, including any other
						// whitespace that KeyPress lets through; for example, "12 a3" becomes "12
						// 3".
						if (!char.IsDigit(ch) && !isAllowedCharacter(ch))
						{
								sbText = sbText.Replace(ch.ToString(), "");
						}
				}
				return sbText;
		}
		protected void InKeyPress(object sender, KeyPressEventArgs e)
		{
				// All whitespace passes here, even though only the plain space survives the
				// text-change filter.
				e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) & !char.IsWhiteSpace(e.KeyChar);
		}
		protected void OnTextChanged(object sender, EventArgs e)
		{
				this.Text = LeaveOnlyNumbers(this.Text);
		}

    }
}
