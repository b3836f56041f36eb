/*
 * Shows a panel with a multi-line description box, an image list, and add and delete
 * BitmapButtons, and reports button clicks to listeners. The constructor builds the children and
 * hooks each button's Click to raise WidgetCommand with that button's command type. It then loads
 * both button icons from ImageLoader and positions everything; resizing reruns the same layout
 * from the client size. ShowIt and CloseIt do nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TORLANEX.CommonLib;
using TORLANEX.ResourceLoader;
using TORLANEX.WidgetPool;
using TORLANEX.Global;

namespace TORLANEX.Widgets
{
    public class NewModelDesignsPanel : BaseWidget, IWidget
    {
        private IContainer components;

        BitmapButton m_btnAdd;
        BitmapButton m_btnDelete;


        ListView m_lvImages;
        TextBox m_txtDesc;
        Label m_labImage;
        Label m_labDesc;

        private bool m_bLoadIcon = false;
        /// <summary>
        /// Raised with the button's command type when the add or delete button is clicked.
        /// </summary>
        public event WidgetCommandEvent WidgetCommand;
        public NewModelDesignsPanel()
        {
            InitializeComponent();
            this.ForeColor = GlobalPreferences.C_FONT_COLOR;
            
            LoadCommandType();
            LayoutChildrens();

        }
        private void LayoutChildrens() 
        {
            if (this.HasChildren) 
            {
                int x = 8;
                int y = 8;
                m_labDesc.SetBounds(x, y, m_labDesc.Width, m_labDesc.Height);

                x = m_labDesc.Location.X + m_labDesc.Width+2;
                // The text box and the list view share this width, so both right edges land 14
                // pixels inside the client area. With the designer sizes (client 652x526, labels
                // 93x17, text box 92 high, buttons 64x64), this puts the text box at (103, 8) 535
                // wide, the buttons at x 258 and 330 with y 430, and the list view at (103, 106)
                // 535 by 314.
                int width = (this.ClientSize.Width - (m_labDesc.Location.X + m_labDesc.Width) - 16);
                
                m_txtDesc.SetBounds(x, y, width, m_txtDesc.Height);

                x = (this.ClientSize.Width - m_btnAdd.Width - m_btnDelete.Width - 8) / 2;
                y = this.ClientSize.Height - m_btnDelete.Height - 32;
                m_btnAdd.SetBounds(x, y, m_btnAdd.Width, m_btnAdd.Height);

                x = m_btnAdd.Location.X + m_btnAdd.Width + 8;
                m_btnDelete.SetBounds(x, y, m_btnDelete.Width, m_btnDelete.Height);


                x = m_labDesc.Location.X;
                y = m_txtDesc.Location.Y + m_txtDesc.Height + 6;
                m_labImage.SetBounds(x, y, m_labImage.Width, m_labImage.Height);

                x = m_labImage.Location.X + m_labImage.Width + 2;
                y = m_labImage.Location.Y;

                // The list height depends on the new Y of m_btnAdd, so the buttons must be placed
                // before this line.
                int height = m_btnAdd.Location.Y - (m_txtDesc.Location.Y + m_txtDesc.Height) - 16;
                m_lvImages.SetBounds(x, y, width, height);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Layout is skipped until InitializeComponent has added the children, since
            // LayoutChildrens reads their sizes.
            if (this.Controls != null && this.Controls.Count > 0)
            {
                LayoutChildrens();
                Invalidate();
            }
        }
        /// <summary>
        /// 加载图标
        /// </summary>
        private void LoadCommandType()
        {
            // The handlers are attached before the icons load, so the buttons raise commands even
            // if loading throws. A failed or missing icon leaves BackImage null, and the button
            // then draws only its text, which is empty by default.
            m_btnAdd.Click += (sender, e) => OnWidgetCommand(ButtonCommandType.EVENT_ON_SELECT_IMAGE);
            m_btnDelete.Click += (sender, e) => OnWidgetCommand(ButtonCommandType.EVENT_ON_REMOVE_IMAGE);
            Boolean bLoadOK = true;
            try
            {
                Image image = ImageLoader.GetImage(ButtonCommandType.EVENT_ON_SELECT_IMAGE);
                if (image != null)
                {
                    m_btnAdd.BackImage = image;
                }
                image = ImageLoader.GetImage(ButtonCommandType.EVENT_ON_REMOVE_IMAGE);
                if (image != null)
                {
                    m_btnDelete.BackImage = image;
                }
            }
            catch
            {
                bLoadOK = false;
            }
            m_bLoadIcon = bLoadOK;

        }
        private void OnWidgetCommand(ButtonCommandType type)
        {
            if (WidgetCommand != null)
            {
                WidgetCommand(this, new WidgetEventArgs(type));
            }
        }
        #region IWidget...
        public void ShowIt() 
        {

        }
        public void CloseIt() {

        }
        #endregion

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
            this.m_btnAdd = new BitmapButton();
            this.m_btnDelete = new BitmapButton();
            this.m_lvImages = new ListView();
            this.m_txtDesc = new TextBox();
            this.m_labImage = new Label();
            this.m_labDesc = new Label();
            this.SuspendLayout();
            // 
            // m_btnAdd
            // 
            this.m_btnAdd.BackColor = Color.Transparent;
            this.m_btnAdd.BackgroundImageLayout = ImageLayout.Stretch;
            this.m_btnAdd.BackImage = null;
            this.m_btnAdd.BorderLineColor = Color.FromArgb(100, 0, 255, 0);
            this.m_btnAdd.BorderLineWidth = 3F;
            this.m_btnAdd.Location = new Point(504, 453);
            this.m_btnAdd.Name = "m_btnAdd";
            this.m_btnAdd.ShowBorderLine = true;
            this.m_btnAdd.Size = new Size(64, 64);
            this.m_btnAdd.TabIndex = 3;
            // 
            // m_btnDelete
            // 
            this.m_btnDelete.BackColor = Color.Transparent;
            this.m_btnDelete.BackgroundImageLayout = ImageLayout.Stretch;
            this.m_btnDelete.BackImage = null;
            this.m_btnDelete.BorderLineColor = Color.FromArgb(100, 0, 255, 0);
            this.m_btnDelete.BorderLineWidth = 3F;
            this.m_btnDelete.Location = new Point(574, 453);
            this.m_btnDelete.Name = "m_btnDelete";
            this.m_btnDelete.ShowBorderLine = true;
            this.m_btnDelete.Size = new Size(64, 64);
            this.m_btnDelete.TabIndex = 3;
            // 
            // m_lvImages
            // 
            this.m_lvImages.Location = new Point(115, 115);
            this.m_lvImages.Name = "m_lvImages";
            this.m_lvImages.Size = new Size(523, 310);
            this.m_lvImages.TabIndex = 10;
            this.m_lvImages.UseCompatibleStateImageBehavior = false;
            // 
            // m_txtDesc
            // 
            this.m_txtDesc.Location = new Point(115, 9);
            this.m_txtDesc.Multiline = true;
            this.m_txtDesc.Name = "m_txtDesc";
            this.m_txtDesc.Size = new Size(523, 92);
            this.m_txtDesc.TabIndex = 9;
            // 
            // m_labImage
            // 
            this.m_labImage.Location = new Point(15, 115);
            this.m_labImage.Name = "m_labImage";
            this.m_labImage.Size = new Size(93, 17);
            this.m_labImage.TabIndex = 7;
            this.m_labImage.Text = "Images:";
            this.m_labImage.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_labDesc
            // 
            this.m_labDesc.Location = new Point(15, 9);
            this.m_labDesc.Name = "m_labDesc";
            this.m_labDesc.Size = new Size(93, 17);
            this.m_labDesc.TabIndex = 8;
            this.m_labDesc.Text = "Description:";
            this.m_labDesc.TextAlign = ContentAlignment.MiddleRight;
            // 
            // NewModelDesignsPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderLineWidth = 2F;
            this.Controls.Add(this.m_lvImages);
            this.Controls.Add(this.m_txtDesc);
            this.Controls.Add(this.m_labImage);
            this.Controls.Add(this.m_labDesc);
            this.Controls.Add(this.m_btnDelete);
            this.Controls.Add(this.m_btnAdd);
            this.Name = "NewModelDesignsPanel";
            this.Size = new Size(652, 526);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
