/*
 * Drives the method b) recording speed step. After the designer layout, the constructor sets the
 * pass text by language and checks the starting display button. That check, and every later user
 * choice, goes through rbtnDisplay_Change to the parent's DisplayResChange. Finish ends the dialog
 * with a Cancel result.
 */
using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.4.108.3.2 recording speed, method b): a 1 mV, 2 Hz triangle pulse of
    /// 50 ms on RA, lead II measured over eight intervals.
    /// </summary>
    public partial class RunDlg2_25_4_108_3_2_b : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_25_4_108_3_2_b(ProcedureForm p_Parent, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            m_Parent = p_Parent;

            RunDlgText.Translate(this);
            // Pick takes the English, simplified Chinese and traditional Chinese texts in that
            // order. It runs after Translate, so this text is the one the label keeps.
            labelPass.Text = RunDlgText.Pick(
                "Measure lead II: the eight intervals between nine consecutive pulses occupy 100 mm ± 5 mm at 25 mm/s and 200 mm ± 10 mm at 50 mm/s.",
                "测量导联 II：九个连续脉冲间的八个间隔在25 mm/s时为100 mm ± 5 mm，50 mm/s时为200 mm ± 10 mm，误差不得超过 ±5%。",
                "測量導聯 II：九個連續脉衝間的八個間隔在25 mm/s時為100 mm ± 5 mm，50 mm/s時為200 mm ± 10 mm，誤差不得超過 ±5%。");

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
        /// The handler reads which button is checked rather than the sender. A call raised by the
        /// button being unchecked therefore still reports the current choice, and with none checked
        /// nothing is sent.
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
