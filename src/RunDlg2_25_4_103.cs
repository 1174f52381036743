/*
 * Shows the settings and pass steps of an input impedance run, and passes the operator's display
 * resolution choice on to the owning ProcedureForm. The constructor builds both labels from its
 * arguments, then checks the radio button for the starting display. Checking it fires
 * rbtnDisplay_Change, so the parent receives that resolution at once.
 */
using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.4.103 input impedance: a 3 mV sine on the chosen lead with the DC offset
    /// and input impedance the panel gave; Vref and Vpp measured.
    /// </summary>
    public partial class RunDlg2_25_4_103 : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_25_4_103(ProcedureForm p_Parent, double dFreq_Hz, int nDCOffset, LEAD_E p_eLead, bool bInputImpedance, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            // m_Parent must be set before the switch below, because checking a radio button there
            // calls into m_Parent.
            m_Parent = p_Parent;

            // BPM is the frequency times 60, truncated by the int cast: 0.67 Hz gives 40.2, shown
            // as 40.
            labelSetting.Text = string.Format("{0}: Sine 3 mV, {1} Hz ({2} BPM)\r\nDC offset {3} mV, input impedance 620 kΩ // 4.7 nF: {4}",
                RunDlg2_27_1_101_1.OutputLeads[(int)p_eLead], dFreq_Hz, (int)(dFreq_Hz * 60.0), nDCOffset, bInputImpedance ? "on" : "off");

            RunDlgText.Translate(this);
            labelPass.Text = RunDlgText.Pick(
                "Measure Vref, then Vpp with the DC offset at 300 mV and at -300 mV; repeat at 0.67 Hz and at 40 Hz.",
                "测量Vref，再设定直流偏压为300 mV及-300 mV测量Vpp；于0.67 Hz及40 Hz各重复一次。",
                "測量Vref，再設定直流偏壓爲300 mV及-300 mV測量Vpp；於0.67 Hz及40 Hz各重複一次。");

            // A DISPLAY value not listed here leaves every button unchecked and sends nothing to
            // the parent.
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
            // Finish reports Cancel as the result.
            DialogResult = DialogResult.Cancel;
        }

        private void rbtnDisplay_Change(object sender, EventArgs e)
        {
            // Reads the checked button rather than the sender, so a call from the button being
            // cleared still passes on the current choice.
            if (rbtnDisplay20.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_20);
            else if (rbtnDisplay10.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_10);
            else if (rbtnDisplay4.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_4);
        }
    }
}
