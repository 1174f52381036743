using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.4.4.108 frequency response, method C: a 1.5 mV, 1 Hz triangular pulse
    /// of the chosen width on one lead, its Vpp compared with the one at 200 ms.
    /// </summary>
    public partial class RunDlg2_47_4_108C : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_47_4_108C(ProcedureForm p_Parent, int p_nPulseWidth, LEAD_E p_eLead, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            m_Parent = p_Parent;

            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Output lead: {0}    Measure lead: {1}\r\nTriangular pulse 1.5 mV, 1 Hz, pulse width {2} ms",
                "输出导联: {0}    测量导联: {1}\r\n三角脉冲波 1.5 mV, 1 Hz, {2}ms脉冲宽",
                "輸出導聯: {0}    測量導聯: {1}\r\n三角脈衝波 1.5 mV, 1 Hz, {2}ms脈衝寬"),
                RunDlg2_47_4_101.OutputLeads[(int)p_eLead], RunDlg2_47_4_101.MeasureLeads[(int)p_eLead], p_nPulseWidth);
            if (p_eDisplay == DISPLAY.PACING)
                labelSetting.Text += RunDlgText.Pick("\r\nRead: pulse Vpp", "\r\n测量: 脉冲的Vpp", "\r\n測量: 脈衝的Vpp");

            RunDlgText.Translate(this);
            labelPass.Text = RunDlgText.Pick(
                "Measure Vpp at a pulse width of 200 ms as reference Vref; at 40 ms compare Vpp with Vref for the pass criterion.",
                "200ms脉冲宽时测量Vpp定义为Vref；改变脉冲宽为40ms，然后比较Vpp及Vref查看是否通过。",
                "200ms脈衝寬時測量Vpp定義為Vref；改變脈衝寬為40ms，然後比較Vpp及Vref查看是否通過。");

            // Checking a radio button raises CheckedChanged, so the parent is told the starting
            // display here; the pulse reading (PACING) checks none.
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
