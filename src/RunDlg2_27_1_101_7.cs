/*
 * Shows the operator the signal setting and pass criterion for the sweep speed check, and passes
 * display range choices on to the owning procedure form. The constructor fills both labels with
 * the text RunDlgText.Pick returns and appends the gain text. It then checks the radio button that
 * matches the starting display, which runs the change handler. Finish closes the dialog with
 * Cancel.
 */
using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.1.101.7 sweep speed: a 0.5 mV, 25 Hz triangle on RA, 25 cycles to the
    /// second.
    /// </summary>
    public partial class RunDlg2_27_1_101_7 : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_27_1_101_7(ProcedureForm p_Parent, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            // Must be stored before the switch below, because checking a button there runs the
            // change handler, which calls this field.
            m_Parent = p_Parent;

            labelSetting.Text = RunDlgText.Pick(
                "Output lead: RA\r\nTriangle 0.5 mV, 25 Hz",
                "输出导联: RA\r\n三角波 0.5 mV, 25 Hz",
                "輸出導聯: RA\r\n三角波 0.5 mV, 25 Hz") + RunDlg2_27_1_101_1.GainText(p_eDisplay);

            RunDlgText.Translate(this);
            labelPass.Text = RunDlgText.Pick(
                "At every sweep speed, measure the width of 25 cycles (1 s, 25 mm at 25 mm/s): it meets the standard.",
                "每个扫描速度下测量25周期(1秒，25mm/s时为25mm)的间期，是否符合标准所需。",
                "每個掃描速度下測量25週期(1秒，25mm/s時為25mm)的間期，是否符合標準所需。");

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
            // Setting DialogResult closes a dialog shown modally, so Finish hands Cancel back to
            // the caller.
            DialogResult = DialogResult.Cancel;
        }

        private void rbtnDisplay_Change(object sender, EventArgs e)
        {
            // The handler tests which button is checked instead of using sender, so it reports the
            // checked button whichever button raised the event.
            if (rbtnDisplay20.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_20);
            else if (rbtnDisplay10.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_10);
            else if (rbtnDisplay4.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_4);
        }
    }
}
