using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.1.101.15 heart rate range, low limit: ECG-27 1 mV on RA at the panel's
    /// rate, QRS duration and T wave. p_bOver30s picks the criterion: false for a rate below the
    /// specified low limit, true for a rate at it.
    /// </summary>
    public partial class RunDlg2_27_1_101_15L : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_27_1_101_15L(ProcedureForm p_Parent, int p_nBPM, int p_nQRS, bool p_bOver30s, DISPLAY p_eDisplay, decimal p_dTWave)
        {
            InitializeComponent();
            m_Parent = p_Parent;

            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Output lead: RA    Measure lead: I or II\r\nECG-27 1 mV, {0} BPM, QRS {1} ms, T wave {2} mV",
                "输出导联: RA    测量导联: I 或 II\r\nECG-27 1 mV, {0} BPM, QRS {1} ms, T波 {2} mV",
                "輸出導聯: RA    測量導聯: I 或 II\r\nECG-27 1 mV, {0} BPM, QRS {1} ms, T波 {2} mV"), p_nBPM, p_nQRS, p_dTWave)
                + RunDlg2_27_1_101_12.PositionText(p_eDisplay);

            RunDlgText.Translate(this);
            if (p_bOver30s)
                labelPass.Text = RunDlgText.Pick(
                    "Setup ECG to 10 mm/mV and 25 mm/s. At an input rate at the specified low limit, the displayed heart rate is within ±5 BPM.",
                    "ECG设定为10mm/mV及25mm/s。输入心律为规格低限时，显示的心律须在±5BPM内。",
                    "ECG設定為10mm/mV及25mm/s。輸入心律為規格低限時，顯示的心律須在±5BPM內。");
            else
                labelPass.Text = RunDlgText.Pick(
                    "Setup ECG to 10 mm/mV and 25 mm/s. For input rates below the specified low limit, the displayed heart rate shall not exceed the low limit.",
                    "ECG设定为10mm/mV及25mm/s。输入心律低于规格低限时，显示的心律不可超过规格低限。",
                    "ECG設定為10mm/mV及25mm/s。輸入心律低於規格低限時，顯示的心律不可超過規格低限。");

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
