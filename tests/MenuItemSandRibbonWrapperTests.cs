/*
 * Tests that MenuItemSandRibbonWrapper takes its command from a widget and reads and writes the
 * widget's text, state, image, checked flag and tooltip directly.
 */
using System.Drawing;
using Divelements.SandRibbon;
using Divelements.SandRibbon.ColorPicker;
using Xunit;

namespace CalroVex.RibbonSupport.Tests
{
    public class MenuItemSandRibbonWrapperTests
    {
        [Fact]
        public void CommandComesFromTheTagOrAColorPickerItemsParent()
        {
            Assert.Equal("Bold", new MenuItemSandRibbonWrapper(new Button { Tag = "Bold" }).MenuCmd);
            // The ColorPickerItem has no Tag of its own. Adding it to the picker's Items makes the
            // picker its ParentItem, whose Tag "FontColor" becomes the command.
            ParentWidgetBase picker = new ParentWidgetBase { Tag = "FontColor" };
            ColorPickerItem item = new ColorPickerItem();
            picker.Items.Add(item);
            Assert.Equal("FontColor", new MenuItemSandRibbonWrapper(item).MenuCmd);
            // With no Tag, the command is an empty string, not null.
            Assert.Equal(string.Empty, new MenuItemSandRibbonWrapper(new Button()).MenuCmd);
        }

        [Fact]
        public void CheckedReadsAndWritesCheckBoxesMenuItemsAndButtons()
        {
            CheckBox checkBox = new CheckBox();
            MenuItem menuItem = new MenuItem();
            Button button = new Button();
            foreach (WidgetBase widget in new WidgetBase[] { checkBox, menuItem, button })
                new MenuItemSandRibbonWrapper(widget).Checked = true;
            Assert.True(checkBox.Checked && menuItem.Checked && button.Checked);
            button.Checked = false;
            // The wrapper reads the button's current value, which is false after the direct change
            // above.
            Assert.False(new MenuItemSandRibbonWrapper(button).Checked);
            Assert.True(new MenuItemSandRibbonWrapper(menuItem).Checked);
        }

        [Fact]
        public void PropertiesReadAndWriteTheWidget()
        {
            Button button = new Button { Text = "Bold" };
            MenuItemSandRibbonWrapper wrapper = new MenuItemSandRibbonWrapper(button);
            Assert.Equal("Bold", wrapper.Text);
            Image image = new Bitmap(16, 16);
            wrapper.Text = "Italic";
            wrapper.Enabled = false;
            wrapper.Visible = false;
            wrapper.Image = image;
            Assert.Equal("Italic", button.Text);
            Assert.False(button.Enabled || button.Visible || wrapper.Enabled || wrapper.Visible);
            Assert.Same(image, button.Image);
        }

        [Fact]
        public void ToolTipIsSetOnTheWidgetAndReadBack()
        {
            MenuItemSandRibbonWrapper wrapper = new MenuItemSandRibbonWrapper(new Button());
            string title, text;
            // A fresh button has no tooltip, so GetToolTip reports false. After SetToolTip it
            // reports true, and the title also serves as FeatureName.
            Assert.False(wrapper.GetToolTip(out title, out text));
            wrapper.SetToolTip("Bold", "Makes the text bold.");
            Assert.True(wrapper.GetToolTip(out title, out text));
            Assert.Equal("Bold", title);
            Assert.Equal("Makes the text bold.", text);
            Assert.Equal("Bold", wrapper.FeatureName);
        }
    }
}
