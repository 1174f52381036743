using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.1.101.15 QRS detection range, "shall not count": ECG-27 on RA with the
    /// panel's R-wave amplitude, rate and QRS duration.
    /// </summary>
    public partial class RunDlg2_27_1_101_15N : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_27_1_101_15N(ProcedureForm p_Parent, double p_dAmp, int p_nBPM, int p_nQRS, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            m_Parent = p_Parent;

            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Output lead: RA    Measure lead: I or II\r\nECG-27 {0} mV, {1} BPM, QRS {2} ms",
                "输出导联: RA    测量导联: I 或 II\r\nECG-27 {0} mV, {1} BPM, QRS {2} ms",
                "輸出導聯: RA    測量導聯: I 或 II\r\nECG-27 {0} mV, {1} BPM, QRS {2} ms"), p_dAmp, p_nBPM, p_nQRS)
                + RunDlg2_27_1_101_12.PositionText(p_eDisplay);

            RunDlgText.Translate(this);
            labelPass.Text = RunDlgText.Pick(
                "Setup ECG to 10 mm/mV and 25 mm/s. The ECG under test shall not count the heart rate.",
                "ECG设定为10mm/mV及25mm/s。待测医疗设备不可计算心律。",
                "ECG設定為10mm/mV及25mm/s。待測醫療設備不可計算心律。");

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
