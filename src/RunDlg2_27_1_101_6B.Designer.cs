namespace SingleChannelECG
{
    partial class RunDlg2_27_1_101_6B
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
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelPass = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbtnDisplay4 = new System.Windows.Forms.RadioButton();
            this.rbtnDisplay10 = new System.Windows.Forms.RadioButton();
            this.rbtnDisplay20 = new System.Windows.Forms.RadioButton();
            this.btnFinish = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtElapsed = new System.Windows.Forms.TextBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.timerTest = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelSetting);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(460, 76);
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Setting";
            // 
            // labelSetting
            // 
            this.labelSetting.Location = new System.Drawing.Point(10, 22);
            this.labelSetting.Name = "labelSetting";
            this.labelSetting.Size = new System.Drawing.Size(440, 48);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtElapsed);
            this.groupBox4.Controls.Add(this.btnStart);
            this.groupBox4.Location = new System.Drawing.Point(12, 94);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(460, 56);
            this.groupBox4.TabStop = false;
            // 
            // txtElapsed
            // 
            this.txtElapsed.Location = new System.Drawing.Point(10, 22);
            this.txtElapsed.Name = "txtElapsed";
            this.txtElapsed.ReadOnly = true;
            this.txtElapsed.TabStop = false;
            this.txtElapsed.Size = new System.Drawing.Size(80, 22);
            this.txtElapsed.Text = "0:00";
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(100, 18);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(120, 28);
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // timerTest
            // 
            this.timerTest.Interval = 1000;
            this.timerTest.Tick += new System.EventHandler(this.timerTest_Tick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelPass);
            this.groupBox2.ForeColor = System.Drawing.Color.Blue;
            this.groupBox2.Location = new System.Drawing.Point(12, 156);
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
            this.groupBox3.Location = new System.Drawing.Point(12, 258);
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
            this.btnFinish.Location = new System.Drawing.Point(372, 274);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(100, 30);
            this.btnFinish.Text = "Finish";
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // RunDlg2_27_1_101_6B
            // 
            this.ClientSize = new System.Drawing.Size(484, 320);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.btnFinish);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RunDlg2_27_1_101_6B";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RunDlg2_27_1_101_6B_FormClosed);
            this.Text = "201.12.1.101.6 Gain control and stability - Gain stability";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelSetting;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label labelPass;
        private System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.RadioButton rbtnDisplay4;
        public System.Windows.Forms.RadioButton rbtnDisplay10;
        public System.Windows.Forms.RadioButton rbtnDisplay20;
        private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox txtElapsed;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Timer timerTest;
    }
}
