using System;
using System.Drawing;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.7.9.2.9.101 b) 4) heart rate accuracy and response to irregular rhythm:
    /// the run already plays the chosen special waveform. The dialog counts down the 20 s
    /// stabilization period, then blinks the waveform and counts up until Stop, which switches
    /// the output off.
    /// </summary>
    public partial class RunDlg201_7_9_2_9_101b_4 : Form
    {
        /// <summary>Heart rates the four waveforms shall show: name, English, zh-Hans, zh-Hant.</summary>
        private static readonly string[,] s_Pass =
        {
            { "AAMI 3A / IEC A1", "ventricular bigeminy: 80 BPM (all QRS), 40 BPM (larger R or S waves only)",
              "室性二联律：80 BPM (所有QRS)，40 BPM (只计较大的R波或S波)", "室性二聯律：80 BPM (所有QRS)，40 BPM (只計較大的R波或S波)" },
            { "AAMI 3B - IEC A2", "slow alternating ventricular bigeminy: 60 BPM (all QRS), 30 BPM (large complexes only)",
              "慢速交替室性二联律：60 BPM (所有QRS)，30 BPM (只计大波群)", "慢速交替室性二聯律：60 BPM (所有QRS)，30 BPM (只計大波群)" },
            { "AAMI 3C - IEC A3", "rapid alternating ventricular bigeminy: 120 BPM (all QRS)",
              "快速交替室性二联律：120 BPM (所有QRS)", "快速交替室性二聯律：120 BPM (所有QRS)" },
            { "AAMI 3D - IEC A4", "bidirectional systoles: 90 BPM (all QRS), 45 BPM (large complexes only)",
              "双向收缩：90 BPM (所有QRS)，45 BPM (只计大波群)", "雙向收縮：90 BPM (所有QRS)，45 BPM (只計大波群)" },
        };

        private ProcedureForm m_Parent;
        private int m_nSeconds = 20;
        private int m_nBlink;

        public RunDlg201_7_9_2_9_101b_4(ProcedureForm p_Parent, string p_strWaveform, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            m_Parent = p_Parent;

            labelWaveform.Text = p_strWaveform;
            txtSeconds.Text = m_nSeconds.ToString();
            labelSetting.Text = RunDlgText.Pick(
                "Output lead: LA    Measure lead: I",
                "输出导联: LA    测量导联: I",
                "輸出導聯: LA    測量導聯: I") + RunDlg2_27_1_101_1.GainText(p_eDisplay);

            RunDlgText.Translate(this);
            groupBoxTimer.Text = RunDlgText.Pick("Stabilization period", "稳定时间倒数", "穩定時間倒數");
            string strRate = RunDlgText.Pick("compare it with the pass criterion", "然后查看是否通过", "然後查看是否通過");
            for (int i = 0; i < s_Pass.GetLength(0); i++)
            {
                if (s_Pass[i, 0] == p_strWaveform)
                    strRate = RunDlgText.Pick(s_Pass[i, 1], s_Pass[i, 2], s_Pass[i, 3]);
            }
            labelPass.Text = RunDlgText.Pick(
                "Measure lead I and record the indicated heart rate; ",
                "测量导联 I 并记录显示心率；",
                "測量導聯 I 並記錄顯示心率；") + strRate;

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
                btnStop.Enabled = true;
                timerBlink.Enabled = true;
                groupBoxTimer.Text = RunDlgText.Pick("Read the indicated heart rate", "记录显示心率", "記錄顯示心率");
            }
        }

        private void timerBlink_Tick(object sender, EventArgs e)
        {
            labelWaveform.BackColor = ++m_nBlink % 2 == 0 ? Color.Pink : Color.Empty;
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
