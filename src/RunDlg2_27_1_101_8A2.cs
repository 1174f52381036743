using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.1.101.8 frequency response, method B: a 2 mV, 1 Hz triangular pulse
    /// of the pulse width chosen in the panel (200 ms reference, 20 ms).
    /// </summary>
    public partial class RunDlg2_27_1_101_8A2 : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_27_1_101_8A2(ProcedureForm p_Parent, int p_nPulse, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            m_Parent = p_Parent;

            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Output lead: LL\r\nTriangular pulse 2 mV, 1 Hz, pulse width {0} ms",
                "输出导联: LL\r\n三角脉冲波 2 mV, 1 Hz, 脉冲宽 {0} ms",
                "輸出導聯: LL\r\n三角脈衝波 2 mV, 1 Hz, 脈衝寬 {0} ms"), p_nPulse) + RunDlg2_27_1_101_1.GainText(p_eDisplay);

            RunDlgText.Translate(this);
            labelPass.Text = RunDlgText.Pick(
                "Turn off the notch filter. Measure the lead II peak from the baseline before the pulse: Aref at 200 ms; at 20 ms, A is within 0.75 Aref to Aref.",
                "关掉工频陷波滤波器。测量导联 II 相对脉冲前基线的峰值：200ms 时为 Aref；20ms 时 A 应在 0.75Aref 至 Aref 以内。",
                "關掉工頻陷波濾波器。測量導聯 II 相對脈衝前基線的峰值：200ms 時為 Aref；20ms 時 A 應在 0.75Aref 至 Aref 以內。");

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
