/*
 * Draws a panel framed by a rounded border whose top edge runs through the middle of a caption
 * centered along the top. Each paint first measures the caption into m_txtRectf. It then rebuilds
 * two paths through SetGraphicsPath: an inner path that is stroked as the border, and an outer
 * path used to clip the control. Resizing disposes both paths and clears Region, so the next paint
 * recomputes them for the new size. Text changes are moved onto the UI thread, and replacing the
 * paths is guarded by a lock object that OnSizeChanged also takes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TORLANEX.CommonLib;
using TORLANEX.Global;

namespace TORLANEX.Widgets
{
    [DefaultEvent("Click")]
    public class BaseContainer : Panel
    {
        /// <summary>
        /// UI 绘制  绘制路径
        /// </summary>
        private GraphicsPath m_grapPath;

        /// <summary>
        /// 使用保存用户可视区域
        /// </summary>
        private GraphicsPath m_grapRegion;

        private IContainer components;

        //显示边框线
        private Boolean m_bShowBorderLine = true;
        //通过线宽
        private float m_fBorderlineWidth = 3;
        //边框线颜色
        private Color m_colorBorderLine = GlobalPreferences.C_BORADER_LINE_ENABLED_COLOR;
        

        /// <summary>
        /// Serialises disposal and replacement of both paths between SetGraphicsPath and
        /// OnSizeChanged; OnPaint reads the paths after SetGraphicsPath returns, outside this lock.
        /// </summary>
        private object m_grap_sync_obj = new object();

        public BaseContainer()
        {
            InitializeComponent();
            //打开double buffer
            SetStyle(ControlStyles.UserPaint, true);
            // UserPaint with AllPaintingInWmPaint and DoubleBuffer makes the control paint itself
            // during WM_PAINT into an off-screen buffer, which limits flicker since the whole
            // frame is rebuilt on every paint.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// 边框线颜色
        /// </summary>
        public Color BorderLineColor
        {
            // Unlike ShowBorderLine, this setter does not call Invalidate, so a new color shows at
            // the next repaint.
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
                // A negative width becomes 0.1, while zero is stored as is; there is no Invalidate
                // here either.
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
        /// <summary>
        /// 边框路径...
        /// </summary>
        public GraphicsPath GrapPath
        {
            // Returns the live instance. SetGraphicsPath disposes and replaces it on each paint or
            // text change, and OnSizeChanged sets it to null, so callers should use it at once
            // rather than keep it.
            get { return m_grapPath; }
        }

        //文本显示区域
        RectangleF m_txtRectf = RectangleF.Empty;
        /// <summary>
        /// 设置主窗口 绘制路径
        /// </summary>
        private void SetGraphicsPath()
        {
            try
            {
                lock (m_grap_sync_obj)
                {
                    if (m_grapPath != null)
                        m_grapPath.Dispose();
                    if (m_grapRegion != null)
                        m_grapRegion.Dispose();
                    m_grapPath = new GraphicsPath();
                    m_grapRegion = new GraphicsPath();

                    // Each corner arc sits in a radius-by-radius box, so the straight edges start
                    // and end radius / 2 = 8 pixels in from the box corners, where the arcs meet
                    // them.
                    int radius = 16;//四个角的半径

                    int x1 = ClientRectangle.X;
                    int x2 = ClientRectangle.X + 2;

                    // The outer top edge y1 sits one pixel above the caption top, and the inner
                    // edge y2 is lowered by half the caption height. Example: caption Y 1 and
                    // height 14 give y1 = 0 and y2 = 0 + 1 + 7 = 8. Before the first paint
                    // m_txtRectf is Empty, which gives y1 = -1 and y2 = 0.
                    int y1 = (int)(m_txtRectf.Y - 1);
                    int y2 = y1 + 1 + (int)(m_txtRectf.Height / 2);

                    // The outer shape ends 2 pixels short of the client width and height, and the
                    // inner one 2 more. Example: the designer size 360x387 gives wid1 358, wid2
                    // 356, hei1 385 and hei2 383.
                    int wid1 = ClientRectangle.Width - 2;
                    int wid2 = wid1 - 2;

                    int hei1 = ClientRectangle.Height - 2;
                    int hei2 = hei1 - 2;

                    Rectangle rect1 = new Rectangle(x1, y1, radius, radius);//外区域
                    Rectangle rect2 = new Rectangle(x2, y2, radius, radius);//内区域

                    //double curve
                    m_grapPath.AddArc(rect2, 180, 90);
                    // With a caption, the inner top edge is added as two segments, one ending at
                    // the caption's left and one starting at its right; otherwise it is added as
                    // one segment.
                    if (RectangleF.Empty != m_txtRectf && Text != null && Text.Length>0)
                    {
                        m_grapPath.AddLine(new Point(x2 + radius / 2, y2), new Point((int)m_txtRectf.X, y2));
                        m_grapPath.AddLine(new Point((int)(m_txtRectf.X + m_txtRectf.Width), y2), new Point(wid2 - radius / 2, y2));
                    }
                    else 
                    {
                        m_grapPath.AddLine(new Point(x2 + radius / 2, y2), new Point(wid2 - radius / 2, y2));
                    }


                    // The outer path follows the same corners from (x1, y1) to (wid1, hei1) with
                    // no caption split; it is only used to build Region in OnPaint.
                    m_grapRegion.AddArc(rect1, 180, 90);
                    m_grapRegion.AddLine(new Point(x1 + radius / 2, y1), new Point(wid1 - radius / 2, y1));


                    // Each remaining corner repeats the same pattern for both paths: an arc, then
                    // the following edge, going clockwise.
                    rect1 = new Rectangle(wid1 - radius, y1, radius, radius);//外区域
                    rect2 = new Rectangle(wid2 - radius, y2, radius, radius);//内区域
                    m_grapPath.AddArc(rect2, 270, 90);
                    m_grapPath.AddLine(new Point(wid2, y2 + radius / 2), new Point(wid2, hei2 - radius / 2));

                    m_grapRegion.AddArc(rect1, 270, 90);
                    m_grapRegion.AddLine(new Point(wid1, y1 + radius / 2), new Point(wid1, hei1 - radius / 2));


                    rect1 = new Rectangle(wid1 - radius, hei1 - radius, radius, radius);//外区域
                    rect2 = new Rectangle(wid2 - radius, hei2 - radius, radius, radius);//内区域
                    m_grapPath.AddArc(rect2, 0, 90);
                    m_grapPath.AddLine(new Point(wid2 - radius / 2, hei2), new Point(x2 + radius / 2, hei2));

                    m_grapRegion.AddArc(rect1, 0, 90);
                    m_grapRegion.AddLine(new Point(wid1 - radius / 2, hei1), new Point(x1 + radius / 2, hei1));



                    rect1 = new Rectangle(x1, hei1 - radius, radius, radius);//外区域
                    rect2 = new Rectangle(x2, hei2 - radius, radius, radius);//内区域
                    m_grapPath.AddArc(rect2, 90, 90);
                    m_grapPath.AddLine(new Point(x2, hei2 - radius / 2), new Point(x2, y2 + radius / 2));

                    m_grapRegion.AddArc(rect1, 90, 90);
                    m_grapRegion.AddLine(new Point(x1, hei1 - radius / 2), new Point(x1, y1 + radius / 2));
                }
            }catch(Exception e){
                RuntimeLog.Log(e);
            }
        }
        /// <summary>
        /// The caption is measured before SetGraphicsPath runs, because the path reads m_txtRectf
        /// to place its top edge.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try{
                lock (e.Graphics)
                {
                    e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                    base.OnPaint(e);

                    SizeF txtSize = e.Graphics.MeasureString(this.Text, this.Font);
                    // Centers the caption horizontally, one pixel below the top; for example,
                    // width 360 and a caption 60 wide give x = 150.
                    float x=(this.ClientSize.Width - txtSize.Width) / 2;
                    float y = this.ClientRectangle.Y+1;
                    m_txtRectf = new RectangleF(x, y, txtSize.Width, txtSize.Height);

                    SetGraphicsPath();
                    // With ShowBorderLine off, only the base panel is painted: neither the border
                    // nor the caption.
                    if (m_grapPath != null && m_bShowBorderLine)
                    {
                        using (Pen pen = new Pen(m_colorBorderLine, m_fBorderlineWidth))
                        {
                            e.Graphics.DrawPath(pen, m_grapPath);
                        }

                        if (RectangleF.Empty != m_txtRectf && Text != null && Text.Length >0)
                        {
                            //填充背景
                            SolidBrush fillBrush = new SolidBrush(GlobalPreferences.C_FORE_COLOR);
                            PointF point = new PointF(m_txtRectf.X, m_txtRectf.Y);

                            using (SolidBrush backBrush = new SolidBrush(this.BackColor))
                            {
                                // Filling the caption rectangle with BackColor covers the border
                                // stroke beneath the text before DrawString draws it.
                                e.Graphics.FillRectangle(backBrush, m_txtRectf);
                            }
                            e.Graphics.DrawString(Text, this.Font, fillBrush, point);
                            fillBrush.Dispose();
                        }

                        if (m_grapRegion != null && this.Region == null)
                        {
                            // Clips the control to the rounded outer shape. This happens only
                            // while the border is shown; otherwise the previous region stays.
                            // Setting the region redraws the control, so it is set once per size.
                            this.Region = new Region(m_grapRegion);
                        }
                    }
                }
            }catch(Exception ex){
                RuntimeLog.Log(ex);
            }
        }

        /// <summary>
        /// Discards both paths and the region after a resize so that no outdated geometry is used
        /// before the next paint rebuilds it.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                base.OnSizeChanged(e);
                lock (m_grap_sync_obj)
                {
                    if (m_grapPath != null)
                    {
                        m_grapPath.Dispose();
                        m_grapPath = null;
                    }
                    if (m_grapRegion != null)
                    {
                        m_grapRegion.Dispose();
                        m_grapRegion = null;
                    }

                }
                // OnPaint only assigns Region while it is null, so clearing it here lets the next
                // paint clip to the outline for the new size.
                this.Region = null;
                Invalidate();
            }catch(Exception ex){
                RuntimeLog.Log(ex);
            }
        }

        private delegate void OnSetTextHandler(string txtValue);
        private void OnSetText(String txtValue)
        {
            // Off the UI thread the update is queued with BeginInvoke and this call returns at
            // once, so reading Text right after setting it from a worker thread can still give the
            // old value.
            if (InvokeRequired)
            {
                OnSetTextHandler handler = new OnSetTextHandler(SetText);
                this.BeginInvoke(handler, new object[] { txtValue });
            }
            else
            {
                SetText(txtValue);
            }
        }
        /// <summary>
        /// Rebuilds the paths with m_txtRectf from the last paint; the new caption is only
        /// re-measured on the paint that Invalidate triggers.
        /// </summary>
        private void SetText(String txtValue)
        {
            try
            {
                m_strTxt = txtValue;
                SetGraphicsPath();
                Invalidate();
            }catch(Exception e){
                RuntimeLog.Log(e);
            }
        }

        /// <summary>
        /// 文字描述...
        /// </summary>
        private String m_strTxt = "";
        /// <summary>
        /// 设置按钮描述
        /// </summary>
        [Browsable(true)]
        [Bindable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
        public override String Text
        {
            // The value lives in m_strTxt; base.Text is never assigned.
            get
            {
                return m_strTxt;
            }
            set
            {
                // Null or empty text is replaced by the control's Name.
                if (value == null || value.Length < 1) {
                    value = this.Name;
                }

                OnSetText(value);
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
            this.Name = "BaseContainer";
            this.Size = new Size(360, 387);
            this.ResumeLayout(false);
        }
    }
}
