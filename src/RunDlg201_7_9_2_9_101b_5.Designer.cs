namespace SingleChannelECG
{
    partial class RunDlg201_7_9_2_9_101b_5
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelSetting = new System.Windows.Forms.Label();
            this.groupBoxTimer = new System.Windows.Forms.GroupBox();
            this.txtSeconds = new System.Windows.Forms.TextBox();
            this.labelSeconds = new System.Windows.Forms.Label();
            this.btnStop = new System.Windows.Forms.Button();
            this.labelRange = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelPass = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbtnDisplay4 = new System.Windows.Forms.RadioButton();
            this.rbtnDisplay10 = new System.Windows.Forms.RadioButton();
            this.rbtnDisplay20 = new System.Windows.Forms.RadioButton();
            this.btnFinish = new System.Windows.Forms.Button();
            this.timerCountdown = new System.Windows.Forms.Timer(this.components);
            this.timerBlink = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBoxTimer.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelSetting);
            this.groupBox1.Controls.Add(this.groupBoxTimer);
            this.groupBox1.Controls.Add(this.labelRange);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(460, 142);
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Setting";
            // 
            // labelSetting
            // 
            this.labelSetting.Location = new System.Drawing.Point(10, 20);
            this.labelSetting.Name = "labelSetting";
            this.labelSetting.Size = new System.Drawing.Size(440, 48);
            // 
            // groupBoxTimer
            // 
            this.groupBoxTimer.Controls.Add(this.txtSeconds);
            this.groupBoxTimer.Controls.Add(this.labelSeconds);
            this.groupBoxTimer.Controls.Add(this.btnStop);
            this.groupBoxTimer.Location = new System.Drawing.Point(10, 70);
            this.groupBoxTimer.Name = "groupBoxTimer";
            this.groupBoxTimer.Size = new System.Drawing.Size(250, 64);
            this.groupBoxTimer.TabStop = false;
            // 
            // txtSeconds
            // 
            this.txtSeconds.ForeColor = System.Drawing.Color.Red;
            this.txtSeconds.Location = new System.Drawing.Point(10, 28);
            this.txtSeconds.Name = "txtSeconds";
            this.txtSeconds.ReadOnly = true;
            this.txtSeconds.TabStop = false;
            this.txtSeconds.Size = new System.Drawing.Size(70, 22);
            // 
            // labelSeconds
            // 
            this.labelSeconds.Location = new System.Drawing.Point(86, 31);
            this.labelSeconds.Name = "labelSeconds";
            this.labelSeconds.Size = new System.Drawing.Size(60, 20);
            this.labelSeconds.Text = "Seconds";
            // 
            // btnStop
            // 
            this.btnStop.Enabled = false;
            this.btnStop.Location = new System.Drawing.Point(150, 22);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(90, 30);
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // labelRange
            // 
            this.labelRange.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelRange.Location = new System.Drawing.Point(270, 78);
            this.labelRange.Name = "labelRange";
            this.labelRange.Size = new System.Drawing.Size(180, 48);
            this.labelRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelPass);
            this.groupBox2.ForeColor = System.Drawing.Color.Blue;
            this.groupBox2.Location = new System.Drawing.Point(12, 160);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(460, 96);
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Pass Criterion";
            // 
            // labelPass
            // 
            this.labelPass.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelPass.Location = new System.Drawing.Point(10, 22);
            this.labelPass.Name = "labelPass";
            this.labelPass.Size = new System.Drawing.Size(440, 66);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbtnDisplay4);
            this.groupBox3.Controls.Add(this.rbtnDisplay10);
            this.groupBox3.Controls.Add(this.rbtnDisplay20);
            this.groupBox3.Location = new System.Drawing.Point(12, 262);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(340, 50);
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Display";
            // 
            // rbtnDisplay4
            // 
            this.rbtnDisplay4.Location = new System.Drawing.Point(10, 20);
            this.rbtnDisplay4.Name = "rbtnDisplay4";
            this.rbtnDisplay4.Size = new System.Drawing.Size(100, 24);
            this.rbtnDisplay4.Text = "4 mV";
            this.rbtnDisplay4.CheckedChanged += new System.EventHandler(this.rbtnDisplay_Change);
            // 
            // rbtnDisplay10
            // 
            this.rbtnDisplay10.Location = new System.Drawing.Point(120, 20);
            this.rbtnDisplay10.Name = "rbtnDisplay10";
            this.rbtnDisplay10.Size = new System.Drawing.Size(100, 24);
            this.rbtnDisplay10.Text = "10 mV";
            this.rbtnDisplay10.CheckedChanged += new System.EventHandler(this.rbtnDisplay_Change);
            // 
            // rbtnDisplay20
            // 
            this.rbtnDisplay20.Location = new System.Drawing.Point(230, 20);
            this.rbtnDisplay20.Name = "rbtnDisplay20";
            this.rbtnDisplay20.Size = new System.Drawing.Size(100, 24);
            this.rbtnDisplay20.Text = "20 mV";
            this.rbtnDisplay20.CheckedChanged += new System.EventHandler(this.rbtnDisplay_Change);
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(372, 278);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(100, 30);
            this.btnFinish.Text = "Finish";
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // timerCountdown
            // 
            this.timerCountdown.Enabled = true;
            this.timerCountdown.Interval = 1000;
            this.timerCountdown.Tick += new System.EventHandler(this.timerCountdown_Tick);
            // 
            // timerBlink
            // 
            this.timerBlink.Interval = 500;
            this.timerBlink.Tick += new System.EventHandler(this.timerBlink_Tick);
            // 
            // RunDlg201_7_9_2_9_101b_5
            // 
            this.ClientSize = new System.Drawing.Size(484, 324);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnFinish);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RunDlg201_7_9_2_9_101b_5";
            this.Text = "201.7.9.2.9.101 b) 5) Response time to change in heart rate";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RunDlg_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBoxTimer.ResumeLayout(false);
            this.groupBoxTimer.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelSetting;
        private System.Windows.Forms.GroupBox groupBoxTimer;
        private System.Windows.Forms.TextBox txtSeconds;
        private System.Windows.Forms.Label labelSeconds;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Label labelRange;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label labelPass;
        private System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.RadioButton rbtnDisplay4;
        public System.Windows.Forms.RadioButton rbtnDisplay10;
        public System.Windows.Forms.RadioButton rbtnDisplay20;
        private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.Timer timerCountdown;
        private System.Windows.Forms.Timer timerBlink;
    }
}
