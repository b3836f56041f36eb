/*
 * Delegate signatures for widget commands, form-showing notices, and a no-argument shown-over
 * callback.
 */
using System.Windows.Forms;

namespace TORLANEX.Widgets
{
    public delegate void WidgetCommandEvent(object sender, WidgetEventArgs args);

    public delegate void FormShowingHandler(object sender, FormShowingEventArgs args);
    public delegate void FormShownOverHandler();
}
