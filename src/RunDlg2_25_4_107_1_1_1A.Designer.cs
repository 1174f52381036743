namespace SingleChannelECG
{
    partial class RunDlg2_25_4_107_1_1_1A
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelSetting = new System.Windows.Forms.Label();
            this.labelFreq = new System.Windows.Forms.Label();
            this.numFreq = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelPass = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbtnDisplay4 = new System.Windows.Forms.RadioButton();
            this.rbtnDisplay10 = new System.Windows.Forms.RadioButton();
            this.rbtnDisplay20 = new System.Windows.Forms.RadioButton();
            this.btnFinish = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFreq)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelSetting);
            this.groupBox1.Controls.Add(this.labelFreq);
            this.groupBox1.Controls.Add(this.numFreq);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(460, 105);
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Setting";
            // 
            // labelSetting
            // 
            this.labelSetting.Location = new System.Drawing.Point(10, 22);
            this.labelSetting.Name = "labelSetting";
            this.labelSetting.Size = new System.Drawing.Size(440, 45);
            // 
            // labelFreq
            // 
            this.labelFreq.Location = new System.Drawing.Point(10, 74);
            this.labelFreq.Name = "labelFreq";
            this.labelFreq.Size = new System.Drawing.Size(140, 20);
            this.labelFreq.Text = "Frequency (Hz)";
            // 
            // numFreq
            // 
            this.numFreq.DecimalPlaces = 2;
            this.numFreq.Location = new System.Drawing.Point(160, 72);
            this.numFreq.Name = "numFreq";
            this.numFreq.Size = new System.Drawing.Size(100, 22);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelPass);
            this.groupBox2.ForeColor = System.Drawing.Color.Blue;
            this.groupBox2.Location = new System.Drawing.Point(12, 123);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(460, 80);
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Pass Criterion";
            // 
            // labelPass
            // 
            this.labelPass.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelPass.Location = new System.Drawing.Point(10, 22);
            this.labelPass.Name = "labelPass";
            this.labelPass.Size = new System.Drawing.Size(440, 50);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbtnDisplay4);
            this.groupBox3.Controls.Add(this.rbtnDisplay10);
            this.groupBox3.Controls.Add(this.rbtnDisplay20);
            this.groupBox3.Location = new System.Drawing.Point(12, 209);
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
            this.btnFinish.Location = new System.Drawing.Point(372, 225);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(100, 30);
            this.btnFinish.Text = "Finish";
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // RunDlg2_25_4_107_1_1_1A
            // 
            this.ClientSize = new System.Drawing.Size(484, 271);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnFinish);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RunDlg2_25_4_107_1_1_1A";
            this.Text = "201.12.4.107.1.1.1 High frequency response - Method A";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numFreq)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelSetting;
        private System.Windows.Forms.Label labelFreq;
        public System.Windows.Forms.NumericUpDown numFreq;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label labelPass;
        private System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.RadioButton rbtnDisplay4;
        public System.Windows.Forms.RadioButton rbtnDisplay10;
        public System.Windows.Forms.RadioButton rbtnDisplay20;
        private System.Windows.Forms.Button btnFinish;
    }
}
