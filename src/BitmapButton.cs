/*
 * Draws a clickable button in one of two modes. With BackImage set, it fills the inherited
 * GrapPath with the back color, draws the image inset in the client area, and draws a bold caption
 * below it. Without an image, it draws only the caption, centered. Mouse down sets a pressed flag
 * and mouse up clears it, each forcing a repaint; while pressed or disabled, OnPaint lays a fill
 * of GrapPath over whatever was drawn. Any drawing that needs GrapPath is skipped while that
 * inherited path is null.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using TORLANEX.CommonLib;
using TORLANEX.Global;

namespace TORLANEX.Widgets
{
    [DefaultEvent("Click")]
    public class BitmapButton : BaseWidget
    {
        private IContainer components;
        private bool m_bPressed = false;
        private Image m_backImage = null;

        /// <summary>
        /// 设置按钮描述
        /// </summary>
        [Browsable(true)]
        [Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
        public override String Text
        {
            get
            {
                return m_strText;
            }
            set
            {
                // A null value is ignored, so the field never becomes null.
                if (value != null)
                {
                    m_strText = value;
                }
                Invalidate();
            }
        }
        private String m_strText = "";

        bool m_bWarnColor = false;
        /// <summary>
        /// Only the text-only mode reads this flag; a caption under an image always uses the normal
        /// or disabled color. The setter does not call Invalidate, so a change shows at the next
        /// repaint.
        /// </summary>
        public bool IsWarnColor
        {
            get { return m_bWarnColor; }
            set 
            { 
                m_bWarnColor = value;
            }
        }

 
        /// <summary>
        /// 构造函数
        /// </summary>
        public BitmapButton()
        {

            InitializeComponent();
        }

        /// <summary>
        /// 路径的背景图片
        /// </summary>
        public Image BackImage
        {
            get { return m_backImage; }
            set 
            { 
                m_backImage = value;
                Invalidate();
            }
        }


        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // The flag lasts from mouse down to mouse up for any mouse button, and only adds the
            // pressed fill in OnPaint.
            m_bPressed = true;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            m_bPressed = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // 12 is the inset passed to DrawBackImage as Offset.
            if (BackImage != null)
            {
                DrawBackImage(e.Graphics, 12);
            }
            else 
            {

                if (m_strText != null)
                {
                    e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                    FontFamily fontFamily = new FontFamily("Arial");
                    if (m_strText != null && m_strText.Length > 0)
                    {
                        using (Font font = new Font(fontFamily, 12,FontStyle.Bold))
                        {
                            SizeF size = e.Graphics.MeasureString(m_strText, font);
                            float x = 0;
                            // The text is always centered vertically, but horizontally only when
                            // it fits; otherwise it starts at x = 0 and the overflow is cut at the
                            // right. Example: client 65x68 and text 40x19 give x = 12.5 and y =
                            // 24.5.
                            float y = (this.ClientSize.Height - size.Height) / 2;
                            if (size.Width < this.ClientSize.Width)
                            {
                                x = (this.ClientSize.Width - size.Width) / 2;
                            }
                            PointF point = new PointF(x, y);      
                            SolidBrush brush = null;
                            // A disabled state wins over the warning flag.
                            if (!this.Enabled)
                            {
                                brush = new SolidBrush(GlobalPreferences.C_FONT_DISABLED_FILL_COLOR);
                            }
                            else
                            {
                                brush = new SolidBrush(m_bWarnColor?GlobalPreferences.C_FONT_WARNING_COLOR:GlobalPreferences.C_FORE_COLOR);
                            }
                            if (brush!=null)
                            {
                                e.Graphics.DrawString(m_strText, font, brush, point);
                                brush.Dispose();
                            }
                        }
                    }
                    fontFamily.Dispose();
                }

            }

            // In text-only mode DrawBackImage draws nothing because BackImage is null, so the
            // pressed fill goes straight over the text.
            if (m_bPressed && GrapPath != null)
            {
                //首先绘制运行背景图片
                DrawBackImage(e.Graphics, 12);
                using (SolidBrush brush = new SolidBrush(GlobalPreferences.C_BORADER_LINE_ENABLED_COLOR))
                {
                    e.Graphics.FillPath(brush, GrapPath);
                }
            }

            // Drawn last, on top of everything painted above.
            if (!this.Enabled && GrapPath != null)
            {
                using (SolidBrush brush = new SolidBrush(GlobalPreferences.C_BORADER_LINE_DISABLED_COLOR))
                {
                    e.Graphics.FillPath(brush, GrapPath);
                }
            }
        }
        private void DrawBackImage(Graphics grap,Int32 Offset) 
        {
            if (grap != null && BackImage != null && GrapPath != null)
            {
                int HOffset = 20;
                // The horizontal inset is Offset + HOffset / 2 on each side. Vertically, the inset
                // is Offset at the top and Offset + HOffset at the bottom, which leaves room for
                // the caption below the image. Example: Offset 12 on a 64x64 client gives the
                // image rectangle (22, 12, 20, 20) and a caption top of 12 + 20 + 4 = 36.
                int clientX = ClientRectangle.X + Offset+HOffset/2;
                int clientY = ClientRectangle.Y + Offset;
                int width = ClientRectangle.Width - Offset * 2 - HOffset;
                int height = ClientRectangle.Height - Offset * 2 - HOffset;
                Rectangle imgRect = new Rectangle(clientX, clientY, width, height);
                //先绘制GrapPath画出的区域背景，在绘制选中的图片
                using (SolidBrush backBrush = new SolidBrush(GlobalPreferences.C_BACK_COLOR))
                {
                    // Filling the path before drawing the image puts the image on the back color
                    // inside the outline.
                    grap.FillPath(backBrush, GrapPath);
                }

                //绘制图片
                grap.DrawImage(BackImage, imgRect);
                grap.SmoothingMode = SmoothingMode.HighQuality;

                //绘制命令文本
                FontFamily fontFamily = new FontFamily("Arial");
                if (Text != null && Text.Length > 0)
                {
                    using (Font font = new Font(fontFamily, 12, FontStyle.Bold))
                    {
                        SizeF size = grap.MeasureString(m_strText, font);

                        float x = 0;
                        // The caption starts 4 pixels under the image and is centered by the same
                        // fit rule as the text-only mode.
                        float y = clientY + height + 4;
                        if (size.Width < this.ClientSize.Width)
                        {
                            x = (this.ClientSize.Width - size.Width) / 2;
                        }
                        PointF point = new PointF(x, y);

                        SolidBrush brush = null;
                        if (!this.Enabled)
                        {
                            brush = new SolidBrush(GlobalPreferences.C_FONT_DISABLED_FILL_COLOR);
                        }
                        else
                        {
                            brush = new SolidBrush(GlobalPreferences.C_FORE_COLOR);
                        }
                        if (brush != null)
                        {
                            grap.DrawString(Text, font, brush, point);
                            brush.Dispose();
                        }
                    }
                }
                fontFamily.Dispose();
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
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Name = "BitmapButton";
            this.Size = new Size(65, 68);
            this.ResumeLayout(false);
        }
    }
}
