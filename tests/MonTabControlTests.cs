/*
 * Tests MonTabControl's layout and key handling. With SimpleMode the single page fills the whole
 * 300 by 200 client area; without it, the page sits below the tab strip.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace CarModLib.Tests
{
    public class MonTabControlTests
    {
        /// <summary>
        /// Subclassed only to reach the protected IsInputKey.
        /// </summary>
        private class KeyTab : MonTabControl
        {
            public bool Input(Keys k)
            {
                return IsInputKey(k);
            }
        }

        private static TabPage Page(bool simple)
        {
            MonTabControl tabs = new MonTabControl();
            tabs.Size = new Size(300, 200);
            TabPage page = new TabPage("Page");
            tabs.TabPages.Add(page);
            tabs.SimpleMode = simple;
            // Forces the handle and layout to be created, so Bounds gives the real display area
            // and not the default.
            tabs.CreateControl();
            return page;
        }

        [Fact]
        public void SimpleModeLetsThePageFillTheControl()
        {
            Assert.Equal(new Rectangle(0, 0, 300, 200), Page(true).Bounds);
            Rectangle withTabs = Page(false).Bounds;
            Assert.True(withTabs.Top > 0 && withTabs.Height < 200);
        }

        [Fact]
        public void ArrowKeysAreNotInputKeys()
        {
            KeyTab tabs = new KeyTab();
            // Arrow keys are refused as input keys, while Enter and letters are accepted.
            Assert.False(tabs.Input(Keys.Left));
            Assert.False(tabs.Input(Keys.Down));
            Assert.True(tabs.Input(Keys.Enter));
            Assert.True(tabs.Input(Keys.A));
        }
    }
}
