/*
 * Shows a dialog that names the calibration waveform on the chosen lead and the Vp measurement to
 * make. The user can change the display scale, and the new scale is passed on to the parent form.
 * Finish closes the dialog with Cancel.
 */
using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.4.102.3.2 Goldberger and Wilson leads: a CAL special waveform on the
    /// chosen lead, Vp of the R and S waves measured.
    /// </summary>
    public partial class RunDlg2_25_4_102_3_2 : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_25_4_102_3_2(ProcedureForm p_Parent, int nCal, LEAD_E p_eLead, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            m_Parent = p_Parent;

            // Only these three values select a waveform (RUN_2_25_4_102_3_2).
            string strWave = nCal == 10000 ? "CAL10000 (2mVpp)" : nCal == 20000 ? "CAL20000 (4mVpp)"
                : nCal == 50000 ? "CAL50000 (10mVpp)" : "CAL" + nCal + ": not a calibration waveform, none selected";
            // The lead's enum value indexes RunDlg2_27_1_101_1.OutputLeads, so it must fall inside
            // that array; nCal 20000 shows "<lead>: Special waveform CAL20000 (4mVpp)".
            labelSetting.Text = RunDlg2_27_1_101_1.OutputLeads[(int)p_eLead] + ": Special waveform " + strWave;

            RunDlgText.Translate(this);
            labelPass.Text = RunDlgText.Pick(
                "Measure Vp (peak voltage of the R wave and the S wave).",
                "测量Vp (R波及S波的峰值电压)。",
                "測量Vp (R波及S波的峰值電壓)。");

            // m_Parent is assigned first because checking a button fires rbtnDisplay_Change, which
            // calls the parent.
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
        /// Reports whichever button is checked; setting Checked in the constructor also lands here,
        /// so the parent gets the passed scale at once.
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
