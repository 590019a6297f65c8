// Stand-in for the vendor's Divelements.SandRibbon assembly, which no package registry serves.
// Written from what CalroVex.RibbonSupport and its example call; it draws plainly.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Divelements.SandRibbon
{
    /// <summary>
    /// Base of every ribbon widget. A widget is laid out at its MinimumSize plus Padding.
    /// </summary>
    public class WidgetBase : Component
    {
        private Ribbon _ribbon;

        public WidgetBase()
        {
            Guid = Guid.NewGuid();
            Enabled = true;
            Visible = true;
        }

        public object Tag { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public Image Image { get; set; }
        public SuperToolTip ToolTip { get; set; }
        public Guid Guid { get; set; }
        public WidgetBase ParentItem { get; internal set; }
        public Size MinimumSize { get; set; }
        public WidgetEdges Padding { get; set; }
        internal Rectangle Bounds { get; private set; }

        public Rectangle BoundsWithoutPadding
        {
            get { return new Rectangle(Bounds.Left + Padding.Left, Bounds.Top + Padding.Top, Bounds.Width - Padding.Horizontal, Bounds.Height - Padding.Vertical); }
        }

        internal virtual Size ContentSize
        {
            get { return MinimumSize; }
        }

        internal Size OuterSize
        {
            get { return new Size(ContentSize.Width + Padding.Horizontal, ContentSize.Height + Padding.Vertical); }
        }

        /// <summary>
        /// Repaints the ribbon that last drew this widget.
        /// </summary>
        public void InvalidateDrawing()
        {
            if (_ribbon != null)
                _ribbon.Invalidate();
        }

        /// <summary>
        /// Lays the widget out at location and draws it; returns the width it takes.
        /// </summary>
        internal virtual int Paint(Ribbon ribbon, Point location, DrawEventArgs e)
        {
            if (!Visible)
                return 0;
            _ribbon = ribbon;
            Bounds = new Rectangle(location, OuterSize);
            ribbon.AddPainted(this);
            OnOwnerDraw(e);
            return Bounds.Width;
        }

        protected virtual void OnOwnerDraw(DrawEventArgs e)
        {
            Graphics g = e.RenderingContext.Graphics;
            Rectangle r = BoundsWithoutPadding;
            int x = r.Left;
            if (Image != null)
            {
                g.DrawImage(Image, x, r.Top, Image.Width, Image.Height);
                x += Image.Width;
            }
            if (!string.IsNullOrEmpty(Text))
                TextRenderer.DrawText(g, Text, Control.DefaultFont, new Rectangle(x, r.Top, r.Right - x, r.Height),
                    Enabled ? SystemColors.ControlText : SystemColors.GrayText, TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>
    /// Widgets that belong to another; adding one makes the owner its ParentItem.
    /// </summary>
    public class WidgetCollection : Collection<WidgetBase>
    {
        private readonly WidgetBase _owner;

        public WidgetCollection(WidgetBase owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, WidgetBase item)
        {
            item.ParentItem = _owner;
            base.InsertItem(index, item);
        }
    }

    public class ParentWidgetBase : WidgetBase
    {
        public ParentWidgetBase()
        {
            Items = new WidgetCollection(this);
        }

        public WidgetCollection Items { get; private set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                foreach (WidgetBase item in Items)
                    item.Dispose();
            base.Dispose(disposing);
        }
    }

    public class Menu : ParentWidgetBase
    {
    }

    public class Button : WidgetBase
    {
        public bool Checked { get; set; }

        /// <summary>
        /// What drops down from the button, or null.
        /// </summary>
        public ParentWidgetBase PopupWidget { get; set; }

        protected override void OnOwnerDraw(DrawEventArgs e)
        {
            base.OnOwnerDraw(e);
            if (Checked)
                e.RenderingContext.Graphics.DrawRectangle(SystemPens.Highlight, Bounds.Left, Bounds.Top, Bounds.Width - 1, Bounds.Height - 1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && PopupWidget != null)
                PopupWidget.Dispose();
            base.Dispose(disposing);
        }
    }

    public class GalleryButton : Button
    {
    }

    public class MenuItem : WidgetBase
    {
        public MenuItem()
        {
            Items = new WidgetCollection(this);
        }

        public bool Checked { get; set; }

        public WidgetCollection Items { get; private set; }
    }

    public class CheckBox : WidgetBase
    {
        public bool Checked { get; set; }
    }

    public class ComboBox : WidgetBase
    {
        public ComboBox()
        {
            Items = new WidgetCollection(this);
        }

        public WidgetCollection Items { get; private set; }
    }

    public class WindowsComboBox : ComboBox
    {
    }

    /// <summary>
    /// Lays its items out in rows that fit its ViewportSize.
    /// </summary>
    public class Gallery : ParentWidgetBase
    {
        public Size ViewportSize { get; set; }

        internal override Size ContentSize
        {
            get { return ViewportSize; }
        }

        internal override int Paint(Ribbon ribbon, Point location, DrawEventArgs e)
        {
            int width = base.Paint(ribbon, location, e);
            if (Visible)
            {
                Rectangle area = Rectangle.Inflate(BoundsWithoutPadding, -1, -1);
                Point next = area.Location;
                int rowHeight = 0;
                foreach (WidgetBase item in Items)
                {
                    if (next.X > area.Left && next.X + item.OuterSize.Width > area.Right)
                    {
                        next = new Point(area.Left, next.Y + rowHeight);
                        rowHeight = 0;
                    }
                    rowHeight = Math.Max(rowHeight, item.OuterSize.Height);
                    next.X += item.Paint(ribbon, next, e);
                }
            }
            return width;
        }
    }

    public class RibbonGallery : Gallery
    {
        public ParentWidgetBase PopupWidget { get; set; }
    }
}

namespace Divelements.SandRibbon.ColorPicker
{
    public class ColorPickerItem : WidgetBase
    {
    }
}
