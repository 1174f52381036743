using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.1.101.1 accuracy of signal reproduction: a 2 Hz triangle on one lead
    /// (the 2 mV, 20 Hz sine when the panel's amplitude is negative). numAmp sets the amplitude;
    /// the test run (Hz 101) keeps it as A when the dialog ends with OK.
    /// </summary>
    public partial class RunDlg2_27_1_101_1 : Form
    {
        /// <summary>
        /// The 2-27 dialogs' names of the output leads RA..V6 (by LEAD_E value) and of the lead
        /// measured for each: RA > II, LA > I, LL > III, Vn > Vn.
        /// </summary>
        internal static readonly string[] OutputLeads = { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
        internal static readonly string[] MeasureLeads = { "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" };

        private ProcedureForm m_Parent;

        public RunDlg2_27_1_101_1(ProcedureForm p_Parent, double p_dAmp, int p_nHz, LEAD_E p_eLead, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            m_Parent = p_Parent;

            bool bSine = p_dAmp < 0;
            string strMeasure = MeasureLeads[(int)p_eLead];
            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Output lead: {0}    Measure lead: {1}\r\n{2}",
                "输出导联: {0}    测量导联: {1}\r\n{2}",
                "輸出導聯: {0}    測量導聯: {1}\r\n{2}"),
                OutputLeads[(int)p_eLead], strMeasure, bSine
                    ? RunDlgText.Pick("Sine 2 mV, 20 Hz", "正弦波 2 mV, 20 Hz", "正弦波 2 mV, 20 Hz")
                    : RunDlgText.Pick("Triangle 2 Hz", "三角波 2 Hz", "三角波 2 Hz"))
                + GainText(p_eDisplay);
            numAmp.Maximum = m_Parent.formSECG.Amplitude.Maximum;
            numAmp.Value = bSine ? 2 : (decimal)p_dAmp;

            RunDlgText.Translate(this);
            // The test run passes 101 as Hz; the run's steps are A, 0.5A, 0.2A, 0.1A and the sine.
            if (p_nHz == 101)
                labelPass.Text = string.Format(RunDlgText.Pick(
                    "Adjust Amplitude until lead {0} shows 100% full scale R mm; this amplitude is A. Press OK to keep it.",
                    "调整振幅直至导联 {0} 显示满格 R mm，此振幅即为 A；按确定保存。",
                    "調整振幅直至導聯 {0} 顯示滿格 R mm，此振幅即為 A；按確定儲存。"), strMeasure);
            else if (bSine)
                labelPass.Text = string.Format(RunDlgText.Pick(
                    "Measure lead {0}: the displayed amplitude is within 16 to 24 mm.",
                    "测量导联 {0}：显示振幅在 16 至 24 mm 以内。",
                    "測量導聯 {0}：顯示振幅在 16 至 24 mm 以內。"), strMeasure);
            else
                labelPass.Text = string.Format(RunDlgText.Pick(
                    "Measure lead {0} at A, 0.5A, 0.2A and 0.1A: each amplitude is within 0.2R of the expected R, 0.5R, 0.2R and 0.1R.",
                    "测量导联 {0}：A、0.5A、0.2A、0.1A 时振幅应在期望值 R、0.5R、0.2R、0.1R 的 0.2R 以内。",
                    "測量導聯 {0}：A、0.5A、0.2A、0.1A 時振幅應在期望值 R、0.5R、0.2R、0.1R 的 0.2R 以內。"), strMeasure);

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

        /// <summary>
        /// What the gain values of the 2-27 runs ask the tester to set, as a line to add to the
        /// settings; "" for the other values.
        /// </summary>
        internal static string GainText(DISPLAY p_eDisplay)
        {
            switch (p_eDisplay)
            {
                case DISPLAY.DISPLAY_HALF_GAIN:
                    return RunDlgText.Pick("\r\nGain: 5 mm/mV (half gain)", "\r\n增益: 5 mm/mV (半增益)", "\r\n增益: 5 mm/mV (半增益)");
                case DISPLAY.DISPLAY_FULL_GAIN:
                    return RunDlgText.Pick("\r\nGain: 10 mm/mV (full gain)", "\r\n增益: 10 mm/mV (全增益)", "\r\n增益: 10 mm/mV (全增益)");
                case DISPLAY.DISPLAY_NO2V:
                    return RunDlgText.Pick("\r\n2 V signal not shown", "\r\n不显示 2 V 信号", "\r\n不顯示 2 V 信號");
            }
            return "";
        }

        private void numAmp_ValueChanged(object sender, EventArgs e)
        {
            m_Parent.AmplitudeChange(numAmp.Value);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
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
