/*
 * Tests the tag and name lookups in SandRibbonUtilities against a one-tab ribbon made with the
 * Build helpers. The "Files" chunk holds a drop-down button whose popup is empty, and the
 * "Clipboard" chunk holds a button whose popup wraps a menu with one item. Each test checks a hit,
 * a miss that returns null, and a null ribbon that returns null instead of throwing. Build is also
 * used by the tooltip tests, so changing its shape changes both suites.
 */
using Divelements.SandRibbon;
using Xunit;

namespace CalroVex.RibbonSupport.Tests
{
    /// <summary>
    /// Builds ribbons as a form's set-up code would.
    /// </summary>
    internal static class Build
    {
        public static RibbonChunk Chunk(object tag, params WidgetBase[] items)
        {
            RibbonChunk chunk = new RibbonChunk { Tag = tag };
            foreach (WidgetBase item in items)
                chunk.Items.Add(item);
            return chunk;
        }

        public static Ribbon Ribbon(object tabTag, params RibbonChunk[] chunks)
        {
            RibbonTab tab = new RibbonTab { Tag = tabTag };
            foreach (RibbonChunk chunk in chunks)
                tab.Chunks.Add(chunk);
            Ribbon ribbon = new Ribbon();
            ribbon.Tabs.Add(tab);
            return ribbon;
        }

        /// <summary>
        /// The popup is a ParentWidgetBase whose only item is a Menu holding menuItems, so a search
        /// has to go two levels below the button to reach them.
        /// </summary>
        public static Button ButtonWithMenu(object tag, params WidgetBase[] menuItems)
        {
            Menu menu = new Menu();
            foreach (WidgetBase item in menuItems)
                menu.Items.Add(item);
            Button button = new Button { Tag = tag, PopupWidget = new ParentWidgetBase() };
            button.PopupWidget.Items.Add(menu);
            return button;
        }
    }

    public class SandRibbonUtilitiesTests
    {
        /// <summary>
        /// The widgets are kept in fields so the tests can check identity with Assert.Same, not
        /// just a match on tag or name.
        /// </summary>
        private readonly MenuItem _pasteText = new MenuItem { Tag = "PasteText", Name = "pasteTextItem" };
        /// <summary>
        /// The popup exists but has no items, which checks that a search does not stop or fail when
        /// it meets an empty popup.
        /// </summary>
        private readonly Button _emptyDropDown = new Button { Tag = "Recent", Name = "recentButton", PopupWidget = new ParentWidgetBase() };
        private readonly Ribbon _ribbon;

        public SandRibbonUtilitiesTests()
        {
            // xUnit creates a new instance for each test, so every test gets its own ribbon and
            // none can affect another.
            _ribbon = Build.Ribbon("Home",
                Build.Chunk("Files", _emptyDropDown),
                Build.Chunk("Clipboard", Build.ButtonWithMenu("Paste", _pasteText)));
        }

        [Fact]
        public void FindTabMatchesTheTagExactly()
        {
            // FindTab compares tags case-sensitively, so "home" misses the "Home" tab.
            Assert.Same(_ribbon.Tabs[0], SandRibbonUtilities.FindTab(_ribbon, "Home"));
            Assert.Null(SandRibbonUtilities.FindTab(_ribbon, "home"));
            Assert.Null(SandRibbonUtilities.FindTab(null, "Home"));
        }

        [Fact]
        public void FindChunkMatchesTheTagRegardlessOfCase()
        {
            // Chunks[1] is the "Clipboard" chunk, and "CLIPBOARD" still finds it, so chunk lookup
            // ignores case, unlike the tab and menu lookups.
            Assert.Same(_ribbon.Tabs[0].Chunks[1], SandRibbonUtilities.FindChunk(_ribbon, "CLIPBOARD"));
            Assert.Null(SandRibbonUtilities.FindChunk(_ribbon, "Styles"));
            Assert.Null(SandRibbonUtilities.FindChunk(null, "Clipboard"));
        }

        [Fact]
        public void FindMenuFindsButtonsAndMenuItemsPastAnEmptyPopup()
        {
            // FindMenu returns a tagged button even when its popup is empty, and it keeps
            // searching past that button to reach the menu item inside the Paste button's popup;
            // "pastetext" misses, so the match is case-sensitive.
            Assert.Same(_emptyDropDown, SandRibbonUtilities.FindMenu(_ribbon, "Recent"));
            Assert.Same(_pasteText, SandRibbonUtilities.FindMenu(_ribbon, "PasteText"));
            Assert.Null(SandRibbonUtilities.FindMenu(_ribbon, "pastetext"));
            Assert.Null(SandRibbonUtilities.FindMenu(null, "Paste"));
        }

        [Fact]
        public void FindControlFindsWidgetsByNameInsidePopups()
        {
            // FindControl matches on Name rather than Tag, and it reaches the same widgets,
            // including the one nested in a popup menu.
            Assert.Same(_emptyDropDown, SandRibbonUtilities.FindControl(_ribbon, "recentButton"));
            Assert.Same(_pasteText, SandRibbonUtilities.FindControl(_ribbon, "pasteTextItem"));
            Assert.Null(SandRibbonUtilities.FindControl(_ribbon, "cutButton"));
            Assert.Null(SandRibbonUtilities.FindControl(null, "recentButton"));
        }
    }
}
