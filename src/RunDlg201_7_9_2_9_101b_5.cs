using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.7.9.2.9.101 b) 5) response time of the heart rate meter to a change in
    /// heart rate: the run plays the 2-27 ECG at 80 BPM. The dialog counts down 20 s, then changes
    /// the simulator to the other rate of the BPM range, blinks the range and counts up until
    /// Stop, which switches the output off.
    /// </summary>
    public partial class RunDlg201_7_9_2_9_101b_5 : Form
    {
        private ProcedureForm m_Parent;
        private decimal m_decTargetBPM;
        private int m_nSeconds = 20;
        private int m_nBlink;

        public RunDlg201_7_9_2_9_101b_5(ProcedureForm p_Parent, string p_strBPM, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            m_Parent = p_Parent;

            // The range names the running rate and the rate to change to (e.g. "80 - 120"), in
            // either order: the target is its first number that is not the running rate.
            SingleChannelECG formSECG = m_Parent.formSECG;
            decimal decStartBPM = formSECG.FreqBPM.Value;
            foreach (Match match in Regex.Matches(p_strBPM, @"\d+"))
            {
                if (decimal.Parse(match.Value) != decStartBPM)
                {
                    m_decTargetBPM = decimal.Parse(match.Value);
                    break;
                }
            }

            labelRange.Text = p_strBPM;
            txtSeconds.Text = m_nSeconds.ToString();
            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Output lead: LA    Measure lead: I\r\nECG {0} mV, {1} BPM, QRS {2} ms, T wave {3} mV",
                "输出导联: LA    测量导联: I\r\nECG {0} mV, {1} BPM, QRS {2} ms, T波 {3} mV",
                "輸出導聯: LA    測量導聯: I\r\nECG {0} mV, {1} BPM, QRS {2} ms, T波 {3} mV"),
                formSECG.Amplitude.Value, decStartBPM, formSECG.QRSDuration.Value, formSECG.TWaveAmp.Value)
                + RunDlg2_27_1_101_1.GainText(p_eDisplay);

            RunDlgText.Translate(this);
            groupBoxTimer.Text = string.Format(RunDlgText.Pick("Countdown to {0} BPM", "倒数计时至 {0} BPM", "倒數計時至 {0} BPM"), m_decTargetBPM);
            labelPass.Text = string.Format(RunDlgText.Pick(
                "Measure lead I: X is the rate shown at {0} BPM, Y at {1} BPM, A = 0.37X + 0.63Y. Press Stop at the first displayed rate {2} A BPM: the time shall agree with the manufacturer's disclosed value.",
                "测量导联 I：X 为 {0} BPM 时的显示心率，Y 为 {1} BPM 时的显示心率，A = 0.37X + 0.63Y。首次显示心率 {2} A BPM 时按停止：该时间应与制造商公布的值一致。",
                "測量導聯 I：X 為 {0} BPM 時的顯示心率，Y 為 {1} BPM 時的顯示心率，A = 0.37X + 0.63Y。首次顯示心率 {2} A BPM 時按停止：該時間應與製造商公佈的值一致。"),
                decStartBPM, m_decTargetBPM, m_decTargetBPM > decStartBPM ? "≥" : "≤");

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

        private void timerCountdown_Tick(object sender, EventArgs e)
        {
            // Stop is disabled while the dialog counts down; from zero on it counts up.
            if (btnStop.Enabled)
            {
                txtSeconds.Text = (++m_nSeconds).ToString();
                return;
            }
            txtSeconds.Text = (--m_nSeconds).ToString();
            if (m_nSeconds <= 0)
            {
                // The main window sends a changed rate to the simulator at once.
                if (m_decTargetBPM > 0)
                    m_Parent.formSECG.FreqBPM.Value = m_decTargetBPM;
                btnStop.Enabled = true;
                timerBlink.Enabled = true;
                groupBoxTimer.Text = RunDlgText.Pick("Time since the rate change", "心率改变后的时间", "心率改變後的時間");
            }
        }

        private void timerBlink_Tick(object sender, EventArgs e)
        {
            labelRange.BackColor = ++m_nBlink % 2 == 0 ? Color.Pink : Color.Empty;
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            timerCountdown.Enabled = false;
            timerBlink.Enabled = false;
            btnStop.Enabled = false;
            m_Parent.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
        }

        private void RunDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A closed modal dialog is only hidden: stop the timers.
            timerCountdown.Enabled = false;
            timerBlink.Enabled = false;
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
