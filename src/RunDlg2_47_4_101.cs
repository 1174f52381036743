using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.4.4.101 linearity and dynamic range, analog or digital ambulatory ECG:
    /// a triangle with a DC offset on one lead, read at the channel height chosen from the
    /// amplitude.
    /// </summary>
    public partial class RunDlg2_47_4_101 : Form
    {
        /// <summary>
        /// The 2-47 dialogs' names of the output leads RA..V6 (by LEAD_E value) and of the lead the
        /// instruction windows measure for each: RA > II, LA > I, LL > III, Vn > Vn.
        /// </summary>
        internal static readonly string[] OutputLeads = { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
        internal static readonly string[] MeasureLeads = { "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" };

        private ProcedureForm m_Parent;

        public RunDlg2_47_4_101(ProcedureForm p_Parent, double p_fAmp, double p_fFreqHz, int p_nDCOffset,
            LEAD_E p_eLead, DISPLAY p_eDisplay, bool p_bDigital)
        {
            InitializeComponent();
            m_Parent = p_Parent;
            Text += p_bDigital ? " - Digital ambulatory ECG" : " - Analog ambulatory ECG";

            string strHeight = null;
            switch (p_eDisplay)
            {
                case DISPLAY.CHANNEL_HEIGHT_02_MV: strHeight = "2"; break;
                case DISPLAY.CHANNEL_HEIGHT_04_MV: strHeight = "4"; break;
                case DISPLAY.CHANNEL_HEIGHT_10_MV: strHeight = "10"; break;
            }
            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Output lead: {0}    Measure lead: {1}\r\nTriangle {2} mV, {3} Hz, DC offset {4} mV",
                "输出导联: {0}    测量导联: {1}\r\n三角波 {2} mV, {3} Hz, 直流偏压 {4} mV",
                "輸出導聯: {0}    測量導聯: {1}\r\n三角波 {2} mV, {3} Hz, 直流偏壓 {4} mV"),
                OutputLeads[(int)p_eLead], MeasureLeads[(int)p_eLead], p_fAmp, p_fFreqHz, p_nDCOffset);
            if (strHeight != null)
                labelSetting.Text += RunDlgText.Pick("\r\nChannel height: ", "\r\n通道高度: ", "\r\n通道高度: ") + strHeight + " mV";

            RunDlgText.Translate(this);
            labelPass.Text = RunDlgText.Pick(
                "At 5 mm/mV and 25 mm/s, measure Vpp with the pass criterion; after setting a DC offset of ±300 mV, wait 30 s first.",
                "ECG设定为5mm/mV及25mm/s，测量Vpp及查看是否通过；设定直流偏压为±300 mV后，先等待30秒。",
                "ECG設定為5mm/mV及25mm/s，測量Vpp及查看是否通過；設定直流偏壓爲±300 mV後，先等待30秒。");

            // Checking a radio button raises CheckedChanged, so the parent is told the starting
            // display here; the channel heights check none.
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
