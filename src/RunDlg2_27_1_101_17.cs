/*
 * Shows the setting and pass text for one lead of the tall T-wave step, and passes the operator's
 * display range choice on to the parent ProcedureForm. The constructor builds both labels, then
 * checks the radio button that matches the starting display, and that in turn calls the parent
 * through rbtnDisplay_Change. Finish closes the dialog with Cancel.
 */
using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.1.101.17 tall T-wave rejection: ECG-27 1 mV, 80 BPM, QRS 100 ms on one
    /// lead with the panel's T-wave amplitude.
    /// </summary>
    public partial class RunDlg2_27_1_101_17 : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_27_1_101_17(ProcedureForm p_Parent, double p_dTWave, LEAD_E p_eLead, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            // Must be set before the switch below: checking a radio button runs
            // rbtnDisplay_Change, which calls m_Parent and would throw NullReferenceException if
            // m_Parent were still null.
            m_Parent = p_Parent;

            // The lead enum's integer value indexes both lead tables, so one index picks the
            // matching output and measure names; the measure name is reused in the pass text.
            string strMeasure = RunDlg2_27_1_101_1.MeasureLeads[(int)p_eLead];
            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Output lead: {0}    Measure lead: {1}\r\nECG-27 1 mV, 80 BPM, QRS 100 ms, T wave {2} mV",
                "输出导联: {0}    测量导联: {1}\r\nECG-27 1 mV, 80 BPM, QRS 100 ms, T波 {2} mV",
                "輸出導聯: {0}    測量導聯: {1}\r\nECG-27 1 mV, 80 BPM, QRS 100 ms, T波 {2} mV"),
                RunDlg2_27_1_101_1.OutputLeads[(int)p_eLead], strMeasure, p_dTWave)
                + RunDlg2_27_1_101_12.PositionText(p_eDisplay);

            // labelPass is filled only after Translate(this) has run over the form's controls.
            RunDlgText.Translate(this);
            labelPass.Text = string.Format(RunDlgText.Pick(
                "Measure lead {0}: the indicated heart rate is 80 BPM ±10 % (72 to 88 BPM).",
                "测量导联 {0}：所标示的心律应为 80 BPM ±10% (72 至 88 BPM)。",
                "測量導聯 {0}：所標示的心律應為 80 BPM ±10% (72 至 88 BPM)。"), strMeasure);

            // Checking a radio button raises CheckedChanged, so the parent is told the starting
            // display here; TOP, CENTER and BOTTOM check none.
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
            // Ignores sender and reports whichever button is checked, testing 20, then 10, then 4;
            // if none is checked, the parent is not called.
            if (rbtnDisplay20.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_20);
            else if (rbtnDisplay10.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_10);
            else if (rbtnDisplay4.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_4);
        }
    }
}
