/*
 * Builds a demo BaseWin that holds one of each widget, runs the window's message loop until it
 * closes, and prints to the console the commands raised by the alarm and designs panels. All
 * controls are created and positioned first. They are then added to the window in one AddRange
 * call, and only after that is the designs panel sized.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TORLANEX.CommonLib;
using TORLANEX.ResourceLoader;

namespace TORLANEX.Widgets.Example
{
    /// <summary>
    /// Shows one of each widget in a fading BaseWin; the Close button fades the window out.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            BaseWin win = new BaseWin();
            win.Text = "TORLANEX.Widgets";
            win.ClientSize = new Size(1440, 740);
            win.Padding = new Padding(8, 40, 8, 8);

            TitleBar title = new TitleBar();
            title.Text = "Alarm, status and close";
            title.ForeColor = Color.White;

            AlarmPanel alarm = new AlarmPanel();
            alarm.Location = new Point(10, 80);
            alarm.WidgetCommand += PrintCommand;

            StatusWidget status = new StatusWidget();
            status.Location = new Point(270, 80);
            // GetImage returns null when Images/AlarmReset.png is absent, so BackImage can be
            // given null here.
            status.BackImage = ImageLoader.GetImage(ButtonCommandType.AlarmReset);

            BitmapButton close = new BitmapButton();
            close.Location = new Point(410, 80);
            close.Text = "Close";
            // Close starts the window's fade-out, and FormClosed follows once the opacity reaches
            // zero, as BaseWinTests checks.
            close.Click += (sender, e) => win.Close();

            NumberText number = new NumberText();
            number.Location = new Point(520, 80);
            number.IsSupportIntOnly = true;

            BaseContainer container = new BaseContainer();
            container.Text = "General";
            container.Location = new Point(10, 220);
            container.Size = new Size(960, 500);
            NewModelGeneral general = new NewModelGeneral();
            general.Location = new Point(10, 30);
            // The general panel's location is relative to the container, not to the window.
            container.Controls.Add(general);

            NewModelDesignsPanel designs = new NewModelDesignsPanel();
            designs.Location = new Point(990, 80);
            designs.WidgetCommand += PrintCommand;

            win.Controls.AddRange(new Control[] { title, alarm, status, close, number, container, designs });
            // Sized once the window has scaled the panel's buttons, so that its layout uses their final size.
            designs.Size = new Size(420, 600);
            Application.Run(win);
        }

        static void PrintCommand(object sender, WidgetEventArgs args)
        {
            // Writing an enum value prints its member name, such as AlarmMute.
            Console.WriteLine(args.CommandType);
        }
    }
}
