using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Pelvirel.Valvestar.UI.Pipeline
{
  /// <summary>
  /// Containt la representación gráfica de un ducto o tubería de la cabeza de válvula.
  /// </summary>
  public partial class PipeImageControl : UserControl
  {
    public PipeImageControl()
    {
      InitializeComponent();
      // OnPaint only copies the cache and never erases the background, so all painting stays in
      // WM_PAINT and goes through the double buffer.
      this.SetStyle(
        ControlStyles.OptimizedDoubleBuffer |
        ControlStyles.DoubleBuffer |
        ControlStyles.AllPaintingInWmPaint |
        ControlStyles.UserPaint |
        ControlStyles.ResizeRedraw,
        true);
      // The control never takes focus.
      this.SetStyle(ControlStyles.Selectable, false);
      RedrawCache();
    }

    private object _syncRoot = new object();
    private Image cacheImage = null;
    private Image leftImage = null;
    private Image centerImage = null;
    private Image rightImage = null;

    #region PipeKind
    private PipeKindEnum? _pipeKind = null;
    public PipeKindEnum? PipeKind
    {
      get { return _pipeKind; }
      set
      {
        // Assigning the current value does nothing, so there is no rebuild or repaint.
        if (_pipeKind != value)
        {
          _pipeKind = value;
          RedrawCache();
          this.Invalidate();
        }
      }
    }
    #endregion

    #region PipeSelected
    private bool _pipeSelected = false;
    public bool PipeEnabled
    {
      get { return _pipeSelected; }
      set
      {
        if (_pipeSelected != value)
        {
          _pipeSelected = value;
          RedrawCache();
          this.Invalidate();
        }
      }
    }
    #endregion

    protected override void OnPaint(PaintEventArgs e)
    {
      // Painting never waits for a rebuild. If RedrawCache holds the lock, or no cache exists,
      // this paint draws nothing.
      if (cacheImage != null && Monitor.TryEnter(_syncRoot))
      {
        try
        {
          // Swap cache into screen
          e.Graphics.DrawImage(cacheImage,
            e.ClipRectangle, e.ClipRectangle, GraphicsUnit.Pixel);
        }
        finally
        {
          Monitor.Exit(_syncRoot);
        }
      }
    }

    private void RedrawCache()
    {
      // The same lock as OnPaint, so a paint never draws a cache that is being disposed or half
      // drawn.
      lock (_syncRoot)
      {
        // The pieces are reloaded on every rebuild, including each resize, and they always follow
        // the current kind and enabled state.
        InitImageCache();

        // Delete current cache image
        DisposeAndResetImage(ref cacheImage, null);

        // If control size is valid
        if (Size.Width > 0 && Size.Height > 0)
        {
          // Create new cache
          cacheImage = new Bitmap(
            Size.Width, Size.Height);
          using (Graphics cacheGraphics = Graphics.FromImage(cacheImage))
          {
            // Calculate cacheSize
            Rectangle cacheSize = new Rectangle
              (0, 0, cacheImage.Size.Width, cacheImage.Size.Height);

            // Calc cache lengths
            int midStart = 0;
            int midEnd = cacheSize.Size.Width;

            if (leftImage != null)
            {
              midStart = leftImage.Size.Width;
            
              // left
              Rectangle leftSrc = new Rectangle(0, cacheSize.Height - leftImage.Size.Height, 
                midStart, leftImage.Size.Height);
              Rectangle leftDest = Rectangle.Intersect(cacheSize, leftSrc);
              // The left piece is bottom-aligned and clipped at the top. With a control 40 high
              // and an image 60 high, the source starts at Y -20. This line moves it to row 20 and
              // the next keeps 40 rows, so the image's bottom 40 rows fill the control.
              leftSrc.Y = leftDest.Y - leftSrc.Y;
              leftSrc.Height -= leftSrc.Y;
              cacheGraphics.DrawImage(leftImage, 
                leftDest, leftSrc, GraphicsUnit.Pixel);
            }
            
            if (rightImage != null)
            {
              midEnd = cacheSize.Size.Width - rightImage.Size.Width;
              // right
              Rectangle rightSrc = new Rectangle(midEnd, cacheSize.Height - rightImage.Size.Height,
                rightImage.Size.Width, rightImage.Size.Height);
              Rectangle rightDest = Rectangle.Intersect(cacheSize, rightSrc);
              rightSrc.Y = rightDest.Y - rightSrc.Y;
              rightSrc.Height -= rightSrc.Y;
              // This keeps the right edge of the image on the control's right edge when the
              // control is narrower than the piece. With a width of 30 and an image 50 wide,
              // midEnd is -20, the destination starts at X 0, and the source starts at column 20.
              rightSrc.X = rightDest.X - rightSrc.X;
              cacheGraphics.DrawImage(rightImage,
                rightDest, rightSrc, GraphicsUnit.Pixel);
            }
            
            // The centre piece is drawn only when the edge pieces leave a gap, and it is drawn
            // after them.
            if (centerImage != null && midStart < midEnd)
            {
              // center
              Rectangle centerSrc = new Rectangle(midStart, cacheSize.Height - centerImage.Height,
                midEnd - midStart, centerImage.Height);
              Rectangle centerDest = Rectangle.Intersect(cacheSize, centerSrc);
              centerSrc.Y = centerDest.Y - centerSrc.Y;
              centerSrc.Height -= centerSrc.Y;
              // DrawImage scales the source rectangle to fit the destination, so a strip one third
              // of the image wide is stretched across the whole gap between the edge pieces.
              centerSrc.X = centerDest.X - centerSrc.X;
              centerSrc.Width = centerImage.Width / 3;
              cacheGraphics.DrawImage(centerImage,
                centerDest, centerSrc, GraphicsUnit.Pixel);
            }
            cacheGraphics.Flush();
          }
        }
      }
    }

    private void InitImageCache()
    {
      // With no kind set, all pieces are cleared, and the cache becomes an empty bitmap of the
      // control's size.
      if (_pipeKind != null)
      {
        switch (_pipeKind)
        {
          case PipeKindEnum.Pipe0:
            if(PipeEnabled)
            {
              DisposeAndResetImage(ref leftImage, null);
              DisposeAndResetImage(ref centerImage, null);
              DisposeAndResetImage(ref rightImage, PipeResources.pipe0_left_enabled);

            }
            else
            {
              DisposeAndResetImage(ref leftImage, null);
              DisposeAndResetImage(ref centerImage, null);
              DisposeAndResetImage(ref rightImage, PipeResources.pipe0_left_enabled);
            }
            break;
          case PipeKindEnum.Pipe1:
            if (PipeEnabled)
            {
              DisposeAndResetImage(ref leftImage, PipeResources.pipe1_left_enabled);
              DisposeAndResetImage(ref centerImage, PipeResources.pipe1_center_enabled);
              DisposeAndResetImage(ref rightImage, PipeResources.pipe1_right_enabled);

            }
            else
            {
              DisposeAndResetImage(ref leftImage, PipeResources.pipe1_left_disabled);
              DisposeAndResetImage(ref centerImage, PipeResources.pipe1_center_disabled);
              DisposeAndResetImage(ref rightImage, PipeResources.pipe1_right_disabled);
            }
            break;
          case PipeKindEnum.Pipe2:
            if (PipeEnabled)
            {
              DisposeAndResetImage(ref leftImage, PipeResources.pipe2_left_enabled);
              DisposeAndResetImage(ref centerImage, PipeResources.pipe2_center_enabled);
              DisposeAndResetImage(ref rightImage, PipeResources.pipe2_right_enabled);

            }
            else
            {
              DisposeAndResetImage(ref leftImage, PipeResources.pipe2_left_disabled);
              DisposeAndResetImage(ref centerImage, PipeResources.pipe2_center_disabled);
              DisposeAndResetImage(ref rightImage, PipeResources.pipe2_right_disabled);
            }
            break;
          case PipeKindEnum.Pipe3:
            if (PipeEnabled)
            {
              DisposeAndResetImage(ref leftImage, PipeResources.pipe3_left_enabled);
              DisposeAndResetImage(ref centerImage, PipeResources.pipe3_center_enabled);
              DisposeAndResetImage(ref rightImage, PipeResources.pipe3_right_enabled);

            }
            else
            {
              DisposeAndResetImage(ref leftImage, PipeResources.pipe3_left_disabled);
              DisposeAndResetImage(ref centerImage, PipeResources.pipe3_center_disabled);
              DisposeAndResetImage(ref rightImage, PipeResources.pipe3_right_disabled);
            }
            break;
          case PipeKindEnum.Pipe4:
            if (PipeEnabled)
            {
              DisposeAndResetImage(ref leftImage, PipeResources.pipe4_left_enabled);
              DisposeAndResetImage(ref centerImage, PipeResources.pipe4_center_enabled);
              DisposeAndResetImage(ref rightImage, null);

            }
            else
            {
              DisposeAndResetImage(ref leftImage, PipeResources.pipe4_left_disabled);
              DisposeAndResetImage(ref centerImage, PipeResources.pipe4_center_disabled);
              DisposeAndResetImage(ref rightImage, null);
            }
            break;
          default:
            DisposeAndResetImage(ref leftImage, null);
            DisposeAndResetImage(ref centerImage, null);
            DisposeAndResetImage(ref rightImage, null);
            break;
        }
      }
      else
      {
        DisposeAndResetImage(ref leftImage, null);
        DisposeAndResetImage(ref centerImage, null);
        DisposeAndResetImage(ref rightImage, null);
      }
    }

    /// <summary>
    /// The control owns the images it holds. The previous one is disposed before it is replaced,
    /// and passing null only releases it.
    /// </summary>
    private static void DisposeAndResetImage(ref Image oldImage, Image newImage)
    {
      if(oldImage != null)
        oldImage.Dispose();
      
      oldImage = newImage;
    }

    private void PipeImageControl_Resize(object sender, EventArgs e)
    {
      RedrawCache();
    }

    private void PipeImageControl_ClientSizeChanged(object sender, EventArgs e)
    {
      RedrawCache();
    }
  }

#if false // repeat of PipeKindEnum in IPipelineView.cs, which is the one in the build
  public enum PipeKindEnum
  {
    Pipe0,
    Pipe1,
    Pipe2,
    Pipe3,
    Pipe4
  }
#endif
}
