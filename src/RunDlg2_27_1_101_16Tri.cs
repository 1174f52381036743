/*
 * Shows the aspect-ratio setup for one lead at a fixed 1 mV and 1 Hz. It forwards display-range
 * choices to ProcedureForm.DisplayResChange. Unlike the channel-height dialog, it has no amplitude
 * control and no OK button, so Finish is its only way out.
 */
using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.1.101.16 aspect ratio: a 1 mV, 1 Hz triangle or sine on one lead.
    /// </summary>
    public partial class RunDlg2_27_1_101_16Tri : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_27_1_101_16Tri(ProcedureForm p_Parent, LEAD_E p_eLead, bool p_bTriangle, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            m_Parent = p_Parent;

            // p_eLead indexes both lead tables, so those tables must share one lead order.
            string strMeasure = RunDlg2_27_1_101_1.MeasureLeads[(int)p_eLead];
            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Output lead: {0}    Measure lead: {1}\r\n{2} 1 mV, 1 Hz",
                "输出导联: {0}    测量导联: {1}\r\n{2} 1 mV, 1 Hz",
                "輸出導聯: {0}    測量導聯: {1}\r\n{2} 1 mV, 1 Hz"),
                RunDlg2_27_1_101_1.OutputLeads[(int)p_eLead], strMeasure, p_bTriangle
                    ? RunDlgText.Pick("Triangle", "三角波", "三角波")
                    : RunDlgText.Pick("Sine", "正弦波", "正弦波"))
                + RunDlg2_27_1_101_12.PositionText(p_eDisplay);

            RunDlgText.Translate(this);
            // At 25 mm/s one 1 Hz cycle is B = 25 mm, and 1 mV at 10 mm/mV gives A = 10 mm, so A/B
            // = 10 / 25 = 0.4. The accepted band therefore runs from 0.32 to 0.48.
            labelPass.Text = string.Format(RunDlgText.Pick(
                "At 10 mm/mV and 25 mm/s, measure lead {0}: amplitude A (mm peak-to-valley) and length B (mm) of one complete cycle; A/B is 0.4 ± 0.08.",
                "ECG设定为10mm/mV及25mm/s，测量导联 {0}：信号振幅 A mm p-v 及一整个周期的长度 B mm，A/B 须为 0.4 ± 0.08。",
                "ECG設定為10mm/mV及25mm/s，測量導聯 {0}：信號振幅 A mm p-v 及一整個週期的長度 B mm，A/B 須為 0.4 ± 0.08。"), strMeasure);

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

        /// <summary>
        /// Setting DialogResult closes a dialog shown modally. Cancel is the only result this
        /// dialog gives.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// All three radio buttons share this handler, so one switch may call it twice. Each call
        /// forwards the button that is checked at that moment.
        /// </summary>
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
