/*
 * Keeps six images for an analysis view and takes ownership of them. Each ImageN setter disposes
 * the image it held before whenever a different object is assigned, so a caller hands an image
 * over and should not use an image after replacing it. The constructor goes through these setters.
 * The finalizer sets every slot to null, which in turn disposes each image still held.
 */
using System.Drawing;

namespace Pelvirel.Valvestar.Core
{
    /// <summary>
    /// 六幅分析图对象
    /// </summary>
    public class SixImages
    {
        /// <summary>
        /// Backing fields start as null, so the constructor's first assignments dispose nothing.
        /// </summary>
        private Image _image1;
        private Image _image2;
        private Image _image3;
        private Image _image4;
        private Image _image5;
        private Image _image6;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="image1">第一幅图</param>
        /// <param name="image2">第二幅图</param>
        /// <param name="image3">第三幅图</param>
        /// <param name="image4">第四幅图</param>
        /// <param name="image5">第五幅图</param>
        /// <param name="image6">第六幅图</param>
        public SixImages(Image image1, Image image2,
            Image image3, Image image4, Image image5, Image image6)
        {
            // Assigning through the properties rather than the fields applies the
            // dispose-on-replace rule. Because every field is still null at this point, no
            // disposal happens here.
            Image1 = image1;
            Image2 = image2;
            Image3 = image3;
            Image4 = image4;
            Image5 = image5;
            Image6 = image6;
        }

        /// <summary>
        /// 析构函数
        /// </summary>
        ~SixImages()
        {
            // Each null assignment passes through a setter, which disposes the non-null image in
            // that slot before clearing it.
            Image1 = null;
            Image2 = null;
            Image3 = null;
            Image4 = null;
            Image5 = null;
            Image6 = null;
        }

        /// <summary>
        /// 第一幅图
        /// </summary>
        public Image Image1
        {
            get
            {
                return _image1;
            }
            set
            {
                // The reference check keeps an image alive when it is assigned to its own slot
                // again. Assigning null disposes the current image and leaves the slot empty.
                if (_image1 != null && !ReferenceEquals(_image1, value))
                {
                    _image1.Dispose();
                }
                _image1 = value;
            }
        }

        /// <summary>
        /// 第二幅图
        /// </summary>
        public Image Image2
        {
            get
            {
                return _image2;
            }
            set
            {
                // Same rule as the first image: any different object, including null, disposes the
                // previous one.
                if (_image2 != null && !ReferenceEquals(_image2, value))
                {
                    _image2.Dispose();
                }
                _image2 = value;
            }
        }

        /// <summary>
        /// 第三幅图
        /// </summary>
        public Image Image3
        {
            get
            {
                return _image3;
            }
            set
            {
                if (_image3 != null && !ReferenceEquals(_image3, value))
                {
                    _image3.Dispose();
                }
                _image3 = value;
            }
        }

        /// <summary>
        /// 第四幅图
        /// </summary>
        public Image Image4
        {
            get
            {
                return _image4;
            }
            set
            {
                if (_image4 != null && !ReferenceEquals(_image4, value))
                {
                    _image4.Dispose();
                }
                _image4 = value;
            }
        }

        /// <summary>
        /// 第五幅图
        /// </summary>
        public Image Image5
        {
            get
            {
                return _image5;
            }
            set
            {
                if (_image5 != null && !ReferenceEquals(_image5, value))
                {
                    _image5.Dispose();
                }
                _image5 = value;
            }
        }

        /// <summary>
        /// 第六幅图
        /// </summary>
        public Image Image6
        {
            get
            {
                return _image6;
            }
            set
            {
                // The check compares only against this slot's own image. An image that was also
                // placed in another slot is still disposed here when it is replaced.
                if (_image6 != null && !ReferenceEquals(_image6, value))
                {
                    _image6.Dispose();
                }
                _image6 = value;
            }
        }
    }
}
