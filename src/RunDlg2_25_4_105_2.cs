/*
 * Shows an overload tolerance run and lets the operator switch the baseline reset test and the
 * display resolution. Each change goes to the owning ProcedureForm. The constructor stores the
 * mains frequency for later toggles, fills the labels and checks the starting display button. The
 * checkbox handler calls BaselineSetting with the stored frequency, and the radio handler calls
 * DisplayResChange.
 */
using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.4.105.2 overload tolerance: the sine on RA with the 1 V baseline reset
    /// test at the panel's mains frequency, which the operator turns off and on here.
    /// </summary>
    public partial class RunDlg2_25_4_105_2 : Form
    {
        private ProcedureForm m_Parent;
        /// <summary>
        /// Only 50 is told apart from the rest; any other value counts as 60, both in the label and
        /// in BaselineSetting.
        /// </summary>
        private int m_nBaselineFreq;

        public RunDlg2_25_4_105_2(ProcedureForm p_Parent, int nBaselineFreq, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            m_Parent = p_Parent;

            m_nBaselineFreq = nBaselineFreq;
            // With nBaselineFreq of 0 or 60, the label reads "60 Hz".
            labelSetting.Text = string.Format("RA: Sine 1 mV, 1 Hz\r\nBaseline reset test (1 V) at {0} Hz", nBaselineFreq == 50 ? 50 : 60);
            // cbtnBaseline starts checked, and the constructor leaves Checked alone, so no
            // BaselineSetting call happens until the operator clicks.
            cbtnBaseline.Text = RunDlgText.Pick("Baseline reset test on", "开启基线重设测试", "開啓基綫重設測試");

            RunDlgText.Translate(this);
            labelPass.Text = RunDlgText.Pick(
                "Wait 10 seconds and turn the baseline reset test off; repeat twice.",
                "等待10秒，然后关掉基线重设测试；重复两次。",
                "等待10秒，然後關掉基綫重設測試；重複兩次。");

            // Checking a button here fires rbtnDisplay_Change, which is why m_Parent is assigned
            // first.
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

        /// <summary>Switches the 1 V baseline reset test as RUN_2_25_4_105_2 set it (50 Hz, else 60 Hz).</summary>
        private void cbtnBaseline_CheckedChanged(object sender, EventArgs e)
        {
            // The two frequency flags are exclusive: 50 passes true, false; 60 or anything else
            // passes false, true.
            m_Parent.BaselineSetting(cbtnBaseline.Checked, false, 0.1m, m_nBaselineFreq == 50, m_nBaselineFreq != 50, false, false);
        }

        private void rbtnDisplay_Change(object sender, EventArgs e)
        {
            // A cleared button's event still sends the currently checked choice.
            if (rbtnDisplay20.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_20);
            else if (rbtnDisplay10.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_10);
            else if (rbtnDisplay4.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_4);
        }
    }
}
