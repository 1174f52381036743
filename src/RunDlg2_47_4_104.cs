/*
 * Shows the gain-accuracy run dialog: the constructor writes the lead and signal setting and the
 * localized pass text, then checks the radio button for the starting display range. Each range
 * change goes to the parent ProcedureForm through DisplayResChange, and Finish sets DialogResult
 * to Cancel.
 */
using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.4.4.104 gain accuracy: a 2 mV, 5 Hz sine on one lead, read as Vpp at
    /// every fixed gain.
    /// </summary>
    public partial class RunDlg2_47_4_104 : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_47_4_104(ProcedureForm p_Parent, LEAD_E p_eLead, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            // Assigned before the switch below, because checking a radio button there runs
            // rbtnDisplay_Change, which calls m_Parent.
            m_Parent = p_Parent;

            // Both lead tables are indexed by the lead's enum value, so that value must lie within
            // their bounds.
            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Output lead: {0}    Measure lead: {1}\r\nSine 2 mV, 5 Hz",
                "输出导联: {0}    测量导联: {1}\r\n正弦波 2 mV, 5 Hz",
                "輸出導聯: {0}    測量導聯: {1}\r\n正弦波 2 mV, 5 Hz"),
                RunDlg2_47_4_101.OutputLeads[(int)p_eLead], RunDlg2_47_4_101.MeasureLeads[(int)p_eLead]);
            // Only the Vpp reading adds a line here; the display ranges are shown by the radio
            // buttons instead.
            if (p_eDisplay == DISPLAY.VPP)
                labelSetting.Text += RunDlgText.Pick("\r\nRead: Vpp", "\r\n测量: Vpp", "\r\n測量: Vpp");

            RunDlgText.Translate(this);
            labelPass.Text = RunDlgText.Pick(
                "Set the ECG to 10 mm/mV, then one by one to every other fixed gain, and measure Vpp with the pass criterion.",
                "ECG增益先设定为10mm/mV，然后逐个设定其他增益，测量Vpp及查看是否通过。",
                "ECG增益先設定為10mm/mV，然後逐個設定其他增益，測量Vpp及查看是否通過。");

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
            // Reads the buttons' state rather than sender, so any button's event reports whichever
            // range is checked now; with none checked, nothing is sent.
            if (rbtnDisplay20.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_20);
            else if (rbtnDisplay10.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_10);
            else if (rbtnDisplay4.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_4);
        }
    }
}
