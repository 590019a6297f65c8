using Divelements.SandRibbon;
using CalroVex.Utils;

namespace CalroVex.RibbonSupport
{
    /// <summary>
    /// An Extended Command Consumer meant for use with Sand Ribbon elements
    /// </summary>
    public interface ICmdConsumerExtended : ICmdConsumer
    {
        bool SelectedItemChanged(MenuItemWrapper mi);

        bool ValueEdited(MenuItemWrapper mi);

        bool BeforeDropDown(MenuItemWrapper mi);

        /// <summary>
        /// Called by ToolStripColorPicker.HandleClick with the picker's current colour.
        /// </summary>
        bool ColorPicked(MenuItemWrapper mi, System.Drawing.Color color);

        LivePreviewOperation StartLivePreview(MenuItemWrapper mi);
    }
}
