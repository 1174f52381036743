using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.4.107.2 linearity and dynamic range: a 2 Hz square wave with the 40 Hz
    /// dynamic range signal, the DC offset and recording width the panel gave.
    /// </summary>
    public partial class RunDlg2_25_4_107_2 : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_25_4_107_2(ProcedureForm p_Parent, int nDCOffset, bool bCommonMode, LEAD_E p_eLead, DISPLAY p_eDisplay,
            decimal decAmplitude, decimal decDynamicAmp, int nPercent)
        {
            InitializeComponent();
            m_Parent = p_Parent;

            // A zero offset is not set by the run, so the common mode box is left as reset.
            labelSetting.Text = string.Format("{0}: Square {1} mV, 2 Hz; dynamic range {2} mV, 40 Hz\r\nDC offset {3} mV{4}\r\nRecording width {5} %",
                RunDlg2_27_1_101_1.OutputLeads[(int)p_eLead], decAmplitude, decDynamicAmp, nDCOffset,
                nDCOffset == 0 ? "" : bCommonMode ? ", common mode to RL/N" : ", not common mode", nPercent);

            RunDlgText.Translate(this);
            labelPass.Text = RunDlgText.Pick(
                "Measure lead II: the amplitude of the 40 Hz sine wave is 10 ± 0.5 mm.",
                "测量导联 II：40 Hz 正弦波振幅为 10 ± 0.5 mm。",
                "測量導聯 II：40 Hz 正弦波振幅為 10 ± 0.5 mm。");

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
