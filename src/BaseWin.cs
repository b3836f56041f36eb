/*
 * Provides a borderless black form with a rounded border, a centred bold title strip that can be
 * dragged to move the window, and fade-in and fade-out. SetGraphicsPath builds a drawn outline and
 * a larger clip outline. OnPaint rebuilds them after OnSizeChanged has cleared them and the
 * Region. A timer started on Load raises Opacity in 0.05 steps while opening and lowers it while
 * closing, and it reports every step through FormShowing and a completed fade-in through
 * FormShownOver. The new Close only starts the fade-out, and the form really closes through
 * base.Close once Opacity reaches zero.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TORLANEX.Global;
using System.Drawing.Drawing2D;
using TORLANEX.CommonLib;

namespace TORLANEX.Widgets
{
	/// <summary>
	/// BaseWin 的摘要说明。
	/// </summary>
	public class BaseWin : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Backing delegates for the custom add/remove event accessors below; each is null while
		/// nothing is subscribed.
		/// </summary>
		private FormShownOverHandler m_FormShownOverHandler;
		private FormShowingHandler	 m_FormShowingHandler;
		private System.Drawing.Drawing2D.GraphicsPath m_grapPath;
		private System.Drawing.Drawing2D.GraphicsPath m_grapRegion;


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
				// The timer is created by its field initializer, so it is never null here.
				this.m_showtimer.Dispose();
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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
    		// BaseWin
    		// 
    		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
    		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    		this.BackColor = System.Drawing.Color.Black;
    		this.ClientSize = new System.Drawing.Size(333, 281);
    		this.DoubleBuffered = true;
    		this.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
    		this.Name = "BaseWin";
    		this.Text = "BaseWin";
    		this.Load += new System.EventHandler(this.BaseWin_Load);
    		this.ResumeLayout(false);

		}
		#endregion

		public event FormShownOverHandler FormShownOver
		{
			add
			{
				this.m_FormShownOverHandler+=value;
			}
			remove
			{
				this.m_FormShownOverHandler-=value;
			}
		}
		//=======================================================================
		private void OnFormShownOver()
		{
			if(this.m_FormShownOverHandler!=null)
			{
				this.m_FormShownOverHandler();
			}
		}
		//=======================================================================
		public event FormShowingHandler FormShowing
		{
			add
			{
				this.m_FormShowingHandler+=value;
			}
			remove
			{
				this.m_FormShowingHandler-=value;
			}
		}
		private void OnFormShowing( object sender, FormShowingEventArgs args )
		{
			if(this.m_FormShowingHandler!=null)
			{
				// Handlers receive the form's current Opacity after every fade step, both in and
				// out.
				this.m_FormShowingHandler(sender,args);
			}
		}
		//=======================================================================
		private bool m_bShowBorderLine = true;
		private float m_fBorderlineWidth = 3.0f;
		private Color m_colorBorderLine = GlobalPreferences.C_BORADER_LINE_ENABLED_COLOR;
		/// <summary>
		/// Opacity change per timer tick, so going from 0 to 1 takes about 20 ticks.
		/// </summary>
		private double	m_stepDelta		= 0.05;
		private System.Windows.Forms.Timer m_showtimer = new System.Windows.Forms.Timer();
		/// <summary>
		/// Default height of the title strip in pixels; the TitleHeight setter adds the border
		/// width to whatever value it is given.
		/// </summary>
		private float m_titleHeight = 32.0f;
		/// <summary>
		/// Area that starts a drag and that a Text change repaints. It stays empty until the first
		/// OnSizeChanged sets it to the full client width and m_titleHeight.
		/// </summary>
		private RectangleF m_rectTitleRect = RectangleF.Empty;
		/// <summary>
		/// Screen position of the mouse at button-down, the origin of the drag delta.
		/// </summary>
		private Point m_curPos = Point.Empty;
		/// <summary>
		/// Location of the form at button-down; the drag delta is added to it.
		/// </summary>
		private Point m_oldPos = Point.Empty;
		//=======================================================================
		public BaseWin()
		{
			//
			// Windows 窗体设计器支持所需的
			//
			InitializeComponent();

			this.SetStyle(ControlStyles.UserPaint,true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint,true);
			this.SetStyle(ControlStyles.DoubleBuffer,true);
			// Marks the form as fading in, so the first timer ticks raise Opacity.
			this.m_bOpening	= true;
			this.m_bClosing	= false;
			try
			{
				// Builds the outlines for the initial client size. A failure is only shown in a
				// message box, and OnPaint rebuilds the outlines only when they are null.
				this.SetGraphicsPath();
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}
		//=======================================================================
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
				// Repaints only the title strip, where the text is drawn.
				Rectangle rect = new Rectangle((int)m_rectTitleRect.X,(int)m_rectTitleRect.Y,(int)m_rectTitleRect.Width,(int)m_rectTitleRect.Height);
				this.Invalidate(rect);
			}
		}
		//=======================================================================
		public float TitleHeight
		{
			get
			{
				return this.m_titleHeight;
			}
			set
			{
				// Zero or negative heights become 16, and the border width is then added. With the
				// default width 3, setting 30 stores 33 and setting -1 stores 19, and the getter
				// returns this stored sum.
				if(value<=0.0f)
				{
					value = 16.0f;
				}
				this.m_titleHeight = value + BorderLineWidth;
				// Keeps the drag area matched to the new height without waiting for a resize.
				this.m_rectTitleRect.Height = this.m_titleHeight;
				this.Invalidate();
			}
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
				// Negative widths become 0.1. Changing the width or colour does not repaint, so
				// the new value shows at the next paint.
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
				this.Invalidate();
			}
		}
		//=======================================================================
		public GraphicsPath GrapPath
		{
			get
			{
				return m_grapPath;
			}
		}
		//=======================================================================
		private void SetGraphicsPath()
		{
			m_grapPath		= new GraphicsPath();
			m_grapRegion	= new GraphicsPath();
			// The geometry matches BaseWidget: 16-pixel corner ellipses give radius-8 corners. The
			// drawn outline is inset 1 pixel on the left and top and ends at Width-4 and Height-4,
			// while the clip outline runs from 0 to Width-2 and Height-2. For the default 333 x
			// 281 client, the clip outline spans x 0 to 331 and y 0 to 279.
			int arc			= 16;
			int headleft	= this.ClientRectangle.X;
			int leftpoint	= this.ClientRectangle.X+1;
			int headtop		= this.ClientRectangle.Y;
			int toppoint	= this.ClientRectangle.Y+1;
			int headright	= this.ClientRectangle.Width - 2;
			int rightpoint	= headright-2;
			int headbottom	= this.ClientRectangle.Height - 2;
			int bottompoint	= headbottom - 2;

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
		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
			base.OnPaint(e);
			if(this.m_grapPath == null || this.m_grapRegion == null )
			{
				this.SetGraphicsPath();
			}

			float left		= this.ClientRectangle.X + BorderLineWidth;
			float right		= this.ClientRectangle.Width - 4 - BorderLineWidth;
			float height	= this.TitleHeight;
			// The title uses a bold font one point larger than the form font, so 10 points for the
			// default 9-point SimSun.
			float fontsize	= this.Font.Size+1.0f;
			Font TitleFont	= new Font(this.Font.FontFamily,fontsize,FontStyle.Bold);
			SizeF stringsize= e.Graphics.MeasureString(this.Text,TitleFont);
			// Centres the text across the full client width and vertically within the title
			// height. For example, a 60 x 14 caption on a 333-wide form with height 32 starts at
			// (136.5, 9).
			float titleLeft	= (this.ClientSize.Width-stringsize.Width)/2;
			float titleTop	= (height-stringsize.Height)/2;
			PointF pos		= new PointF(titleLeft,titleTop);

			SolidBrush TitleBrush = new SolidBrush(GlobalPreferences.C_FORE_COLOR);
			e.Graphics.DrawString(this.Text,TitleFont,TitleBrush,pos);
			TitleBrush.Dispose();
			TitleFont.Dispose();

			if(this.m_grapPath != null && this.m_bShowBorderLine == true )
			{
				Pen BorderPen = new Pen(this.m_colorBorderLine,this.m_fBorderlineWidth);
				e.Graphics.DrawPath(BorderPen,this.m_grapPath);
				BorderPen.Dispose();
				// The window is clipped to the rounded outline only while the border is shown. Setting
				// the region redraws the window, so it is set once per size, not in every paint.
				if(this.Region == null)
				{
					this.Region = new Region(this.m_grapRegion);
				}
			}
		}
		//=======================================================================
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged (e);
			// The old paths are disposed and set to null, and the region dropped, so the next paint
			// rebuilds them at the new size.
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
			this.Region = null;
			// The title strip always spans the full client width at the current title height.
			this.m_rectTitleRect = new RectangleF(this.ClientRectangle.X,this.ClientRectangle.Y,this.ClientRectangle.Width,this.m_titleHeight);
			this.Invalidate();
		}
		//=======================================================================
		private bool		m_bOpening	= false;
		private bool		m_bClosing	= false;
		private bool		m_bCanMoving = false;
		//=======================================================================
		private void BaseWin_Load(object sender, System.EventArgs e)
		{
			// Starts fully transparent so the timer ticks can fade the form in.
			this.Opacity		= 0;
			this.m_showtimer.Tick+=new EventHandler(m_showtimer_Tick);
			this.m_showtimer.Enabled	= true;
			this.m_showtimer.Interval	= 5;
			this.m_showtimer.Start();						
		}
		//=======================================================================
		private void m_showtimer_Tick(object sender, System.EventArgs e)
		{
			if(this.m_bOpening)
			{
				// Close clears m_bOpening, so a close during the fade-in turns straight into a
				// fade-out from the current opacity.
				if(this.Opacity.CompareTo(1.0)==0)
				{
					this.m_showtimer.Stop();
					this.m_bOpening = false;
					this.OnFormShownOver();
				}
				else
				{
					this.Opacity+=this.m_stepDelta;
					FormShowingEventArgs showingArgs = new FormShowingEventArgs(this.Opacity);
					this.OnFormShowing(this,showingArgs);
				}
			}
			if(this.m_bClosing)
			{
				// At zero the timer stops and base.Close performs the real close, bypassing the
				// new Close below.
				if(this.Opacity.CompareTo(0.0)==0)
				{
					this.m_showtimer.Stop();
					this.m_bClosing = false;
					base.Close();
				}
				else
				{
					this.Opacity-=this.m_stepDelta;
					FormShowingEventArgs showingArgs = new FormShowingEventArgs(this.Opacity);
					this.OnFormShowing(this,showingArgs);
				}
			}
		}
		//=======================================================================
		private bool RectangleHitTest(Point pt, Rectangle rect)
		{
			// Tests the point against the rectangle's X and Y and uses Width and Height as the far
			// edges. For the title strip at the client origin with height 35, a press at (50, 20)
			// is a hit, and an empty rectangle never matches.
			if(Rectangle.Empty!=rect && pt.X>=rect.X  && pt.Y>=rect.Y && pt.X<rect.Width && pt.Y<rect.Height)
			{
				return true;
			}
			return false;
		}
		//=======================================================================
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);
			// Only a left press inside the title strip starts a drag; any other left press clears
			// m_bCanMoving.
			if((e.Button&MouseButtons.Left)==MouseButtons.Left)
			{
				this.m_curPos		= this.PointToScreen(new Point(e.X,e.Y));
				this.m_oldPos		= this.Location;
				Rectangle rect		= new Rectangle((int)m_rectTitleRect.X,(int)m_rectTitleRect.Y,(int)m_rectTitleRect.Width,(int)m_rectTitleRect.Height);
				this.m_bCanMoving	= false;
				if(this.RectangleHitTest(new Point(e.X,e.Y),rect))
				{
					this.m_bCanMoving = true;
				}
			}
		}
		//=======================================================================
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);
			if((e.Button&MouseButtons.Left)==MouseButtons.Left)
			{
				this.m_curPos		= Point.Empty;
				this.m_bCanMoving	= false;
			}
		}
		//=======================================================================
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);
			// Moves the form by the screen distance the mouse has travelled since button-down.
			// Pressed at screen (500, 300) with the form at (400, 280), moving to (520, 310) puts
			// the form at (420, 290). Maximized forms don't move.
			if((e.Button&MouseButtons.Left)==MouseButtons.Left && this.m_bCanMoving == true && this.WindowState!=FormWindowState.Maximized)
			{
				Point newPt	    = this.PointToScreen(new Point(e.X,e.Y));
				int	  deltaX	= newPt.X - this.m_curPos.X;
				int	  deltaY	= newPt.Y - this.m_curPos.Y;
				int   x			= this.m_oldPos.X + deltaX;
				int   y			= this.m_oldPos.Y + deltaY;
				this.Location	= new Point(x,y);
			}
		}
		//=======================================================================
		/// <summary>
		/// 关闭窗体
		/// </summary>
		public new void Close()
		{
			// Hides Form.Close: it starts the fade-out and cancels any fade-in still running, then
			// returns before the form has closed.
			this.m_bClosing		= true;
			this.m_bOpening		= false;
			this.m_showtimer.Enabled = true;
			this.m_showtimer.Start();
		}
	}
}
