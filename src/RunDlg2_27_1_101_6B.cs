using System;
using System.Drawing;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.1.101.6 gain stability: a 1 mV, 10 Hz sine on RA, read at 1, 5, 30 and
    /// 60 minutes after the monitor is switched on. Start Test runs a clock for the test time the
    /// panel gives; it turns pink at each reading point and stays pink when the time is up.
    /// </summary>
    public partial class RunDlg2_27_1_101_6B : Form
    {
        private static readonly int[] s_nReadMinutes = { 1, 5, 30, 60 };
        private ProcedureForm m_Parent;
        private int m_nMinute;
        private int m_nSeconds;

        public RunDlg2_27_1_101_6B(ProcedureForm p_Parent, int p_nMinute, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            m_Parent = p_Parent;
            m_nMinute = p_nMinute;

            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Output lead: RA\r\nSine 1 mV, 10 Hz    Test time: {0} min",
                "输出导联: RA\r\n正弦波 1 mV, 10 Hz    测试时间: {0} 分钟",
                "輸出導聯: RA\r\n正弦波 1 mV, 10 Hz    測試時間: {0} 分鐘"), p_nMinute)
                + RunDlg2_27_1_101_1.GainText(p_eDisplay);

            RunDlgText.Translate(this);
            groupBox4.Text = RunDlgText.Pick("Elapsed time (min:s)", "经过时间 (分:秒)", "經過時間 (分:秒)");
            btnStart.Text = RunDlgText.Pick("Start Test", "开始测试", "開始測試");
            labelPass.Text = RunDlgText.Pick(
                "Press Start Test when the monitor is switched on. Measure lead II at 10 mm/mV: at 1 min the amplitude is Aref; " +
                "at 5 min B is within Aref ± 0.26 mm; at 30 min C is within ±1 mm of A and B; at 60 min D is within ±1 mm of A, B and C.",
                "开启ECG时按开始测试。ECG设定为10mm/mV，测量导联 II：1分钟时振幅为 Aref；5分钟时 B 应在 Aref ± 0.26 mm 以内；" +
                "30分钟时 C 应在 A 及 B 的 ±1 mm 以内；60分钟时 D 应在 A、B 及 C 的 ±1 mm 以内。",
                "開啟ECG時按開始測試。ECG設定為10mm/mV，測量導聯 II：1分鐘時振幅為 Aref；5分鐘時 B 應在 Aref ± 0.26 mm 以內；" +
                "30分鐘時 C 應在 A 及 B 的 ±1 mm 以內；60分鐘時 D 應在 A、B 及 C 的 ±1 mm 以內。");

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

        private void btnStart_Click(object sender, EventArgs e)
        {
            m_nSeconds = 0;
            txtElapsed.Text = "0:00";
            txtElapsed.BackColor = SystemColors.Control;
            btnStart.Enabled = false;
            timerTest.Enabled = true;
        }

        private void timerTest_Tick(object sender, EventArgs e)
        {
            m_nSeconds++;
            txtElapsed.Text = string.Format("{0}:{1:00}", m_nSeconds / 60, m_nSeconds % 60);
            // Pink for the first 10 s of each reading minute.
            bool bRead = m_nSeconds % 60 < 10 && Array.IndexOf(s_nReadMinutes, m_nSeconds / 60) >= 0;
            txtElapsed.BackColor = bRead ? Color.Pink : SystemColors.Control;
            if (m_nSeconds >= m_nMinute * 60)
            {
                timerTest.Enabled = false;
                btnStart.Enabled = true;
                txtElapsed.BackColor = Color.Pink;
            }
        }

        private void RunDlg2_27_1_101_6B_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A closed modal dialog is only hidden: stop the clock.
            timerTest.Enabled = false;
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
