/*
 * Tests ToolStripColorPicker. Only a user's mouse pick raises Clicked and closes the context menu
 * that owns the picker; setting Color or calling SetColorNoEvent does neither. HandleClick passes
 * the picker's tag as the command, together with its color, to the consumer set as MainApp.App,
 * but only once a tag is set. Clone is checked to copy Tag and Name.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CalroVex.CommonComponents.General.Controls;
using CalroVex.RibbonSupport.ToolStripControls;
using CalroVex.Utils;
using Divelements.SandRibbon;
using Xunit;

namespace CalroVex.RibbonSupport.Tests
{
    public class ToolStripColorPickerTests
    {
        /// <summary>
        /// Every callback except ColorPicked returns false or null, so the stub records only a
        /// color pick, and ColorPicked returns true.
        /// </summary>
        private class Consumer : ICmdConsumerExtended
        {
            public string Command;
            public Color Color;
            public bool SelectedItemChanged(MenuItemWrapper mi) { return false; }
            public bool ValueEdited(MenuItemWrapper mi) { return false; }
            public bool BeforeDropDown(MenuItemWrapper mi) { return false; }
            public LivePreviewOperation StartLivePreview(MenuItemWrapper mi) { return null; }

            public bool ColorPicked(MenuItemWrapper mi, Color color)
            {
                Command = mi.MenuCmd;
                Color = color;
                return true;
            }
        }

        [Fact]
        public void OnlyAUsersPickRaisesClickedAndClosesTheMenu()
        {
            using (ContextMenuStrip menu = new ContextMenuStrip())
            {
                // ContextMenu is set so the picker can hide this menu after a pick.
                ToolStripColorPicker picker = new ToolStripColorPicker { ContextMenu = menu };
                int clicks = 0;
                picker.Clicked += (sender, e) => clicks++;
                menu.Items.Add(picker);
                // The menu is shown first so the test can see it close; it is still visible after
                // the two programmatic color changes, which shows they do not close it.
                menu.Show(Point.Empty);

                picker.Color = Color.Blue;
                picker.SetColorNoEvent(Color.Green);
                Assert.Equal(0, clicks);
                Assert.True(menu.Visible);

                // A click on the second row's second swatch, as the mouse delivers it.
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(picker.ColorPickerControl, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 24, 24, 0) });
                Assert.Equal(1, clicks);
                Assert.Equal(CustomColors.SelectableColors[9], picker.Color);
                Assert.False(menu.Visible);
            }
        }

        [Fact]
        public void HandleClickReportsTheColorAndCommandOnlyWithATag()
        {
            Consumer consumer = new Consumer();
            // MainApp.App is static, so assigning it here affects any other code that reads it
            // during the run.
            MainApp.App = consumer;
            ToolStripColorPicker picker = new ToolStripColorPicker { Color = Color.Blue };
            // With no tag, HandleClick returns false and the consumer is never called.
            Assert.False(picker.HandleClick());
            Assert.Null(consumer.Command);

            picker.Tag = "TextColor";
            Assert.True(picker.HandleClick());
            Assert.Equal("TextColor", consumer.Command);
            Assert.Equal(Color.Blue, consumer.Color);
        }

        [Fact]
        public void CloneKeepsTagAndName()
        {
            ToolStripItem clone = new ToolStripColorPicker { Tag = "TextColor", Name = "textColorPicker" }.Clone();
            Assert.Equal("TextColor", clone.Tag);
            Assert.Equal("textColorPicker", clone.Name);
        }
    }
}
