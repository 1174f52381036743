namespace SingleChannelECG
{
    partial class RunDlg2_25_4_106_2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RunDlg2_25_4_106_2));
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numFreq = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numAmp = new System.Windows.Forms.NumericUpDown();
            this.label24 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbtnLeadV6 = new System.Windows.Forms.CheckBox();
            this.cbtnLeadV5 = new System.Windows.Forms.CheckBox();
            this.cbtnLeadV4 = new System.Windows.Forms.CheckBox();
            this.cbtnLeadV3 = new System.Windows.Forms.CheckBox();
            this.cbtnLeadV2 = new System.Windows.Forms.CheckBox();
            this.cbtnLeadV1 = new System.Windows.Forms.CheckBox();
            this.cbtnLeadLL = new System.Windows.Forms.CheckBox();
            this.cbtnLeadLA = new System.Windows.Forms.CheckBox();
            this.cbtnLeadRA = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelExcept = new System.Windows.Forms.Label();
            this.labelMeasureAll = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelLead = new System.Windows.Forms.Label();
            this.labelMeasure = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.rbtnDisplay4 = new System.Windows.Forms.RadioButton();
            this.rbtnDisplay10 = new System.Windows.Forms.RadioButton();
            this.rbtnDisplay20 = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAmp)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Name = "label1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numFreq);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.numAmp);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // numFreq
            // 
            this.numFreq.DecimalPlaces = 2;
            resources.ApplyResources(this.numFreq, "numFreq");
            this.numFreq.Increment = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numFreq.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numFreq.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numFreq.Name = "numFreq";
            this.numFreq.ReadOnly = true;
            this.numFreq.Tag = "N";
            this.numFreq.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // numAmp
            // 
            this.numAmp.DecimalPlaces = 2;
            resources.ApplyResources(this.numAmp, "numAmp");
            this.numAmp.Increment = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numAmp.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numAmp.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.numAmp.Name = "numAmp";
            this.numAmp.ReadOnly = true;
            this.numAmp.Tag = "N";
            this.numAmp.Value = new decimal(new int[] {
            25,
            0,
            0,
            65536});
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radioButton2);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // radioButton2
            // 
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.Checked = true;
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.TabStop = true;
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbtnLeadV6);
            this.groupBox3.Controls.Add(this.cbtnLeadV5);
            this.groupBox3.Controls.Add(this.cbtnLeadV4);
            this.groupBox3.Controls.Add(this.cbtnLeadV3);
            this.groupBox3.Controls.Add(this.cbtnLeadV2);
            this.groupBox3.Controls.Add(this.cbtnLeadV1);
            this.groupBox3.Controls.Add(this.cbtnLeadLL);
            this.groupBox3.Controls.Add(this.cbtnLeadLA);
            this.groupBox3.Controls.Add(this.cbtnLeadRA);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // cbtnLeadV6
            // 
            this.cbtnLeadV6.AutoCheck = false;
            resources.ApplyResources(this.cbtnLeadV6, "cbtnLeadV6");
            this.cbtnLeadV6.Name = "cbtnLeadV6";
            this.cbtnLeadV6.UseVisualStyleBackColor = true;
            // 
            // cbtnLeadV5
            // 
            this.cbtnLeadV5.AutoCheck = false;
            resources.ApplyResources(this.cbtnLeadV5, "cbtnLeadV5");
            this.cbtnLeadV5.Name = "cbtnLeadV5";
            this.cbtnLeadV5.UseVisualStyleBackColor = true;
            // 
            // cbtnLeadV4
            // 
            this.cbtnLeadV4.AutoCheck = false;
            resources.ApplyResources(this.cbtnLeadV4, "cbtnLeadV4");
            this.cbtnLeadV4.Name = "cbtnLeadV4";
            this.cbtnLeadV4.UseVisualStyleBackColor = true;
            // 
            // cbtnLeadV3
            // 
            this.cbtnLeadV3.AutoCheck = false;
            resources.ApplyResources(this.cbtnLeadV3, "cbtnLeadV3");
            this.cbtnLeadV3.Name = "cbtnLeadV3";
            this.cbtnLeadV3.UseVisualStyleBackColor = true;
            // 
            // cbtnLeadV2
            // 
            this.cbtnLeadV2.AutoCheck = false;
            resources.ApplyResources(this.cbtnLeadV2, "cbtnLeadV2");
            this.cbtnLeadV2.Name = "cbtnLeadV2";
            this.cbtnLeadV2.UseVisualStyleBackColor = true;
            // 
            // cbtnLeadV1
            // 
            this.cbtnLeadV1.AutoCheck = false;
            resources.ApplyResources(this.cbtnLeadV1, "cbtnLeadV1");
            this.cbtnLeadV1.Name = "cbtnLeadV1";
            this.cbtnLeadV1.UseVisualStyleBackColor = true;
            // 
            // cbtnLeadLL
            // 
            this.cbtnLeadLL.AutoCheck = false;
            resources.ApplyResources(this.cbtnLeadLL, "cbtnLeadLL");
            this.cbtnLeadLL.Name = "cbtnLeadLL";
            this.cbtnLeadLL.UseVisualStyleBackColor = true;
            // 
            // cbtnLeadLA
            // 
            this.cbtnLeadLA.AutoCheck = false;
            resources.ApplyResources(this.cbtnLeadLA, "cbtnLeadLA");
            this.cbtnLeadLA.Name = "cbtnLeadLA";
            this.cbtnLeadLA.UseVisualStyleBackColor = true;
            // 
            // cbtnLeadRA
            // 
            this.cbtnLeadRA.AutoCheck = false;
            resources.ApplyResources(this.cbtnLeadRA, "cbtnLeadRA");
            this.cbtnLeadRA.Name = "cbtnLeadRA";
            this.cbtnLeadRA.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelExcept);
            this.groupBox2.Controls.Add(this.labelMeasureAll);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.labelLead);
            this.groupBox2.Controls.Add(this.labelMeasure);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.ForeColor = System.Drawing.Color.Blue;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // labelExcept
            // 
            resources.ApplyResources(this.labelExcept, "labelExcept");
            this.labelExcept.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelExcept.Name = "labelExcept";
            // 
            // labelMeasureAll
            // 
            resources.ApplyResources(this.labelMeasureAll, "labelMeasureAll");
            this.labelMeasureAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelMeasureAll.Name = "labelMeasureAll";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Name = "label3";
            // 
            // labelLead
            // 
            resources.ApplyResources(this.labelLead, "labelLead");
            this.labelLead.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelLead.Name = "labelLead";
            // 
            // labelMeasure
            // 
            resources.ApplyResources(this.labelMeasure, "labelMeasure");
            this.labelMeasure.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelMeasure.Name = "labelMeasure";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.rbtnDisplay4);
            this.groupBox8.Controls.Add(this.rbtnDisplay10);
            this.groupBox8.Controls.Add(this.rbtnDisplay20);
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            // 
            // rbtnDisplay4
            // 
            resources.ApplyResources(this.rbtnDisplay4, "rbtnDisplay4");
            this.rbtnDisplay4.Name = "rbtnDisplay4";
            this.rbtnDisplay4.UseVisualStyleBackColor = true;
            this.rbtnDisplay4.CheckedChanged += new System.EventHandler(this.rbtnDisplay_Change);
            // 
            // rbtnDisplay10
            // 
            resources.ApplyResources(this.rbtnDisplay10, "rbtnDisplay10");
            this.rbtnDisplay10.Name = "rbtnDisplay10";
            this.rbtnDisplay10.UseVisualStyleBackColor = true;
            this.rbtnDisplay10.CheckedChanged += new System.EventHandler(this.rbtnDisplay_Change);
            // 
            // rbtnDisplay20
            // 
            resources.ApplyResources(this.rbtnDisplay20, "rbtnDisplay20");
            this.rbtnDisplay20.Name = "rbtnDisplay20";
            this.rbtnDisplay20.UseVisualStyleBackColor = true;
            this.rbtnDisplay20.CheckedChanged += new System.EventHandler(this.rbtnDisplay_Change);
            // 
            // RunDlg2_25_4_106_2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Name = "RunDlg2_25_4_106_2";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAmp)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox cbtnLeadV6;
        private System.Windows.Forms.CheckBox cbtnLeadV5;
        private System.Windows.Forms.CheckBox cbtnLeadV4;
        private System.Windows.Forms.CheckBox cbtnLeadV3;
        private System.Windows.Forms.CheckBox cbtnLeadV2;
        private System.Windows.Forms.CheckBox cbtnLeadV1;
        private System.Windows.Forms.CheckBox cbtnLeadLL;
        private System.Windows.Forms.CheckBox cbtnLeadLA;
        private System.Windows.Forms.CheckBox cbtnLeadRA;
        public System.Windows.Forms.NumericUpDown numFreq;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.NumericUpDown numAmp;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label labelExcept;
        private System.Windows.Forms.Label labelMeasureAll;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelLead;
        private System.Windows.Forms.Label labelMeasure;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox8;
        public System.Windows.Forms.RadioButton rbtnDisplay4;
        public System.Windows.Forms.RadioButton rbtnDisplay10;
        public System.Windows.Forms.RadioButton rbtnDisplay20;
    }
}
