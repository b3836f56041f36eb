/*
 * Shows a caption as a Label docked to the top of its parent, with centered text, and draws one
 * horizontal rule along its bottom after the base label paints. The rule's color, width and
 * visibility come from the three border properties. Only ShowBorderLine repaints at once; color
 * and width changes appear at the next repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TORLANEX.Global;

namespace TORLANEX.Widgets
{
    public class TitleBar:Label
    {
        private IContainer components;

        //显示边框线
        private Boolean m_bShowBorderLine = true;
        //通过线宽
        private float m_fBorderlineWidth = 3;
        //边框线颜色
        private Color m_colorBorderLine = GlobalPreferences.C_BORADER_LINE_ENABLED_COLOR;
        

        public TitleBar()
        {
            InitializeComponent();
            TextAlign = ContentAlignment.MiddleCenter;
            AutoSize = false;
            Dock = DockStyle.Top;

        }

        /// <summary>
        /// 边框线颜色
        /// </summary>
        public Color BorderLineColor
        {
            set { m_colorBorderLine = value; }
            get { return m_colorBorderLine; }
        }
        /// <summary>
        /// 边框现宽度
        /// </summary>
        public float BorderLineWidth
        {
            set 
            {
                // A negative width becomes 0.1, while zero is kept.
                if (value < 0)
                    value = 0.1f;
                    m_fBorderlineWidth = value; 
            }
            get { return m_fBorderlineWidth; }
        }
        /// <summary>
        /// 显示边框线
        /// </summary>
        public Boolean ShowBorderLine
        {
            set
            {
                m_bShowBorderLine = value;
                Invalidate();
            }
            get { return m_bShowBorderLine; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            float x1 = this.ClientRectangle.X+1;
            float x2 = this.ClientRectangle.Width-1;
            // The pen is centered on y, so a rule of width w at Height - w spans Height - 1.5w to
            // Height - 0.5w. Example: height 20 and width 3 cover 15.5 to 18.5, leaving half the
            // width clear of the bottom edge.
            float y = this.ClientRectangle.Height - BorderLineWidth;

            PointF point1 = new PointF(x1, y);
            PointF point2 = new PointF(x2,y);
            if (ShowBorderLine)
            {
                using (Pen pen = new Pen(BorderLineColor, BorderLineWidth))
                {
                    e.Graphics.DrawLine(pen, point1, point2);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = Color.Transparent;
            this.Name = "TitleBar";
            this.Size = new Size(467, 20);
            this.ResumeLayout(false);
        }
    }
}
