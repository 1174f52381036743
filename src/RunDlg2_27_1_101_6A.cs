using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.1.101.6 gain control: a 10 Hz sine of 10/A mV on RA for the gain A
    /// mm/mV set on the monitor, which shall show 10 mm.
    /// </summary>
    public partial class RunDlg2_27_1_101_6A : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_27_1_101_6A(ProcedureForm p_Parent, DISPLAY p_eDisplay, decimal p_dAmp)
        {
            InitializeComponent();
            m_Parent = p_Parent;

            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Output lead: RA\r\nSine {0:0.###} mV (10/A for gain A = {1:0.##} mm/mV), 10 Hz",
                "输出导联: RA\r\n正弦波 {0:0.###} mV (增益 A = {1:0.##} mm/mV 时为 10/A), 10 Hz",
                "輸出導聯: RA\r\n正弦波 {0:0.###} mV (增益 A = {1:0.##} mm/mV 時為 10/A), 10 Hz"),
                p_dAmp, 10 / p_dAmp) + RunDlg2_27_1_101_1.GainText(p_eDisplay);

            RunDlgText.Translate(this);
            labelPass.Text = RunDlgText.Pick(
                "Set the monitor to gain A and measure the displayed amplitude: (10 ± 1.0) mm.",
                "ECG增益设定为 A mm/mV，测量显示振幅：应为 (10 ± 1.0) mm。",
                "ECG增益設定為 A mm/mV，測量顯示振幅：應為 (10 ± 1.0) mm。");

            // Checking a radio button raises CheckedChanged, so the parent is told the starting
            // display here; the gain values check none.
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
