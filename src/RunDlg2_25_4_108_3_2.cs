using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.4.108.3.2 recording speed, method a): a 0.5 mV, 25 Hz triangle on RA,
    /// lead II measured over 10 and 40 cycles.
    /// </summary>
    public partial class RunDlg2_25_4_108_3_2 : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_25_4_108_3_2(ProcedureForm p_Parent, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            m_Parent = p_Parent;

            RunDlgText.Translate(this);
            labelPass.Text = RunDlgText.Pick(
                "At 25 mm/s and 50 mm/s, measure lead II: the periods of 10 cycles (0.4 s) and 40 cycles (1.6 s) are within ±5 %.",
                "扫瞄速度25mm/s及50mm/s时测量导联 II：10周期(0.4秒)及40周期(1.6秒)的间期误差在±5%以内。",
                "掃瞄速度25mm/s及50mm/s時測量導聯 II：10週期(0.4秒)及40週期(1.6秒)的間期誤差在±5%以內。");

            // Checking a radio button raises CheckedChanged, so the parent is told the starting
            // display here; a value not listed checks none.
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
