namespace CalroVex.RibbonSupport
{
    /// <summary>
    /// Allows the core to get at the ribbon in different apps.
    /// </summary>
    public interface IRibbonHost
    {
        /// <summary>
        /// Gets the ribbon itself.
        /// </summary>
        System.Object Ribbon
        { 
            // Typed as object so hosts are not tied to one ribbon control type.
            get;
        }

        /// <summary>
        /// New method that seek to replace GetMenuItem. This will return a 
        /// representation of a ribbon button.
        /// </summary>
        /// <param name="tag">The command string</param>
        /// <returns>Interface to the ribbon button control</returns>
        IRibbonItem FindRibbonItem(string tag);

        /// <summary>
        /// This will bring up the context tab that contains buttons/chunks 
        /// specified by name.
        /// </summary>
        /// <param name="contextName"> the command/name of the context that 
        /// you want to find.</param>
        void ShowRibbonContext(string contextName);
    }

    /// <summary>
    /// Ribbon Item interface, needed to abstract underlying controls.
    /// </summary>
    public interface IRibbonItem
    {
        /// <summary>
        /// Text displayed on item.
        /// </summary>
        string Text
        {
            get;
            set;
        }

        System.Drawing.Color ForeColor
        {
            get;
            set;
        }

        /// <summary>
        /// Presumably decides whether ForeColor is applied; the interface does not enforce this.
        /// </summary>
        bool UseForeColor
        {
            get;
            set;
        }
    }
}
