/*
 * A WinForms text box that keeps only letters, spaces and the characters - . & /, all in upper
 * case. KeyPress filters typed keys, and every text change re-cleans the whole text so pasted
 * input is filtered too. It can also take a custom autocomplete list.
 */
using System.Linq;
using System.Windows.Forms;

namespace System.Windows.Controls
{
	public class AlphaBox : TextBox
	{
		public AlphaBox()
			: base()
		{
			this.TextChanged += new EventHandler(OnTextChanged);
			this.KeyPress += new KeyPressEventHandler(InKeyPress);
			this.CharacterCasing = CharacterCasing.Upper;
		}
		/// <summary>
		/// Enables (partial) autocomplete with search in suggestions collection.
		/// Unlike the standard <see cref="AutoCompleteStringCollection"/> this method does not include null suggestions.
		/// </summary>
		public void SetAutocomplete(string[] suggestions,AutoCompleteMode mode = AutoCompleteMode.SuggestAppend)
		{
			// A null or empty list returns early and leaves any earlier autocomplete settings in
			// place.
			if(suggestions == null || suggestions.Length == 0)
				return;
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
		static readonly char[] allowedCharacters = new char[]{' ', '-', '.', '&' ,'/'};
		private static bool isAllowedCharacter(char character)
		{
			return allowedCharacters.Any( ch => character == ch);
		}
		private string LeaveOnlyAlpha(string inString)
		{
			// Whitespace-only text becomes empty, so a lone leading space is cleared as soon as it
			// is typed.
			if (string.IsNullOrWhiteSpace(inString))
                inString = string.Empty;

			string sbText = inString;
			char[] chArray = inString.ToCharArray();

			for (int i = 0; i < chArray.Length; i++)
			{
				if (!char.IsLetter(chArray[i]) && !isAllowedCharacter(chArray[i]))
				{
					// Replace removes every occurrence of the rejected character at once; for
					// example, "AB 1-C" becomes "AB -C".
					sbText = sbText.Replace(Convert.ToString(chArray[i]), "");
				}
			}

			return sbText;
		}
		protected void InKeyPress(object sender, KeyPressEventArgs e)
		{
			// Typed '-', '.', '&' and '/' pass as well, as LeaveOnlyAlpha keeps them.
			e.Handled = !char.IsLetter(e.KeyChar) && !char.IsControl(e.KeyChar) & !char.IsWhiteSpace(e.KeyChar) && !isAllowedCharacter(e.KeyChar);
		}
		protected void OnTextChanged(object sender, EventArgs e)
		{
			this.Text = LeaveOnlyAlpha(this.Text);
		}
	}
}
