using System;
using System.Drawing;
using System.Windows.Forms;
using MivoZaSECG_COM;
using ProcedureLib;
using ZedGraph;

namespace SingleChannelECG
{
    /// <summary>
    /// Main window: sets the simulator's output and sends it to the device on every change. The
    /// other windows (assistant, eJet, special waveforms, auto cycle, firmware update) open from
    /// here and drive its controls.
    /// </summary>
    public partial class SingleChannelECG : Form
    {
        private static SingleChannelECG s_Instance;

        /// <summary>Name and number of the special waveform played by output 8.</summary>
        public string SpecialWaveForm = "";
        public int SpecialWaveFormNo;
        /// <summary>Samples of a loaded ATC file and their largest magnitude.</summary>
        public int[] ATC;
        public int ATCMax;
        /// <summary>Samples of a loaded ECG/EDF file (uV or physical units), their rate (Hz) and peak (mV).</summary>
        public double[] ECGFile;
        public double ECGFileFreq;
        public double ECGFileMax;
        /// <summary>Test period of the 201.7.9.2.9.101 b) 6 run in seconds: its output is cut 31 s before it.</summary>
        public int TestPeriod = 60;

        /// <summary>Set while Reset puts the controls back, so their change events send nothing.</summary>
        private bool m_bResetting;

        public SingleChannelECG()
        {
            InitializeComponent();
            s_Instance = this;
            Reset(false);
        }

        /// <summary>The running main window.</summary>
        public static SingleChannelECG Get()
        {
            return s_Instance;
        }

        /// <summary>
        /// Puts every control back to its power-up value. With bSend the new state goes to the
        /// simulator at once; without it the caller sets more and sends itself.
        /// </summary>
        public void Reset(bool bSend)
        {
            m_bResetting = true;
            MainOutput[(int)MAIN_OUTPUT_SELECT.OFF].Checked = true;
            Amplitude.Value = 1;
            FreqHz.Value = 1;
            FreqBPM.Value = 60;
            PulseWidth.Value = 100;
            DCVariable.Checked = false;
            DCCommon.Checked = false;
            DCSetting.Value = 0;
            InputImpedance.Checked = true;
            foreach (CheckBox lead in OutputLead)
            {
                lead.Checked = false;
            }
            QRSDuration.Value = 100;
            PacingAmp.Value = 0;
            PacingDuration.Value = 2;
            TWaveAmp.Value = 0.2m;
            PacingOvershootTC.Value = 0;
            PacingRate.Value = 60;
            PacingSinglePulse.Checked = true;
            PacingSyncStatus.Checked = true;
            Baseline1V.Checked = false;
            Noise100uV.Checked = false;
            MainsNoiseAmp.Value = 0.1m;
            N50Hz.Checked = true;
            DynamicRangeTest.Checked = false;
            DynamicRAmp.Value = 1;
            DynamicRFreq.Value = 40;
            FreqScan1.Checked = false;
            ScanStartFreq.Value = 0.67m;
            ScanStopFreq.Value = 150;
            ScanDuration.Value = 30;
            SelectedSpecialWaveform.Text = "";
            Graph10.Checked = true;
            m_bResetting = false;

            UpdateGraphScale(this, null);
            if (bSend)
            {
                Change();
            }
        }

        /// <summary>Sends the whole present output to the simulator and redraws the waveform.</summary>
        public void Change()
        {
            SECGOutput output = new SECGOutput();
            output.MainOutput = Array.FindIndex(MainOutput, button => button.Checked);
            output.Amplitude = Amplitude.Value;
            output.FreqHz = FreqHz.Value;
            output.FreqBPM = FreqBPM.Value;
            output.PulseWidth = PulseWidth.Value;
            output.DCVariable = DCVariable.Checked;
            output.DCCommon = DCCommon.Checked;
            output.DCSetting = DCSetting.Value;
            output.InputImpedance = InputImpedance.Checked;
            output.Leads = Array.ConvertAll(OutputLead, lead => lead.Checked);
            output.QRSDuration = QRSDuration.Value;
            output.PacingAmp = PacingAmp.Value;
            output.PacingDuration = PacingDuration.Value;
            output.TWaveAmp = TWaveAmp.Value;
            output.PacingOvershootTC = PacingOvershootTC.Value;
            output.PacingRate = PacingRate.Value;
            output.PacingSyncStatus = PacingSyncStatus.Checked;
            output.PacingSinglePulse = PacingSinglePulse.Checked;
            output.PacingDouble150ms = PacingDouble150ms.Checked;
            output.PacingDouble250ms = PacingDouble250ms.Checked;
            output.Baseline1V = Baseline1V.Checked;
            output.Noise100uV = Noise100uV.Checked;
            output.MainsNoiseAmp = MainsNoiseAmp.Value;
            output.N50Hz = N50Hz.Checked;
            output.N60Hz = N60Hz.Checked;
            output.N80Hz = N80Hz.Checked;
            output.N100Hz = N100Hz.Checked;
            output.DynamicRangeTest = DynamicRangeTest.Checked;
            output.DynamicRAmp = DynamicRAmp.Value;
            output.DynamicRFreq = DynamicRFreq.Value;
            output.FreqScan = FreqScan1.Checked;
            output.ScanStartFreq = ScanStartFreq.Value;
            output.ScanStopFreq = ScanStopFreq.Value;
            output.ScanDuration = ScanDuration.Value;
            output.SpecialWaveForm = SpecialWaveForm;
            output.SpecialWaveFormNo = SpecialWaveFormNo;
            output.ATC = ATC;
            output.ATCMax = ATCMax;
            output.ECGFile = ECGFile;
            output.ECGFileFreq = ECGFileFreq;
            output.ECGFileMax = ECGFileMax;
            MivozaSECG_COM.SetOutput(output);
            DrawWaveform(output);
        }

        /// <summary>
        /// Shows two seconds of the basic waveforms (in mV, with the DC offset) and of a loaded
        /// ECG file; the ECG and special waveforms are made in the device and are not drawn.
        /// </summary>
        private void DrawWaveform(SECGOutput output)
        {
            PointPairList points = new PointPairList();
            double amp = (double)output.Amplitude, freq = (double)output.FreqHz;
            double width = (double)output.PulseWidth / 1000, offset = output.DCVariable ? (double)output.DCSetting : 0;
            if (output.MainOutput == 8 && SpecialWaveForm == "ECGFile" && ECGFile != null && ECGFileFreq > 0)
            {
                // Loaded samples are in uV.
                for (int i = 0; i < ECGFile.Length && i < 2 * ECGFileFreq; i++)
                    points.Add(i / ECGFileFreq, ECGFile[i] / 1000);
            }
            else if (output.MainOutput >= (int)MAIN_OUTPUT_SELECT.SINE && output.MainOutput <= (int)MAIN_OUTPUT_SELECT.TRIANGLE_PULSE)
            {
                for (int i = 0; i <= 1000; i++)
                {
                    double t = i * 0.002, phase = t * freq - Math.Floor(t * freq), y;
                    switch (output.MainOutput)
                    {
                        case (int)MAIN_OUTPUT_SELECT.SINE: y = amp / 2 * Math.Sin(2 * Math.PI * phase); break;
                        case (int)MAIN_OUTPUT_SELECT.TRIANGLE: y = amp * (phase < 0.5 ? 2 * phase : 2 - 2 * phase) - amp / 2; break;
                        case (int)MAIN_OUTPUT_SELECT.SQUARE: y = phase < 0.5 ? amp / 2 : -amp / 2; break;
                        case (int)MAIN_OUTPUT_SELECT.RECTANGLE: y = phase / freq < width ? amp / 2 : -amp / 2; break;
                        case (int)MAIN_OUTPUT_SELECT.RECTANGLE_PULSE: y = phase / freq < width ? amp : 0; break;
                        default:
                            double position = phase / freq / width;
                            y = position < 1 ? amp * (position < 0.5 ? 2 * position : 2 - 2 * position) : 0;
                            break;
                    }
                    points.Add(t, y + offset);
                }
            }
            GraphPane pane = zedGraphWave.GraphPane;
            pane.CurveList.Clear();
            pane.AddCurve("", points, Color.Blue, SymbolType.None);
            zedGraphWave.Invalidate();
        }

        /// <summary>Sets the display's vertical range (mV) from Graph4, Graph10 or Graph20.</summary>
        public void UpdateGraphScale(object sender, EventArgs e)
        {
            double range = Graph4.Checked ? 4 : Graph20.Checked ? 20 : 10;
            GraphPane pane = zedGraphWave.GraphPane;
            pane.YAxis.Scale.Min = -range / 2;
            pane.YAxis.Scale.Max = range / 2;
            pane.XAxis.Scale.Min = 0;
            pane.XAxis.Scale.Max = 2;
            zedGraphWave.AxisChange();
            zedGraphWave.Invalidate();
        }

        private void Output_Changed(object sender, EventArgs e)
        {
            // A radio button raises this for the one switched off as well: send once, for the new one.
            RadioButton button = sender as RadioButton;
            if (m_bResetting || (button != null && !button.Checked))
                return;
            Change();
        }

        private void btnProcedure_Click(object sender, EventArgs e)
        {
            ProcedureForm form = new ProcedureForm(this);
            btnProcedure.Enabled = false;
            btn_secg_YY.Enabled = false;
            form.Show();
        }

        private void btn_secg_YY_Click(object sender, EventArgs e)
        {
            new ProcedureForm_eJet(this).Show();
        }

        private void btnSpecialWaveforms_Click(object sender, EventArgs e)
        {
            SpecialWaveforms form = new SpecialWaveforms(true);
            form.SECG = this;
            form.ShowDialog();
        }

        private void btnAutoCycle_Click(object sender, EventArgs e)
        {
            AutocyclePacing form = new AutocyclePacing(sender == btnAutoPacing ? "ACP" : "AHR");
            form.SECG = this;
            form.Show();
        }

        private void btnUpdateFW_Click(object sender, EventArgs e)
        {
            if (new UpdateFWDlg().ShowDialog() == DialogResult.OK)
                Application.Exit();
        }
    }
}
