using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.1.101.9 gain indicator: a 1 mV, 25 Hz sine on one lead, its displayed
    /// amplitude compared with the gain indicator at 10 mm/mV and the minimum and maximum gains.
    /// </summary>
    public partial class RunDlg2_27_1_101_9 : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_27_1_101_9(ProcedureForm p_Parent, LEAD_E p_eLead, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            m_Parent = p_Parent;

            string strMeasure = RunDlg2_27_1_101_1.MeasureLeads[(int)p_eLead];
            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Output lead: {0}    Measure lead: {1}\r\nSine 1 mV, 25 Hz",
                "输出导联: {0}    测量导联: {1}\r\n正弦波 1 mV, 25 Hz",
                "輸出導聯: {0}    測量導聯: {1}\r\n正弦波 1 mV, 25 Hz"),
                RunDlg2_27_1_101_1.OutputLeads[(int)p_eLead], strMeasure) + RunDlg2_27_1_101_1.GainText(p_eDisplay);

            RunDlgText.Translate(this);
            labelPass.Text = string.Format(RunDlgText.Pick(
                "At 10 mm/mV, then the minimum and maximum gain, measure lead {0} amplitude as Aref and the gain indicator as G: G is within Aref ±10 %.",
                "ECG增益设定为10mm/mV，然后为最小及最大增益，测量导联 {0} 振幅为 Aref 及定标电压为 G：G 应在 Aref ±10% 以内。",
                "ECG增益設定為10mm/mV，然後為最小及最大增益，測量導聯 {0} 振幅為 Aref 及定標電壓為 G：G 應在 Aref ±10% 以內。"), strMeasure);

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
