namespace SingleChannelECG
{
    partial class SingleChannelECG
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
            this.groupOutput = new System.Windows.Forms.GroupBox();
            this.groupParameter = new System.Windows.Forms.GroupBox();
            this.groupDC = new System.Windows.Forms.GroupBox();
            this.groupLead = new System.Windows.Forms.GroupBox();
            this.groupPacing = new System.Windows.Forms.GroupBox();
            this.groupPulse = new System.Windows.Forms.Panel();
            this.groupNoise = new System.Windows.Forms.GroupBox();
            this.groupMains = new System.Windows.Forms.Panel();
            this.groupTest = new System.Windows.Forms.GroupBox();
            this.groupDisplay = new System.Windows.Forms.GroupBox();
            this.zedGraphWave = new ZedGraph.ZedGraphControl();
            this.SelectedSpecialWaveform = new System.Windows.Forms.Label();
            this.btnSpecialWaveforms = new System.Windows.Forms.Button();
            this.btnAutoPacing = new System.Windows.Forms.Button();
            this.btnAutoHeartRate = new System.Windows.Forms.Button();
            this.btnProcedure = new System.Windows.Forms.Button();
            this.btn_secg_YY = new System.Windows.Forms.Button();
            this.btnUpdateFW = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // groupOutput: MainOutput follows MAIN_OUTPUT_SELECT, index 8 is the special waveform
            // 
            string[] outputNames = { "Off", "Sine", "Triangle", "Square", "Rectangle", "Rectangle Pulse", "Triangle Pulse", "ECG (IEC 60601-2-27)", "Special Waveform" };
            this.MainOutput = new System.Windows.Forms.RadioButton[outputNames.Length];
            for (int i = 0; i < outputNames.Length; i++)
            {
                this.MainOutput[i] = NewRadio(this.groupOutput, outputNames[i], 10, 20 + i * 24);
            }
            this.SelectedSpecialWaveform.Location = new System.Drawing.Point(10, 238);
            this.SelectedSpecialWaveform.Size = new System.Drawing.Size(190, 20);
            this.SelectedSpecialWaveform.ForeColor = System.Drawing.Color.Blue;
            this.groupOutput.Controls.Add(this.SelectedSpecialWaveform);
            this.groupOutput.Location = new System.Drawing.Point(12, 12);
            this.groupOutput.Size = new System.Drawing.Size(210, 266);
            this.groupOutput.Text = "Main Output";
            // 
            // groupParameter
            // 
            this.Amplitude = NewNumeric(this.groupParameter, "Amplitude (mV)", 0, 0, 10, 2);
            this.FreqHz = NewNumeric(this.groupParameter, "Frequency (Hz)", 1, 0.01m, 500, 2);
            this.FreqBPM = NewNumeric(this.groupParameter, "Heart Rate (BPM)", 2, 0, 2400, 0);
            this.PulseWidth = NewNumeric(this.groupParameter, "Pulse Width (ms)", 3, 1, 1000, 0);
            this.groupParameter.Location = new System.Drawing.Point(232, 12);
            this.groupParameter.Size = new System.Drawing.Size(250, 130);
            this.groupParameter.Text = "Parameters";
            // 
            // groupDC
            // 
            this.DCSetting = NewNumeric(this.groupDC, "DC Offset (mV)", 0, -1000, 1000, 0);
            this.DCVariable = NewCheck(this.groupDC, "Variable", 10, 48);
            this.DCCommon = NewCheck(this.groupDC, "Common Mode", 120, 48);
            this.InputImpedance = NewCheck(this.groupDC, "Input Impedance (620 kOhm // 4.7 nF)", 10, 72);
            this.InputImpedance.Width = 235;
            this.groupDC.Location = new System.Drawing.Point(232, 148);
            this.groupDC.Size = new System.Drawing.Size(250, 100);
            this.groupDC.Text = "DC Offset";
            // 
            // groupLead: OutputLead is RA, LA, LL, V1..V6, RL
            // 
            string[] leadNames = { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6", "RL" };
            this.OutputLead = new System.Windows.Forms.CheckBox[leadNames.Length];
            for (int i = 0; i < leadNames.Length; i++)
            {
                this.OutputLead[i] = NewCheck(this.groupLead, leadNames[i], 10 + (i % 5) * 46, 20 + (i / 5) * 24);
                this.OutputLead[i].Width = 46;
            }
            this.groupLead.Location = new System.Drawing.Point(232, 254);
            this.groupLead.Size = new System.Drawing.Size(250, 72);
            this.groupLead.Text = "Output Leads";
            // 
            // groupPacing
            // 
            this.QRSDuration = NewNumeric(this.groupPacing, "QRS Duration (ms)", 0, 0, 200, 0);
            this.PacingAmp = NewNumeric(this.groupPacing, "Pacing Amplitude (mV)", 1, -700, 700, 0);
            this.PacingDuration = NewNumeric(this.groupPacing, "Pacing Duration (ms)", 2, 0, 10, 1);
            this.TWaveAmp = NewNumeric(this.groupPacing, "T Wave Amplitude (mV)", 3, 0, 5, 2);
            this.PacingOvershootTC = NewNumeric(this.groupPacing, "Overshoot TC (ms)", 4, 0, 100, 0);
            this.PacingRate = NewNumeric(this.groupPacing, "Pacing Rate (BPM)", 5, 0, 300, 0);
            this.PacingSyncStatus = NewCheck(this.groupPacing, "Synchronized with main function", 10, 168);
            this.PacingSyncStatus.Width = 230;
            this.PacingSinglePulse = NewRadio(this.groupPulse, "Single Pulse", 0, 0);
            this.PacingDouble150ms = NewRadio(this.groupPulse, "Double Pulse (150 ms advanced)", 0, 24);
            this.PacingDouble250ms = NewRadio(this.groupPulse, "Double Pulse (250 ms advanced)", 0, 48);
            this.PacingDouble150ms.Width = 230;
            this.PacingDouble250ms.Width = 230;
            this.groupPulse.Location = new System.Drawing.Point(10, 192);
            this.groupPulse.Size = new System.Drawing.Size(230, 72);
            this.groupPacing.Controls.Add(this.groupPulse);
            this.groupPacing.Location = new System.Drawing.Point(492, 12);
            this.groupPacing.Size = new System.Drawing.Size(250, 270);
            this.groupPacing.Text = "Pacing";
            // 
            // groupNoise
            // 
            this.MainsNoiseAmp = NewNumeric(this.groupNoise, "Mains Noise (mV)", 0, 0, 10, 2);
            this.Baseline1V = NewCheck(this.groupNoise, "Baseline 1 V", 10, 48);
            this.Noise100uV = NewCheck(this.groupNoise, "Noise 100 uV", 120, 48);
            this.N50Hz = NewRadio(this.groupMains, "50 Hz", 0, 0);
            this.N60Hz = NewRadio(this.groupMains, "60 Hz", 56, 0);
            this.N80Hz = NewRadio(this.groupMains, "80 Hz", 112, 0);
            this.N100Hz = NewRadio(this.groupMains, "100 Hz", 168, 0);
            foreach (System.Windows.Forms.RadioButton mains in new[] { this.N50Hz, this.N60Hz, this.N80Hz, this.N100Hz })
            {
                mains.Width = 56;
            }
            this.N100Hz.Width = 66;
            this.groupMains.Location = new System.Drawing.Point(10, 72);
            this.groupMains.Size = new System.Drawing.Size(235, 24);
            this.groupNoise.Controls.Add(this.groupMains);
            this.groupNoise.Location = new System.Drawing.Point(752, 12);
            this.groupNoise.Size = new System.Drawing.Size(250, 104);
            this.groupNoise.Text = "Baseline and Mains Noise";
            // 
            // groupTest
            // 
            this.DynamicRangeTest = NewCheck(this.groupTest, "Dynamic Range Test", 10, 20);
            this.DynamicRangeTest.Width = 200;
            this.DynamicRAmp = NewNumeric(this.groupTest, "Amplitude (mV)", 1, 0, 10, 2);
            this.DynamicRFreq = NewNumeric(this.groupTest, "Frequency (Hz)", 2, 0, 100, 0);
            this.FreqScan1 = NewCheck(this.groupTest, "Frequency Scan", 10, 92);
            this.FreqScan1.Width = 200;
            this.ScanStartFreq = NewNumeric(this.groupTest, "Start (Hz)", 4, 0.01m, 500, 2);
            this.ScanStopFreq = NewNumeric(this.groupTest, "Stop (Hz)", 5, 0.01m, 500, 2);
            this.ScanDuration = NewNumeric(this.groupTest, "Duration (s)", 6, 1, 600, 0);
            this.groupTest.Location = new System.Drawing.Point(752, 122);
            this.groupTest.Size = new System.Drawing.Size(250, 190);
            this.groupTest.Text = "Tests";
            // 
            // groupDisplay
            // 
            this.Graph4 = NewRadio(this.groupDisplay, "4 mV", 10, 20);
            this.Graph10 = NewRadio(this.groupDisplay, "10 mV", 80, 20);
            this.Graph20 = NewRadio(this.groupDisplay, "20 mV", 150, 20);
            foreach (System.Windows.Forms.RadioButton graph in new[] { this.Graph4, this.Graph10, this.Graph20 })
            {
                graph.Width = 66;
                graph.CheckedChanged -= new System.EventHandler(this.Output_Changed);
                graph.CheckedChanged += new System.EventHandler(this.UpdateGraphScale);
            }
            this.groupDisplay.Location = new System.Drawing.Point(12, 284);
            this.groupDisplay.Size = new System.Drawing.Size(210, 50);
            this.groupDisplay.Text = "Display";
            // 
            // zedGraphWave
            // 
            this.zedGraphWave.Location = new System.Drawing.Point(12, 366);
            this.zedGraphWave.Name = "zedGraphWave";
            this.zedGraphWave.Size = new System.Drawing.Size(990, 250);
            this.zedGraphWave.GraphPane.Title.Text = "Output";
            this.zedGraphWave.GraphPane.XAxis.Title.Text = "s";
            this.zedGraphWave.GraphPane.YAxis.Title.Text = "mV";
            // 
            // buttons
            // 
            NewButton(this.btnSpecialWaveforms, "Special Waveforms...", 492, 290, this.btnSpecialWaveforms_Click);
            NewButton(this.btnAutoPacing, "Auto Pacing...", 622, 290, this.btnAutoCycle_Click);
            NewButton(this.btnAutoHeartRate, "Auto Heart Rate...", 752, 318, this.btnAutoCycle_Click);
            NewButton(this.btnProcedure, "IEC Assistant...", 232, 332, this.btnProcedure_Click);
            NewButton(this.btn_secg_YY, "YY1079...", 362, 332, this.btn_secg_YY_Click);
            NewButton(this.btnUpdateFW, "Update Firmware...", 882, 318, this.btnUpdateFW_Click);
            // 
            // SingleChannelECG
            // 
            this.ClientSize = new System.Drawing.Size(1014, 628);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.groupOutput, this.groupParameter, this.groupDC, this.groupLead, this.groupPacing,
                this.groupNoise, this.groupTest, this.groupDisplay, this.zedGraphWave,
                this.btnSpecialWaveforms, this.btnAutoPacing, this.btnAutoHeartRate,
                this.btnProcedure, this.btn_secg_YY, this.btnUpdateFW });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SingleChannelECG";
            this.Text = "Single Channel ECG Simulator";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.NumericUpDown NewNumeric(System.Windows.Forms.Control parent, string text, int row, decimal min, decimal max, int decimals)
        {
            int y = 20 + row * 24;
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            label.Location = new System.Drawing.Point(10, y + 2);
            label.Size = new System.Drawing.Size(165, 20);
            label.Text = text;
            System.Windows.Forms.NumericUpDown numeric = new System.Windows.Forms.NumericUpDown();
            numeric.Location = new System.Drawing.Point(175, y);
            numeric.Size = new System.Drawing.Size(65, 20);
            numeric.DecimalPlaces = decimals;
            numeric.Increment = decimals == 0 ? 1 : 0.1m;
            numeric.Minimum = min;
            numeric.Maximum = max;
            numeric.ValueChanged += new System.EventHandler(this.Output_Changed);
            parent.Controls.Add(label);
            parent.Controls.Add(numeric);
            return numeric;
        }

        private System.Windows.Forms.CheckBox NewCheck(System.Windows.Forms.Control parent, string text, int x, int y)
        {
            System.Windows.Forms.CheckBox check = new System.Windows.Forms.CheckBox();
            check.Location = new System.Drawing.Point(x, y);
            check.Size = new System.Drawing.Size(110, 22);
            check.Text = text;
            check.CheckedChanged += new System.EventHandler(this.Output_Changed);
            parent.Controls.Add(check);
            return check;
        }

        private System.Windows.Forms.RadioButton NewRadio(System.Windows.Forms.Control parent, string text, int x, int y)
        {
            System.Windows.Forms.RadioButton radio = new System.Windows.Forms.RadioButton();
            radio.Location = new System.Drawing.Point(x, y);
            radio.Size = new System.Drawing.Size(190, 22);
            radio.Text = text;
            radio.CheckedChanged += new System.EventHandler(this.Output_Changed);
            parent.Controls.Add(radio);
            return radio;
        }

        private void NewButton(System.Windows.Forms.Button button, string text, int x, int y, System.EventHandler click)
        {
            button.Location = new System.Drawing.Point(x, y);
            button.Size = new System.Drawing.Size(125, 24);
            button.Text = text;
            button.Click += click;
        }

        #endregion

        public System.Windows.Forms.RadioButton[] MainOutput;
        public System.Windows.Forms.CheckBox[] OutputLead;
        public System.Windows.Forms.NumericUpDown Amplitude, FreqHz, FreqBPM, PulseWidth, DCSetting;
        public System.Windows.Forms.NumericUpDown QRSDuration, PacingAmp, PacingDuration, TWaveAmp, PacingOvershootTC, PacingRate;
        public System.Windows.Forms.NumericUpDown MainsNoiseAmp, DynamicRAmp, DynamicRFreq, ScanStartFreq, ScanStopFreq, ScanDuration;
        public System.Windows.Forms.CheckBox DCVariable, DCCommon, InputImpedance, PacingSyncStatus;
        public System.Windows.Forms.CheckBox Baseline1V, Noise100uV, DynamicRangeTest, FreqScan1;
        public System.Windows.Forms.RadioButton PacingSinglePulse, PacingDouble150ms, PacingDouble250ms;
        public System.Windows.Forms.RadioButton N50Hz, N60Hz, N80Hz, N100Hz;
        public System.Windows.Forms.RadioButton Graph4, Graph10, Graph20;
        public System.Windows.Forms.Label SelectedSpecialWaveform;
        public System.Windows.Forms.Button btnProcedure, btn_secg_YY;
        private System.Windows.Forms.Button btnSpecialWaveforms, btnAutoPacing, btnAutoHeartRate, btnUpdateFW;
        private System.Windows.Forms.GroupBox groupOutput, groupParameter, groupDC, groupLead, groupPacing, groupNoise, groupTest, groupDisplay;
        private System.Windows.Forms.Panel groupPulse, groupMains;
        private ZedGraph.ZedGraphControl zedGraphWave;
    }
}
