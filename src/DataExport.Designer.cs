namespace telmeren.Ikelo.DataExport
{
    partial class DataExport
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
            this.btnRootFolder = new System.Windows.Forms.Button();
            this.txtRootFolder = new System.Windows.Forms.TextBox();
            this.txtExportTo = new System.Windows.Forms.TextBox();
            this.btnExportTo = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.btnStart = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblCurrent = new System.Windows.Forms.Label();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.lblSummary = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rHTML = new System.Windows.Forms.RadioButton();
            this.rCSV = new System.Windows.Forms.RadioButton();
            this.pSaveImages = new System.Windows.Forms.Panel();
            this.chkSaveImages = new System.Windows.Forms.CheckBox();
            this.pBodyParameters = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkIncludeSpecial = new System.Windows.Forms.CheckBox();
            this.chkIncludeError = new System.Windows.Forms.CheckBox();
            this.chkIncludeNotChecked = new System.Windows.Forms.CheckBox();
            this.txtLog = new telmeren.Winforms.Controls.ThreadSafe.TextBox();
            this.pClientParameters = new System.Windows.Forms.Panel();
            this.chkAllClientParameters = new System.Windows.Forms.CheckBox();
            this.chkAllBodyParameters = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.pSaveImages.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRootFolder
            // 
            this.btnRootFolder.Location = new System.Drawing.Point(12, 12);
            this.btnRootFolder.Name = "btnRootFolder";
            this.btnRootFolder.Size = new System.Drawing.Size(75, 23);
            this.btnRootFolder.TabIndex = 0;
            this.btnRootFolder.Text = "root folder";
            this.btnRootFolder.UseVisualStyleBackColor = true;
            this.btnRootFolder.Click += new System.EventHandler(this.btnRootFolder_Click);
            // 
            // txtRootFolder
            // 
            this.txtRootFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRootFolder.Location = new System.Drawing.Point(93, 14);
            this.txtRootFolder.Name = "txtRootFolder";
            this.txtRootFolder.Size = new System.Drawing.Size(997, 20);
            this.txtRootFolder.TabIndex = 1;
            // 
            // txtExportTo
            // 
            this.txtExportTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExportTo.Location = new System.Drawing.Point(93, 41);
            this.txtExportTo.Name = "txtExportTo";
            this.txtExportTo.Size = new System.Drawing.Size(997, 20);
            this.txtExportTo.TabIndex = 3;
            // 
            // btnExportTo
            // 
            this.btnExportTo.Location = new System.Drawing.Point(12, 39);
            this.btnExportTo.Name = "btnExportTo";
            this.btnExportTo.Size = new System.Drawing.Size(75, 23);
            this.btnExportTo.TabIndex = 2;
            this.btnExportTo.Text = "export to";
            this.btnExportTo.UseVisualStyleBackColor = true;
            this.btnExportTo.Click += new System.EventHandler(this.btnExportTo_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "csv";
            this.saveFileDialog.Filter = "CSV File|*.txt|HTML File|*.html";
            this.saveFileDialog.RestoreDirectory = true;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(12, 118);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 4;
            this.btnStart.Text = "start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(93, 118);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(997, 23);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 5;
            // 
            // lblCurrent
            // 
            this.lblCurrent.Location = new System.Drawing.Point(12, 147);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new System.Drawing.Size(525, 16);
            this.lblCurrent.TabIndex = 6;
            this.lblCurrent.Text = "label1";
            this.lblCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // lblSummary
            // 
            this.lblSummary.Location = new System.Drawing.Point(12, 163);
            this.lblSummary.Name = "lblSummary";
            this.lblSummary.Size = new System.Drawing.Size(525, 16);
            this.lblSummary.TabIndex = 7;
            this.lblSummary.Text = "label1";
            this.lblSummary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "export format";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rHTML);
            this.panel1.Controls.Add(this.rCSV);
            this.panel1.Controls.Add(this.pSaveImages);
            this.panel1.Location = new System.Drawing.Point(93, 67);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(315, 29);
            this.panel1.TabIndex = 10;
            // 
            // rHTML
            // 
            this.rHTML.AutoSize = true;
            this.rHTML.Location = new System.Drawing.Point(79, 6);
            this.rHTML.Name = "rHTML";
            this.rHTML.Size = new System.Drawing.Size(55, 17);
            this.rHTML.TabIndex = 2;
            this.rHTML.Text = "HTML";
            this.rHTML.UseVisualStyleBackColor = true;
            this.rHTML.CheckedChanged += new System.EventHandler(this.rHTML_CheckedChanged);
            // 
            // rCSV
            // 
            this.rCSV.AutoSize = true;
            this.rCSV.Checked = true;
            this.rCSV.Location = new System.Drawing.Point(3, 6);
            this.rCSV.Name = "rCSV";
            this.rCSV.Size = new System.Drawing.Size(46, 17);
            this.rCSV.TabIndex = 1;
            this.rCSV.TabStop = true;
            this.rCSV.Text = "CSV";
            this.rCSV.UseVisualStyleBackColor = true;
            // 
            // pSaveImages
            // 
            this.pSaveImages.Controls.Add(this.chkSaveImages);
            this.pSaveImages.Enabled = false;
            this.pSaveImages.Location = new System.Drawing.Point(163, 3);
            this.pSaveImages.Name = "pSaveImages";
            this.pSaveImages.Size = new System.Drawing.Size(148, 23);
            this.pSaveImages.TabIndex = 0;
            // 
            // chkSaveImages
            // 
            this.chkSaveImages.AutoSize = true;
            this.chkSaveImages.Checked = true;
            this.chkSaveImages.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSaveImages.Location = new System.Drawing.Point(7, 4);
            this.chkSaveImages.Name = "chkSaveImages";
            this.chkSaveImages.Size = new System.Drawing.Size(98, 17);
            this.chkSaveImages.TabIndex = 0;
            this.chkSaveImages.Text = "SAVE IMAGES";
            this.chkSaveImages.UseVisualStyleBackColor = true;
            // 
            // pBodyParameters
            // 
            this.pBodyParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pBodyParameters.AutoScroll = true;
            this.pBodyParameters.Location = new System.Drawing.Point(912, 191);
            this.pBodyParameters.Name = "pBodyParameters";
            this.pBodyParameters.Size = new System.Drawing.Size(179, 263);
            this.pBodyParameters.TabIndex = 11;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkIncludeSpecial);
            this.groupBox1.Controls.Add(this.chkIncludeError);
            this.groupBox1.Controls.Add(this.chkIncludeNotChecked);
            this.groupBox1.Location = new System.Drawing.Point(456, 67);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(415, 45);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "INCLUDE";
            // 
            // chkIncludeSpecial
            // 
            this.chkIncludeSpecial.AutoSize = true;
            this.chkIncludeSpecial.Location = new System.Drawing.Point(253, 21);
            this.chkIncludeSpecial.Name = "chkIncludeSpecial";
            this.chkIncludeSpecial.Size = new System.Drawing.Size(70, 17);
            this.chkIncludeSpecial.TabIndex = 2;
            this.chkIncludeSpecial.Text = "SPECIAL";
            this.chkIncludeSpecial.UseVisualStyleBackColor = true;
            // 
            // chkIncludeError
            // 
            this.chkIncludeError.AutoSize = true;
            this.chkIncludeError.Location = new System.Drawing.Point(157, 21);
            this.chkIncludeError.Name = "chkIncludeError";
            this.chkIncludeError.Size = new System.Drawing.Size(65, 17);
            this.chkIncludeError.TabIndex = 1;
            this.chkIncludeError.Text = "ERROR";
            this.chkIncludeError.UseVisualStyleBackColor = true;
            // 
            // chkIncludeNotChecked
            // 
            this.chkIncludeNotChecked.AutoSize = true;
            this.chkIncludeNotChecked.Location = new System.Drawing.Point(23, 21);
            this.chkIncludeNotChecked.Name = "chkIncludeNotChecked";
            this.chkIncludeNotChecked.Size = new System.Drawing.Size(103, 17);
            this.chkIncludeNotChecked.TabIndex = 0;
            this.chkIncludeNotChecked.Text = "NOT CHECKED";
            this.chkIncludeNotChecked.UseVisualStyleBackColor = true;
            // 
            // txtLog
            // 
            this.txtLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLog.Location = new System.Drawing.Point(15, 191);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.Size = new System.Drawing.Size(705, 263);
            this.txtLog.TabIndex = 8;
            this.txtLog.TextChanged += new System.EventHandler(this.txtLog_TextChanged);
            // 
            // pClientParameters
            // 
            this.pClientParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pClientParameters.AutoScroll = true;
            this.pClientParameters.Location = new System.Drawing.Point(727, 191);
            this.pClientParameters.Name = "pClientParameters";
            this.pClientParameters.Size = new System.Drawing.Size(179, 263);
            this.pClientParameters.TabIndex = 13;
            // 
            // chkAllClientParameters
            // 
            this.chkAllClientParameters.AutoSize = true;
            this.chkAllClientParameters.Checked = true;
            this.chkAllClientParameters.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAllClientParameters.Location = new System.Drawing.Point(732, 173);
            this.chkAllClientParameters.Name = "chkAllClientParameters";
            this.chkAllClientParameters.Size = new System.Drawing.Size(15, 14);
            this.chkAllClientParameters.TabIndex = 14;
            this.chkAllClientParameters.UseVisualStyleBackColor = true;
            this.chkAllClientParameters.CheckedChanged += new System.EventHandler(this.chkAllClientParameters_CheckedChanged);
            // 
            // chkAllBodyParameters
            // 
            this.chkAllBodyParameters.AutoSize = true;
            this.chkAllBodyParameters.Checked = true;
            this.chkAllBodyParameters.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAllBodyParameters.Location = new System.Drawing.Point(917, 173);
            this.chkAllBodyParameters.Name = "chkAllBodyParameters";
            this.chkAllBodyParameters.Size = new System.Drawing.Size(15, 14);
            this.chkAllBodyParameters.TabIndex = 15;
            this.chkAllBodyParameters.UseVisualStyleBackColor = true;
            this.chkAllBodyParameters.CheckedChanged += new System.EventHandler(this.chkAllBodyParameters_CheckedChanged);
            // 
            // DataExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1103, 466);
            this.Controls.Add(this.chkAllBodyParameters);
            this.Controls.Add(this.chkAllClientParameters);
            this.Controls.Add(this.pClientParameters);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pBodyParameters);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.lblSummary);
            this.Controls.Add(this.lblCurrent);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.txtExportTo);
            this.Controls.Add(this.btnExportTo);
            this.Controls.Add(this.txtRootFolder);
            this.Controls.Add(this.btnRootFolder);
            this.Name = "DataExport";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Main_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pSaveImages.ResumeLayout(false);
            this.pSaveImages.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnRootFolder;
        private System.Windows.Forms.TextBox txtRootFolder;
        private System.Windows.Forms.TextBox txtExportTo;
        private System.Windows.Forms.Button btnExportTo;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblCurrent;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.Label lblSummary;
        private telmeren.Winforms.Controls.ThreadSafe.TextBox txtLog;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rHTML;
        private System.Windows.Forms.RadioButton rCSV;
        private System.Windows.Forms.Panel pSaveImages;
        private System.Windows.Forms.CheckBox chkSaveImages;
        private System.Windows.Forms.Panel pBodyParameters;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkIncludeSpecial;
        private System.Windows.Forms.CheckBox chkIncludeError;
        private System.Windows.Forms.CheckBox chkIncludeNotChecked;
        private System.Windows.Forms.Panel pClientParameters;
        private System.Windows.Forms.CheckBox chkAllClientParameters;
        private System.Windows.Forms.CheckBox chkAllBodyParameters;
    }
}
