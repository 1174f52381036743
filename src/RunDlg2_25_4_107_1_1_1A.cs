using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.4.107.1.1.1 high frequency response, methods A to D (and A with manual
    /// frequency steps, 'M'): the amplitude, band and scan state the run set up. With 'M',
    /// numFreq steps the sine through the band.
    /// </summary>
    public partial class RunDlg2_25_4_107_1_1_1A : Form
    {
        private ProcedureForm m_Parent;
        private decimal m_decAmplitude;

        public RunDlg2_25_4_107_1_1_1A(ProcedureForm p_Parent, LEAD_E p_eLead, bool bFreqScan, double dAmplitude, double dStartHz, double dStopHz,
            char cMethod, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            m_Parent = p_Parent;
            m_decAmplitude = (decimal)dAmplitude;

            // The run sweeps the band only when a scan is chosen and the steps are not manual; method A
            // with a scan chosen starts at the band's lower limit, every other sine is 10 Hz.
            bool bScan = bFreqScan && cMethod != 'M';
            Text = "201.12.4.107.1.1.1 High frequency response - Method " + (cMethod == 'M' ? "A (manual frequency steps)" : cMethod.ToString());
            labelSetting.Text = string.Format("{0}: {1} {2} mV{3}\r\nBand {4} Hz to {5} Hz: frequency scan {6}",
                RunDlg2_27_1_101_1.OutputLeads[(int)p_eLead], bScan ? "Frequency scan" : "Sine", dAmplitude,
                bScan ? ", period 10 s" : string.Format(", {0} Hz", cMethod == 'M' && bFreqScan ? dStartHz : 10),
                dStartHz, dStopHz, bScan ? "running" : "off");
            string strRange = (cMethod == 'D' ? "0" : cMethod == 'A' || cMethod == 'M' ? "0.9 Vref" : "0.7 Vref") + " < Vpp < 1.1 Vref";

            labelFreq.Visible = numFreq.Visible = cMethod == 'M';
            if (cMethod == 'M')
            {
                numFreq.Maximum = (decimal)dStopHz;
                numFreq.Minimum = (decimal)dStartHz;
                numFreq.Value = bFreqScan ? (decimal)dStartHz : 10;
                numFreq.ValueChanged += numFreq_ValueChanged;
            }

            RunDlgText.Translate(this);
            labelPass.Text = RunDlgText.Pick(
                "Gain 10 mm/mV. Measure lead I: Vref with the 10 Hz sine, Vpp over the band; " + strRange + ".",
                "增益 10 mm/mV。测量导联 I：10 Hz 正弦波为Vref，频带内为Vpp；" + strRange + "。",
                "增益 10 mm/mV。測量導聯 I：10 Hz 正弦波為Vref，頻帶內為Vpp；" + strRange + "。");

            switch (p_eDisplay)
            {
                case DISPLAY.Display_20:
                    rbtnDisplay20.Checked = true;
                    break;
                case DISPLAY.Display_10:
                    rbtnDisplay10.Checked = true;
                    break;
                case DISPLAY.Display_4:
                    rbtnDisplay4.Checked = true;
                    break;
            }
        }

        private void numFreq_ValueChanged(object sender, EventArgs e)
        {
            m_Parent.SetParameter(m_decAmplitude, numFreq.Value, (int)(numFreq.Value * 60 + 0.5m));
        }

        private void btnFinish_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void rbtnDisplay_Change(object sender, EventArgs e)
        {
            if (rbtnDisplay20.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_20);
            else if (rbtnDisplay10.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_10);
            else if (rbtnDisplay4.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_4);
        }
    }
}
