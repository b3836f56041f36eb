/*
 * Shows a two-button alarm strip on top of the rounded BaseWidget frame, with mute on the left and
 * reset on the right. The constructor builds the buttons, then hooks their clicks and loads their
 * images. Each click is forwarded as a WidgetCommand event that carries the matching command type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TORLANEX.ResourceLoader;
using TORLANEX.CommonLib;

namespace TORLANEX.Widgets
{
	/// <summary>
	/// AlarmPanel 的摘要说明。
	/// </summary>
	public class AlarmPanel : BaseWidget
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private BitmapButton m_btnReset;
		private BitmapButton m_btnMute;
		/// <summary>
		/// Raised with the button's command type when the mute or reset button is clicked.
		/// </summary>
		public event WidgetCommandEvent WidgetCommand;
		public AlarmPanel()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
			// Must run after InitializeComponent, because the buttons it wires up are created
			// there.
			this.LoadCommandType();
		}
		private void LoadCommandType()
		{
			m_btnMute.Click += (sender, e) => OnWidgetCommand(ButtonCommandType.AlarmMute);
			m_btnReset.Click += (sender, e) => OnWidgetCommand(ButtonCommandType.AlarmReset);
			// When no image is found, the button keeps the null BackImage the designer gave it.
			Image muteImage = ImageLoader.GetImage(ButtonCommandType.AlarmMute);
			if (muteImage != null)
			{
				m_btnMute.BackImage = muteImage;
			}
			Image resetImage = ImageLoader.GetImage(ButtonCommandType.AlarmReset);
			if (resetImage != null)
			{
				m_btnReset.BackImage = resetImage;
			}
		}
		private void OnWidgetCommand(ButtonCommandType type)
		{
			// With no subscribers the click is dropped.
			if (WidgetCommand != null)
			{
				WidgetCommand(this, new WidgetEventArgs(type));
			}
		}
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged (e);
			this.Invalidate();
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
            this.m_btnReset = new BitmapButton();
            this.m_btnMute = new BitmapButton();
            this.SuspendLayout();
            // 
            // m_btnReset
            // 
            this.m_btnReset.BackColor = System.Drawing.Color.Transparent;
            this.m_btnReset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_btnReset.BackImage = null;
            this.m_btnReset.BorderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.m_btnReset.BorderLineWidth = 3F;
            this.m_btnReset.Location = new System.Drawing.Point(95, 2);
            this.m_btnReset.Name = "m_btnReset";
            this.m_btnReset.ShowBorderLine = true;
            this.m_btnReset.Size = new System.Drawing.Size(90, 84);
            this.m_btnReset.TabIndex = 2;
            // 
            // m_btnMute
            // 
            this.m_btnMute.BackColor = System.Drawing.Color.Transparent;
            this.m_btnMute.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_btnMute.BackImage = null;
            this.m_btnMute.BorderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.m_btnMute.BorderLineWidth = 3F;
            this.m_btnMute.Location = new System.Drawing.Point(2, 2);
            this.m_btnMute.Name = "m_btnMute";
            this.m_btnMute.ShowBorderLine = true;
            this.m_btnMute.Size = new System.Drawing.Size(90, 84);
            this.m_btnMute.TabIndex = 1;
            // 
            // AlarmPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_btnReset);
            this.Controls.Add(this.m_btnMute);
            this.Name = "AlarmPanel";
            this.ShowBorderLine = false;
            this.Size = new System.Drawing.Size(185, 86);
            this.ResumeLayout(false);
		}
		#endregion
	}
}
