namespace SocialAutoBot
{
    partial class frmYouTubeDownloader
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmYouTubeDownloader));
            this.cmbYouTubeDownLoadVideo = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNoOfCount = new System.Windows.Forms.TextBox();
            this.btnProcessStart = new System.Windows.Forms.Button();
            this.btnStopProcess = new System.Windows.Forms.Button();
            this.textviewYouTubeDownLoader = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbYouTubeDownLoadVideo
            // 
            this.cmbYouTubeDownLoadVideo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbYouTubeDownLoadVideo.FormattingEnabled = true;
            this.cmbYouTubeDownLoadVideo.Items.AddRange(new object[] {
            "http://bestofyoutube.com",
            "http://devour.com"});
            this.cmbYouTubeDownLoadVideo.Location = new System.Drawing.Point(173, 40);
            this.cmbYouTubeDownLoadVideo.Name = "cmbYouTubeDownLoadVideo";
            this.cmbYouTubeDownLoadVideo.Size = new System.Drawing.Size(111, 21);
            this.cmbYouTubeDownLoadVideo.TabIndex = 13;
            this.cmbYouTubeDownLoadVideo.SelectedIndexChanged += new System.EventHandler(this.cmbYouTubeDownLoadVideo_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "DownLoad Video Url Using  :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(300, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "Count   :  ";
            // 
            // txtNoOfCount
            // 
            this.txtNoOfCount.Location = new System.Drawing.Point(359, 41);
            this.txtNoOfCount.Name = "txtNoOfCount";
            this.txtNoOfCount.Size = new System.Drawing.Size(52, 20);
            this.txtNoOfCount.TabIndex = 17;
            this.txtNoOfCount.Text = "50";
            // 
            // btnProcessStart
            // 
            this.btnProcessStart.Location = new System.Drawing.Point(141, 29);
            this.btnProcessStart.Name = "btnProcessStart";
            this.btnProcessStart.Size = new System.Drawing.Size(145, 23);
            this.btnProcessStart.TabIndex = 22;
            this.btnProcessStart.Text = "Start";
            this.btnProcessStart.UseVisualStyleBackColor = true;
            this.btnProcessStart.Click += new System.EventHandler(this.btnProcessStart_Click);
            // 
            // btnStopProcess
            // 
            this.btnStopProcess.Location = new System.Drawing.Point(322, 29);
            this.btnStopProcess.Name = "btnStopProcess";
            this.btnStopProcess.Size = new System.Drawing.Size(153, 23);
            this.btnStopProcess.TabIndex = 23;
            this.btnStopProcess.Text = "Stop";
            this.btnStopProcess.UseVisualStyleBackColor = true;
            this.btnStopProcess.Click += new System.EventHandler(this.btnStopProcess_Click);
            // 
            // textviewYouTubeDownLoader
            // 
            this.textviewYouTubeDownLoader.FormattingEnabled = true;
            this.textviewYouTubeDownLoader.Location = new System.Drawing.Point(6, 12);
            this.textviewYouTubeDownLoader.Name = "textviewYouTubeDownLoader";
            this.textviewYouTubeDownLoader.Size = new System.Drawing.Size(574, 82);
            this.textviewYouTubeDownLoader.TabIndex = 25;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textviewYouTubeDownLoader);
            this.groupBox1.Location = new System.Drawing.Point(0, 193);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(586, 100);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Process Logger";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBox1);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.cmbYouTubeDownLoadVideo);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtNoOfCount);
            this.groupBox2.Location = new System.Drawing.Point(2, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(582, 86);
            this.groupBox2.TabIndex = 27;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Input Settings";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(461, 44);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(82, 17);
            this.checkBox1.TabIndex = 18;
            this.checkBox1.Text = "Export Data";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnProcessStart);
            this.groupBox3.Controls.Add(this.btnStopProcess);
            this.groupBox3.Location = new System.Drawing.Point(3, 110);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(580, 77);
            this.groupBox3.TabIndex = 28;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Submit Action";
            // 
            // frmYouTubeDownloader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(173)))), ((int)(((byte)(239)))));
            this.ClientSize = new System.Drawing.Size(589, 297);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmYouTubeDownloader";
            this.Text = "YouTubeDownloader";
            this.Load += new System.EventHandler(this.frmYouTubeDownloader_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ComboBox cmbYouTubeDownLoadVideo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtNoOfCount;
        private System.Windows.Forms.Button btnProcessStart;
        private System.Windows.Forms.Button btnStopProcess;
        private System.Windows.Forms.ListBox textviewYouTubeDownLoader;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
