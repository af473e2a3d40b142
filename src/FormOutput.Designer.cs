namespace LinkCheck
{
    partial class FormOutput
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.PB = new System.Windows.Forms.ProgressBar();
            this.LB_Process = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // PB
            // 
            this.PB.Location = new System.Drawing.Point(12, 40);
            this.PB.Name = "PB";
            this.PB.Size = new System.Drawing.Size(360, 23);
            this.PB.TabIndex = 0;
            // 
            // LB_Process
            // 
            this.LB_Process.AutoSize = true;
            this.LB_Process.Location = new System.Drawing.Point(12, 15);
            this.LB_Process.Name = "LB_Process";
            this.LB_Process.Size = new System.Drawing.Size(91, 14);
            this.LB_Process.TabIndex = 1;
            this.LB_Process.Text = "正在执行导出";
            // 
            // FormOutput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 80);
            this.Controls.Add(this.LB_Process);
            this.Controls.Add(this.PB);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOutput";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导出数据";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.ProgressBar PB;
        public System.Windows.Forms.Label LB_Process;
    }
}
