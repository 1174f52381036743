using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.1.101.15 heart rate with 0.1 mV mains frequency noise: ECG-27 1 mV on
    /// RA at the panel's rate; the pass text gives the allowed displayed rates for that rate.
    /// </summary>
    public partial class RunDlg2_27_1_101_15S : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_27_1_101_15S(ProcedureForm p_Parent, int p_nBPM, DISPLAY p_eDisplay, int p_nMains)
        {
            InitializeComponent();
            m_Parent = p_Parent;

            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Output lead: RA    Measure lead: I or II\r\nECG-27 1 mV, {0} BPM, T wave 0 mV; mains noise 0.1 mV, {1} Hz",
                "输出导联: RA    测量导联: I 或 II\r\nECG-27 1 mV, {0} BPM, T波 0 mV; 工频噪声 0.1 mV, {1} Hz",
                "輸出導聯: RA    測量導聯: I 或 II\r\nECG-27 1 mV, {0} BPM, T波 0 mV; 工頻雜訊 0.1 mV, {1} Hz"), p_nBPM, p_nMains)
                + RunDlg2_27_1_101_12.PositionText(p_eDisplay);

            RunDlgText.Translate(this);
            // ±10 % or ±5 BPM, whichever is greater.
            double dTolerance = Math.Max(p_nBPM * 0.1, 5);
            labelPass.Text = string.Format(RunDlgText.Pick(
                "Turn on the line frequency notch filter. The displayed heart rate is within ±10 % or ±5 BPM, whichever is greater: {0:0.#} to {1:0.#} BPM.",
                "打开工频陷波滤波器。显示的心律须在±10%或±5BPM中较大者内：{0:0.#} 至 {1:0.#} BPM。",
                "打開工頻陷波濾波器。顯示的心律須在±10%或±5BPM中較大者內：{0:0.#} 至 {1:0.#} BPM。"),
                p_nBPM - dTolerance, p_nBPM + dTolerance);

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
