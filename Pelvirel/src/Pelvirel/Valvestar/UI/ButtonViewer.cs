using Xceed.Grid;
using System;


namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// Draws a button showing the given text at the right side of a cell, next to the cell value.
    /// </summary>
    public class ButtonViewer : ICellViewer
    {
        private readonly string _buttonText;
        public ButtonViewer(string textValue)
        {
            _buttonText = textValue;
        }

        /// <summary>
        /// Gets the suggested fitted height for the cell calling this cell viewer.
        /// </summary>
        /// <param name="cell">The <see cref="Cell"/> for which the height is computed.</param>
        /// <param name="mode">The AutoHeightMode enum.</param>
        /// <returns>
        /// Returns the suggested height for this cell.
        /// Returns -1 to indicate to suggest the use of the suggested default height of the cell items.
        /// </returns>
        int ICellViewer.GetFittedHeight(Cell cell, AutoHeightMode mode)
        {
            return -1;
        }

        /// <summary>
        /// Gets the suggested fitted width for the cell calling this cell viewer.
        /// </summary>
        /// <param name="cell">The <see cref="Cell"/> for which the width is computed.</param>
        /// <returns>
        /// Return -1 to suggest no calculation is necessary for auto-width purposes
        /// (i.e. use of a suggested default width). Also, if specified width is less than used width 
        /// for this cell, then the grid will stop considering this cell viewer for further 
        /// calls to this method.
        /// </returns>
        int ICellViewer.GetFittedWidth(Cell cell)
        {
            return -1;
        }
        bool ICellViewer.PaintCellValue(GridPaintEventArgs e, Cell cell)
        {
            // define button size
            int buttonWidth, buttonHeight;
            // The button is square, with its side equal to the cell's client height.
            buttonWidth = e.ClientRectangle.Height;
            buttonHeight = buttonWidth;

            // define button position
            int buttonX, buttonY;
            // buttonX is relative to the display rectangle, so the button sits flush against the
            // cell's right edge.
            buttonX = e.DisplayRectangle.Width - buttonWidth;
            buttonY = 0;
            // paint button
            System.Windows.Forms.ControlPaint.DrawButton(e.Graphics, buttonX, buttonY, buttonWidth, buttonHeight, System.Windows.Forms.ButtonState.Normal);

            // The button is drawn even for a null or empty value; only its caption and the value
            // text are skipped.
            if (cell.Value == null)
                return true;
            string value = cell.Value.ToString();
            if (String.IsNullOrEmpty(value))
                return true;

            //draw button value
            using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black))
            {
                System.Drawing.Font cellfont = cell.Font;
                System.Drawing.SizeF valueSize = e.Graphics.MeasureString(_buttonText, cellfont);

                // paint value
                e.Graphics.DrawString(_buttonText, cellfont, brush, (float)(e.DisplayRectangle.Left + buttonX) + (float)(buttonWidth - valueSize.Width) / 2.0f, (float)0 + (float)(buttonHeight - valueSize.Height) / 2.0f);

                // measure drawn text
                valueSize = e.Graphics.MeasureString(value, cellfont);

                // paint cell value      
                System.Drawing.RectangleF valueRectangle = new System.Drawing.RectangleF();
                valueRectangle.X = e.DisplayRectangle.Left;
                valueRectangle.Y = 0.0f + (float)(buttonHeight - valueSize.Height) / 2f;
                // The value text is clipped to the width left of the button.
                valueRectangle.Width = e.DisplayRectangle.Width - buttonWidth;
                valueRectangle.Height = valueSize.Height;

                e.Graphics.DrawString(value, cellfont, brush, valueRectangle);
            }

            return true;
        }
    }
}
