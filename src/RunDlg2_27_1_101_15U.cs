using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.1.101.15 heart rate range, upper limit: ECG-27 1 mV on RA at the
    /// panel's rate and QRS duration, T wave 0 mV.
    /// </summary>
    public partial class RunDlg2_27_1_101_15U : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_27_1_101_15U(ProcedureForm p_Parent, int p_nBPM, int p_nQRS, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            m_Parent = p_Parent;

            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Output lead: RA    Measure lead: I or II\r\nECG-27 1 mV, {0} BPM, QRS {1} ms, T wave 0 mV",
                "输出导联: RA    测量导联: I 或 II\r\nECG-27 1 mV, {0} BPM, QRS {1} ms, T波 0 mV",
                "輸出導聯: RA    測量導聯: I 或 II\r\nECG-27 1 mV, {0} BPM, QRS {1} ms, T波 0 mV"), p_nBPM, p_nQRS)
                + RunDlg2_27_1_101_12.PositionText(p_eDisplay);

            RunDlgText.Translate(this);
            labelPass.Text = RunDlgText.Pick(
                "Measure lead I or II: the displayed heart rate shall not be less than the specified upper limit of the display range.",
                "测量导联 I 或 II：显示的心律不可低于规格高限。",
                "測量導聯 I 或 II：顯示的心律不可低於規格高限。");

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
