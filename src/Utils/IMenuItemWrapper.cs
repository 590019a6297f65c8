using System.Drawing;
using System.Windows.Forms;

namespace CalroVex.Utils
{
    /// <summary>
    /// An item that a MenuItemWrapper can wrap.
    /// </summary>
    public interface IMenuItemWrapper
    {
        object Tag { get; set; }
        string Text { get; set; }
        bool Enabled { get; set; }
        bool Visible { get; set; }
        bool Checked { get; set; }
        Image Image { get; set; }
        string FeatureName { get; set; }
    }

    /// <summary>
    /// A wrappable item hosted as a control in a tool strip.
    /// </summary>
    public interface IMenuItemWrapperControlHost : IMenuItemWrapper
    {
        ToolStripControlHost Clone();
    }
}
