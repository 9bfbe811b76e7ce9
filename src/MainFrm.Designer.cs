using System;
using ImageFmtConverter.Properties;
namespace ImageFmtConverter
{
    partial class MainFrm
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrm));
            this.btnConvert = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.txtInPath = new System.Windows.Forms.TextBox();
            this.btnGetInPath = new System.Windows.Forms.Button();
            this.txtOutPath = new System.Windows.Forms.TextBox();
            this.btnGetOutPath = new System.Windows.Forms.Button();
            this.labInPath = new System.Windows.Forms.Label();
            this.labOutPath = new System.Windows.Forms.Label();
            this.labCurFile = new System.Windows.Forms.Label();
            this.labStep = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnStop = new System.Windows.Forms.Button();
            this.progBar = new System.Windows.Forms.ProgressBar();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnConvert
            // 
            resources.ApplyResources(this.btnConvert, "btnConvert");
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // txtInPath
            // 
            this.txtInPath.AllowDrop = true;
            resources.ApplyResources(this.txtInPath, "txtInPath");
            this.txtInPath.Name = "txtInPath";
            this.txtInPath.TextChanged += new System.EventHandler(this.txtInPath_TextChanged);
            this.txtInPath.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtInPath_DragDrop);
            this.txtInPath.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtInPath_DragEnter);
            // 
            // btnGetInPath
            // 
            this.btnGetInPath.BackgroundImage = global::ImageFmtConverter.Properties.Resources.directory2;
            resources.ApplyResources(this.btnGetInPath, "btnGetInPath");
            this.btnGetInPath.Name = "btnGetInPath";
            this.btnGetInPath.UseVisualStyleBackColor = true;
            this.btnGetInPath.Click += new System.EventHandler(this.btnGetInPath_Click);
            // 
            // txtOutPath
            // 
            this.txtOutPath.AllowDrop = true;
            resources.ApplyResources(this.txtOutPath, "txtOutPath");
            this.txtOutPath.Name = "txtOutPath";
            this.txtOutPath.TextChanged += new System.EventHandler(this.txtOutPath_TextChanged);
            this.txtOutPath.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtOutPath_DragDrop);
            this.txtOutPath.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtOutPath_DragEnter);
            // 
            // btnGetOutPath
            // 
            this.btnGetOutPath.BackgroundImage = global::ImageFmtConverter.Properties.Resources.directory2;
            resources.ApplyResources(this.btnGetOutPath, "btnGetOutPath");
            this.btnGetOutPath.Name = "btnGetOutPath";
            this.btnGetOutPath.UseVisualStyleBackColor = true;
            this.btnGetOutPath.Click += new System.EventHandler(this.btnGetOutPath_Click);
            // 
            // labInPath
            // 
            resources.ApplyResources(this.labInPath, "labInPath");
            this.labInPath.Name = "labInPath";
            // 
            // labOutPath
            // 
            resources.ApplyResources(this.labOutPath, "labOutPath");
            this.labOutPath.Name = "labOutPath";
            // 
            // labCurFile
            // 
            this.labCurFile.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.labCurFile, "labCurFile");
            this.labCurFile.Name = "labCurFile";
            // 
            // labStep
            // 
            this.labStep.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.labStep, "labStep");
            this.labStep.Name = "labStep";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnStop);
            this.groupBox1.Controls.Add(this.btnConvert);
            this.groupBox1.Controls.Add(this.btnExit);
            this.groupBox1.Controls.Add(this.txtInPath);
            this.groupBox1.Controls.Add(this.btnGetInPath);
            this.groupBox1.Controls.Add(this.labOutPath);
            this.groupBox1.Controls.Add(this.txtOutPath);
            this.groupBox1.Controls.Add(this.labInPath);
            this.groupBox1.Controls.Add(this.btnGetOutPath);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnStop
            // 
            resources.ApplyResources(this.btnStop, "btnStop");
            this.btnStop.Name = "btnStop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // progBar
            // 
            resources.ApplyResources(this.progBar, "progBar");
            this.progBar.Name = "progBar";
            this.progBar.Step = 1;
            this.progBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // MainFrm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progBar);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labStep);
            this.Controls.Add(this.labCurFile);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainFrm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFrm_FormClosing);
            this.Load += new System.EventHandler(this.MainFrm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MainFrm_Paint);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.TextBox txtInPath;
        private System.Windows.Forms.Button btnGetInPath;
        private System.Windows.Forms.TextBox txtOutPath;
        private System.Windows.Forms.Button btnGetOutPath;
        private System.Windows.Forms.Label labInPath;
        private System.Windows.Forms.Label labOutPath;
        private System.Windows.Forms.Label labCurFile;
        private System.Windows.Forms.Label labStep;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.ProgressBar progBar;
    }
}
