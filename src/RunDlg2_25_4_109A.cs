/*
 * Shows the setting and pass criterion for one pacemaker test 1 run and passes display-range
 * choices to the parent ProcedureForm. The constructor fills the labels and checks the radio
 * button matching the incoming DISPLAY value. The shared CheckedChanged handler then calls
 * DisplayResChange, and Finish ends the dialog with Cancel.
 */
using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.4.109 use with cardiac pacemakers, test 1: a 1 mV, 40 Hz sine, with
    /// unsynchronised 250 mV pacing unless this is the reference run.
    /// </summary>
    public partial class RunDlg2_25_4_109A : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_25_4_109A(ProcedureForm p_Parent, LEAD_E p_eLead, bool bVref, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            // This must be set before the switch below, because checking a radio button raises
            // CheckedChanged and the handler calls m_Parent.
            m_Parent = p_Parent;

            // The LEAD_E value indexes the nine output-lead names, so a value of 1 gives "LA: Sine
            // 1 mV, 40 Hz".
            labelSetting.Text = RunDlg2_27_1_101_1.OutputLeads[(int)p_eLead] + ": Sine 1 mV, 40 Hz\r\n" + (bVref
                ? "Reference run: no pacing"
                : "Pacing 250 mV, 2 ms, 100 BPM, not synchronised with the sine wave");

            RunDlgText.Translate(this);
            labelPass.Text = RunDlgText.Pick(
                "Measure the position and peak-to-valley amplitude of the sine wave: they meet the standard.",
                "测量正弦波的峰对谷振幅及位置是否符合标准所需。",
                "測量正弦波的峰對穀振幅及位置是否符合標準所需。");

            // Only these three values check a button and so notify the parent; any other value
            // leaves all three unchecked.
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

        /// <summary>
        /// The event fires for the unchecked button as well as the newly checked one, so the
        /// handler reads Checked instead of sender, and it sends nothing when none is checked.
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
