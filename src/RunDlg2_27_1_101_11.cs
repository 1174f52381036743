using System;
using System.Drawing;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.1.101.11 baseline reset: a 1 mV, 10 Hz sine on one lead with the
    /// baseline reset test on. It counts the panel's duration down, then turns the baseline reset
    /// test off and counts the time since, for the 3 s the sine must reappear in.
    /// </summary>
    public partial class RunDlg2_27_1_101_11 : Form
    {
        private ProcedureForm m_Parent;
        /// <summary>Tenths of a second left until the switch-off, then elapsed since it.</summary>
        private int m_nTenths;
        private bool m_bOff;

        public RunDlg2_27_1_101_11(ProcedureForm p_Parent, int p_nFreq, LEAD_E p_eLead, float p_fDuration, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            m_Parent = p_Parent;

            string strMeasure = RunDlg2_27_1_101_1.MeasureLeads[(int)p_eLead];
            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Output lead: {0}    Measure lead: {1}\r\nSine 1 mV, 10 Hz; baseline reset test {2} Hz for {3} s",
                "输出导联: {0}    测量导联: {1}\r\n正弦波 1 mV, 10 Hz; 基线重设测试 {2} Hz, {3} 秒",
                "輸出導聯: {0}    測量導聯: {1}\r\n正弦波 1 mV, 10 Hz; 基線重設測試 {2} Hz, {3} 秒"),
                RunDlg2_27_1_101_1.OutputLeads[(int)p_eLead], strMeasure, p_nFreq, p_fDuration)
                + RunDlg2_27_1_101_1.GainText(p_eDisplay);
            m_nTenths = (int)Math.Round(p_fDuration * 10);
            txtSeconds.Text = (m_nTenths / 10.0).ToString("0.0");
            timerCount.Enabled = true;

            RunDlgText.Translate(this);
            groupBoxTimer.Text = RunDlgText.Pick("Baseline reset test off in", "基线重设测试关闭倒数", "基線重設測試關閉倒數");
            labelPass.Text = string.Format(RunDlgText.Pick(
                "When the baseline reset test turns off, measure lead {0}: the 10 Hz sine is clearly visible within 3 s.",
                "基线重设测试关闭后测量导联 {0}：10Hz信号须在3秒内清晰可见。",
                "基線重設測試關閉後測量導聯 {0}：10Hz信號須在3秒內清晰可見。"), strMeasure);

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

        private void timerCount_Tick(object sender, EventArgs e)
        {
            if (m_bOff)
                m_nTenths++;
            else if (--m_nTenths <= 0)
            {
                m_bOff = true;
                m_Parent.formSECG.Baseline1V.Checked = false;
                groupBoxTimer.Text = RunDlgText.Pick("Time since baseline reset test off", "基线重设测试关闭后经过时间", "基線重設測試關閉後經過時間");
                txtSeconds.BackColor = Color.Pink;
            }
            txtSeconds.Text = (m_nTenths / 10.0).ToString("0.0");
        }

        private void RunDlg2_27_1_101_11_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A closed modal dialog is only hidden: stop the clock.
            timerCount.Enabled = false;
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
