/*
 * Runs the gain-stability dialog: besides the same setting text and display-range forwarding to
 * the parent ProcedureForm, it times the readings. Start Test stores time zero in m_Start and
 * starts the one-second timerElapsed. The click and every tick call ShowTestTime, which shows the
 * elapsed time and the next reading minute, first from s_ReadingMinutes and then in whole hours.
 * The timer stops once the next reading would pass 24 h, or when the form closes.
 */
using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.4.4.105 gain stability: a 2 mV, 5 Hz sine on one lead, read as Vpp
    /// from the ECG's turn-on over 24 h; Start Test times the readings.
    /// </summary>
    public partial class RunDlg2_47_4_104_Gain_stability : Form
    {
        /// <summary>Minutes of the readings before the hourly ones.</summary>
        private static readonly int[] s_ReadingMinutes = { 1, 2, 5, 10, 20, 30, 45, 60 };
        private ProcedureForm m_Parent;
        /// <summary>
        /// Time zero of the test; read only by ShowTestTime, which runs only after btnStart_Click
        /// has set it.
        /// </summary>
        private DateTime m_Start;

        public RunDlg2_47_4_104_Gain_stability(ProcedureForm p_Parent, LEAD_E p_eLead, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            // Set before the radio switch below, whose checking calls m_Parent through
            // rbtnDisplay_Change.
            m_Parent = p_Parent;

            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Output lead: {0}    Measure lead: {1}\r\nSine 2 mV, 5 Hz",
                "输出导联: {0}    测量导联: {1}\r\n正弦波 2 mV, 5 Hz",
                "輸出導聯: {0}    測量導聯: {1}\r\n正弦波 2 mV, 5 Hz"),
                RunDlg2_47_4_101.OutputLeads[(int)p_eLead], RunDlg2_47_4_101.MeasureLeads[(int)p_eLead]);
            if (p_eDisplay == DISPLAY.VPP)
                labelSetting.Text += RunDlgText.Pick("\r\nRead: Vpp", "\r\n测量: Vpp", "\r\n測量: Vpp");

            RunDlgText.Translate(this);
            groupBox4.Text = RunDlgText.Pick("Test Time", "测试时间", "測試時間");
            btnStart.Text = RunDlgText.Pick("Start Test", "开始测试", "開始測試");
            labelPass.Text = RunDlgText.Pick(
                "Start with the ECG off; push \"Start Test\" when it is turned on (time zero), at 10 mm/mV, then every fixed gain. " +
                "At 1 min measure the amplitude A; at 2/5/10/20/30/45/60 min and then every hour up to 24 h it shall be within A ± 0.03A.",
                "ECG先关掉；开机时(时间零)按\"开始测试\"，增益先设定为10mm/mV，然后逐个设定其他增益。" +
                "1分钟时测量振幅为A，在2/5/10/20/30/45/60分钟及之后每小时至24小时，测量振幅应在A±0.03A以内。",
                "ECG先關掉；開機時(時間零)按\"開始測試\"，增益先設定為10mm/mV，然後逐個設定其他增益。" +
                "1分鐘時測量振幅為A，在2/5/10/20/30/45/60分鐘及之後每小時至24小時，測量振幅應在A±0.03A以內。");

            // Checking a radio button raises CheckedChanged, so the parent is told the starting
            // display here; Vpp checks none.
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

        private void btnStart_Click(object sender, EventArgs e)
        {
            // Pressing Start Test again resets time zero and restarts the count, even after it has
            // stopped at 24 h.
            m_Start = DateTime.Now;
            timerElapsed.Start();
            // Shows 0:00:00 at once instead of waiting for the first one-second tick.
            ShowTestTime();
        }

        private void timerElapsed_Tick(object sender, EventArgs e)
        {
            ShowTestTime();
        }

        /// <summary>
        /// Shows the time since Start Test and the next reading: 1 min (A), 2 to 60 min, then every
        /// hour; the count stops after the 24 h (1440 min) reading.
        /// </summary>
        private void ShowTestTime()
        {
            TimeSpan elapsed = DateTime.Now - m_Start;
            // Truncated, so 59 min 59 s counts as 59 and the 60 min reading is still next.
            int nMinutes = (int)elapsed.TotalMinutes;
            // Array.Find returns 0 when no entry is larger, which marks the hourly phase; for
            // example 7 min gives 10, and 0 min gives 1.
            int nNext = Array.Find(s_ReadingMinutes, n => n > nMinutes);
            if (nNext == 0)
                nNext = (nMinutes / 60 + 1) * 60;
            // At 1439 min the next reading is 1440, which is kept; from 1440 min it would be 1500,
            // so the label stays at 1440 and the timer halts.
            if (nNext > 1440)
            {
                nNext = 1440;
                timerElapsed.Stop();
            }
            // Hours come from TotalHours, and minutes and seconds from the TimeSpan's mm:ss parts,
            // with the colon escaped; for example 1 h 5 min 3 s shows 1:05:03.
            labelTime.Text = string.Format(RunDlgText.Pick(
                "Elapsed {0}:{1:mm\\:ss}    Next reading at {2} min",
                "已过 {0}:{1:mm\\:ss}    下次测量: {2} 分钟",
                "已過 {0}:{1:mm\\:ss}    下次測量: {2} 分鐘"), (int)elapsed.TotalHours, elapsed, nNext);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Stops the ticks once the dialog closes, so ShowTestTime no longer runs.
            timerElapsed.Stop();
            base.OnFormClosed(e);
        }
    }
}
