/*
 * Draws the palette as an 8-column grid of 18-pixel cells and frames the cell whose colour has the
 * same ARGB value as the current one. An optional button under the grid opens a ColorDialog. Cell
 * clicks, the dialog's OK and the Color setter all go through Pick, which stores the colour,
 * repaints and raises SelectedColorChanged. SetColorNoEvent stores the colour and repaints without
 * the event, even when the colour is unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalroVex.CommonComponents.General.Controls;

namespace CalroVex.CommonComponents.GeneralUI
{
    /// <summary>
    /// Shows CustomColors.SelectableColors as swatches, eight to a row, with the current colour
    /// framed, and optionally a "More Colors..." button that opens a ColorDialog.
    /// </summary>
    public class OfficeStyleColorPicker : UserControl
    {
        private const int c_cColumns = 8, c_cellSize = 18, c_swatchInset = 3;
        private readonly Button _moreColorsButton;
        private bool _showMoreColorsButton = true;
        private Color _color = Color.Black;

        public OfficeStyleColorPicker()
        {
            DoubleBuffered = true;
            // Rounded-up row count: (40 + 7) / 8 = 5 rows, so the button's top is at 90.
            int rows = (CustomColors.SelectableColors.Length + c_cColumns - 1) / c_cColumns;
            _moreColorsButton = new Button();
            _moreColorsButton.Text = "More Colors...";
            _moreColorsButton.SetBounds(0, rows * c_cellSize, c_cColumns * c_cellSize, 23);
            _moreColorsButton.Click += MoreColorsButtonClick;
            Controls.Add(_moreColorsButton);
            // 144 × 113: the grid's 90 pixels plus the 23-pixel button.
            Size = new Size(c_cColumns * c_cellSize, _moreColorsButton.Bottom);
        }

        /// <summary>
        /// Raised when a colour is picked, or when setting Color changes it.
        /// </summary>
        public event EventHandler SelectedColorChanged;

        public Color Color
        {
            get { return _color; }
            set
            {
                // Only a different ARGB value reaches Pick, so setting Color.Red while
                // FromArgb(255, 0, 0) is current raises no event.
                if (!CustomColors.ColorEquals(value, _color))
                    Pick(value);
            }
        }

        /// <summary>
        /// Shows or hides the "More Colors..." button; the picker's height follows.
        /// </summary>
        public bool ShowMoreColorsButton
        {
            get { return _showMoreColorsButton; }
            set
            {
                _showMoreColorsButton = value;
                _moreColorsButton.Visible = value;
                // The height is 113 with the button, or 90 (the button's top, which is the grid's
                // bottom) without it.
                Height = value ? _moreColorsButton.Bottom : _moreColorsButton.Top;
            }
        }

        public void SetColorNoEvent(Color color)
        {
            _color = color;
            Invalidate();
        }

        private void Pick(Color color)
        {
            _color = color;
            Invalidate();
            if (SelectedColorChanged != null)
                SelectedColorChanged(this, EventArgs.Empty);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Cell row times eight plus cell column: a click at (40, 30) is row 1, column 2, index
            // 10. The X test stops clicks right of the grid from wrapping into the next row, and
            // the index test ignores clicks below the last row. A click in the inset around a
            // swatch still picks it, and clicking the current colour raises the event again.
            int index = e.Y / c_cellSize * c_cColumns + e.X / c_cellSize;
            if (e.X < c_cColumns * c_cellSize && index < CustomColors.SelectableColors.Length)
                Pick(CustomColors.SelectableColors[index]);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < CustomColors.SelectableColors.Length; i++)
            {
                Color color = CustomColors.SelectableColors[i];
                // Cells are 17 pixels because DrawRectangle draws one pixel wider and taller, so
                // the outline stays inside the 18-pixel step. The swatch is that cell shrunk by 3
                // on each side, which gives 11 × 11.
                Rectangle cell = new Rectangle(i % c_cColumns * c_cellSize, i / c_cColumns * c_cellSize, c_cellSize - 1, c_cellSize - 1);
                Rectangle swatch = Rectangle.Inflate(cell, -c_swatchInset, -c_swatchInset);
                using (SolidBrush brush = new SolidBrush(color))
                    e.Graphics.FillRectangle(brush, swatch);
                e.Graphics.DrawRectangle(Pens.DarkGray, swatch);
                if (CustomColors.ColorEquals(color, _color))
                    e.Graphics.DrawRectangle(SystemPens.Highlight, cell);
            }
        }

        private void MoreColorsButtonClick(object sender, EventArgs e)
        {
            using (ColorDialog dialog = new ColorDialog())
            {
                // The dialog opens on the current colour. Cancel changes nothing, while OK goes
                // through Pick even when the colour is unchanged.
                dialog.Color = _color;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Pick(dialog.Color);
            }
        }
    }
}
