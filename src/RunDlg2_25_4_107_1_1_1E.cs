/*
 * Shows a method E high frequency run's triangle pulse settings and pass steps, and passes display
 * resolution changes on to the owning ProcedureForm. The constructor formats the chosen lead and
 * pulse width into labelSetting. It then sets the pass text and checks the starting display
 * button, and that button's CheckedChanged relays the resolution to the parent.
 */
using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.4.107.1.1.1 high frequency response, method E: a 1.5 mV, 1 Hz triangle
    /// pulse of the chosen pulse width (200 ms for Vref, 20 ms for Vpp).
    /// </summary>
    public partial class RunDlg2_25_4_107_1_1_1E : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_25_4_107_1_1_1E(ProcedureForm p_Parent, int nPulseWidth, LEAD_E p_eLead, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            // This assignment has to come before the switch, whose Checked changes call m_Parent.
            m_Parent = p_Parent;

            // OutputLeads is indexed by the lead's integer value. A value past its end throws
            // IndexOutOfRangeException, and the pulse width is printed unchecked.
            labelSetting.Text = string.Format("{0}: Triangle pulse 1.5 mV, 1 Hz, pulse width {1} ms",
                RunDlg2_27_1_101_1.OutputLeads[(int)p_eLead], nPulseWidth);

            RunDlgText.Translate(this);
            // Pick chooses among English, simplified Chinese and traditional Chinese texts.
            labelPass.Text = RunDlgText.Pick(
                "Measure lead I: Vref with the 200 ms pulse, Vpp with the 20 ms pulse; 0.9 Vref < Vpp < Vref.",
                "测量导联 I：200ms 脉冲宽为Vref，20ms 脉冲宽为Vpp；0.9 Vref < Vpp < Vref。",
                "測量導聯 I：200ms 脉衝寬為Vref，20ms 脉衝寬為Vpp；0.9 Vref < Vpp < Vref。");

            // An unlisted DISPLAY value leaves all three buttons unchecked.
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
            // Sends nothing when no button is checked.
            if (rbtnDisplay20.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_20);
            else if (rbtnDisplay10.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_10);
            else if (rbtnDisplay4.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_4);
        }
    }
}
