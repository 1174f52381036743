/*
 * Shows the tester the generator settings and pass criterion for one step of the pacemaker pulse
 * rejection check, and passes display gain choices on to the parent ProcedureForm. The constructor
 * picks the step text by the enum value, adds the trace position line from
 * RunDlg2_27_1_101_12.PositionText, then fills the pass text. Radio button changes call
 * m_Parent.DisplayResChange, and Finish ends the dialog with Cancel.
 */
using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.1.101.13 rejection of pacemaker pulses: ECG-27 on RA with pacing of
    /// the panel's amplitude, duration and overshoot; the step (A, B1, C, D1, D2) sets the ECG,
    /// whether the pacing is synchronized and the double pulse.
    /// </summary>
    public partial class RunDlg2_27_1_101_13 : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_27_1_101_13(ProcedureForm p_Parent, OPT_2_27_1_101_13_E p_eType, int p_nPulseAmp, double p_dPulseDuration,
            int p_nOvershoot, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            // This has to be set before the switch below checks a radio button, because
            // rbtnDisplay_Change calls m_Parent straight away.
            m_Parent = p_Parent;

            // Shared by steps C, D1 and D2; the D steps only add the double pulse advance.
            string strC = RunDlgText.Pick("ECG-27 1 mV, 30 BPM; pacing 80 BPM, not synchronized",
                "ECG-27 1 mV, 30 BPM; 起搏 80 BPM, 不与主功能同步", "ECG-27 1 mV, 30 BPM; 起搏 80 BPM, 不與主功能同步");
            // (int)p_eType indexes this array, so the order of its entries has to follow the
            // numeric values of OPT_2_27_1_101_13_E. A value outside 0 to 4 throws
            // IndexOutOfRangeException.
            string[] steps =
            {
                RunDlgText.Pick("ECG-27 1 mV, 60 BPM, T wave 0.2 mV; pacing synchronized",
                    "ECG-27 1 mV, 60 BPM, T波 0.2 mV; 起搏与主功能同步", "ECG-27 1 mV, 60 BPM, T波 0.2 mV; 起搏與主功能同步"),
                RunDlgText.Pick("ECG-27 0 mV, 60 BPM, T wave 0 mV; pacing synchronized",
                    "ECG-27 0 mV, 60 BPM, T波 0 mV; 起搏与主功能同步", "ECG-27 0 mV, 60 BPM, T波 0 mV; 起搏與主功能同步"),
                strC,
                strC + RunDlgText.Pick(", double pulse (150 ms advanced)", ", 双脉冲 (超前150ms)", ", 雙脈衝 (超前150ms)"),
                strC + RunDlgText.Pick(", double pulse (250 ms advanced)", ", 双脉冲 (超前250ms)", ", 雙脈衝 (超前250ms)"),
            };
            // {0} prints p_eType by its enum name, and {1} is that step's entry from steps.
            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Output lead: RA    Measure lead: II\r\nStep {0}: {1}\r\nPacing {2} mV, {3} ms, overshoot time constant {4} ms",
                "输出导联: RA    测量导联: II\r\n步骤 {0}: {1}\r\n起搏 {2} mV, {3} ms, 过冲时间常数 {4} ms",
                "輸出導聯: RA    測量導聯: II\r\n步驟 {0}: {1}\r\n起搏 {2} mV, {3} ms, 過沖時間常數 {4} ms"),
                p_eType, steps[(int)p_eType], p_nPulseAmp, p_dPulseDuration, p_nOvershoot)
                + RunDlg2_27_1_101_12.PositionText(p_eDisplay);

            RunDlgText.Translate(this);
            // No lead is filled in here, because the measure lead is always II.
            labelPass.Text = RunDlgText.Pick(
                "Measure lead II: the indicated heart rate agrees with the values disclosed by the manufacturer.",
                "测量导联 II：所标示的心跳值应符合制造商公开的数值。",
                "測量導聯 II：所標示的心跳值應符合製造商公開的數值。");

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
            // Setting DialogResult closes a modal dialog, and the result here is always Cancel.
            DialogResult = DialogResult.Cancel;
        }

        private void rbtnDisplay_Change(object sender, EventArgs e)
        {
            // Reads which button is checked rather than the sender, so the value sent is always
            // that of the checked button. When none is checked, nothing is sent.
            if (rbtnDisplay20.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_20);
            else if (rbtnDisplay10.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_10);
            else if (rbtnDisplay4.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_4);
        }
    }
}
