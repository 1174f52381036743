using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.4.4.107 multichannel crosstalk: a 4 mV, 10 Hz sine on one lead, read
    /// as the Vpp of the leads that do not carry it.
    /// </summary>
    public partial class RunDlg2_47_4_107 : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_47_4_107(ProcedureForm p_Parent, LEAD_E p_eLead, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            m_Parent = p_Parent;

            // The lead read for crosstalk is the one the output lead is not part of: LL > I,
            // RA > III, LA > II; a chest output is read on every lead but its own.
            string strLead = RunDlg2_47_4_101.OutputLeads[(int)p_eLead];
            string strMeasure;
            switch (p_eLead)
            {
                case LEAD_E.LL: strMeasure = "I"; break;
                case LEAD_E.RA: strMeasure = "III"; break;
                case LEAD_E.LA: strMeasure = "II"; break;
                default:
                    strMeasure = RunDlgText.Pick("all except ", "除了", "除了") + strLead + RunDlgText.Pick("", "的所有导联", "的所有導聯");
                    break;
            }
            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Output lead: {0}    Measure lead: {1}\r\nSine 4 mV, 10 Hz",
                "输出导联: {0}    测量导联: {1}\r\n正弦波 4 mV, 10 Hz",
                "輸出導聯: {0}    測量導聯: {1}\r\n正弦波 4 mV, 10 Hz"), strLead, strMeasure);
            if (p_eDisplay == DISPLAY.AVP)
                labelSetting.Text += RunDlgText.Pick("\r\nRead: Vpp of the leads without the signal",
                    "\r\n测量: 没有信号的导联的Vpp", "\r\n測量: 沒有訊號的導聯的Vpp");

            RunDlgText.Translate(this);
            labelPass.Text = RunDlgText.Pick(
                "LL: measure lead I, RA: lead III, LA: lead II, V1 to V6: all leads except that one; compare their Vpp with the pass criterion.",
                "LL输出测量导联I，RA测量导联III，LA测量导联II，V1~V6测量除了该导联的所有导联，然后以Vpp查看是否通过。",
                "LL輸出測量導聯I，RA測量導聯III，LA測量導聯II，V1~V6測量除了該導聯的所有導聯，然後以Vpp查看是否通過。");

            // Checking a radio button raises CheckedChanged, so the parent is told the starting
            // display here; the crosstalk reading (AVP) checks none.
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
