/*
 * A panel of labelled model fields; the constructor builds its controls, then applies the shared
 * font color, and ShowIt and CloseIt do nothing.
 */
using System.Windows.Forms;

using TORLANEX.CommonLib;
using TORLANEX.WidgetPool;
using TORLANEX.Global;

namespace TORLANEX.Widgets
{
    public partial class NewModelGeneral : BaseWidget,IWidget
    {
        public NewModelGeneral()
        {
            InitializeComponent();

            this.ForeColor = GlobalPreferences.C_FONT_COLOR;
        }

        public void ShowIt()
        {
        }

        public void CloseIt()
        {
        }
    }
}
