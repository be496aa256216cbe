/*
 * Holds one template cell's row and column index, its original text, its xlsgen style and the
 * tokens parsed from that text.
 */
using System;
using System.Collections.Generic;
using xlsgen;

namespace Pelvirel.Valvestar.Core.Reports.XlsTemplate
{
	public sealed class TokenCellData
	{
		private readonly int _rowIndex;
		private readonly int _colIndex;
		private readonly string _cellText;
		/// <summary>
		/// Style is the only field that can be replaced after construction; the token list
		/// reference is fixed, though its contents can still change.
		/// </summary>
		private xlsgen.IXlsStyle _style;
		private readonly List<Token> _tokens;

        [System.CLSCompliant(false)]
		public TokenCellData(int rowIndex, int colIndex, string cellText, xlsgen.IXlsStyle style, List<Token> tokens)
		{
			_rowIndex = rowIndex;
			_colIndex = colIndex;
			_cellText = cellText;
			_style = style;
			_tokens = tokens;
		}

		public int RowIndex
		{
			get { return _rowIndex; }
		}

		public int ColIndex
		{
			get { return _colIndex; }
		}

		public string CellText
		{
			get { return _cellText; }
		}

		[CLSCompliant(false)]
		public xlsgen.IXlsStyle Style
		{
			get { return _style; }
			set { _style = value; }
		}

		public List<Token> Tokens
		{
			get { return _tokens; }
		}
	}
}
