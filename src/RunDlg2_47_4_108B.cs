/*
 * Shows the setup of one sine step of a frequency-response run and the pass criterion against the
 * 5 Hz reference, and passes the operator's display range choice on to the owning procedure form.
 * The caller opens one dialog per frequency, passing that frequency in. The constructor writes the
 * labels and then checks the starting range button, which reports to the parent through
 * rbtnDisplay_Change. Finish ends the dialog with Cancel.
 */
using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.4.4.108 frequency response, method B: a 2 mV sine at the chosen
    /// frequency on one lead, its Vpp compared with the one at 5 Hz.
    /// </summary>
    public partial class RunDlg2_47_4_108B : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_47_4_108B(ProcedureForm p_Parent, double p_fFreqHz, LEAD_E p_eLead, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            m_Parent = p_Parent;

            // p_fFreqHz fills {2} using the default double formatting of the current culture. For
            // example, 0.67 reads "Sine 2 mV, 0.67 Hz", or "0,67 Hz" under a culture with a comma
            // decimal separator.
            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Output lead: {0}    Measure lead: {1}\r\nSine 2 mV, {2} Hz",
                "输出导联: {0}    测量导联: {1}\r\n正弦波 2 mV, {2} Hz",
                "輸出導聯: {0}    測量導聯: {1}\r\n正弦波 2 mV, {2} Hz"),
                RunDlg2_47_4_101.OutputLeads[(int)p_eLead], RunDlg2_47_4_101.MeasureLeads[(int)p_eLead], p_fFreqHz);
            if (p_eDisplay == DISPLAY.VPP)
                labelSetting.Text += RunDlgText.Pick("\r\nRead: Vpp", "\r\n测量: Vpp", "\r\n測量: Vpp");

            RunDlgText.Translate(this);
            labelPass.Text = RunDlgText.Pick(
                "Measure Vpp at 5 Hz as reference Vref; at 0.05 / 0.67 / 1 / 2 / 5 / 10 / 20 / 40 / 55 Hz compare Vpp with Vref. With ST measurement use 0.05 Hz instead of 0.67 Hz; for infants under 10 kg use 55 Hz instead of 40 Hz.",
                "5Hz时测量Vpp定义为Vref；0.05/0.67/1/2/5/10/20/40/55 Hz时比较Vpp及Vref查看是否通过。可以测量ST间期时以0.05Hz替代0.67Hz；可记录婴儿低于10公斤时以55Hz替代40Hz。",
                "5Hz時測量Vpp定義為Vref；0.05/0.67/1/2/5/10/20/40/55 Hz時比較Vpp及Vref查看是否通過。可以測量ST間期時以0.05Hz替代0.67Hz；可記錄嬰兒低於10公斤時以55Hz替代40Hz。");

            // Checking a radio button raises CheckedChanged, so the parent is told the starting
            // display here; Vpp checks none.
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
            // When the form is shown with ShowDialog, setting DialogResult closes it. The caller
            // then sees Cancel whether or not the step passed.
            DialogResult = DialogResult.Cancel;
        }

        private void rbtnDisplay_Change(object sender, EventArgs e)
        {
            // All three buttons share this handler, and CheckedChanged fires for the button losing
            // the check as well as the one gaining it. The parent may therefore get the same range
            // more than once per click. When no button is checked, nothing is sent.
            if (rbtnDisplay20.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_20);
            else if (rbtnDisplay10.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_10);
            else if (rbtnDisplay4.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_4);
        }
    }
}
