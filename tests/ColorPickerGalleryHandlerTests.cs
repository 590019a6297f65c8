/*
 * Tests ColorPickerGalleryHandler against a Gallery tagged "FillMenu", with "Fill" as the command
 * given to its swatches. xUnit builds a new instance for each test, so each test starts with a
 * fresh handler and an empty gallery. FilledSwatches passes the gallery to TweakMenuItem and
 * returns its items as swatch buttons.
 */
using System.Drawing;
using System.Linq;
using CalroVex.CommonComponents.General.Controls;
using CalroVex.RibbonSupport.SandRibbon;
using Divelements.SandRibbon;
using Xunit;

namespace CalroVex.RibbonSupport.Tests
{
    public class ColorPickerGalleryHandlerTests
    {
        private readonly ColorPickerGalleryHandler _handler = new ColorPickerGalleryHandler("FillMenu", "Fill");
        private readonly Gallery _gallery = new Gallery { Tag = "FillMenu" };

        private ColorPickerGalleryButton[] FilledSwatches()
        {
            _handler.TweakMenuItem(new MenuItemSandRibbonWrapper(_gallery), true);
            return _gallery.Items.Cast<ColorPickerGalleryButton>().ToArray();
        }

        [Fact]
        public void GalleryCommandFillsAnEmptyGalleryOnce()
        {
            Assert.True(_handler.TweakMenuItem(new MenuItemSandRibbonWrapper(_gallery), true));
            // This is the second fill call, after the one asserted above, and the swatches still
            // match the palette one for one, so a gallery that already has items is not filled
            // again.
            ColorPickerGalleryButton[] swatches = FilledSwatches();
            Assert.Equal(CustomColors.SelectableColors, swatches.Select(s => s.Color));
            Assert.All(swatches, s => Assert.Equal("Fill", s.Tag));
            Assert.Equal(new Size(146, 92), _gallery.ViewportSize);
        }

        [Fact]
        public void ItemCommandChecksOnlyTheCurrentColorAndAppliesEnabled()
        {
            // Built from components rather than taken from Color.Red, so the single checked swatch
            // found below shows that matching is by ARGB value.
            _handler.CurrentColor = Color.FromArgb(255, 0, 0);
            ColorPickerGalleryButton[] swatches = FilledSwatches();
            foreach (ColorPickerGalleryButton swatch in swatches)
                Assert.True(_handler.TweakMenuItem(new MenuItemSandRibbonWrapper(swatch), false));
            Assert.Equal(new[] { Color.Red.ToArgb() }, swatches.Where(s => s.Checked).Select(s => s.Color.ToArgb()));
            Assert.All(swatches, s => Assert.False(s.Enabled));
        }

        [Fact]
        public void OtherCommandsAreLeftAlone()
        {
            Button button = new Button { Tag = "Bold", Enabled = false };
            Assert.False(_handler.TweakMenuItem(new MenuItemSandRibbonWrapper(button), true));
            Assert.False(button.Enabled);
            Assert.Equal(Color.Black, _handler.GetColor(new MenuItemSandRibbonWrapper(button)));
            // Index 9 is the palette's tenth entry, read back through the swatch.
            Assert.Equal(CustomColors.SelectableColors[9], _handler.GetColor(new MenuItemSandRibbonWrapper(FilledSwatches()[9])));
        }

        [Fact]
        public void PaintedRibbonShowsEachSwatchInItsColor()
        {
            ColorPickerGalleryButton swatch = FilledSwatches()[17];
            using (Ribbon ribbon = Build.Ribbon("Home", Build.Chunk("Colors", _gallery)))
            using (Bitmap bitmap = new Bitmap(400, 110))
            {
                ribbon.Size = bitmap.Size;
                ribbon.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
                // Bounds are set when the ribbon paints, which DrawToBitmap triggers. The sample
                // point lies six pixels inside the swatch's content corner.
                Point center = swatch.BoundsWithoutPadding.Location + new Size(6, 6);
                Assert.Equal(swatch.Color.ToArgb(), bitmap.GetPixel(center.X, center.Y).ToArgb());
            }
        }
    }
}
