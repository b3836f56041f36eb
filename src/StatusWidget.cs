/*
 * Draws an image inside the rounded BaseWidget frame, first filling the frame's outline with the
 * global background colour. OnPaint lets the base class draw the border and build the outline.
 * DrawBackImage then fills GrapPath and stretches the image into the client area inset by 6
 * pixels.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using TORLANEX.Global;

namespace TORLANEX.Widgets
{
	/// <summary>
	/// StatusWidget 的摘要说明。
	/// </summary>
	public class StatusWidget : BaseWidget
	{
		private System.Drawing.Image m_backImage;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;
		//=======================================================================
		public StatusWidget()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
			this.SetStyle(ControlStyles.UserPaint,true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint,true);
			this.SetStyle(ControlStyles.DoubleBuffer,true);
		}
		public Image BackImage
		{
			get
			{
				return this.m_backImage;
			}
			set
			{
				// Setting the image repaints at once, and setting null removes the image at the
				// next paint.
				this.m_backImage = value;
				this.Invalidate();
			}
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			if(this.BackImage!=null)
			{
				// Runs after base.OnPaint, which builds GrapPath if a resize had cleared it.
				DrawBackImage(e.Graphics,6);
			}
		}
		private void DrawBackImage(Graphics grap,int Offset)
		{
			if(grap == null || this.BackImage == null || this.GrapPath == null)
			{
				return;
			}
			int x				= this.ClientRectangle.X+Offset;
			int y				= this.ClientRectangle.Y+Offset;
			// The inset is taken from every side, so the default 90 x 96 widget gets a 78 x 84
			// image rectangle at (6, 6).
			int width			= this.ClientRectangle.Width-Offset*2;
			int height			= this.ClientRectangle.Height-Offset*2;
			Rectangle imageRect	= new Rectangle(x,y,width,height);
			SolidBrush BackBrush = new SolidBrush(GlobalPreferences.C_BACK_COLOR);
			grap.FillPath(BackBrush,this.GrapPath);
			BackBrush.Dispose();
			grap.DrawImage(this.BackImage,imageRect);
		}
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
			// StatusWidget
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "StatusWidget";
			this.Size = new System.Drawing.Size(90, 96);
			this.ResumeLayout(false);

		}
		#endregion


	}
}
