/*
 * Drives the low frequency impulse response step. The constructor writes the stimulus text for the
 * chosen lead, picks the pass text by language and checks the button for the starting display. The
 * display buttons then report each change to the parent ProcedureForm. Finish ends the dialog with
 * a Cancel result.
 */
using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.4.107.1.1.2 low frequency (impulse) response: a 3 mV, 1 Hz rectangular
    /// pulse of 100 ms on the chosen lead.
    /// </summary>
    public partial class RunDlg2_25_4_107_1_1_2 : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_25_4_107_1_1_2(ProcedureForm p_Parent, LEAD_E p_eLead, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            m_Parent = p_Parent;

            // The lead enum's integer value indexes the OutputLeads name table of
            // RunDlg2_27_1_101_1, so the enum order must line up with that table.
            labelSetting.Text = RunDlg2_27_1_101_1.OutputLeads[(int)p_eLead] + ": Rectangular pulse 3 mV, 1 Hz, pulse width 100 ms";

            RunDlgText.Translate(this);
            labelPass.Text = RunDlgText.Pick(
                "Gain 10 mm/mV, drift filter off, 0.05 Hz bandwidth. Measure lead I: offset < 0.1 mV and slope of the undershoot < 0.3 mV/s.",
                "增益 10 mm/mV，关闭漂移滤波，带宽 0.05 Hz。测量导联 I：最大偏移 < 0.1 mV，斜率 < 0.3 mV/s。",
                "增益 10 mm/mV，關閉漂移濾波，帶寬 0.05 Hz。測量導聯 I：最大偏移 < 0.1 mV，斜率 < 0.3 mV/s。");

            // Checking a radio button raises CheckedChanged, so the parent is also told the
            // starting display here. Any other DISPLAY value leaves all three buttons unchecked
            // and tells the parent nothing.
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
