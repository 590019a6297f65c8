/*
 * Gallery button that paints itself as a swatch of its fixed Color: a filled rectangle with a dark
 * gray outline over its unpadded bounds, drawn before the base rendering. The button owns its
 * SolidBrush and disposes of it along with itself.
 */
using System.Drawing;
using Divelements.SandRibbon;

namespace CalroVex.RibbonSupport.SandRibbon
{
    /// <summary>
    /// Derived from GalleryButton
    /// </summary>
    public class ColorPickerGalleryButton : GalleryButton
    {
        public ColorPickerGalleryButton(Color color)
        {
            Color = color;

            // Allocate the color brush.
            ColorBrush = new SolidBrush(Color);
        }
        /// <summary>
        /// This constructor leaves ColorBrush null, so OnOwnerDraw skips the swatch and Color stays
        /// at its default.
        /// </summary>
        protected ColorPickerGalleryButton()
        {
        }
        public Color Color
        {
            get;
            private set;
        }
        private Brush ColorBrush { get; set; }

        /// <summary>
        /// Draw ourselves.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnOwnerDraw(DrawEventArgs e)
        {
            if (ColorBrush != null)
            {
                // The swatch is painted before the base draw so base rendering lands on top of it.
                e.RenderingContext.Graphics.FillRectangle(ColorBrush, BoundsWithoutPadding);
                e.RenderingContext.Graphics.DrawRectangle(Pens.DarkGray, BoundsWithoutPadding);
            }
            base.OnOwnerDraw(e);
        }

        /// <summary>
        /// Dispose of our brush.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (ColorBrush != null)
                {
                    ColorBrush.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
