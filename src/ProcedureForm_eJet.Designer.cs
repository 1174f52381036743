namespace SingleChannelECG
{
    partial class ProcedureForm_eJet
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
            this.groupAutoCycle = new System.Windows.Forms.GroupBox();
            this.labelMasterAid = new System.Windows.Forms.Label();
            this.numMasterAid = new System.Windows.Forms.NumericUpDown();
            this.btnAutoCycle = new System.Windows.Forms.Button();
            this.group101b6 = new System.Windows.Forms.GroupBox();
            this.labelWaveform = new System.Windows.Forms.Label();
            this.cboWaveform = new System.Windows.Forms.ComboBox();
            this.btnRun101b6 = new System.Windows.Forms.Button();
            this.groupAutoCycle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMasterAid)).BeginInit();
            this.group101b6.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupAutoCycle
            // 
            this.groupAutoCycle.Controls.Add(this.labelMasterAid);
            this.groupAutoCycle.Controls.Add(this.numMasterAid);
            this.groupAutoCycle.Controls.Add(this.btnAutoCycle);
            this.groupAutoCycle.Location = new System.Drawing.Point(12, 12);
            this.groupAutoCycle.Name = "groupAutoCycle";
            this.groupAutoCycle.Size = new System.Drawing.Size(356, 64);
            this.groupAutoCycle.TabStop = false;
            // 
            // labelMasterAid
            // 
            this.labelMasterAid.Location = new System.Drawing.Point(10, 28);
            this.labelMasterAid.Name = "labelMasterAid";
            this.labelMasterAid.Size = new System.Drawing.Size(130, 20);
            // 
            // numMasterAid
            // 
            this.numMasterAid.Location = new System.Drawing.Point(145, 26);
            this.numMasterAid.Maximum = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            this.numMasterAid.Name = "numMasterAid";
            this.numMasterAid.Size = new System.Drawing.Size(100, 20);
            this.numMasterAid.TabIndex = 0;
            // 
            // btnAutoCycle
            // 
            this.btnAutoCycle.Location = new System.Drawing.Point(260, 23);
            this.btnAutoCycle.Name = "btnAutoCycle";
            this.btnAutoCycle.Size = new System.Drawing.Size(85, 26);
            this.btnAutoCycle.TabIndex = 1;
            this.btnAutoCycle.UseVisualStyleBackColor = true;
            this.btnAutoCycle.Click += new System.EventHandler(this.btnAutoCycle_Click);
            // 
            // group101b6
            // 
            this.group101b6.Controls.Add(this.labelWaveform);
            this.group101b6.Controls.Add(this.cboWaveform);
            this.group101b6.Controls.Add(this.btnRun101b6);
            this.group101b6.Location = new System.Drawing.Point(12, 84);
            this.group101b6.Name = "group101b6";
            this.group101b6.Size = new System.Drawing.Size(356, 64);
            this.group101b6.TabStop = false;
            this.group101b6.Text = "201.7.9.2.9.101 b) 6";
            // 
            // labelWaveform
            // 
            this.labelWaveform.Location = new System.Drawing.Point(10, 28);
            this.labelWaveform.Name = "labelWaveform";
            this.labelWaveform.Size = new System.Drawing.Size(70, 20);
            this.labelWaveform.Text = "Waveform";
            // 
            // cboWaveform
            // 
            this.cboWaveform.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWaveform.Items.AddRange(new object[] {
            "AAMI 3A / IEC A1",
            "AAMI 3B - IEC A2",
            "AAMI 3C - IEC A3",
            "AAMI 3D - IEC A4"});
            this.cboWaveform.Location = new System.Drawing.Point(85, 25);
            this.cboWaveform.Name = "cboWaveform";
            this.cboWaveform.Size = new System.Drawing.Size(160, 21);
            this.cboWaveform.TabIndex = 2;
            // 
            // btnRun101b6
            // 
            this.btnRun101b6.Location = new System.Drawing.Point(260, 23);
            this.btnRun101b6.Name = "btnRun101b6";
            this.btnRun101b6.Size = new System.Drawing.Size(85, 26);
            this.btnRun101b6.TabIndex = 3;
            this.btnRun101b6.UseVisualStyleBackColor = true;
            this.btnRun101b6.Click += new System.EventHandler(this.btnRun101b6_Click);
            // 
            // ProcedureForm_eJet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 160);
            this.Controls.Add(this.groupAutoCycle);
            this.Controls.Add(this.group101b6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ProcedureForm_eJet";
            this.Text = "YY1079";
            this.groupAutoCycle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numMasterAid)).EndInit();
            this.group101b6.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupAutoCycle;
        private System.Windows.Forms.Label labelMasterAid;
        private System.Windows.Forms.NumericUpDown numMasterAid;
        private System.Windows.Forms.Button btnAutoCycle;
        private System.Windows.Forms.GroupBox group101b6;
        private System.Windows.Forms.Label labelWaveform;
        private System.Windows.Forms.ComboBox cboWaveform;
        private System.Windows.Forms.Button btnRun101b6;
    }
}
