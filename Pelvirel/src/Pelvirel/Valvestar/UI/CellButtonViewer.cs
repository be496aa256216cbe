/*
 * Grid cell viewer that paints a square button with buttonText at the cell's right end and the
 * cell value in the space to its left.
 */
using Xceed.Grid;
using System.Drawing.Text;


namespace Pelvirel.Valvestar.UI
{
    public class CellButtonViewer : ICellViewer
    {
        /// <summary>
        /// Public, so it can be changed after construction; the next paint uses it.
        /// </summary>
        public string buttonText = "";
        public CellButtonViewer(string textValue)
        {
            buttonText = textValue;
        }
        int ICellViewer.GetFittedHeight(Cell cell, AutoHeightMode mode)
        {
            return -1;
        }
        int ICellViewer.GetFittedWidth(Cell cell)
        {
            return -1;
        }
        bool ICellViewer.PaintCellValue(GridPaintEventArgs e, Cell cell)
        {
            // define button size
            int buttonWidth, buttonHeight;
            // The button is a square as tall as the client rectangle. Example: height 20 and
            // display width 100 give a 20 by 20 button at x 80, leaving 80 for the value.
            buttonWidth = e.ClientRectangle.Height;
            buttonHeight = buttonWidth;

            // define button position
            int buttonX, buttonY;
            buttonX = e.DisplayRectangle.Width - buttonWidth;
            buttonY = 0;


            // paint button
            System.Drawing.Font cellfont = cell.Font;
            System.Windows.Forms.ControlPaint.DrawButton(e.Graphics, buttonX, buttonY, buttonWidth, buttonHeight, System.Windows.Forms.ButtonState.Normal);
            using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black))
            {
                // paint text
                System.Drawing.SizeF valueSize = e.Graphics.MeasureString(buttonText, cellfont);

                // Centering halves the gap between button and text size; text wider than the
                // button starts left of it.
                e.Graphics.DrawString(buttonText, cellfont, brush, (float)(e.DisplayRectangle.Left + buttonX) + ((float)(buttonWidth - valueSize.Width) / 2f), (float)0 + ((float)(buttonHeight - valueSize.Height) / 2f));

                // paint cell value       

                if (cell.Value != null && cell.Value.ToString() != "")
                {
                    // Null or empty values draw only the button; otherwise the value is centered
                    // vertically and clipped to the width left of the button.
                    valueSize = e.Graphics.MeasureString(cell.Value.ToString(), cellfont);

                    System.Drawing.RectangleF valueRectangle = new System.Drawing.RectangleF(0.0f, 0.0f, 0.0f, 0.0f);
                    valueRectangle.X = e.DisplayRectangle.Left;
                    valueRectangle.Y = 0.0f + ((float)(buttonHeight - valueSize.Height) / 2f);
                            valueRectangle.Width = e.DisplayRectangle.Width - buttonWidth;
                    valueRectangle.Height = valueSize.Height;

                    e.Graphics.DrawString(cell.Value.ToString(), cellfont, brush, valueRectangle);
                }
            }

            return true;
        }
    }
}
