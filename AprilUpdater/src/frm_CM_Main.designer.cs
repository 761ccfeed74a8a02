namespace April.Updater
{
    partial class frm_CM_Main
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new System.Windows.Forms.Panel();
            gbProgBar = new System.Windows.Forms.GroupBox();
            pgBar = new System.Windows.Forms.ProgressBar();
            panel2 = new System.Windows.Forms.Panel();
            gbApsLog = new System.Windows.Forms.GroupBox();
            tbLog = new System.Windows.Forms.TextBox();
            panel3 = new System.Windows.Forms.Panel();
            gbApsErr = new System.Windows.Forms.GroupBox();
            tbErr = new System.Windows.Forms.TextBox();
            panel1.SuspendLayout();
            gbProgBar.SuspendLayout();
            panel2.SuspendLayout();
            gbApsLog.SuspendLayout();
            panel3.SuspendLayout();
            gbApsErr.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(gbProgBar);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1305, 55);
            panel1.TabIndex = 0;
            // 
            // gbProgBar
            // 
            gbProgBar.Controls.Add(pgBar);
            gbProgBar.Dock = System.Windows.Forms.DockStyle.Fill;
            gbProgBar.Location = new System.Drawing.Point(0, 0);
            gbProgBar.Name = "gbProgBar";
            gbProgBar.Size = new System.Drawing.Size(1305, 55);
            gbProgBar.TabIndex = 1;
            gbProgBar.TabStop = false;
            gbProgBar.Text = "box";
            // 
            // pgBar
            // 
            pgBar.Dock = System.Windows.Forms.DockStyle.Fill;
            pgBar.Location = new System.Drawing.Point(3, 21);
            pgBar.Name = "pgBar";
            pgBar.Size = new System.Drawing.Size(1299, 31);
            pgBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            pgBar.TabIndex = 0;
            // 
            // panel2
            // 
            panel2.Controls.Add(gbApsLog);
            panel2.Dock = System.Windows.Forms.DockStyle.Left;
            panel2.Location = new System.Drawing.Point(0, 55);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(861, 562);
            panel2.TabIndex = 1;
            // 
            // gbApsLog
            // 
            gbApsLog.Controls.Add(tbLog);
            gbApsLog.Dock = System.Windows.Forms.DockStyle.Fill;
            gbApsLog.Location = new System.Drawing.Point(0, 0);
            gbApsLog.Name = "gbApsLog";
            gbApsLog.Size = new System.Drawing.Size(861, 562);
            gbApsLog.TabIndex = 1;
            gbApsLog.TabStop = false;
            gbApsLog.Text = "box";
            // 
            // tbLog
            // 
            tbLog.Dock = System.Windows.Forms.DockStyle.Fill;
            tbLog.Location = new System.Drawing.Point(3, 21);
            tbLog.Multiline = true;
            tbLog.Name = "tbLog";
            tbLog.ReadOnly = true;
            tbLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            tbLog.Size = new System.Drawing.Size(855, 538);
            tbLog.TabIndex = 0;
            // 
            // panel3
            // 
            panel3.Controls.Add(gbApsErr);
            panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            panel3.Location = new System.Drawing.Point(861, 55);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(444, 562);
            panel3.TabIndex = 2;
            // 
            // gbApsErr
            // 
            gbApsErr.Controls.Add(tbErr);
            gbApsErr.Dock = System.Windows.Forms.DockStyle.Fill;
            gbApsErr.Location = new System.Drawing.Point(0, 0);
            gbApsErr.Name = "gbApsErr";
            gbApsErr.Size = new System.Drawing.Size(444, 562);
            gbApsErr.TabIndex = 2;
            gbApsErr.TabStop = false;
            gbApsErr.Text = "box";
            // 
            // tbErr
            // 
            tbErr.Dock = System.Windows.Forms.DockStyle.Fill;
            tbErr.Location = new System.Drawing.Point(3, 21);
            tbErr.Multiline = true;
            tbErr.Name = "tbErr";
            tbErr.ReadOnly = true;
            tbErr.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            tbErr.Size = new System.Drawing.Size(438, 538);
            tbErr.TabIndex = 1;
            // 
            // frm_CM_Main
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(1305, 617);
            Controls.Add(panel3);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Font = new System.Drawing.Font("맑은 고딕", 10F);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "frm_CM_Main";
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Updater";
            panel1.ResumeLayout(false);
            gbProgBar.ResumeLayout(false);
            panel2.ResumeLayout(false);
            gbApsLog.ResumeLayout(false);
            gbApsLog.PerformLayout();
            panel3.ResumeLayout(false);
            gbApsErr.ResumeLayout(false);
            gbApsErr.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ProgressBar pgBar;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox tbLog;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox tbErr;
        private System.Windows.Forms.GroupBox gbApsLog;
        private System.Windows.Forms.GroupBox gbApsErr;
        private System.Windows.Forms.GroupBox gbProgBar;
    }
}
