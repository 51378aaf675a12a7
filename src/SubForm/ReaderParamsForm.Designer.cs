namespace RfidDemo.SubForm
{
    partial class ReaderParamsForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReaderParamsForm));
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.rTB_ReaderParamMessage = new System.Windows.Forms.RichTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label_Trademark = new System.Windows.Forms.Label();
            this.label_DistinguishingLine = new System.Windows.Forms.Label();
            this.label_LoadState = new System.Windows.Forms.Label();
            this.exportExcelBtn = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.customTitleBar = new RfidDemo.AssignUtils.ViewUtils.CustomTitleBar();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::RfidDemo.Properties.Resources.banner;
            this.pictureBox2.Location = new System.Drawing.Point(0, 50);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(955, 127);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 24;
            this.pictureBox2.TabStop = false;
            // 
            // rTB_ReaderParamMessage
            // 
            this.rTB_ReaderParamMessage.BackColor = System.Drawing.Color.Black;
            this.rTB_ReaderParamMessage.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rTB_ReaderParamMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(235)))), ((int)(((byte)(60)))));
            this.rTB_ReaderParamMessage.Location = new System.Drawing.Point(0, 238);
            this.rTB_ReaderParamMessage.Name = "rTB_ReaderParamMessage";
            this.rTB_ReaderParamMessage.ReadOnly = true;
            this.rTB_ReaderParamMessage.Size = new System.Drawing.Size(955, 409);
            this.rTB_ReaderParamMessage.TabIndex = 25;
            this.rTB_ReaderParamMessage.Text = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 10.5F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.label4.Location = new System.Drawing.Point(130, 722);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 16);
            this.label4.TabIndex = 29;
            this.label4.Text = "LINEN®";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.label3.Location = new System.Drawing.Point(78, 722);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 16);
            this.label3.TabIndex = 28;
            this.label3.Text = "SMART";
            // 
            // label_Trademark
            // 
            this.label_Trademark.AutoSize = true;
            this.label_Trademark.Font = new System.Drawing.Font("Arial", 10.5F);
            this.label_Trademark.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.label_Trademark.Location = new System.Drawing.Point(30, 722);
            this.label_Trademark.Name = "label_Trademark";
            this.label_Trademark.Size = new System.Drawing.Size(54, 16);
            this.label_Trademark.TabIndex = 27;
            this.label_Trademark.Text = "© 2025";
            // 
            // label_DistinguishingLine
            // 
            this.label_DistinguishingLine.AutoSize = true;
            this.label_DistinguishingLine.Font = new System.Drawing.Font("思源黑体 CN", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_DistinguishingLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(235)))), ((int)(((byte)(60)))));
            this.label_DistinguishingLine.Location = new System.Drawing.Point(12, 678);
            this.label_DistinguishingLine.Name = "label_DistinguishingLine";
            this.label_DistinguishingLine.Size = new System.Drawing.Size(925, 35);
            this.label_DistinguishingLine.TabIndex = 26;
            this.label_DistinguishingLine.Text = "______________________________________________________________________";
            // 
            // label_LoadState
            // 
            this.label_LoadState.AutoSize = true;
            this.label_LoadState.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_LoadState.ForeColor = System.Drawing.Color.Gray;
            this.label_LoadState.Location = new System.Drawing.Point(743, 660);
            this.label_LoadState.Name = "label_LoadState";
            this.label_LoadState.Size = new System.Drawing.Size(186, 18);
            this.label_LoadState.TabIndex = 30;
            this.label_LoadState.Text = "Reader Params loading...";
            // 
            // exportExcelBtn
            // 
            this.exportExcelBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.exportExcelBtn.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exportExcelBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(235)))), ((int)(((byte)(60)))));
            this.exportExcelBtn.Location = new System.Drawing.Point(820, 187);
            this.exportExcelBtn.Name = "exportExcelBtn";
            this.exportExcelBtn.Size = new System.Drawing.Size(123, 39);
            this.exportExcelBtn.TabIndex = 31;
            this.exportExcelBtn.Text = "Export Excel";
            this.exportExcelBtn.UseVisualStyleBackColor = true;
            this.exportExcelBtn.Click += new System.EventHandler(this.exportExcelBtn_Click);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // customTitleBar
            // 
            this.customTitleBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.customTitleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.customTitleBar.IconImage = ((System.Drawing.Image)(resources.GetObject("customTitleBar.IconImage")));
            this.customTitleBar.Location = new System.Drawing.Point(0, 0);
            this.customTitleBar.Name = "customTitleBar";
            this.customTitleBar.Size = new System.Drawing.Size(955, 50);
            this.customTitleBar.TabIndex = 23;
            this.customTitleBar.TitleText = "";
            // 
            // ReaderParamsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(955, 752);
            this.Controls.Add(this.exportExcelBtn);
            this.Controls.Add(this.label_LoadState);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label_Trademark);
            this.Controls.Add(this.label_DistinguishingLine);
            this.Controls.Add(this.rTB_ReaderParamMessage);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.customTitleBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "ReaderParamsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ReaderParamsForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReaderParamsForm_FormClosing);
            this.Load += new System.EventHandler(this.ReaderParamsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
        private AssignUtils.ViewUtils.CustomTitleBar customTitleBar;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.RichTextBox rTB_ReaderParamMessage;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_Trademark;
        private System.Windows.Forms.Label label_DistinguishingLine;
        private System.Windows.Forms.Label label_LoadState;
        private System.Windows.Forms.Button exportExcelBtn;
        private System.Windows.Forms.Timer timer;
    }
}
