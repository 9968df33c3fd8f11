namespace Timer
{
    partial class TimerForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer TInnerTimer;
        private System.Windows.Forms.Button BStart;
        private System.Windows.Forms.Label LMinutes;
        private System.Windows.Forms.Label LStatus;
        private System.Windows.Forms.NotifyIcon NITimer;
        private System.Windows.Forms.Button BBackground;
        private System.Windows.Forms.Button BPause;
        private System.Windows.Forms.Label LTimePassed;
        private System.Windows.Forms.Label LStartTime;
        private System.Windows.Forms.CheckBox CBTurnOffPc;
        private System.Windows.Forms.TextBox TBReason;
        private System.Windows.Forms.Label LReason;
        private System.Windows.Forms.CheckBox CBCloseMe;
        private System.Windows.Forms.Label LTargetTime;
        private System.Windows.Forms.MaskedTextBox TBTime_Hour;
        private System.Windows.Forms.MaskedTextBox TBTime_Minute;
        private System.Windows.Forms.Label LMaohao;
        private System.Windows.Forms.MaskedTextBox TBMinutes;
        


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
        /// 设计器支持所需的方法 - 不要跟踪
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimerForm));
            this.TInnerTimer = new System.Windows.Forms.Timer(this.components);
            this.BStart = new System.Windows.Forms.Button();
            this.LMinutes = new System.Windows.Forms.Label();
            this.LStatus = new System.Windows.Forms.Label();
            this.NITimer = new System.Windows.Forms.NotifyIcon(this.components);
            this.BBackground = new System.Windows.Forms.Button();
            this.BPause = new System.Windows.Forms.Button();
            this.LTimePassed = new System.Windows.Forms.Label();
            this.LStartTime = new System.Windows.Forms.Label();
            this.CBTurnOffPc = new System.Windows.Forms.CheckBox();
            this.TBReason = new System.Windows.Forms.TextBox();
            this.LReason = new System.Windows.Forms.Label();
            this.CBCloseMe = new System.Windows.Forms.CheckBox();
            this.LTargetTime = new System.Windows.Forms.Label();
            this.TBTime_Hour = new System.Windows.Forms.MaskedTextBox();
            this.TBTime_Minute = new System.Windows.Forms.MaskedTextBox();
            this.LMaohao = new System.Windows.Forms.Label();
            this.TBMinutes = new System.Windows.Forms.MaskedTextBox();
            this.SuspendLayout();
            // 
            // TInnerTimer
            // 
            this.TInnerTimer.Interval = 1000;
            this.TInnerTimer.Tick += new System.EventHandler(this.TInnerTimer_Tick);
            // 
            // BStart
            // 
            this.BStart.Location = new System.Drawing.Point(188, 4);
            this.BStart.Name = "BStart";
            this.BStart.Size = new System.Drawing.Size(90, 25);
            this.BStart.TabIndex = 5;
            this.BStart.Text = "Start";
            this.BStart.UseVisualStyleBackColor = true;
            this.BStart.Click += new System.EventHandler(this.BStart_Click);
            this.BStart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TimerForm_KeyDown);
            // 
            // LMinutes
            // 
            this.LMinutes.AutoSize = true;
            this.LMinutes.Location = new System.Drawing.Point(11, 10);
            this.LMinutes.Name = "LMinutes";
            this.LMinutes.Size = new System.Drawing.Size(47, 13);
            this.LMinutes.TabIndex = 2;
            this.LMinutes.Text = "Minutes:";
            // 
            // LStatus
            // 
            this.LStatus.AutoSize = true;
            this.LStatus.ForeColor = System.Drawing.Color.Red;
            this.LStatus.Location = new System.Drawing.Point(12, 98);
            this.LStatus.Name = "LStatus";
            this.LStatus.Size = new System.Drawing.Size(0, 13);
            this.LStatus.TabIndex = 3;
            // 
            // NITimer
            // 
            this.NITimer.Icon = ((System.Drawing.Icon)(resources.GetObject("NITimer.Icon")));
            this.NITimer.Text = "Timer to protected eyes";
            this.NITimer.Visible = true;
            this.NITimer.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.NITimer_MouseDoubleClick);
            // 
            // BBackground
            // 
            this.BBackground.Location = new System.Drawing.Point(188, 80);
            this.BBackground.Name = "BBackground";
            this.BBackground.Size = new System.Drawing.Size(90, 25);
            this.BBackground.TabIndex = 7;
            this.BBackground.Text = "BackGround";
            this.BBackground.UseVisualStyleBackColor = true;
            this.BBackground.Click += new System.EventHandler(this.BBackground_Click);
            this.BBackground.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TimerForm_KeyDown);
            // 
            // BPause
            // 
            this.BPause.Enabled = false;
            this.BPause.Location = new System.Drawing.Point(188, 43);
            this.BPause.Name = "BPause";
            this.BPause.Size = new System.Drawing.Size(90, 25);
            this.BPause.TabIndex = 6;
            this.BPause.Text = "Pause";
            this.BPause.UseVisualStyleBackColor = true;
            this.BPause.Click += new System.EventHandler(this.BPause_Click);
            this.BPause.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TimerForm_KeyDown);
            // 
            // LTimePassed
            // 
            this.LTimePassed.AutoSize = true;
            this.LTimePassed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.LTimePassed.Location = new System.Drawing.Point(12, 66);
            this.LTimePassed.Name = "LTimePassed";
            this.LTimePassed.Size = new System.Drawing.Size(0, 13);
            this.LTimePassed.TabIndex = 6;
            // 
            // LStartTime
            // 
            this.LStartTime.AutoSize = true;
            this.LStartTime.Location = new System.Drawing.Point(11, 128);
            this.LStartTime.Name = "LStartTime";
            this.LStartTime.Size = new System.Drawing.Size(0, 13);
            this.LStartTime.TabIndex = 7;
            // 
            // CBTurnOffPc
            // 
            this.CBTurnOffPc.AutoSize = true;
            this.CBTurnOffPc.Location = new System.Drawing.Point(188, 111);
            this.CBTurnOffPc.Name = "CBTurnOffPc";
            this.CBTurnOffPc.Size = new System.Drawing.Size(83, 17);
            this.CBTurnOffPc.TabIndex = 8;
            this.CBTurnOffPc.Text = "Shut down?";
            this.CBTurnOffPc.UseVisualStyleBackColor = true;
            this.CBTurnOffPc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TimerForm_KeyDown);
            // 
            // TBReason
            // 
            this.TBReason.Location = new System.Drawing.Point(71, 157);
            this.TBReason.Name = "TBReason";
            this.TBReason.Size = new System.Drawing.Size(207, 20);
            this.TBReason.TabIndex = 1;
            // 
            // LReason
            // 
            this.LReason.AutoSize = true;
            this.LReason.Location = new System.Drawing.Point(12, 160);
            this.LReason.Name = "LReason";
            this.LReason.Size = new System.Drawing.Size(47, 13);
            this.LReason.TabIndex = 10;
            this.LReason.Text = "Reason:";
            // 
            // CBCloseMe
            // 
            this.CBCloseMe.AutoSize = true;
            this.CBCloseMe.Location = new System.Drawing.Point(188, 134);
            this.CBCloseMe.Name = "CBCloseMe";
            this.CBCloseMe.Size = new System.Drawing.Size(76, 17);
            this.CBCloseMe.TabIndex = 9;
            this.CBCloseMe.Text = "Close Me?";
            this.CBCloseMe.UseVisualStyleBackColor = true;
            // 
            // LTargetTime
            // 
            this.LTargetTime.AutoSize = true;
            this.LTargetTime.Location = new System.Drawing.Point(11, 36);
            this.LTargetTime.Name = "LTargetTime";
            this.LTargetTime.Size = new System.Drawing.Size(33, 13);
            this.LTargetTime.TabIndex = 2;
            this.LTargetTime.Text = "Time:";
            // 
            // TBTime_Hour
            // 
            this.TBTime_Hour.AllowPromptAsInput = false;
            this.TBTime_Hour.Location = new System.Drawing.Point(71, 33);
            this.TBTime_Hour.Mask = "99";
            this.TBTime_Hour.Name = "TBTime_Hour";
            this.TBTime_Hour.PromptChar = ' ';
            this.TBTime_Hour.Size = new System.Drawing.Size(43, 20);
            this.TBTime_Hour.TabIndex = 3;
            // 
            // TBTime_Minute
            // 
            this.TBTime_Minute.AllowPromptAsInput = false;
            this.TBTime_Minute.Location = new System.Drawing.Point(135, 33);
            this.TBTime_Minute.Mask = "99";
            this.TBTime_Minute.Name = "TBTime_Minute";
            this.TBTime_Minute.PromptChar = ' ';
            this.TBTime_Minute.Size = new System.Drawing.Size(44, 20);
            this.TBTime_Minute.TabIndex = 4;
            this.TBTime_Minute.ValidatingType = typeof(System.DateTime);
            // 
            // LMaohao
            // 
            this.LMaohao.AutoSize = true;
            this.LMaohao.Location = new System.Drawing.Point(120, 36);
            this.LMaohao.Name = "LMaohao";
            this.LMaohao.Size = new System.Drawing.Size(10, 13);
            this.LMaohao.TabIndex = 11;
            this.LMaohao.Text = ":";
            // 
            // TBMinutes
            // 
            this.TBMinutes.AllowPromptAsInput = false;
            this.TBMinutes.Location = new System.Drawing.Point(71, 7);
            this.TBMinutes.Mask = "99999";
            this.TBMinutes.Name = "TBMinutes";
            this.TBMinutes.PromptChar = ' ';
            this.TBMinutes.Size = new System.Drawing.Size(111, 20);
            this.TBMinutes.TabIndex = 2;
            this.TBMinutes.ValidatingType = typeof(int);
            // 
            // TimerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 189);
            this.Controls.Add(this.LMaohao);
            this.Controls.Add(this.TBTime_Minute);
            this.Controls.Add(this.TBTime_Hour);
            this.Controls.Add(this.TBMinutes);
            this.Controls.Add(this.CBCloseMe);
            this.Controls.Add(this.LReason);
            this.Controls.Add(this.TBReason);
            this.Controls.Add(this.CBTurnOffPc);
            this.Controls.Add(this.LStartTime);
            this.Controls.Add(this.LTimePassed);
            this.Controls.Add(this.BPause);
            this.Controls.Add(this.BBackground);
            this.Controls.Add(this.LTargetTime);
            this.Controls.Add(this.LStatus);
            this.Controls.Add(this.LMinutes);
            this.Controls.Add(this.BStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "TimerForm";
            this.Text = "Timer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TimerForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TimerForm_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
