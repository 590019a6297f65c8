// Stand-in for the vendor's Divelements.SandRibbon assembly, which no package registry serves.
// Written from what CalroVex.RibbonSupport and its example call; it draws plainly.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Divelements.SandRibbon
{
    /// <summary>
    /// The ribbon control: paints the chunks of its first tab side by side and shows the
    /// tooltip of the widget under the mouse.
    /// </summary>
    public class Ribbon : Control
    {
        private readonly List<WidgetBase> _painted = new List<WidgetBase>();
        private readonly ToolTip _toolTip = new ToolTip { ShowAlways = true };
        private WidgetBase _hovered;

        public Ribbon()
        {
            Tabs = new Collection<RibbonTab>();
            Dock = DockStyle.Top;
            Height = 110;
            DoubleBuffered = true;
        }

        public Collection<RibbonTab> Tabs { get; private set; }

        internal void AddPainted(WidgetBase widget)
        {
            _painted.Add(widget);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            _painted.Clear();
            if (Tabs.Count == 0)
                return;
            DrawEventArgs args = new DrawEventArgs(e.Graphics);
            int x = 4;
            foreach (RibbonChunk chunk in Tabs[0].Chunks)
            {
                foreach (WidgetBase widget in chunk.Items)
                    x += widget.Paint(this, new Point(x, 4), args) + 4;
                e.Graphics.DrawLine(SystemPens.ControlDark, x, 4, x, Height - 4);
                x += 5;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            WidgetBase hit = _painted.FindLast(w => w.Bounds.Contains(e.Location));
            if (hit != _hovered)
            {
                _hovered = hit;
                SuperToolTip tip = hit == null ? null : hit.ToolTip;
                _toolTip.SetToolTip(this, tip == null ? null : tip.FeatureName + Environment.NewLine + tip.Description);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (RibbonTab tab in Tabs)
                    foreach (RibbonChunk chunk in tab.Chunks)
                        foreach (WidgetBase widget in chunk.Items)
                            widget.Dispose();
                _toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class RibbonTab
    {
        public RibbonTab()
        {
            Chunks = new Collection<RibbonChunk>();
        }

        public object Tag { get; set; }

        public Collection<RibbonChunk> Chunks { get; private set; }
    }

    public class RibbonChunk
    {
        public RibbonChunk()
        {
            Items = new WidgetCollection(null);
        }

        public object Tag { get; set; }

        public WidgetCollection Items { get; private set; }
    }

    /// <summary>
    /// A widget's tooltip: a title and a description.
    /// </summary>
    public class SuperToolTip
    {
        public SuperToolTip(string featureName)
        {
            FeatureName = featureName;
        }

        /// <summary>
        /// The stand-in's tooltip shows text only, so the image and the flag are not kept.
        /// </summary>
        public SuperToolTip(string featureName, string description, Image image, bool showHelpLink)
            : this(featureName)
        {
            Description = description;
        }

        public string FeatureName { get; set; }

        public string Description { get; set; }
    }

    /// <summary>
    /// Space around a widget's content.
    /// </summary>
    public struct WidgetEdges
    {
        public WidgetEdges(int left, int top, int right, int bottom)
            : this()
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Left { get; private set; }
        public int Top { get; private set; }
        public int Right { get; private set; }
        public int Bottom { get; private set; }

        public int Horizontal
        {
            get { return Left + Right; }
        }

        public int Vertical
        {
            get { return Top + Bottom; }
        }
    }

    public class RenderingContext
    {
        internal RenderingContext(Graphics graphics)
        {
            Graphics = graphics;
        }

        public Graphics Graphics { get; private set; }
    }

    public class DrawEventArgs : EventArgs
    {
        internal DrawEventArgs(Graphics graphics)
        {
            RenderingContext = new RenderingContext(graphics);
        }

        public RenderingContext RenderingContext { get; private set; }
    }

    /// <summary>
    /// A live preview in progress; the stand-in has nothing to preview.
    /// </summary>
    public class LivePreviewOperation
    {
    }
}
