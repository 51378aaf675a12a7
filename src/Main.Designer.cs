namespace RfidDemo
{
    partial class Main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.label1 = new System.Windows.Forms.Label();
            this.listView_Reader = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.serverActionBtn = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.timer_Search = new System.Windows.Forms.Timer(this.components);
            this.timer_GetClientInfo = new System.Windows.Forms.Timer(this.components);
            this.label_DevId = new System.Windows.Forms.Label();
            this.label_DistinguishingLine = new System.Windows.Forms.Label();
            this.label_Trademark = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.tagProgrammerBtn = new System.Windows.Forms.Button();
            this.tagGridBtn = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rB_ConnectType_COM = new RfidDemo.AssignUtils.ViewUtils.CustomRadioButton();
            this.rB_ConnectType_NET = new RfidDemo.AssignUtils.ViewUtils.CustomRadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.oTAUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tagGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tagProgrammerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customTitleBar = new RfidDemo.AssignUtils.ViewUtils.CustomTitleBar();
            this.timer_CheckMultiTagState = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.label1.Location = new System.Drawing.Point(28, 308);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(408, 34);
            this.label1.TabIndex = 2;
            this.label1.Text = "EVTALIO RFID Gateway";
            // 
            // listView_Reader
            // 
            this.listView_Reader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.listView_Reader.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listView_Reader.Font = new System.Drawing.Font("Arial", 8.999999F);
            this.listView_Reader.ForeColor = System.Drawing.Color.White;
            this.listView_Reader.FullRowSelect = true;
            this.listView_Reader.HideSelection = false;
            this.listView_Reader.Location = new System.Drawing.Point(786, 282);
            this.listView_Reader.Name = "listView_Reader";
            this.listView_Reader.Size = new System.Drawing.Size(364, 429);
            this.listView_Reader.TabIndex = 6;
            this.listView_Reader.UseCompatibleStateImageBehavior = false;
            this.listView_Reader.View = System.Windows.Forms.View.Details;
            this.listView_Reader.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_Reader_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "DevID";
            this.columnHeader1.Width = 120;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Ver";
            this.columnHeader2.Width = 50;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "MAC";
            this.columnHeader3.Width = 120;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "State";
            // 
            // serverActionBtn
            // 
            this.serverActionBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.serverActionBtn.Font = new System.Drawing.Font("Arial", 12F);
            this.serverActionBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.serverActionBtn.Location = new System.Drawing.Point(786, 753);
            this.serverActionBtn.Name = "serverActionBtn";
            this.serverActionBtn.Size = new System.Drawing.Size(364, 46);
            this.serverActionBtn.TabIndex = 7;
            this.serverActionBtn.Text = "Start Listener";
            this.serverActionBtn.UseVisualStyleBackColor = true;
            this.serverActionBtn.Click += new System.EventHandler(this.serverActionBtn_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 18F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.label2.Location = new System.Drawing.Point(787, 239);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(114, 27);
            this.label2.TabIndex = 8;
            this.label2.Text = "Reader：";
            // 
            // button4
            // 
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button4.Location = new System.Drawing.Point(65, 742);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(114, 39);
            this.button4.TabIndex = 9;
            this.button4.Text = "stot：state";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Visible = false;
            // 
            // timer_Search
            // 
            this.timer_Search.Interval = 1000;
            this.timer_Search.Tick += new System.EventHandler(this.timer_Search_Tick);
            // 
            // timer_GetClientInfo
            // 
            this.timer_GetClientInfo.Interval = 2000;
            this.timer_GetClientInfo.Tick += new System.EventHandler(this.timer_GetClientInfo_Tick);
            // 
            // label_DevId
            // 
            this.label_DevId.AutoSize = true;
            this.label_DevId.Font = new System.Drawing.Font("Arial", 15F);
            this.label_DevId.ForeColor = System.Drawing.Color.DimGray;
            this.label_DevId.Location = new System.Drawing.Point(898, 241);
            this.label_DevId.Name = "label_DevId";
            this.label_DevId.Size = new System.Drawing.Size(17, 23);
            this.label_DevId.TabIndex = 10;
            this.label_DevId.Text = "-";
            // 
            // label_DistinguishingLine
            // 
            this.label_DistinguishingLine.AutoSize = true;
            this.label_DistinguishingLine.Font = new System.Drawing.Font("思源黑体 CN", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_DistinguishingLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(235)))), ((int)(((byte)(60)))));
            this.label_DistinguishingLine.Location = new System.Drawing.Point(44, 808);
            this.label_DistinguishingLine.Name = "label_DistinguishingLine";
            this.label_DistinguishingLine.Size = new System.Drawing.Size(1055, 35);
            this.label_DistinguishingLine.TabIndex = 11;
            this.label_DistinguishingLine.Text = "________________________________________________________________________________";
            // 
            // label_Trademark
            // 
            this.label_Trademark.AutoSize = true;
            this.label_Trademark.Font = new System.Drawing.Font("Arial", 10.5F);
            this.label_Trademark.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.label_Trademark.Location = new System.Drawing.Point(62, 852);
            this.label_Trademark.Name = "label_Trademark";
            this.label_Trademark.Size = new System.Drawing.Size(54, 16);
            this.label_Trademark.TabIndex = 12;
            this.label_Trademark.Text = "© 2025";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::RfidDemo.Properties.Resources.banner;
            this.pictureBox2.Location = new System.Drawing.Point(0, 77);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(1152, 142);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 13;
            this.pictureBox2.TabStop = false;
            // 
            // tagProgrammerBtn
            // 
            this.tagProgrammerBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(41)))), ((int)(((byte)(45)))));
            this.tagProgrammerBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tagProgrammerBtn.Font = new System.Drawing.Font("Arial", 15.75F);
            this.tagProgrammerBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.tagProgrammerBtn.Image = global::RfidDemo.Properties.Resources.icon_tagProgrammer2;
            this.tagProgrammerBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tagProgrammerBtn.Location = new System.Drawing.Point(28, 555);
            this.tagProgrammerBtn.Name = "tagProgrammerBtn";
            this.tagProgrammerBtn.Size = new System.Drawing.Size(387, 126);
            this.tagProgrammerBtn.TabIndex = 10;
            this.tagProgrammerBtn.Text = "                               Tag Programmer";
            this.tagProgrammerBtn.UseVisualStyleBackColor = false;
            this.tagProgrammerBtn.Click += new System.EventHandler(this.tagProgrammerBtn_Click);
            // 
            // tagGridBtn
            // 
            this.tagGridBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(41)))), ((int)(((byte)(45)))));
            this.tagGridBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tagGridBtn.Font = new System.Drawing.Font("Arial", 15.75F);
            this.tagGridBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.tagGridBtn.Image = global::RfidDemo.Properties.Resources.icon_tagGrid2;
            this.tagGridBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tagGridBtn.Location = new System.Drawing.Point(28, 400);
            this.tagGridBtn.Name = "tagGridBtn";
            this.tagGridBtn.Size = new System.Drawing.Size(387, 126);
            this.tagGridBtn.TabIndex = 9;
            this.tagGridBtn.Text = "                               Tag Grid";
            this.tagGridBtn.UseVisualStyleBackColor = false;
            this.tagGridBtn.Click += new System.EventHandler(this.tagGridBtn_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::RfidDemo.Properties.Resources.code_white;
            this.pictureBox1.Location = new System.Drawing.Point(0, 163);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(319, 203);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.label3.Location = new System.Drawing.Point(110, 852);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 16);
            this.label3.TabIndex = 14;
            this.label3.Text = "BRIGHT";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.rB_ConnectType_COM);
            this.panel2.Controls.Add(this.rB_ConnectType_NET);
            this.panel2.Location = new System.Drawing.Point(786, 713);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(364, 35);
            this.panel2.TabIndex = 15;
            // 
            // rB_ConnectType_COM
            // 
            this.rB_ConnectType_COM.AutoSize = true;
            this.rB_ConnectType_COM.Font = new System.Drawing.Font("Arial", 12F);
            this.rB_ConnectType_COM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(235)))), ((int)(((byte)(60)))));
            this.rB_ConnectType_COM.Location = new System.Drawing.Point(237, 4);
            this.rB_ConnectType_COM.Name = "rB_ConnectType_COM";
            this.rB_ConnectType_COM.Size = new System.Drawing.Size(63, 22);
            this.rB_ConnectType_COM.TabIndex = 14;
            this.rB_ConnectType_COM.Text = "COM";
            this.rB_ConnectType_COM.UseVisualStyleBackColor = true;
            this.rB_ConnectType_COM.CheckedChanged += new System.EventHandler(this.rB_ConnectType_COM_CheckedChanged);
            // 
            // rB_ConnectType_NET
            // 
            this.rB_ConnectType_NET.AutoSize = true;
            this.rB_ConnectType_NET.Checked = true;
            this.rB_ConnectType_NET.Font = new System.Drawing.Font("Arial", 12F);
            this.rB_ConnectType_NET.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(235)))), ((int)(((byte)(60)))));
            this.rB_ConnectType_NET.Location = new System.Drawing.Point(71, 4);
            this.rB_ConnectType_NET.Name = "rB_ConnectType_NET";
            this.rB_ConnectType_NET.Size = new System.Drawing.Size(57, 22);
            this.rB_ConnectType_NET.TabIndex = 13;
            this.rB_ConnectType_NET.TabStop = true;
            this.rB_ConnectType_NET.Text = "NET";
            this.rB_ConnectType_NET.UseVisualStyleBackColor = true;
            this.rB_ConnectType_NET.CheckedChanged += new System.EventHandler(this.rB_ConnectType_NET_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 10.5F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.label4.Location = new System.Drawing.Point(162, 852);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 16);
            this.label4.TabIndex = 16;
            this.label4.Text = "WEAVE®";
            // 
            // menuStrip
            // 
            this.menuStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.menuStrip.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.menuStrip.Location = new System.Drawing.Point(0, 50);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1153, 24);
            this.menuStrip.TabIndex = 18;
            this.menuStrip.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.oTAUpdateToolStripMenuItem,
            this.quitToolStripMenuItem,
            this.toolStripMenuItem3});
            this.toolStripMenuItem1.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(144, 20);
            this.toolStripMenuItem1.Text = "GeneralParameters";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripMenuItem4.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem4.Text = "WorkMode and Config";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem5.Text = "DeviceID and NET Config";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem6.Text = "Restore Factory Settings";
            // 
            // oTAUpdateToolStripMenuItem
            // 
            this.oTAUpdateToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.oTAUpdateToolStripMenuItem.Name = "oTAUpdateToolStripMenuItem";
            this.oTAUpdateToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.oTAUpdateToolStripMenuItem.Text = "OTA Update";
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.quitToolStripMenuItem.Text = "Quit";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem3.Text = "Parameter List";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tagGridToolStripMenuItem,
            this.tagProgrammerToolStripMenuItem});
            this.toolStripMenuItem2.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(175, 20);
            this.toolStripMenuItem2.Text = "UHF Reader Parameters";
            // 
            // tagGridToolStripMenuItem
            // 
            this.tagGridToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.tagGridToolStripMenuItem.Name = "tagGridToolStripMenuItem";
            this.tagGridToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.tagGridToolStripMenuItem.Text = "Tag Grid";
            // 
            // tagProgrammerToolStripMenuItem
            // 
            this.tagProgrammerToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.tagProgrammerToolStripMenuItem.Name = "tagProgrammerToolStripMenuItem";
            this.tagProgrammerToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.tagProgrammerToolStripMenuItem.Text = "Tag Programmer";
            // 
            // customTitleBar
            // 
            this.customTitleBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.customTitleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.customTitleBar.IconImage = ((System.Drawing.Image)(resources.GetObject("customTitleBar.IconImage")));
            this.customTitleBar.Location = new System.Drawing.Point(0, 0);
            this.customTitleBar.Name = "customTitleBar";
            this.customTitleBar.Size = new System.Drawing.Size(1153, 50);
            this.customTitleBar.TabIndex = 1;
            this.customTitleBar.TitleText = "";
            // 
            // timer_CheckMultiTagState
            // 
            this.timer_CheckMultiTagState.Enabled = true;
            this.timer_CheckMultiTagState.Interval = 1000;
            this.timer_CheckMultiTagState.Tick += new System.EventHandler(this.timer_CheckMultiTagState_Tick);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1153, 884);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.customTitleBar);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.label_Trademark);
            this.Controls.Add(this.label_DistinguishingLine);
            this.Controls.Add(this.label_DevId);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.serverActionBtn);
            this.Controls.Add(this.listView_Reader);
            this.Controls.Add(this.tagProgrammerBtn);
            this.Controls.Add(this.tagGridBtn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(254)))), ((int)(((byte)(65)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EVTALIO RFID Gateway. V1.0.0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Load += new System.EventHandler(this.Main_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button tagGridBtn;
        private System.Windows.Forms.Button tagProgrammerBtn;
        private System.Windows.Forms.ListView listView_Reader;
        private System.Windows.Forms.Button serverActionBtn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Timer timer_Search;
        private System.Windows.Forms.Timer timer_GetClientInfo;
        private System.Windows.Forms.Label label_DevId;
        private System.Windows.Forms.Label label_DistinguishingLine;
        private System.Windows.Forms.Label label_Trademark;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel2;
        private RfidDemo.AssignUtils.ViewUtils.CustomRadioButton rB_ConnectType_COM;
        private RfidDemo.AssignUtils.ViewUtils.CustomRadioButton rB_ConnectType_NET;
        private System.Windows.Forms.Label label4;
        private RfidDemo.AssignUtils.ViewUtils.CustomTitleBar customTitleBar;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem oTAUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tagGridToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tagProgrammerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.Timer timer_CheckMultiTagState;
    }
}
