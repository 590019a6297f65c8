/*
 * Fills a Sand Ribbon gallery with one ColorPickerGalleryButton per entry of
 * CustomColors.SelectableColors and keeps the buttons' checked state in step with CurrentColor.
 * Menu items are routed by command: the gallery command populates the gallery, the item command
 * marks the matching swatch, and GetColor reads the picked button's color back.
 */
using System.Drawing;
using Divelements.SandRibbon;
using CalroVex.CommonComponents.General.Controls;
using CalroVex.Utils;

namespace CalroVex.RibbonSupport.SandRibbon
{
    public class ColorPickerGalleryHandler
    {
        public ColorPickerGalleryHandler(string galleryMenuCommand, string galleryItemCommand)
        {
            GalleryMenuCommand = galleryMenuCommand;
            GalleryItemCommand = galleryItemCommand;
        }

        public Color CurrentColor { get; set; }
        private string GalleryMenuCommand { get; set; }
        private string GalleryItemCommand { get; set; }

        public bool TweakMenuItem(MenuItemWrapper mi, bool enabled)
        {
            bool result = false;
            if (mi.MenuCmd == GalleryMenuCommand)
            {
                TweakGallery(mi);
                result = true;
            }
            else if (mi.MenuCmd == GalleryItemCommand)
            {
                TweakGalleryItem(mi);
                result = true;
            }

            // The caller's enabled value overrides the true that TweakGalleryItem sets, since this
            // runs after it.
            if (result)
            {
                mi.Enabled = enabled;
            }
            return result;
        }

        protected void TweakGalleryItem(MenuItemWrapper mi)
        {
            mi.Enabled = true;
            ColorPickerGalleryButton galleryButton = mi.ContainedClass as ColorPickerGalleryButton;
            if (null != galleryButton)
            {
                mi.Checked = CustomColors.ColorEquals(galleryButton.Color, CurrentColor);
            }
        }

        public void TweakGallery(MenuItemWrapper mi)
        {
            Gallery gallery = mi.ContainedClass as Gallery;
            // Population happens only while the gallery is empty, so repeated tweaks do not add
            // duplicate swatches.
            if (null != gallery && gallery.Items.Count == 0)
            {
                // SelectableColorsNames is indexed in step with SelectableColors and must be at
                // least as long; each name becomes the swatch's tooltip.
                for (int i = 0; i < CustomColors.SelectableColors.Length; i++)
                {
                    Color color = CustomColors.SelectableColors[i];
                    AddColorButton(gallery.Items, color, CustomColors.SelectableColorsNames[i]);
                }

                if (gallery.Items.Count > 0)
                {
                    GalleryButton gb = gallery.Items[0] as GalleryButton;
                    if (null != gb)
                    {
                        // Example: with the 12x12 minimum size and 3-pixel padding from
                        // AddColorButton, each item is 18 by 18, so the viewport becomes 146 by 92
                        // for 8 columns and 5 rows.
                        int itemWidth = (gb.MinimumSize.Width + gb.Padding.Horizontal);
                        int itemHeight = (gb.MinimumSize.Height + gb.Padding.Vertical);
                        int c_cRows = 5, c_cColumns = 8;
                        gallery.ViewportSize = new Size(itemWidth * c_cColumns + 2, itemHeight * c_cRows + 2);
                    }
                }
            }
        }

        private void AddColorButton(WidgetCollection items, Color color, string colorName)
        {
            ColorPickerGalleryButton cpgb = new ColorPickerGalleryButton(color);
            // Each swatch carries the item command in its Tag, which MenuItemSandRibbonWrapper
            // uses as its command string.
            cpgb.Tag = GalleryItemCommand;
            cpgb.ToolTip = new SuperToolTip(colorName);
            cpgb.MinimumSize = new Size(12, 12);
            cpgb.Padding = new WidgetEdges(3, 3, 3, 3);
            items.Add(cpgb);
        }

        public Color GetColor(MenuItemWrapper mi)
        {
            ColorPickerGalleryButton galleryButton = mi.ContainedClass as ColorPickerGalleryButton;
            if (null != galleryButton)
            {
                return galleryButton.Color;
            }
            // Anything other than a gallery swatch yields black.
            return Color.Black;
        }
    }
}
