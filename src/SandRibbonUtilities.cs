using System.ComponentModel;
using Divelements.SandRibbon;

namespace CalroVex.RibbonSupport
{
    /// <summary>
    /// Utility methods for working with SandRibbon controls.
    /// </summary>
    static public partial class SandRibbonUtilities
    {
        /// <summary>
        /// Performs a scan through the ribbon tab's chunks and
        /// looks for a ribbon button or menu item with the tagString
        /// </summary>
        /// <param name="ribbon">Ribbon control to search through</param>
        /// <param name="tagString">Tag string to search for</param>
        /// <returns>The first button that contains a tag with the given string. Null if not found.</returns>
        static public WidgetBase FindMenu(Ribbon ribbon, string tagString)
        {
            //If passed ribbon is null just return null.
            if (ribbon != null)
            {
                // Only Button widgets directly in a chunk are matched, plus items of a Menu that
                // is the first entry of a button's popup; other widget kinds and deeper nesting
                // are not searched. Tag comparison is exact and case sensitive.
                foreach (RibbonTab tab in ribbon.Tabs)
                {
                    foreach (RibbonChunk chunk in tab.Chunks)
                    { 
                        foreach (WidgetBase widget in chunk.Items)
                        { 
                            if(widget is Button)
                            {
                                if(widget.Tag != null && widget.Tag.ToString() == tagString)
                                {
                                    return widget;
                                }
                                //If there is an items list in this button and that list contains a menu
                                //we need to search that.
                                else if((widget as Button).PopupWidget != null && (widget as Button).PopupWidget.Items != null && (widget as Button).PopupWidget.Items.Count > 0 && (widget as Button).PopupWidget.Items[0] is Menu)
                                {
                                    Menu menu = (widget as Button).PopupWidget.Items[0] as Menu;
                                    //Go through any of the menu items
                                    if (menu != null)
                                    {
                                        foreach (WidgetBase subItem in menu.Items)
                                        {
                                            if (subItem.Tag != null && subItem.Tag.ToString() == tagString)
                                                return subItem;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //Failed to find it...
            return null;
        }

        /// <summary>
        /// Find the ribbon chunk based on the provided tag.
        /// </summary>
        /// <param name="ribbon">Ribbon with the chunks to folder through</param>
        /// <param name="tagString">Tag string to search for</param>
        /// <returns>The first ribbon chunk containing a tag with the given string. Null if not found.</returns>
        static public RibbonChunk FindChunk(Ribbon ribbon, [Localizable(false)] string tagString)
        {
            // Matching is case insensitive, unlike FindMenu and FindTab. A null tagString throws
            // once a chunk with a tag is reached.
            RibbonChunk findChunk = null;

            //If passed ribbon is null just return null.
            if (ribbon != null)
            {
                foreach (RibbonTab tab in ribbon.Tabs)
                {
                    foreach (RibbonChunk chunk in tab.Chunks)
                    {
                        if ((chunk.Tag != null) &&
                            (chunk.Tag.ToString().ToLower() == tagString.ToLower()))
                        {
                            findChunk = chunk;
                            break;
                        }
                    }
                    //Did we find it?
                    if (findChunk != null)
                        break;
                }
            }

            return findChunk;
        }

        /// <summary>
        /// Find the ribbon tab based on the provided tag.
        /// </summary>
        /// <param name="ribbon">Ribbon with the tabs to folder through</param>
        /// <param name="tagString">Tag string to search for</param>
        /// <returns>The tab with the correct tag.</returns>
        static public RibbonTab FindTab(Ribbon ribbon, [Localizable(false)]string tagString)
        {
            RibbonTab findTab = null;

            //If passed ribbon is null just return null.
            if (ribbon != null)
            {
                foreach (RibbonTab tab in ribbon.Tabs)
                {
                    // Exact, case sensitive comparison; the first matching tab wins.
                    if ((tab.Tag != null) && (tab.Tag.ToString() == tagString))
                    {
                        findTab = tab;
                        break;
                    }
                }
            }

            return findTab;
        }

        /// <summary>
        /// Prospects through the ribbon to find a
        /// ribbon button or menu item that has a sand control derived from
        /// WidgitBase with a particular name 
        /// </summary>
        /// <param name="ribbon">The ribbon to prospect through</param>
        /// <param name="toFind">The control to look for</param>
        /// <returns></returns>
        static public WidgetBase FindControl(Ribbon ribbon, string toFind)
        {
            WidgetBase findWidget = null;
            if (ribbon != null)
            {
                foreach (RibbonTab t in ribbon.Tabs)
                {
                    // Both loops stop as soon as a match is found, so the first widget in tab,
                    // chunk, item order is returned.
                    for (int i = 0, iMax = t.Chunks.Count; i < iMax && findWidget == null; i++)
                    { 
                        var ribbonChunk = t.Chunks[i];
                        for (int j = 0, jMax = ribbonChunk.Items.Count; j < jMax && findWidget == null; j++)
                        { 
                            findWidget = FindWidgetFromName(ribbonChunk.Items[j], toFind);
                        }
                    }
                    //Did we find it?
                    if (findWidget != null)
                        break;
                }
            }
            return findWidget;
        }

        /// <summary>
        /// Looks for a widget with the given name: the widget itself, else the items of its
        /// popup or of its own items, searched the same way.
        /// </summary>
        /// <param name="widget">The widget to start from</param>
        /// <param name="name">The name to look for</param>
        /// <returns>The first widget with the name. Null if not found.</returns>
        static public WidgetBase FindWidgetFromName(WidgetBase widget, string name)
        {
            if (widget.Name == name)
                return widget;

            WidgetBase found = null;
            if (widget is Button)
                found = FindWidgetInItems((widget as Button).PopupWidget, name);
            else if (widget is RibbonGallery)
                found = FindWidgetInItems((widget as RibbonGallery).PopupWidget, name);
            if (found == null)
                found = FindWidgetInItems(widget as ParentWidgetBase, name);
            return found;
        }

        static private WidgetBase FindWidgetInItems(ParentWidgetBase parent, string name)
        {
            if (parent != null)
            {
                foreach (WidgetBase item in parent.Items)
                {
                    WidgetBase found = FindWidgetFromName(item, name);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }
    }
}
