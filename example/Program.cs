/*
 * Builds a demo window: a ribbon whose Home tab holds a Paste button with a two-item drop-down
 * menu and a colour gallery, plus a tool strip holding a colour picker. A
 * ColorPickerGalleryHandler fills and tweaks the gallery, tooltips are applied from a localization
 * file, and the results of the SandRibbonUtilities lookups are printed. Main registers ExampleApp
 * as MainApp.App before the form is constructed, and ExampleApp reacts only to colour picks,
 * printing the command and colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalroVex.RibbonSupport.SandRibbon;
using CalroVex.RibbonSupport.ToolStripControls;
using CalroVex.Utils;
using Divelements.SandRibbon;
using Button = Divelements.SandRibbon.Button;
using Menu = Divelements.SandRibbon.Menu;
using MenuItem = Divelements.SandRibbon.MenuItem;

namespace CalroVex.RibbonSupport.Example
{
    /// <summary>
    /// The application's command consumer; it writes colour picks to the console.
    /// </summary>
    internal class ExampleApp : ICmdConsumerExtended
    {
        public bool SelectedItemChanged(MenuItemWrapper mi) { return false; }

        public bool ValueEdited(MenuItemWrapper mi) { return false; }

        public bool BeforeDropDown(MenuItemWrapper mi) { return false; }

        public bool ColorPicked(MenuItemWrapper mi, Color color)
        {
            // MenuCmd is the command the wrapper took from its item's Tag string when it was made.
            Console.WriteLine("{0} picked {1}", mi.MenuCmd, color);
            return true;
        }

        public LivePreviewOperation StartLivePreview(MenuItemWrapper mi) { return null; }
    }

    internal class ExampleForm : Form
    {
        public ExampleForm()
        {
            Text = "CalroVex.RibbonSupport example";
            Size = new Size(520, 300);

            Button paste = new Button { Tag = "Paste", Text = "Paste", MinimumSize = new Size(60, 24), PopupWidget = new ParentWidgetBase() };
            paste.Guid = new Guid("6f1c2a40-0000-4000-8000-000000000001");
            paste.ToolTip = new SuperToolTip("Paste", "Pastes the clipboard.", null, false);
            Menu pasteMenu = new Menu();
            pasteMenu.Items.Add(new MenuItem { Tag = "PasteSpecial", Text = "Paste Special", Guid = new Guid("6f1c2a40-0000-4000-8000-000000000002"), ToolTip = new SuperToolTip("Paste Special", "Pastes chosen parts of the clipboard.", null, false) });
            pasteMenu.Items.Add(new MenuItem { Tag = "PasteText", Text = "Paste as Text", Guid = new Guid("6f1c2a40-0000-4000-8000-000000000003"), ToolTip = new SuperToolTip("Paste as Text", "Pastes the clipboard as plain text.", null, false) });
            paste.PopupWidget.Items.Add(pasteMenu);

            RibbonChunk clipboard = new RibbonChunk { Tag = "Clipboard" };
            clipboard.Items.Add(paste);
            RibbonChunk colors = new RibbonChunk { Tag = "Colors" };
            colors.Items.Add(new Gallery { Name = "FillColorGallery", Tag = "FillColorMenu" });
            RibbonTab home = new RibbonTab { Tag = "Home" };
            home.Chunks.Add(clipboard);
            home.Chunks.Add(colors);
            Ribbon ribbon = new Ribbon();
            ribbon.Tabs.Add(home);

            // The first argument matches the gallery's Tag ("FillColorMenu"), and the second is
            // the command given to the swatches, as the handler's tests show for their own pair.
            ColorPickerGalleryHandler galleryHandler = new ColorPickerGalleryHandler("FillColorMenu", "FillColor");
            galleryHandler.CurrentColor = Color.Red;
            WidgetBase gallery = SandRibbonUtilities.FindControl(ribbon, "FillColorGallery");
            // Passing the gallery itself fills it with palette swatches. The loop then passes each
            // new swatch, so the one matching CurrentColor (Red) is checked and all are enabled by
            // the true argument; the handler's tests check this behaviour.
            galleryHandler.TweakMenuItem(new MenuItemSandRibbonWrapper(gallery), true);
            foreach (WidgetBase swatch in ((Gallery)gallery).Items)
                galleryHandler.TweakMenuItem(new MenuItemSandRibbonWrapper(swatch), true);

            ToolStripColorPicker picker = new ToolStripColorPicker { Tag = "TextColor" };
            picker.Size = picker.ColorPickerControl.Size;
            picker.Clicked += (sender, e) => picker.HandleClick();
            // AutoSize is off, so this explicit height (the picker's height plus 6 pixels) is
            // kept.
            ToolStrip toolStrip = new ToolStrip { AutoSize = false, Height = picker.Height + 6 };
            toolStrip.Items.Add(picker);

            // Docking handles the control added last first, so if both dock to the top, the ribbon
            // takes the top edge and the tool strip sits below it.
            Controls.Add(toolStrip);
            Controls.Add(ribbon);

            ToolTipLocalization localization = new ToolTipLocalization();
            localization.SetToolTips(this, localization.ConstructToolTipFullPathFileName("Example"));

            Console.WriteLine("FindTab(\"Home\"): {0}", SandRibbonUtilities.FindTab(ribbon, "Home") != null);
            Console.WriteLine("FindChunk(\"colors\"): {0}", SandRibbonUtilities.FindChunk(ribbon, "colors").Tag);
            WidgetBase pasteText = SandRibbonUtilities.FindMenu(ribbon, "PasteText");
            // PasteText lives inside the Paste button's popup menu, so this shows FindMenu
            // reaching items nested under a PopupWidget; the tooltip printed is the one set on
            // that item above.
            Console.WriteLine("FindMenu(\"PasteText\"): {0} ({1}: {2})", pasteText.Text, pasteText.ToolTip.FeatureName, pasteText.ToolTip.Description);
            Console.WriteLine("FindControl(\"FillColorGallery\"): {0} swatches", ((Gallery)gallery).Items.Count);
        }

        /// <summary>
        /// Windows Forms and the ColorDialog need a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Console.OutputEncoding = new System.Text.UTF8Encoding(false);
            MainApp.App = new ExampleApp();
            Application.Run(new ExampleForm());
        }
    }
}
