/*
 * Provides a transparent, double-buffered user control with a rounded-corner border for other
 * widgets to derive from. SetGraphicsPath builds two outlines together: one just inside the edge
 * that the border pen follows, and a slightly larger one for a clip region. OnPaint builds both
 * whenever either is null, and OnSizeChanged disposes and nulls them so the next paint rebuilds
 * them at the new size. GrapPath exposes the drawn outline so subclasses can fill it after calling
 * base.OnPaint.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TORLANEX.Global;
using System.Drawing.Drawing2D;

namespace TORLANEX.Widgets
{
	/// <summary>
	/// BaseWidget 的摘要说明。
	/// </summary>
	public class BaseWidget : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Outline the border is drawn along; it is null until the first paint and again after each
		/// resize.
		/// </summary>
		private System.Drawing.Drawing2D.GraphicsPath m_grapPath;
		/// <summary>
		/// Clip outline, one pixel further out than m_grapPath on the left and top and two pixels
		/// further out on the right and bottom.
		/// </summary>
		private System.Drawing.Drawing2D.GraphicsPath m_grapRegion;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private bool m_bShowBorderLine = true;
		private float m_fBorderlineWidth = 3.0f;
		private Color m_colorBorderLine = GlobalPreferences.C_BORADER_LINE_ENABLED_COLOR;
		//======================================================================
		public BaseWidget()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
		}
		//=======================================================================
		public Color BorderLineColor
		{
			get
			{
				return this.m_colorBorderLine;
			}
			set
			{
				this.m_colorBorderLine = value;
			}
		}
		//=======================================================================
		public float BorderLineWidth
		{
			get
			{
				return this.m_fBorderlineWidth;
			}
			set
			{
				// Negative widths become 0.1 and zero is kept; changing the width or colour does
				// not repaint by itself.
				if(value < 0.0f)
				{
					value = 0.1f;
				}
				this.m_fBorderlineWidth = value;
			}
		}
		//=======================================================================
		public bool ShowBorderLine
		{
			get
			{
				return this.m_bShowBorderLine;
			}
			set
			{
				this.m_bShowBorderLine = value;
				// In the designer only the stored flag changes, with no repaint.
				if(!this.DesignMode)
				{
					this.Invalidate();
				}
			}
		}
		//=======================================================================
		public GraphicsPath GrapPath
		{
			// Null before the first paint and right after a resize, so callers must check it.
			get
			{
				return this.m_grapPath;
			}
		}
		//=======================================================================
		private void SetGraphicsPath()
		{
			m_grapPath		= new GraphicsPath();
			m_grapRegion	= new GraphicsPath();
			// Corners use a 16 x 16 ellipse rectangle, giving quarter circles of radius 8. Each
			// straight edge starts and ends arc/2 = 8 pixels in from a corner. For a 185 x 86
			// control the drawn outline spans x 1 to 181 and y 1 to 82, and its top edge runs from
			// x 9 to 173.
			int arc			= 16;
			int headleft	= this.ClientRectangle.X;
			int leftpoint	= this.ClientRectangle.X+1;
			int headtop		= this.ClientRectangle.Y;
			int toppoint	= this.ClientRectangle.Y+1;
			int headright	= this.ClientRectangle.Width - 2;
			int rightpoint	= headright-2;
			int headbottom	= this.ClientRectangle.Height - 2;
			int bottompoint	= headbottom - 2;

			// Segments go clockwise from the top-left corner, and each arc is followed by the edge
			// leading to the next corner.
			Rectangle arcrectHead = new Rectangle(headleft,headtop,arc,arc);
			Rectangle arcrect	  = new Rectangle(leftpoint,toppoint,arc,arc);
			//左上角圆角
			this.m_grapPath.AddArc(arcrect,180,90);
			this.m_grapPath.AddLine(new Point(leftpoint+arc/2,toppoint),new Point(rightpoint-arc/2,toppoint));
			this.m_grapRegion.AddArc(arcrectHead,180,90);
			this.m_grapRegion.AddLine(new Point(headleft+arc/2,headtop),new Point(headright-arc/2,headtop));
			
			//右上角圆角
			arcrectHead = new Rectangle(headright-arc,headtop,arc,arc);
			arcrect		= new Rectangle(rightpoint-arc,toppoint,arc,arc);
			this.m_grapPath.AddArc(arcrect,270,90);
			this.m_grapPath.AddLine(new Point(rightpoint,toppoint+arc/2),new Point(rightpoint,bottompoint-arc/2));
			this.m_grapRegion.AddArc(arcrectHead,270,90);
			this.m_grapRegion.AddLine(new Point(headright,headtop+arc/2),new Point(headright,headbottom-arc/2));
          
			//右下角圆角
			arcrectHead = new Rectangle(headright-arc,headbottom-arc,arc,arc);
			arcrect		= new Rectangle(rightpoint-arc,bottompoint-arc,arc,arc);
			this.m_grapPath.AddArc(arcrect,0,90);
			this.m_grapPath.AddLine(new Point(rightpoint-arc/2,bottompoint),new Point(leftpoint+arc/2,bottompoint));
			this.m_grapRegion.AddArc(arcrectHead,0,90);
			this.m_grapRegion.AddLine(new Point(headright-arc/2,headbottom),new Point(headleft+arc/2,headbottom));

			//左下角圆角
			arcrectHead = new Rectangle(headleft,headbottom-arc,arc,arc);
			arcrect		= new Rectangle(leftpoint,bottompoint-arc,arc,arc);
			this.m_grapPath.AddArc(arcrect,90,90);
			this.m_grapPath.AddLine(new Point(leftpoint,bottompoint-arc/2),new Point(leftpoint,toppoint+arc/2));
			this.m_grapRegion.AddArc(arcrectHead,90,90);
			this.m_grapRegion.AddLine(new Point(headleft,headbottom-arc/2),new Point(headleft,headtop+arc/2));
		}
		//=======================================================================
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint (e);
			e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
			// Builds the outlines on the first paint, or after OnSizeChanged has cleared them.
			if(this.m_grapPath == null || this.m_grapRegion == null )
			{
				this.SetGraphicsPath();
			}
			// An enabled control draws its border in BorderLineColor, a disabled one in the disabled
			// colour.
			if(this.m_grapPath != null && this.m_bShowBorderLine == true )
			{
				Color BorderColor;
				if(this.Enabled==true)
				{
					BorderColor = this.m_colorBorderLine;
				}
				else
				{
					BorderColor = GlobalPreferences.C_BORADER_LINE_DISABLED_COLOR;
				}
				// The pen is centred on the path, so a 3-pixel border reaches about 1.5 pixels to
				// each side of the outline.
				Pen BorderPen = new Pen(BorderColor,this.m_fBorderlineWidth);
				e.Graphics.DrawPath(BorderPen,this.m_grapPath);
				BorderPen.Dispose();
				// The rounded clip is applied only when a Region is already set; on each such
				// paint the old one is disposed and rebuilt from the outer outline.
				if(this.Region!=null)
				{
					this.Region.Dispose();
					this.Region = new Region(this.m_grapRegion);
				}
			}
		}
		//=======================================================================
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged (e);

			// Both outlines are dropped so the paint triggered by the Invalidate below rebuilds
			// them at the new size.
			if(this.m_grapPath != null)
			{
				this.m_grapPath.Dispose();
				this.m_grapPath = null;
			}
			if(this.m_grapRegion != null)
			{
				this.m_grapRegion.Dispose();
				this.m_grapRegion = null;
			}
			this.Invalidate();
		}
		//=======================================================================
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
				if(this.m_grapPath != null)
				{
					this.m_grapPath.Dispose();
				}
				if(this.m_grapRegion != null)
				{
					this.m_grapRegion.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// BaseWidget
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.DoubleBuffered = true;
			this.Name = "BaseWidget";
			this.Size = new System.Drawing.Size(295, 269);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
