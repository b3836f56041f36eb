namespace TORLANEX.Widgets
{
    partial class NewModelGeneral
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label m_labModel;
        private System.Windows.Forms.Label m_labDes;
        private System.Windows.Forms.Label m_labQuality;
        private System.Windows.Forms.Label m_labResolution;
        private System.Windows.Forms.Label m_labRuido;
        private System.Windows.Forms.CheckBox m_ckBoxHidden;
        private System.Windows.Forms.TextBox m_txtModel;
        private System.Windows.Forms.TextBox m_txtDesc;
        private System.Windows.Forms.TextBox m_txtRuido;
        private System.Windows.Forms.ComboBox m_comboQuality;
        private System.Windows.Forms.NumericUpDown m_numResolution;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labModel = new System.Windows.Forms.Label();
            this.m_labDes = new System.Windows.Forms.Label();
            this.m_labQuality = new System.Windows.Forms.Label();
            this.m_labResolution = new System.Windows.Forms.Label();
            this.m_labRuido = new System.Windows.Forms.Label();
            this.m_ckBoxHidden = new System.Windows.Forms.CheckBox();
            this.m_txtModel = new System.Windows.Forms.TextBox();
            this.m_txtDesc = new System.Windows.Forms.TextBox();
            this.m_txtRuido = new System.Windows.Forms.TextBox();
            this.m_comboQuality = new System.Windows.Forms.ComboBox();
            this.m_numResolution = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.m_numResolution)).BeginInit();
            this.SuspendLayout();
            // 
            // m_labModel
            // 
            this.m_labModel.Location = new System.Drawing.Point(14, 19);
            this.m_labModel.Name = "m_labModel";
            this.m_labModel.Size = new System.Drawing.Size(110, 12);
            this.m_labModel.TabIndex = 0;
            this.m_labModel.Text = "Model:";
            this.m_labModel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_labDes
            // 
            this.m_labDes.Location = new System.Drawing.Point(14, 47);
            this.m_labDes.Name = "m_labDes";
            this.m_labDes.Size = new System.Drawing.Size(110, 12);
            this.m_labDes.TabIndex = 0;
            this.m_labDes.Text = "Description:";
            this.m_labDes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_labQuality
            // 
            this.m_labQuality.Location = new System.Drawing.Point(14, 184);
            this.m_labQuality.Name = "m_labQuality";
            this.m_labQuality.Size = new System.Drawing.Size(110, 12);
            this.m_labQuality.TabIndex = 0;
            this.m_labQuality.Text = "Printing Quality:";
            this.m_labQuality.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_labResolution
            // 
            this.m_labResolution.Location = new System.Drawing.Point(14, 214);
            this.m_labResolution.Name = "m_labResolution";
            this.m_labResolution.Size = new System.Drawing.Size(110, 12);
            this.m_labResolution.TabIndex = 0;
            this.m_labResolution.Text = "Resolution:";
            this.m_labResolution.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_labRuido
            // 
            this.m_labRuido.Location = new System.Drawing.Point(14, 244);
            this.m_labRuido.Name = "m_labRuido";
            this.m_labRuido.Size = new System.Drawing.Size(110, 12);
            this.m_labRuido.TabIndex = 0;
            this.m_labRuido.Text = "Ruido:";
            this.m_labRuido.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_ckBoxHidden
            // 
            this.m_ckBoxHidden.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_ckBoxHidden.Location = new System.Drawing.Point(14, 152);
            this.m_ckBoxHidden.Name = "m_ckBoxHidden";
            this.m_ckBoxHidden.Size = new System.Drawing.Size(128, 24);
            this.m_ckBoxHidden.TabIndex = 1;
            this.m_ckBoxHidden.Text = "Hidden:";
            this.m_ckBoxHidden.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_ckBoxHidden.UseVisualStyleBackColor = true;
            // 
            // m_txtModel
            // 
            this.m_txtModel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtModel.Location = new System.Drawing.Point(130, 16);
            this.m_txtModel.Name = "m_txtModel";
            this.m_txtModel.Size = new System.Drawing.Size(552, 21);
            this.m_txtModel.TabIndex = 2;
            // 
            // m_txtDesc
            // 
            this.m_txtDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtDesc.Location = new System.Drawing.Point(130, 48);
            this.m_txtDesc.Multiline = true;
            this.m_txtDesc.Name = "m_txtDesc";
            this.m_txtDesc.Size = new System.Drawing.Size(552, 73);
            this.m_txtDesc.TabIndex = 3;
            // 
            // m_txtRuido
            // 
            this.m_txtRuido.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtRuido.Location = new System.Drawing.Point(130, 241);
            this.m_txtRuido.Name = "m_txtRuido";
            this.m_txtRuido.Size = new System.Drawing.Size(145, 21);
            this.m_txtRuido.TabIndex = 4;
            // 
            // m_comboQuality
            // 
            this.m_comboQuality.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboQuality.FormattingEnabled = true;
            this.m_comboQuality.Location = new System.Drawing.Point(130, 184);
            this.m_comboQuality.Name = "m_comboQuality";
            this.m_comboQuality.Size = new System.Drawing.Size(145, 20);
            this.m_comboQuality.TabIndex = 5;
            // 
            // m_numResolution
            // 
            this.m_numResolution.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numResolution.Location = new System.Drawing.Point(130, 212);
            this.m_numResolution.Name = "m_numResolution";
            this.m_numResolution.Size = new System.Drawing.Size(145, 21);
            this.m_numResolution.TabIndex = 6;
            // 
            // NewModelGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderLineWidth = 2;
            this.Controls.Add(this.m_numResolution);
            this.Controls.Add(this.m_comboQuality);
            this.Controls.Add(this.m_txtRuido);
            this.Controls.Add(this.m_txtDesc);
            this.Controls.Add(this.m_txtModel);
            this.Controls.Add(this.m_ckBoxHidden);
            this.Controls.Add(this.m_labRuido);
            this.Controls.Add(this.m_labResolution);
            this.Controls.Add(this.m_labQuality);
            this.Controls.Add(this.m_labDes);
            this.Controls.Add(this.m_labModel);
            this.MinimumSize = new System.Drawing.Size(656, 310);
            this.Name = "NewModelGeneral";
            this.Size = new System.Drawing.Size(697, 356);
            ((System.ComponentModel.ISupportInitialize)(this.m_numResolution)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
