using System.Drawing;

namespace CalroVex.Utils
{
    /// <summary>
    /// The application's view of a menu item or command widget. With an item to wrap it reads
    /// and writes that item; without one it keeps the values itself.
    /// </summary>
    public class MenuItemWrapper
    {
        private readonly IMenuItemWrapper _item;
        private string _toolTipText;
        private bool _hasToolTip;

        public MenuItemWrapper()
        {
            _item = new OwnValues();
        }

        /// <summary>
        /// Wraps the item; its Tag gives the command.
        /// </summary>
        public MenuItemWrapper(IMenuItemWrapper item)
        {
            _item = item;
            ContainedClass = item;
            SetCmdFromString(item.Tag as string);
        }

        /// <summary>
        /// The control or widget that this wrapper stands for.
        /// </summary>
        public object ContainedClass { get; set; }

        /// <summary>
        /// The command that the item issues.
        /// </summary>
        public string MenuCmd { get; private set; }

        public void SetCmdFromString(string cmdString)
        {
            MenuCmd = cmdString;
        }

        public virtual string FeatureName
        {
            get { return _item.FeatureName; }
            set { _item.FeatureName = value; }
        }

        public virtual string Text
        {
            get { return _item.Text; }
            set { _item.Text = value; }
        }

        public virtual bool Enabled
        {
            get { return _item.Enabled; }
            set { _item.Enabled = value; }
        }

        public virtual bool Visible
        {
            get { return _item.Visible; }
            set { _item.Visible = value; }
        }

        public virtual bool Checked
        {
            get { return _item.Checked; }
            set { _item.Checked = value; }
        }

        public virtual Image Image
        {
            get { return _item.Image; }
            set { _item.Image = value; }
        }

        /// <summary>
        /// Gives the tooltip's title (the FeatureName) and text; false when none was set.
        /// </summary>
        public virtual bool GetToolTip(out string title, out string toolTipText)
        {
            title = FeatureName;
            toolTipText = _toolTipText;
            return _hasToolTip;
        }

        public virtual void SetToolTip(string title, string toolTipText)
        {
            FeatureName = title;
            _toolTipText = toolTipText;
            _hasToolTip = true;
        }

        /// <summary>
        /// The values of a wrapper that wraps no item.
        /// </summary>
        private class OwnValues : IMenuItemWrapper
        {
            public OwnValues()
            {
                Enabled = true;
                Visible = true;
            }

            public object Tag { get; set; }
            public string Text { get; set; }
            public bool Enabled { get; set; }
            public bool Visible { get; set; }
            public bool Checked { get; set; }
            public Image Image { get; set; }
            public string FeatureName { get; set; }
        }
    }
}
