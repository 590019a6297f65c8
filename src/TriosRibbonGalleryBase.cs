using System.ComponentModel;
using Divelements.SandRibbon;

namespace CalroVex.RibbonSupport
{
    /// <summary>
    /// This is our wrapper for the Sand Ribbon gallery
    /// </summary>
    public class TriosRibbonGalleryBase : RibbonGallery
    {
        /// <summary>
        /// whether or not this Gallery has been initialized
        /// </summary>
        [Browsable(false)]
        public bool Initialized { get; set; }
    }
}
