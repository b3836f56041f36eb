/*
 * Checks that the AlarmPanel and NewModelDesignsPanel buttons carry the right commands and images.
 * It also checks ImageLoader's null result, the centring of the designs panel's button pair, and
 * RuntimeLog's append. A shared table drives the button tests: each row builds a fresh panel and
 * finds its button by control name.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TORLANEX.CommonLib;
using TORLANEX.ResourceLoader;
using Xunit;

namespace TORLANEX.Widgets.Tests
{
    public class PanelTests
    {
        /// <summary>
        /// Each row gives a panel factory, the Name of one of its child buttons, and the command
        /// that button raises and whose image it shows.
        /// </summary>
        private static readonly (Func<Control> Create, string Button, ButtonCommandType Type)[] Buttons =
        {
            (() => new AlarmPanel(), "m_btnMute", ButtonCommandType.AlarmMute),
            (() => new AlarmPanel(), "m_btnReset", ButtonCommandType.AlarmReset),
            (() => new NewModelDesignsPanel(), "m_btnAdd", ButtonCommandType.EVENT_ON_SELECT_IMAGE),
            (() => new NewModelDesignsPanel(), "m_btnDelete", ButtonCommandType.EVENT_ON_REMOVE_IMAGE),
        };

        [Fact]
        public void PanelButtonsShowTheImagesOfTheirCommands()
        {
            foreach (var entry in Buttons)
            {
                BitmapButton button = (BitmapButton)entry.Create().Controls[entry.Button];
                // Top-left pixels are compared because GetImage loads a new Image on each call;
                // this test needs the Images files to be present.
                Color expected = ((Bitmap)ImageLoader.GetImage(entry.Type)).GetPixel(0, 0);
                Assert.Equal(expected, ((Bitmap)button.BackImage).GetPixel(0, 0));
            }
        }

        [Fact]
        public void ImageLoaderGivesNullWhereThereIsNoImageFile()
        {
            // The value 99 names no member, so the path ends in 99.png, which does not exist.
            Assert.Null(ImageLoader.GetImage((ButtonCommandType)99));
        }

        [Fact]
        public void PanelButtonClickRaisesWidgetCommandWithItsType()
        {
            foreach (var entry in Buttons)
            {
                Control panel = entry.Create();
                object sender = null;
                WidgetEventArgs received = null;
                WidgetCommandEvent handler = (s, args) => { sender = s; received = args; };
                // The handler is added by event name through reflection, so one loop serves both
                // panel types.
                panel.GetType().GetEvent("WidgetCommand").AddEventHandler(panel, handler);
                UiHelpers.Raise(panel.Controls[entry.Button], "OnClick", EventArgs.Empty);
                Assert.Same(panel, sender);
                Assert.Equal(entry.Type, received.CommandType);
            }
        }

        [Fact]
        public void NewModelDesignsPanelCentresTheAddDeletePairAfterAResize()
        {
            NewModelDesignsPanel panel = new NewModelDesignsPanel();
            panel.Size = new Size(500, 400);
            int left = panel.Controls["m_btnAdd"].Left;
            int right = panel.ClientSize.Width - panel.Controls["m_btnDelete"].Right;
            // After the resize, the margin left of Add and the margin right of Delete differ by at
            // most one pixel, which allows for an odd leftover.
            Assert.InRange(left - right, -1, 1);
        }

        [Fact]
        public void RuntimeLogAppendsTheExceptionToRuntimeLog()
        {
            // A fresh GUID marks this entry, since the log keeps the lines of earlier runs.
            string marker = Guid.NewGuid().ToString();
            RuntimeLog.Log(new InvalidOperationException(marker));
            string log = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "runtime.log"));
            Assert.Contains(marker, log);
        }
    }
}
