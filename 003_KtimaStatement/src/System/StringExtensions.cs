using System.Linq;

namespace System
{
	/// <summary>
	/// Extension helpers for string containment and for replacing accented Greek capitals with
	/// plain ones.
	/// </summary>
	public static class StringExtensions
	{
		/// <summary>
		/// GR punctuated capital letters need to be replaced with the same plain capitals: a punctuated letter ('Ά') will be replaced
		/// by the plain capital ('Α') before it is passed to the printing method. It is easier to just pick letters to replace
		/// than scanning all letters.
		/// </summary>
		static readonly char[] CAPITALS = new char[] {'Α','Ε','Η','Ι','Ο','Υ','Ω'};
		/// <summary>
		/// Parallel to CAPITALS: the letter at index i here is replaced by CAPITALS[i], so both
		/// arrays must keep the same length and order.
		/// </summary>
		static readonly char[] CAPITALS_PUNCTUATED = new char[] {'Ά','Έ','Ή','Ί','Ό','Ύ','Ώ'};

		/// <summary>
		/// Case insensitive test for containment of a string in another 
		/// </summary>
		/// <param name="source"></param>
		/// <param name="toCheck"></param>
		/// <param name="comp"></param>
		/// <returns></returns>
		public static bool Contains(this string source,string toCheck,StringComparison comp)
		{
			// An empty toCheck gives true, because IndexOf returns 0 for it; a null source throws
			// NullReferenceException.
			return source.IndexOf(toCheck,comp) >= 0;
		}

		/// <summary>
		/// GR punctuated capital letters need to be replaced with the same plain capitals: a punctuated letter ('Ά') will be replaced
		/// by the plain capital ('Α') before it is passed to the printing method. It is easier to just pick letters to replace
		/// than scanning all letters.
		/// </summary>
		/// <param name="word"></param>
		/// <returns></returns>
		public static string ReplacePunctuatedCapital(this string word) {
			for(int i=0; i<CAPITALS_PUNCTUATED.Length; i++) {
				char capitalPunctuated = CAPITALS_PUNCTUATED[i];
				// Only the seven uppercase letters are mapped, so accented lowercase letters pass
				// through unchanged.
				if(word.Contains(capitalPunctuated)) {
					word = word.Replace(capitalPunctuated,CAPITALS[i]);
				}
			}
			return word;
		}
	}
}
