using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.1.101.8 frequency response, method A: a 1 mV sine on RA at the
    /// frequency chosen in the panel (5 Hz reference, 0.67 Hz and 40 Hz).
    /// </summary>
    public partial class RunDlg2_27_1_101_8A1 : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_27_1_101_8A1(ProcedureForm p_Parent, double p_dFreq, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            m_Parent = p_Parent;

            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Output lead: RA\r\nSine 1 mV, {0} Hz",
                "输出导联: RA\r\n正弦波 1 mV, {0} Hz",
                "輸出導聯: RA\r\n正弦波 1 mV, {0} Hz"), p_dFreq) + RunDlg2_27_1_101_1.GainText(p_eDisplay);

            RunDlgText.Translate(this);
            labelPass.Text = RunDlgText.Pick(
                "Turn off the notch filter. Vpp at 5 Hz is the reference Vref; at 0.67 Hz and 40 Hz compare Vpp with Vref.",
                "关掉工频陷波滤波器。5 Hz 时测量Vpp定义为Vref；在0.67及40Hz时比较Vpp及Vref查看是否通过。",
                "關掉工頻陷波濾波器。5 Hz 時測量Vpp定義為Vref；在0.67及40Hz時比較Vpp及Vref查看是否通過。");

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
