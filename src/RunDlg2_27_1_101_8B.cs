/*
 * Shows the operator the signal setting and pass criterion for the impulse response check, and
 * passes display range choices on to the owning procedure form. The constructor fills both labels
 * with the text RunDlgText.Pick returns and appends the gain text. It then checks the radio button
 * that matches the starting display, which raises CheckedChanged on a button wired to
 * rbtnDisplay_Change. Finish closes the dialog with Cancel.
 */
using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.1.101.8 impulse response: a 3 mV, 100 ms rectangular pulse at 1 Hz on
    /// RA.
    /// </summary>
    public partial class RunDlg2_27_1_101_8B : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_27_1_101_8B(ProcedureForm p_Parent, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            // Must be set before the switch, because checking a button there calls
            // rbtnDisplay_Change, which calls m_Parent.
            m_Parent = p_Parent;

            labelSetting.Text = RunDlgText.Pick(
                "Output lead: RA\r\nRectangular pulse 3 mV, 1 Hz, pulse width 100 ms",
                "输出导联: RA\r\n矩形脉冲 3 mV, 1 Hz, 脉冲宽 100 ms",
                "輸出導聯: RA\r\n矩形脈衝 3 mV, 1 Hz, 脈衝寬 100 ms") + RunDlg2_27_1_101_1.GainText(p_eDisplay);

            RunDlgText.Translate(this);
            labelPass.Text = RunDlgText.Pick(
                "Measure after the pulse: the baseline is displaced by at most 0.1 mV and its slope is at most 0.3 mV/s.",
                "测量脉冲后的基线：偏移不超过 0.1 mV，斜率不超过 0.3 mV/s。",
                "測量脈衝後的基線：偏移不超過 0.1 mV，斜率不超過 0.3 mV/s。");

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
            // Closes the modal dialog and hands Cancel back to the caller.
            DialogResult = DialogResult.Cancel;
        }

        private void rbtnDisplay_Change(object sender, EventArgs e)
        {
            // All three buttons share this handler, and one switch can raise it for two of them;
            // both calls report the button that is checked, not the sender.
            if (rbtnDisplay20.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_20);
            else if (rbtnDisplay10.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_10);
            else if (rbtnDisplay4.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_4);
        }
    }
}
