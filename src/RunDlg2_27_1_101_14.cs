/*
 * Shows the setup and pass criterion for the synchronizing-pulse check in the chosen language, and
 * passes the operator's display-range choice on to the owning procedure form. The constructor
 * fills both labels and then checks the radio button for the starting display, and
 * rbtnDisplay_Change reports whichever button is checked to the parent.
 */
using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.1.101.14 synchronizing pulse for cardioversion: ECG-27 at 60 BPM on RA
    /// with the panel's amplitude and QRS duration.
    /// </summary>
    public partial class RunDlg2_27_1_101_14 : Form
    {
        /// <summary>
        /// Kept so that rbtnDisplay_Change can call DisplayResChange; it is set once, in the
        /// constructor.
        /// </summary>
        private ProcedureForm m_Parent;

        public RunDlg2_27_1_101_14(ProcedureForm p_Parent, double p_dAmp, int p_nQRS, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            m_Parent = p_Parent;

            // The chosen template is filled, then PositionText appends text for the display; for
            // example, 1.0 and 100 give "ECG-27 1 mV, 60 BPM, QRS 100 ms".
            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Output lead: RA    Measure lead: II\r\nECG-27 {0} mV, 60 BPM, QRS {1} ms",
                "输出导联: RA    测量导联: II\r\nECG-27 {0} mV, 60 BPM, QRS {1} ms",
                "輸出導聯: RA    測量導聯: II\r\nECG-27 {0} mV, 60 BPM, QRS {1} ms"), p_dAmp, p_nQRS)
                + RunDlg2_27_1_101_12.PositionText(p_eDisplay);

            RunDlgText.Translate(this);
            labelPass.Text = RunDlgText.Pick(
                "With an oscilloscope: the leading edge of the synchronizing pulse output occurs no later than 35 ms after the peak of the R wave of the input signal.",
                "用示波器验证：心电图机同步脉冲输出的前缘不晚于输入信号R波波峰 35 ms。",
                "用示波器驗證：心電圖機同步脈衝輸出的前緣不晚於輸入信號R波波峰 35 ms。");

            // Checking a radio button raises CheckedChanged, so the parent is told the starting
            // display here; TOP, CENTER and BOTTOM check none.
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
            // Cancel is the only result this dialog sets, so no pass or fail outcome is recorded
            // here.
            DialogResult = DialogResult.Cancel;
        }

        private void rbtnDisplay_Change(object sender, EventArgs e)
        {
            // The handler reads which button is checked rather than using sender, and with none
            // checked the parent is not called.
            if (rbtnDisplay20.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_20);
            else if (rbtnDisplay10.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_10);
            else if (rbtnDisplay4.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_4);
        }
    }
}
