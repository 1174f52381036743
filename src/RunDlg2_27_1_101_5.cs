using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.1.101.5 multichannel crosstalk: a 2.5 mV, 30 Hz triangle on a limb
    /// electrode with V1, or on one V electrode; the leads that see no signal are measured.
    /// </summary>
    public partial class RunDlg2_27_1_101_5 : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_27_1_101_5(ProcedureForm p_Parent, LEAD_E p_eLead, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            m_Parent = p_Parent;

            // The run drives RA, LA or LL together with V1 for LEAD_I, II and III; the measured
            // lead is the one without that limb electrode.
            string strOutput, strMeasure = null;
            switch (p_eLead)
            {
                case LEAD_E.LEAD_I:
                    strOutput = "RA + V1";
                    strMeasure = "III";
                    break;
                case LEAD_E.LEAD_II:
                    strOutput = "LA + V1";
                    strMeasure = "II";
                    break;
                case LEAD_E.LEAD_III:
                    strOutput = "LL + V1";
                    strMeasure = "I";
                    break;
                default:
                    strOutput = RunDlg2_27_1_101_1.OutputLeads[(int)p_eLead];
                    break;
            }
            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Output lead: {0}\r\nTriangle 2.5 mV, 30 Hz",
                "输出导联: {0}\r\n三角波 2.5 mV, 30 Hz",
                "輸出導聯: {0}\r\n三角波 2.5 mV, 30 Hz"), strOutput)
                + RunDlg2_27_1_101_1.GainText(p_eDisplay);

            RunDlgText.Translate(this);
            if (strMeasure != null)
                labelPass.Text = string.Format(RunDlgText.Pick(
                    "Measure the amplitude A of lead {0}: A < 1.25 mm.",
                    "测量导联 {0} 的振幅 A：A < 1.25 mm。",
                    "測量導聯 {0} 的振幅 A：A < 1.25 mm。"), strMeasure);
            else
                labelPass.Text = string.Format(RunDlgText.Pick(
                    "Measure the amplitude A of all leads except {0}: A < 1.25 mm.",
                    "测量除 {0} 外所有导联的振幅 A：A < 1.25 mm。",
                    "測量除 {0} 外所有導聯的振幅 A：A < 1.25 mm。"), strOutput);

            // Checking a radio button raises CheckedChanged, so the parent is told the starting
            // display here; the gain values check none.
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
