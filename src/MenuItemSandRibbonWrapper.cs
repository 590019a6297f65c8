/*
 * Adapts a Sand Ribbon widget to the MenuItemWrapper abstraction so command code can read and
 * change it like any other menu item. The constructor takes the command from the widget's Tag, or
 * for an untagged ColorPickerItem from its parent's Tag, and hands it to SetCmdFromString. Each
 * overridden property forwards to the widget when one is held and falls back to the base class's
 * own storage otherwise, with Checked choosing by the widget's concrete type. Tooltip title and
 * text map onto the FeatureName and Description of the widget's SuperToolTip.
 */
using System.Drawing;
using Divelements.SandRibbon;
using Divelements.SandRibbon.ColorPicker;
using CalroVex.Utils;

namespace CalroVex.RibbonSupport
{
    /// <summary>
    /// This is our wrapper around a Sand Ribbon widget.
    /// This just wraps like any other menu item.
    /// </summary>
    public class MenuItemSandRibbonWrapper : MenuItemWrapper
    {
        //
        //Private properties 
        //
        private WidgetBase Widget { get; set; }

        public MenuItemSandRibbonWrapper(WidgetBase widget): base()
        {
            // Exposing the raw widget lets handlers such as ColorPickerGalleryHandler cast it back
            // to the concrete Sand Ribbon type.
            this.ContainedClass = widget;

            this.Widget = widget;
            string cmdString = string.Empty;
            // The as-cast turns a non-string Tag into null, so such a widget takes the fallback
            // branch. Example: Tag "Paste" gives command "Paste"; an untagged ColorPickerItem
            // whose parent is tagged "FontColor" gives "FontColor"; anything else leaves the empty
            // string.
            string widgetTagString = widget.Tag as string;
            if (!string.IsNullOrEmpty(widgetTagString))
            {
                cmdString = widgetTagString;
            }
            else
            {
                //Special case nested tags.
                if (widget is ColorPickerItem && widget.ParentItem != null && widget.ParentItem.Tag != null)
                {
                    // The parent's Tag is cast directly, so a non-string parent Tag throws
                    // InvalidCastException here.
                    cmdString = (string)widget.ParentItem.Tag;
                }
            }
            SetCmdFromString(cmdString);
        }

        #region implemented abstract members of MenuItemWrapper

        /// <summary>
        /// Gets or sets the item's FeatureName
        /// </summary>
        public override string FeatureName
        {
            get
            {
                // A tooltip's FeatureName takes precedence; base storage is used only when there
                // is no widget or the widget has no tooltip.
                return Widget == null || Widget.ToolTip == null ? base.FeatureName : Widget.ToolTip.FeatureName;
            }
            set
            {
                if (Widget != null)
                {
                    if (Widget.ToolTip != null)
                        Widget.ToolTip.FeatureName = value;
                    else
                        base.FeatureName = value;
                }
            }
        }

        public override string Text
        {
            // Text, Enabled and Visible all follow one pattern: once a widget is attached it is
            // the single source of the value, and base storage serves only the widget-less case.
            get { return (Widget == null) ? base.Text : Widget.Text; }
            set
            {
                if (Widget != null)
                    Widget.Text = value;
                else
                    base.Text = value;
            }
        }
        public override bool Enabled
        {
            get { return (Widget == null) ? base.Enabled : Widget.Enabled; }
            set
            {
                if (Widget != null)
                    Widget.Enabled = value;
                else
                    base.Enabled = value;
            }
        }

        public override bool Visible
        {
            get { return (Widget == null) ? base.Visible : Widget.Visible; }
            set
            {
                if (Widget != null)
                    Widget.Visible = value;
                else
                    base.Visible = value;
            }
        }

        public override bool Checked
        {
            get 
            {
                var result = false;
                if (Widget != null)
                {
                    // The type tests run in a fixed order, CheckBox, then MenuItem, then Button,
                    // and the first match supplies the state; other widget types fall back to base
                    // storage.
                    var cb = Widget as CheckBox;
                    if( null != cb)
                        result = cb.Checked;
                    else
                    {
                        var mi = Widget as MenuItem;
                        if (null != mi)
                            result = mi.Checked;
                        else
                        {
                            var b = Widget as Button;
                            if (null != b)
                                result = b.Checked;
                            else
                                result = base.Checked;
                        }
                    }
                }

                return result;
            }
            set 
            {
                if (Widget != null)
                {
                    var cb = Widget as CheckBox;
                    if (null != cb)
                        cb.Checked = value;
                    else
                    {
                        var mi = Widget as MenuItem;
                        if (null != mi)
                            mi.Checked = value;
                        else
                        {
                            var b = Widget as Button;
                            if (null != b)
                                b.Checked = value;
                            else
                                base.Checked = value;
                        }
                    }
                }
            }
        }

        public override Image Image
        {
            get { return (Widget == null) ? base.Image : Widget.Image; }
            set
            {
                if (Widget != null)
                {
                    Widget.Image = value;
                    // Invalidating makes the widget repaint so the new image shows without waiting
                    // for another redraw.
                    Widget.InvalidateDrawing();
                }
                else
                    base.Image = value;
            }
        }
        #endregion

        #region implemented abstract members of MenuItemWrapper
        /// <summary>
        /// Gets the Tooltip string for the widget, if no Widget, then default
        /// to the base class's gettooltip method
        /// </summary>
        /// <param name="title"></param>
        /// <param name="toolTipText"></param>
        /// <returns></returns>
        public override bool GetToolTip(out string title, out string toolTipText)
        {
            var result = false;
            title = string.Empty;
            toolTipText = string.Empty;

            // With a widget present the result is true only if it has a tooltip; a widget without
            // one yields empty strings and false, and the base implementation is not consulted.
            if (Widget != null)
            {
                if (Widget.ToolTip != null)
                {
                    title = Widget.ToolTip.FeatureName;
                    toolTipText = Widget.ToolTip.Description;
                    result = true;
                }
            }
            else
                result = base.GetToolTip(out title, out toolTipText);
            return result;
        }

        /// <summary>
        /// Sets the MenuItem Tooltip text, if no widget, defaults to the base class
        /// set tooltip method
        /// </summary>
        /// <param name="title"></param>
        /// <param name="toolTipText"></param>
        public override void SetToolTip(string title, string toolTipText)
        {
            if (Widget != null)
            {
                // Replaces any existing tooltip object, so its previous FeatureName and
                // Description are discarded together.
                Widget.ToolTip = new SuperToolTip(title, toolTipText, null, false);
            }
            else
                base.SetToolTip(title, toolTipText);
        }
        #endregion
    }
}
