/*
 * Exercises the smaller widgets: NumberText's key filtering and empty-to-zero handling,
 * BitmapButton's text and disabled colours, and StatusWidget's image inset. It also covers
 * TitleBar's optional line, BaseContainer's caption, region and name fallback, and a Text set from
 * a worker thread. Key presses go through the protected OnKeyPress and painting through
 * DrawToBitmap, so no window is shown.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using TORLANEX.CommonLib;
using TORLANEX.Global;
using TORLANEX.ResourceLoader;
using Xunit;

namespace TORLANEX.Widgets.Tests
{
    public class WidgetTests
    {
        /// <summary>
        /// If the box sets Handled, the key was refused.
        /// </summary>
        private static bool Refused(NumberText box, char key)
        {
            KeyPressEventArgs args = new KeyPressEventArgs(key);
            UiHelpers.Raise(box, "OnKeyPress", args);
            return args.Handled;
        }

        [Fact]
        public void NumberTextIntOnlyRefusesLettersAndDigitsPastTheMaximum()
        {
            NumberText box = new NumberText();
            box.IsSupportIntOnly = true;
            Assert.True(Refused(box, 'a'));
            Assert.False(Refused(box, '5'));
            // With eight nines already in the box a further digit is refused, while backspace
            // still passes so the text can be shortened.
            box.Text = "99999999";
            Assert.True(Refused(box, '1'));
            Assert.False(Refused(box, '\b'));
        }

        [Fact]
        public void NumberTextWithoutIntOnlyPassesPointAndMinus()
        {
            NumberText box = new NumberText();
            // Without IsSupportIntOnly the point and the minus sign pass, but letters are still
            // refused.
            Assert.False(Refused(box, '.'));
            Assert.False(Refused(box, '-'));
            Assert.True(Refused(box, 'a'));
        }

        [Fact]
        public void NumberTextEnterOrLeaveOnAnEmptyBoxGivesZero()
        {
            NumberText box = new NumberText();
            // Enter on a new, empty box writes 0 into it, and Leave does the same for a box
            // emptied later.
            Refused(box, '\r');
            Assert.Equal("0", box.Text);
            box.Text = "";
            UiHelpers.Raise(box, "OnLeave", EventArgs.Empty);
            Assert.Equal("0", box.Text);
        }

        [Fact]
        public void BitmapButtonDrawsTextInForeWarningAndDisabledColours()
        {
            BitmapButton button = new BitmapButton();
            button.Text = "WW";
            Bitmap plain = UiHelpers.Paint(button);
            Assert.True(UiHelpers.HasPixel(plain, GlobalPreferences.C_FORE_COLOR));
            // Pixel (10, 10) stays transparent, so a button with no back image paints no
            // background there.
            Assert.Equal(0, plain.GetPixel(10, 10).A);

            // IsWarnColor switches the text to the warning red and leaves no pixel in the fore
            // colour.
            button.IsWarnColor = true;
            Bitmap warning = UiHelpers.Paint(button);
            Assert.True(UiHelpers.HasPixel(warning, GlobalPreferences.C_FONT_WARNING_COLOR));
            Assert.False(UiHelpers.HasPixel(warning, GlobalPreferences.C_FORE_COLOR));

            button.Enabled = false;
            // A disabled button is filled with the translucent disabled colour, so the pixel has
            // that colour's alpha of 100 and a red near 128, allowing for blending.
            Color filled = UiHelpers.Paint(button).GetPixel(10, 10);
            Assert.Equal(GlobalPreferences.C_BORADER_LINE_DISABLED_COLOR.A, filled.A);
            Assert.InRange(filled.R, 126, 128);
        }

        [Fact]
        public void BitmapButtonTakesTextAfterNull()
        {
            BitmapButton button = new BitmapButton();
            button.Text = null;
            // Setting null first must not stop a later value from being kept.
            button.Text = "OK";
            Assert.Equal("OK", button.Text);
        }

        [Fact]
        public void StatusWidgetDrawsBackImageInsetSixPixels()
        {
            StatusWidget status = new StatusWidget();
            status.BackImage = ImageLoader.GetImage(ButtonCommandType.AlarmMute);
            Bitmap bitmap = UiHelpers.Paint(status);
            int middleX = status.Width / 2, middleY = status.Height / 2;
            Color red = Color.FromArgb(255, 0, 0);
            Color back = GlobalPreferences.C_BACK_COLOR;
            // Pixels 3 in from an edge show the background and pixels 9 in show the red image, on
            // the left, right and top, which brackets a six-pixel inset.
            Assert.Equal(back.ToArgb(), bitmap.GetPixel(3, middleY).ToArgb());
            Assert.Equal(red.ToArgb(), bitmap.GetPixel(9, middleY).ToArgb());
            Assert.Equal(red.ToArgb(), bitmap.GetPixel(status.Width - 10, middleY).ToArgb());
            Assert.Equal(back.ToArgb(), bitmap.GetPixel(status.Width - 4, middleY).ToArgb());
            Assert.Equal(back.ToArgb(), bitmap.GetPixel(middleX, 3).ToArgb());
            Assert.Equal(red.ToArgb(), bitmap.GetPixel(middleX, 9).ToArgb());
        }

        [Fact]
        public void TitleBarDrawsItsLineOnlyWhileShowBorderLine()
        {
            TitleBar title = new TitleBar();
            // The sampled row is BorderLineWidth above the bottom edge, where the line is drawn.
            int lineY = title.Height - (int)title.BorderLineWidth;
            title.ShowBorderLine = false;
            Assert.Equal(0, UiHelpers.Paint(title).GetPixel(title.Width / 2, lineY).A);
            title.ShowBorderLine = true;
            Assert.Equal(title.BorderLineColor.A, UiHelpers.Paint(title).GetPixel(title.Width / 2, lineY).A);
        }

        [Fact]
        public void BaseContainerDrawsItsCaptionAndFallsBackToItsName()
        {
            BaseContainer box = new BaseContainer();
            // A black background lets the white caption pixels be found.
            box.BackColor = Color.Black;
            box.Text = "WWW";
            int regionChanges = 0;
            box.RegionChanged += (sender, args) => regionChanges++;
            Assert.True(UiHelpers.HasPixel(UiHelpers.Paint(box), GlobalPreferences.C_FORE_COLOR));
            UiHelpers.Paint(box);
            // The second paint leaves the region as it is, so it changed only once.
            Assert.Equal(1, regionChanges);

            box.Name = "box";
            box.Text = "";
            // An empty Text falls back to the control's Name.
            Assert.Equal("box", box.Text);
        }

        [Fact]
        public void BaseContainerTextSetFromAWorkerIsAppliedOnTheUiThread()
        {
            BaseContainer box = new BaseContainer();
            // Reading Handle creates the window handle that the worker's set is passed through to
            // the UI thread.
            Assert.NotEqual(IntPtr.Zero, box.Handle);
            Thread worker = new Thread(() => box.Text = "from worker");
            worker.Start();
            worker.Join();
            // The worker's set has not been applied yet; it appears only once the queue is pumped.
            Assert.NotEqual("from worker", box.Text);
            UiHelpers.PumpUntil(() => box.Text == "from worker");
        }
    }
}
