/*
 * Finds template tokens in cell text and splits each into its dotted parts. A token starts with $
 * and is made of names of at least two characters, joined by dots, each optionally followed by a
 * bracketed numeric index. It must be followed by whitespace or the end of the text.
 * "$Valve.Items[2].Name" yields Valve, Items with index 2, and Name.
 */
using System;
using System.Collections.Generic;
using xlsgen;
using rx = System.Text.RegularExpressions;
using System.Text.RegularExpressions;
namespace Pelvirel.Valvestar.Core.Reports.XlsTemplate
{
	public class Token
	{
		private const string TokenRegexString = @"\$[A-Za-z][A-Za-z_0-9]+(?:\[\d+\])?(?:\.(?:[A-Za-z][A-Za-z_0-9]+(?:\[\d+\])?))*(?=\s|$)";
		private const string TokenElementRegexString = @"[\$\.](?<tt>[A-Za-z][A-Za-z_0-9]+)(?:\[(?<ti>\d+)\])?";
		private const RegexOptions RxOptions = RegexOptions.CultureInvariant | RegexOptions.ExplicitCapture | RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline;

		private static readonly rx.Regex TokenRegex = new rx.Regex(TokenRegexString, RxOptions);
		private static readonly rx.Regex TokenElementRegex = new rx.Regex(TokenElementRegexString, RxOptions);

		protected Token(string tokenText)
		{
			this._tokenText = tokenText;
			// The escaped pattern matches this literal token only when it is followed by
			// whitespace, a comma, colon, semicolon or backslash, or the end, so "$Ab" is not
			// found inside "$Abc".
			this._tokenTextEscaped = EscapeTokenText(tokenText);

			rx.MatchCollection tokenElementMatches = TokenElementRegex.Matches(tokenText);
			this._elements = new TokenElement[tokenElementMatches.Count];
			for (int i = 0; i < tokenElementMatches.Count; i++)
			{
				this._elements[i] = new TokenElement(
					tokenElementMatches[i].Groups["tt"].Value,
					tokenElementMatches[i].Groups["ti"].Value);
			}
		}

		/// <summary>
		/// Returns one Token per match in text order, or an empty list when nothing matches; a
		/// token followed directly by a comma is not matched.
		/// </summary>
		public static List<Token> ParseAll(string tokens)
		{
			rx.MatchCollection matches = TokenRegex.Matches(tokens);
			List<Token> retVal = new List<Token>(matches.Count);
			foreach (rx.Match match in matches)
			{
				retVal.Add(new Token(match.Value));
			}
			return retVal;
		}

		private static string EscapeTokenText(string tokenText)
		{
			return rx.Regex.Escape(tokenText) + @"(?=[\s,\:\;\\]|$)+";
		}

		private string _tokenText;
		private string _tokenTextEscaped;
		private TokenElement[] _elements;

		public string TokenText
		{
			get { return _tokenText; }
			set
			{
				// Only the escaped pattern follows the new text; Elements keeps the parts parsed
				// in the constructor.
				_tokenText = value;
				_tokenTextEscaped = EscapeTokenText(value);
			}
		}

		public string TokenTextEscaped
		{
			get { return _tokenTextEscaped; }
		}

		public TokenElement[] Elements
		{
			get { return _elements; }
			set { _elements = value; }
		}
	}
}
