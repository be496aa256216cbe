using Xceed.Grid;
using System.Drawing;
using System.Windows.Forms;


namespace Pelvirel.Valvestar.UI
{
    public class CellImageByIndex : Xceed.Grid.ICellViewer
    {
        /// <summary>
        /// Returned for a missing image list or an out-of-range index, so painting and sizing
        /// always get a 16x16 image.
        /// </summary>
        readonly private Image _defaultImage = null;
        readonly private ImageList _images = null;

        public Image GetImageByIndex(int imageIndex)
        {
            // A negative index or one past the end falls back to the default image instead of
            // throwing.
            if (_images == null || imageIndex >= _images.Images.Count || imageIndex < 0)
                return _defaultImage;

            Image img = _images.Images[imageIndex];
            return img;
        }

        public CellImageByIndex(ImageList imageList)
        {
            //Build the default image
            Bitmap img = new Bitmap(16, 16);
            img.SetPixel(6, 6, Color.Red);
            img.SetPixel(7, 7, Color.Red); img.SetPixel(7, 8, Color.Red); img.SetPixel(7, 9, Color.Red);
            img.SetPixel(8, 7, Color.Red); img.SetPixel(8, 8, Color.Red); img.SetPixel(8, 9, Color.Red);
            img.SetPixel(9, 7, Color.Red); img.SetPixel(9, 8, Color.Red); img.SetPixel(9, 9, Color.Red);
            _defaultImage = img;
            _images = imageList;
        }


        // Summary:
        //     Gets the suggested fitted height for the cell calling this cell viewer.
        //
        // Parameters:
        //   cell:
        //     The Xceed.Grid.Cell for which the height is computed.
        //
        //   mode:
        //     The Xceed.Grid.AutoHeightMode enum.
        //
        // Returns:
        //     Returns the suggested height for this cell. Returns -1 to indicate to suggest
        //     the use of the suggested default height of the cell items.
        public int GetFittedHeight(Cell cell, AutoHeightMode mode)
        {
            // cell.Value must be a boxed int; a null or other type throws on this cast, here and
            // in the other two members.
            int height = GetImageByIndex((int)cell.Value).Height;
            return height;
        }
        //
        // Summary:
        //     Gets the suggested fitted width for the cell calling this cell viewer.
        //
        // Parameters:
        //   cell:
        //     The cell for which the width is being computed.
        //
        // Returns:
        //     Return -1 to suggest no calculation is necessary for auto-width purposes
        //     (i.e. use of a suggested default width). Also, if specified width is less than
        //     width used by this cell, then the grid will stop considering this cell viewer
        //     for further calls to this method.
        public int GetFittedWidth(Cell cell)
        {
            int width = GetImageByIndex((int)cell.Value).Width;
            return width;
        }
        //
        // Summary:
        //     Paints a cell value in the specified rectangle.
        //
        // Parameters:
        //   e:
        //     A GridPaintEventArgs containing the event data.
        //
        //   cell:
        //     The cell containing the value to paint.
        //
        // Returns:
        //     true if the value was painted by this cell viewer; false to tell the grid
        //     to find another cell viewer to paint the cell value.
        public bool PaintCellValue(GridPaintEventArgs e, Cell cell)
        {
            Image img = GetImageByIndex((int)cell.Value);
            // The image is drawn at its natural size from the top-left corner, with no scaling to
            // the cell.
            e.Graphics.DrawImage(img, e.DisplayRectangle.X, e.DisplayRectangle.Y, img.Width, img.Height);
            return true;
        }
    }

}
