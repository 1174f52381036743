/*
 * Shows the settings and pass criterion of the pacemaker-pulse check in the UI language, and
 * passes the operator's display range to the owning ProcedureForm. The constructor builds the
 * texts from the pacing amplitude and duration and translates the designer captions. It then
 * checks the radio button for the given range, which calls the parent's DisplayResChange through
 * rbtnDisplay_Change. Finish ends the dialog with Cancel.
 */
using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.4.4.109 function in the presence of pacemaker pulses, part B: a 2 mV,
    /// 10 Hz sine with free-running pacing pulses of the chosen amplitude and duration, lead II.
    /// </summary>
    public partial class RunDlg2_47_4_109B : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_47_4_109B(ProcedureForm p_Parent, int p_nPacingAmp, double p_fPacingDuration, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            // Must be set before the radio buttons are checked below, because their change handler
            // calls into this parent.
            m_Parent = p_Parent;

            // For example, amplitude 20 and duration 0.1 give "Pacing 20 mV, 0.1 ms"; the double
            // is formatted with the current culture.
            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Measure lead: II\r\nSine 2 mV, 10 Hz\r\nPacing {0} mV, {1} ms, 100 BPM, not synchronized",
                "测量导联: II\r\n正弦波 2 mV, 10 Hz\r\n起搏振幅 {0} mV, 间期 {1} ms, 起搏速率 100 BPM, 不与主功能同步",
                "測量導聯: II\r\n正弦波 2 mV, 10 Hz\r\n起搏振幅 {0} mV, 間期 {1} ms, 起搏速率 100 BPM, 不與主功能同步"),
                p_nPacingAmp, p_fPacingDuration);
            if (p_eDisplay == DISPLAY.VPP)
                labelSetting.Text += RunDlgText.Pick("\r\nRead: Vpp", "\r\n测量: Vpp", "\r\n測量: Vpp");

            // Runs after InitializeComponent so the designer captions exist; it only replaces
            // texts equal to a shared English caption, so the labels set here are left as they
            // are.
            RunDlgText.Translate(this);
            labelPass.Text = RunDlgText.Pick(
                "Wait 30 s, then measure lead II with the pass criterion: every pacemaker pulse shall produce a visible recording. Pacing: 2 mV 2 ms, 200 mV 2 ms, 20 mV 0.1 ms, 2 mV 0.1 ms.",
                "等待30秒，然后测量导联II及查看是否通过：针对起博脉冲的出现，应产生一个可见的纪录。起搏: 2 mV 2 ms, 200 mV 2 ms, 20 mV 0.1 ms, 2 mV 0.1 ms。",
                "等待30秒，然後測量導聯II及查看是否通過：針對起博脈衝的出現，應產生一個可見的紀錄。起搏: 2 mV 2 ms, 200 mV 2 ms, 20 mV 0.1 ms, 2 mV 0.1 ms。");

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
            // On a dialog shown with ShowDialog, setting DialogResult closes it and returns Cancel
            // to the caller.
            DialogResult = DialogResult.Cancel;
        }

        private void rbtnDisplay_Change(object sender, EventArgs e)
        {
            // Reads which button is checked rather than the sender, so one switch can report the
            // same range more than once, and nothing is sent while no button is checked.
            if (rbtnDisplay20.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_20);
            else if (rbtnDisplay10.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_10);
            else if (rbtnDisplay4.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_4);
        }
    }
}
