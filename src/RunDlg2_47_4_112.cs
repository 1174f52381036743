/*
 * Shows the setup and pass criterion of the temporal alignment check in the UI language, and
 * passes the chosen display range to the owning ProcedureForm. The constructor names the output
 * and measure leads, adds a reading line for the PACING display and translates the designer
 * captions. It then checks the range's radio button, whose CheckedChanged runs rbtnDisplay_Change
 * and calls the parent's DisplayResChange. Finish ends the dialog with Cancel.
 */
using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.4.4.112 temporal alignment: a 1 mV, 1 Hz rectangular pulse of 200 ms
    /// on one lead, the pulses compared across the leads at every sweep speed.
    /// </summary>
    public partial class RunDlg2_47_4_112 : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_47_4_112(ProcedureForm p_Parent, LEAD_E p_eLead, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            // Must come before the switch below, because checking a button runs
            // rbtnDisplay_Change, which calls this parent.
            m_Parent = p_Parent;

            // The lead's integer value indexes both lead name tables of RunDlg2_47_4_101, so it
            // must lie within them and the enum order must match theirs.
            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Output lead: {0}    Measure lead: {1}\r\nRectangular pulse 1 mV, 1 Hz, pulse width 200 ms",
                "输出导联: {0}    测量导联: {1}\r\n矩形脉冲 1 mV, 1 Hz, 200ms脉冲宽",
                "輸出導聯: {0}    測量導聯: {1}\r\n矩形脈衝 1 mV, 1 Hz, 200ms脈衝寬"),
                RunDlg2_47_4_101.OutputLeads[(int)p_eLead], RunDlg2_47_4_101.MeasureLeads[(int)p_eLead]);
            if (p_eDisplay == DISPLAY.PACING)
                labelSetting.Text += RunDlgText.Pick("\r\nRead: pulse Vpp and timing in every lead", "\r\n测量: 每个导联的脉冲Vpp及时间", "\r\n測量: 每個導聯的脈衝Vpp及時間");

            RunDlgText.Translate(this);
            labelPass.Text = RunDlgText.Pick(
                "Set the ECG to 25 mm/s and 10 mm/mV, then one by one to every sweep speed; measure and compare the pulse Vpp of leads II / I / III / V1 to V6 with the pass criterion.",
                "ECG先设定为25mm/s, 10mm/mV，然后逐个设定其他所有扫瞄速度；测量及比较导联 II/I/III/V1~V6 的 Vpp查看是否通过。",
                "ECG先設定為25mm/s, 10mm/mV，然後逐個設定其他所有掃瞄速度；測量及比較導聯 II/I/III/V1~V6 的 Vpp查看是否通過。");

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
            // Closes a dialog shown with ShowDialog and returns Cancel to its caller.
            DialogResult = DialogResult.Cancel;
        }

        private void rbtnDisplay_Change(object sender, EventArgs e)
        {
            // For example, checking 4 mV sends Display_4; the event of the button losing its check
            // may also arrive and send the checked range again.
            if (rbtnDisplay20.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_20);
            else if (rbtnDisplay10.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_10);
            else if (rbtnDisplay4.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_4);
        }
    }
}
