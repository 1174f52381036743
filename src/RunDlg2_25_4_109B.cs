/*
 * Shows the setting and pass criterion for one pacemaker test 2 run and relays display-range
 * choices to the parent ProcedureForm. The constructor builds the setting text from the lead and
 * the reference flag, then checks the radio button for the starting display. Checking that button
 * already calls the parent once through CheckedChanged. Finish is the only way to close the
 * dialog, and it returns Cancel.
 */
using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.4.109 use with cardiac pacemakers, test 2: a 100 BPM rectangular pulse,
    /// 2 mV for the reference run, else 0 mV with 2 mV, 0.5 ms pacing.
    /// </summary>
    public partial class RunDlg2_25_4_109B : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_25_4_109B(ProcedureForm p_Parent, LEAD_E p_eLead, bool bVref, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            // This is assigned before the switch below, because the CheckedChanged handler that
            // the switch triggers uses m_Parent.
            m_Parent = p_Parent;

            // A LEAD_E value of 3 gives "V1". With bVref the pulse itself is 2 mV with no pacing;
            // otherwise the pulse is 0 mV and only the 2 mV, 0.5 ms pacing is present.
            labelSetting.Text = RunDlg2_27_1_101_1.OutputLeads[(int)p_eLead] + (bVref
                ? ": Rectangular pulse 2 mV, pulse width 100 ms, 100 BPM\r\nReference run: no pacing"
                : ": Rectangular pulse 0 mV, pulse width 100 ms, 100 BPM\r\nPacing 2 mV, 0.5 ms, 100 BPM");

            RunDlgText.Translate(this);
            labelPass.Text = RunDlgText.Pick(
                "Gain 10 mm/mV, 25 mm/s. Measure lead II: the pacing pulse and baseline shift meet the standard. Repeat with LA, LL, V1 (then V2 to V6).",
                "ECG设定为10mm/mV及25mm/s。测量导联 II 脉冲幅度及基线偏移是否符合标准所需；重复测量导联线 LA/LL/V1 (然后 V2 到 V6)。",
                "ECG設定為10mm/mV及25mm/s。測量導聯 II 脈衝幅度及基線偏移是否符合標準所需；重複測試導聯線 LA/LL/V1 (然後 V2 到 V6)。");

            // Values other than these three check no button, so the parent is not told any display
            // range.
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
            // Setting DialogResult on a form shown with ShowDialog closes it and hands Cancel back
            // to the caller.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Both buttons in a switch raise this event, so the handler reads the current Checked
        /// states rather than sender.
        /// </summary>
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
