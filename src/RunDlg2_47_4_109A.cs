/*
 * Shows the setup of a pacemaker-pulse run (a sine with pacing pulses on one lead) and the
 * criterion that the recording stays unaffected, and passes the operator's display range choice on
 * to the owning procedure form. The constructor writes the labels, then checks the starting range
 * button. That check calls the parent's DisplayResChange through rbtnDisplay_Change, so the parent
 * learns the start range without a separate call. Finish ends the dialog with Cancel.
 */
using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.4.4.109 function in the presence of pacemaker pulses, part A: a 2 mV,
    /// 10 Hz sine with 200 mV, 1 ms pacing pulses on one lead.
    /// </summary>
    public partial class RunDlg2_47_4_109A : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_47_4_109A(ProcedureForm p_Parent, LEAD_E p_eLead, DISPLAY p_eDisplay)
        {
            // Creates the labels and radio buttons and hooks CheckedChanged, so it must run before
            // any text is set or button checked below.
            InitializeComponent();
            // Stored before the switch, since the first button check calls back into m_Parent.
            m_Parent = p_Parent;

            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Output lead: {0}    Measure lead: {1}\r\nSine 2 mV, 10 Hz, pacing 200 mV, 1 ms, 100 BPM",
                "输出导联: {0}    测量导联: {1}\r\n正弦波 2 mV, 10 Hz, 起搏振幅 200 mV, 间期 1 ms, 100 BPM",
                "輸出導聯: {0}    測量導聯: {1}\r\n正弦波 2 mV, 10 Hz, 起搏振幅 200 mV, 間期 1 ms, 100 BPM"),
                RunDlg2_47_4_101.OutputLeads[(int)p_eLead], RunDlg2_47_4_101.MeasureLeads[(int)p_eLead]);
            // Only VPP adds the read line. It is also the value the switch leaves with no button
            // checked, so no range is reported at start.
            if (p_eDisplay == DISPLAY.VPP)
                labelSetting.Text += RunDlgText.Pick("\r\nRead: Vpp", "\r\n测量: Vpp", "\r\n測量: Vpp");

            RunDlgText.Translate(this);
            labelPass.Text = RunDlgText.Pick(
                "Wait 30 s, then measure the measure lead with the pass criterion: the recording shall not be affected by the operation of an implanted pacemaker.",
                "等待30秒，然后测量该测量导联及查看是否通过：不应该被一个植入体内起博器的运作所影响。",
                "等待30秒，然後測量該測量導聯及查看是否通過：不應該被一個植入體內起博器的運作所影響。");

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
            // Closes the dialog when it is shown modally; the result is Cancel in every case.
            DialogResult = DialogResult.Cancel;
        }

        private void rbtnDisplay_Change(object sender, EventArgs e)
        {
            // The first checked button found wins, in the order 20, 10, 4.
            if (rbtnDisplay20.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_20);
            else if (rbtnDisplay10.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_10);
            else if (rbtnDisplay4.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_4);
        }
    }
}
