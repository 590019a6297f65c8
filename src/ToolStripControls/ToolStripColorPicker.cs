/*
 * Hosts an OfficeStyleColorPicker in a tool strip and presents it through
 * IMenuItemWrapperControlHost. A color change made in the control is relayed as the Clicked event
 * and closes the associated ContextMenu, unless it happens while the Color setter holds
 * IgnoreSelectionChanged. HandleClick then passes the control's color to the application's
 * ColorPicked handler when the item carries a command Tag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using CalroVex.CommonComponents.GeneralUI;
using CalroVex.Utils;

namespace CalroVex.RibbonSupport.ToolStripControls
{
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.All)]
    public class ToolStripColorPicker : ToolStripControlHost, IMenuItemWrapperControlHost
    {
        private static int _objectCount;
        private int _thisObjectIndex;

        #region Constructors

        public ToolStripColorPicker()
            : base(new OfficeStyleColorPicker())
        {
            // Each instance takes the next value of the static counter, so indexes run 0, 1, 2 in
            // creation order.
            _thisObjectIndex = _objectCount++;
            // Pay attention to the element's Visible property.
            Visible = true;

            var cp = ColorPickerControl;
            cp.ShowMoreColorsButton = false;

            // The host does not size itself while the picker sizes to its content, and the
            // picker's size at this point becomes its minimum.
            AutoSize = false;
            cp.AutoSize = true;
            cp.MinimumSize = cp.Size;
            cp.Enabled = true;
        }
        #endregion

        #region Properties

        public OfficeStyleColorPicker ColorPickerControl
        {
            get { return Control as OfficeStyleColorPicker; }
        }

        [Category("Data")]
        [Description("The color selected in the dialog")]
        [DefaultValue(typeof(System.Drawing.Color), "System.Drawing.Color.Black")]
        public System.Drawing.Color Color
        {
            get { return ColorPickerControl.Color; }
            set
            {
                // The finally block clears the flag even if the assignment throws, so later user
                // selections are not silently swallowed.
                try
                {
                    IgnoreSelectionChanged = true;
                    ColorPickerControl.Color = value;
                }
                finally
                {
                    IgnoreSelectionChanged = false;
                }
            }
        }

        public string FeatureName { get; set; }
        public bool Checked { get; set; }

        public ContextMenuStrip ContextMenu { get; set; }
        #endregion

        #region IMenuItemWrapperControlHost

        /// <summary>
        /// Explicit implementations forward to the ToolStripItem's own Tag and Visible so code
        /// using the interface sees the same values.
        /// </summary>
        object IMenuItemWrapper.Tag 
        { 
            get { return Tag; } 
            set
            {
                Tag = value;
            }
        }

        bool IMenuItemWrapper.Visible 
        { 
            get { return Visible; }
            set
            {
                Visible = value;
            }
        }

        /// <summary>
        /// Only Tag and Name are copied; the clone starts with the constructor's defaults for
        /// color, FeatureName, Checked and ContextMenu.
        /// </summary>
        public ToolStripControlHost Clone()
        {
            var clone = new ToolStripColorPicker();
            clone.Tag = Tag;
            clone.Name = Name;
            return clone;
        }
        #endregion

        #region Events
        /// <summary>
        /// Event fires when user selectes a new color, exposes a new event called Clicked.
        /// This way the code consuming this is does not need to know its dealing with a
        /// tool strip control.
        /// </summary>
        public event EventHandler Clicked;
        private bool IgnoreSelectionChanged { get; set; }
        #endregion

        #region Overrides
        /// <summary>
        /// The cast assumes the hosted control is the OfficeStyleColorPicker supplied by the
        /// constructor.
        /// </summary>
        protected override void OnSubscribeControlEvents(Control c)
        {
            // Call the base so the base events are connected.
            base.OnSubscribeControlEvents(c);

            ((OfficeStyleColorPicker)c).SelectedColorChanged += ControlSelectedColorChanged;
        }

        protected override void OnUnsubscribeControlEvents(Control c)
        {
            // Call the base method so the basic events are unsubscribed.
            base.OnUnsubscribeControlEvents(c);

            // Stop monitoring events.
            ((OfficeStyleColorPicker)c).SelectedColorChanged -= ControlSelectedColorChanged;
        }

        private void ControlSelectedColorChanged(object sender, EventArgs e)
        {
            // Changes raised while the Color setter runs arrive here with the flag set and are
            // dropped, so only other changes notify listeners.
            if (!IgnoreSelectionChanged)
            {
                if (Clicked != null)
                {
                    Clicked(this, EventArgs.Empty);
                }

                if (ContextMenu != null)
                {
                    ContextMenu.Close();
                }
            }
        }
        #endregion

        #region Interface Methods
        /// <summary>
        /// Handles a Click action for the color picker
        /// </summary>
        /// <returns></returns>
        public bool HandleClick()
        {
            // A null Tag, or a Tag literally equal to "Undefined", makes the method return false
            // without notifying the application.
            var cmdStr = "Undefined";
            if (Tag != null)
            {
                cmdStr = (string)Tag;
            }

            // Update the new color.
            if (cmdStr != "Undefined")
            {
                (MainApp.App as ICmdConsumerExtended).ColorPicked(new MenuItemWrapper(this), ColorPickerControl.Color);
                return true;
            }
            return false;
        }

        public void SetColorNoEvent(Color color)
        {
            // Goes to the control directly rather than through Color, so IgnoreSelectionChanged is
            // not involved.
            ColorPickerControl.SetColorNoEvent(color);
        }
        #endregion
    }
}
