namespace SocialAutoBot
{
    partial class frmProxy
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProxy));
            this.lstloggerProxy = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.txtUploadProxy = new System.Windows.Forms.TextBox();
            this.btnRefreshProxyDGV = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.btnStartCheckingProxy = new System.Windows.Forms.Button();
            this.btnStopProxyChecking = new System.Windows.Forms.Button();
            this.btnUploadProxy = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.dataGridViewProxy = new System.Windows.Forms.DataGridView();
            this.groupBox1.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProxy)).BeginInit();
            this.SuspendLayout();
            // 
            // lstloggerProxy
            // 
            this.lstloggerProxy.FormattingEnabled = true;
            this.lstloggerProxy.Location = new System.Drawing.Point(6, 12);
            this.lstloggerProxy.Name = "lstloggerProxy";
            this.lstloggerProxy.Size = new System.Drawing.Size(686, 56);
            this.lstloggerProxy.TabIndex = 25;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lstloggerProxy);
            this.groupBox1.Location = new System.Drawing.Point(6, 217);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(698, 76);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Process Logger";
            // 
            // groupBox10
            // 
            this.groupBox10.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox10.Controls.Add(this.btnDelete);
            this.groupBox10.Controls.Add(this.txtUploadProxy);
            this.groupBox10.Controls.Add(this.btnRefreshProxyDGV);
            this.groupBox10.Controls.Add(this.label3);
            this.groupBox10.Controls.Add(this.btnStartCheckingProxy);
            this.groupBox10.Controls.Add(this.btnStopProxyChecking);
            this.groupBox10.Controls.Add(this.btnUploadProxy);
            this.groupBox10.Location = new System.Drawing.Point(6, 12);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(698, 92);
            this.groupBox10.TabIndex = 19;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Setting/Submit Action";
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(580, 39);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(82, 23);
            this.btnDelete.TabIndex = 10;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // txtUploadProxy
            // 
            this.txtUploadProxy.Location = new System.Drawing.Point(74, 41);
            this.txtUploadProxy.Name = "txtUploadProxy";
            this.txtUploadProxy.ReadOnly = true;
            this.txtUploadProxy.Size = new System.Drawing.Size(151, 20);
            this.txtUploadProxy.TabIndex = 4;
            // 
            // btnRefreshProxyDGV
            // 
            this.btnRefreshProxyDGV.Location = new System.Drawing.Point(319, 39);
            this.btnRefreshProxyDGV.Name = "btnRefreshProxyDGV";
            this.btnRefreshProxyDGV.Size = new System.Drawing.Size(82, 23);
            this.btnRefreshProxyDGV.TabIndex = 5;
            this.btnRefreshProxyDGV.Text = "Refresh";
            this.btnRefreshProxyDGV.UseVisualStyleBackColor = true;
            this.btnRefreshProxyDGV.Click += new System.EventHandler(this.button2_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Proxy Path:";
            // 
            // btnStartCheckingProxy
            // 
            this.btnStartCheckingProxy.Location = new System.Drawing.Point(404, 39);
            this.btnStartCheckingProxy.Name = "btnStartCheckingProxy";
            this.btnStartCheckingProxy.Size = new System.Drawing.Size(82, 23);
            this.btnStartCheckingProxy.TabIndex = 6;
            this.btnStartCheckingProxy.Text = "Start";
            this.btnStartCheckingProxy.UseVisualStyleBackColor = true;
            this.btnStartCheckingProxy.Click += new System.EventHandler(this.btnStartCheckingProxy_Click);
            // 
            // btnStopProxyChecking
            // 
            this.btnStopProxyChecking.Location = new System.Drawing.Point(492, 39);
            this.btnStopProxyChecking.Name = "btnStopProxyChecking";
            this.btnStopProxyChecking.Size = new System.Drawing.Size(82, 23);
            this.btnStopProxyChecking.TabIndex = 8;
            this.btnStopProxyChecking.Text = "Stop";
            this.btnStopProxyChecking.UseVisualStyleBackColor = true;
            this.btnStopProxyChecking.Click += new System.EventHandler(this.btnStopProxyChecking_Click);
            // 
            // btnUploadProxy
            // 
            this.btnUploadProxy.Location = new System.Drawing.Point(231, 39);
            this.btnUploadProxy.Name = "btnUploadProxy";
            this.btnUploadProxy.Size = new System.Drawing.Size(82, 23);
            this.btnUploadProxy.TabIndex = 7;
            this.btnUploadProxy.Text = "Upload";
            this.btnUploadProxy.UseVisualStyleBackColor = true;
            this.btnUploadProxy.Click += new System.EventHandler(this.btnUploadProxy_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox9.Controls.Add(this.dataGridViewProxy);
            this.groupBox9.Location = new System.Drawing.Point(6, 103);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(698, 108);
            this.groupBox9.TabIndex = 27;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Proxy";
            // 
            // dataGridViewProxy
            // 
            this.dataGridViewProxy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewProxy.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewProxy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewProxy.Location = new System.Drawing.Point(6, 19);
            this.dataGridViewProxy.Name = "dataGridViewProxy";
            this.dataGridViewProxy.ReadOnly = true;
            this.dataGridViewProxy.Size = new System.Drawing.Size(686, 82);
            this.dataGridViewProxy.TabIndex = 0;
            // 
            // frmProxy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(173)))), ((int)(((byte)(239)))));
            this.ClientSize = new System.Drawing.Size(716, 297);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmProxy";
            this.Text = "Proxy Settings";
            this.Load += new System.EventHandler(this.frmProxy_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProxy)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox lstloggerProxy;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.TextBox txtUploadProxy;
        private System.Windows.Forms.Button btnRefreshProxyDGV;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnStartCheckingProxy;
        private System.Windows.Forms.Button btnStopProxyChecking;
        private System.Windows.Forms.Button btnUploadProxy;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.DataGridView dataGridViewProxy;
    }
}
