/*
 * Checks four parts of BaseWin: its fade in and out, read from the opacities FormShowing reports,
 * and dragging by the title strip, driven through the protected mouse handlers. It also checks
 * that the rounded region is set once per size and that FormShowingEventArgs clamps opacity. Each
 * test builds its own window, and the fade tests pump the message queue while they wait.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TORLANEX.Widgets.Tests
{
    public class BaseWinTests
    {
        [Fact]
        public void ShowFadesInToOneThenCloseFadesOutAndCloses()
        {
            BaseWin win = new BaseWin();
            List<double> opacities = new List<double>();
            List<double> shownOverAt = new List<double>();
            bool closed = false;
            win.FormShowing += (sender, args) => opacities.Add(args.Opacity);
            win.FormShownOver += () => shownOverAt.Add(win.Opacity);
            win.FormClosed += (sender, args) => closed = true;

            win.Show();
            UiHelpers.PumpUntil(() => shownOverAt.Count > 0);
            Assert.Equal(new[] { 1.0 }, shownOverAt);
            // A list equal to its own sorted copy never decreases, so the fade-in only ever raises
            // the opacity.
            Assert.Equal(opacities.OrderBy(o => o), opacities);
            Assert.Equal(1.0, opacities.Last());

            // The entries after this count belong to the fade-out.
            int fadeInSteps = opacities.Count;
            win.Close();
            UiHelpers.PumpUntil(() => closed);
            List<double> fadeOut = opacities.Skip(fadeInSteps).ToList();
            Assert.Equal(fadeOut.OrderByDescending(o => o), fadeOut);
            Assert.Equal(0.0, fadeOut.Last());
            // FormShownOver fires once, at the end of the fade-in, and not again on closing.
            Assert.Single(shownOverAt);
        }

        [Fact]
        public void DragInsideTheTitleStripMovesTheWindowAndBelowItDoesNot()
        {
            BaseWin win = new BaseWin();
            win.StartPosition = FormStartPosition.Manual;
            win.Location = new Point(100, 100);
            win.Show();

            UiHelpers.Raise(win, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            UiHelpers.Raise(win, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 40, 30, 0));
            UiHelpers.Raise(win, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 40, 30, 0));
            // The move is 30 right and 20 down from the press at (10, 10), so the window goes from
            // (100, 100) to (130, 120).
            Assert.Equal(new Point(130, 120), win.Location);

            // A press at y = 100 lies below the title strip, so the move that follows leaves the
            // window where it was.
            UiHelpers.Raise(win, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 100, 0));
            UiHelpers.Raise(win, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 40, 130, 0));
            Assert.Equal(new Point(130, 120), win.Location);
            win.Dispose();
        }

        [Fact]
        public void PaintsSetTheRoundedRegionOncePerSize()
        {
            BaseWin win = new BaseWin();
            int regionChanges = 0;
            win.RegionChanged += (sender, args) => regionChanges++;
            UiHelpers.Paint(win);
            UiHelpers.Paint(win);
            // The second paint at the same size does not set the region again.
            Assert.Equal(1, regionChanges);

            win.ClientSize = new Size(400, 300);
            using (Graphics graphics = Graphics.FromImage(UiHelpers.Paint(win)))
            {
                // After the resize, the paint sets a new region whose bounds are 398 wide for the
                // 400-pixel client width.
                Assert.Equal(398, win.Region.GetBounds(graphics).Width);
            }
        }

        [Fact]
        public void FormShowingEventArgsClampsOpacityToZeroToOne()
        {
            Assert.Equal(1.0, new FormShowingEventArgs(1.5).Opacity);
            Assert.Equal(0.0, new FormShowingEventArgs(-0.2).Opacity);
            Assert.Equal(0.4, new FormShowingEventArgs(0.4).Opacity);
        }
    }
}
