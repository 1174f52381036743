/*
 * Shows the operator the setup and pass criterion for a one-lead rectangular-pulse
 * frequency-response run, and passes their display range choice on to the owning procedure form.
 * The constructor fills both labels in the picked language. It then checks the radio button for
 * the starting range, which goes through rbtnDisplay_Change to the parent's DisplayResChange.
 * Finish ends the dialog with Cancel.
 */
using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.4.4.108 frequency response, method A: a 3 mV, 0.05 Hz rectangular
    /// pulse on one lead, read as Vpp.
    /// </summary>
    public partial class RunDlg2_47_4_108A : Form
    {
        /// <summary>
        /// The form told of every display range change. It is set once in the constructor and read
        /// by rbtnDisplay_Change.
        /// </summary>
        private ProcedureForm m_Parent;

        public RunDlg2_47_4_108A(ProcedureForm p_Parent, LEAD_E p_eLead, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            // Must be assigned before the switch below, because checking a button there runs
            // rbtnDisplay_Change, which calls through m_Parent.
            m_Parent = p_Parent;

            // One index, (int)p_eLead, picks both the output and the measure lead names, so both
            // arrays need an entry for each LEAD_E value a caller passes.
            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Output lead: {0}    Measure lead: {1}\r\nRectangular pulse 3 mV, 0.05 Hz, pulse width 100 ms",
                "输出导联: {0}    测量导联: {1}\r\n矩形脉冲 3 mV, 0.05 Hz, 100ms脉冲宽",
                "輸出導聯: {0}    測量導聯: {1}\r\n矩形脈衝 3 mV, 0.05 Hz, 100ms脈衝寬"),
                RunDlg2_47_4_101.OutputLeads[(int)p_eLead], RunDlg2_47_4_101.MeasureLeads[(int)p_eLead]);
            if (p_eDisplay == DISPLAY.VPP)
                labelSetting.Text += RunDlgText.Pick("\r\nRead: Vpp", "\r\n测量: Vpp", "\r\n測量: Vpp");

            RunDlgText.Translate(this);
            // Set after Translate runs, so the text shown is the one picked here.
            labelPass.Text = RunDlgText.Pick(
                "Measure the Vpp of the measure lead with the pass criterion (RA/LA/LL/V1 to V6: lead II/I/III/V1 to V6).",
                "测量该测量导联的Vpp及查看是否通过 (RA/LA/LL/V1~V6: 导联II/I/III/V1~V6)。",
                "測量該測量導聯的Vpp及查看是否通過 (RA/LA/LL/V1~V6: 導聯II/I/III/V1~V6)。");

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
    }
}
