using xlsgen;

namespace Pelvirel.Valvestar.Core.Reports.XlsTemplate
{
    /// <summary>
    /// What a cell token handler works on: the worksheet, the cell with its tokens, and the token
    /// being handled.
    /// </summary>
    public sealed class TokenCellContext
    {
        private readonly IXlsWorksheet _worksheet;
        private readonly TokenCellData _cellData;
        private readonly Token _token;

        public TokenCellContext(IXlsWorksheet worksheet, TokenCellData cellData, Token token)
        {
            _worksheet = worksheet;
            _cellData = cellData;
            _token = token;
        }

        public IXlsWorksheet Worksheet
        {
            get { return _worksheet; }
        }

        public TokenCellData CellData
        {
            get { return _cellData; }
        }

        public Token Token
        {
            get { return _token; }
        }
    }
}
