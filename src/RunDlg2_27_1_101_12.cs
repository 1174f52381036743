using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.1.101.12 pacemaker pulse display capability: a 0 mV sine at 90 BPM on
    /// one lead with one pacing pulse of the panel's amplitude and duration per beat.
    /// </summary>
    public partial class RunDlg2_27_1_101_12 : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_27_1_101_12(ProcedureForm p_Parent, int p_nPaceAmp, double p_dPaceDuration, LEAD_E p_eLead, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            m_Parent = p_Parent;

            string strMeasure = RunDlg2_27_1_101_1.MeasureLeads[(int)p_eLead];
            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Output lead: {0}    Measure lead: {1}\r\nSine 0 mV, 1.5 Hz; pacing {2} mV, {3} ms, 90 BPM",
                "输出导联: {0}    测量导联: {1}\r\n正弦波 0 mV, 1.5 Hz; 起搏 {2} mV, {3} ms, 90 BPM",
                "輸出導聯: {0}    測量導聯: {1}\r\n正弦波 0 mV, 1.5 Hz; 起搏 {2} mV, {3} ms, 90 BPM"),
                RunDlg2_27_1_101_1.OutputLeads[(int)p_eLead], strMeasure, p_nPaceAmp, p_dPaceDuration) + PositionText(p_eDisplay);

            RunDlgText.Translate(this);
            labelPass.Text = string.Format(RunDlgText.Pick(
                "Measure lead {0}: every pacemaker pulse is displayed, with an amplitude of at least 0.2 mV referred to the input.",
                "测量导联 {0}：每个起搏脉冲都应显示，其振幅折算至输入端不小于 0.2 mV。",
                "測量導聯 {0}：每個起搏脈衝都應顯示，其振幅折算至輸入端不小於 0.2 mV。"), strMeasure);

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
        /// What the trace positions of the later 2-27 runs ask the tester to set, as a line to add
        /// to the settings; "" for the other values.
        /// </summary>
        internal static string PositionText(DISPLAY p_eDisplay)
        {
            switch (p_eDisplay)
            {
                case DISPLAY.TOP:
                    return RunDlgText.Pick("\r\nTrace position: top of the channel", "\r\n波形位置: 波道顶部", "\r\n波形位置: 波道頂部");
                case DISPLAY.CENTER:
                    return RunDlgText.Pick("\r\nTrace position: centre of the channel", "\r\n波形位置: 波道中间", "\r\n波形位置: 波道中間");
                case DISPLAY.BOTTOM:
                    return RunDlgText.Pick("\r\nTrace position: bottom of the channel", "\r\n波形位置: 波道底部", "\r\n波形位置: 波道底部");
            }
            return "";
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
