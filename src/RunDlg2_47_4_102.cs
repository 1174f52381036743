/*
 * Shows the settings and pass criterion for the input-impedance step and passes each display-range
 * choice to the parent ProcedureForm through DisplayResChange. The constructor builds the setting
 * text from the option, DC offset, lead and 10 MΩ flag, using the lead-name tables of
 * RunDlg2_47_4_101, and then checks the radio button for the starting display.
 */
using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.4.4.102 input impedance: a 5 mV, 10 Hz sine on one lead, pure (PURE)
    /// or on a +300 mV (PVMA) or -300 mV (NVMA) DC offset, with or without the 10 MOhm input.
    /// </summary>
    public partial class RunDlg2_47_4_102 : Form
    {
        /// <summary>
        /// Must be set before any radio button is checked, because rbtnDisplay_Change calls into
        /// it.
        /// </summary>
        private ProcedureForm m_Parent;

        public RunDlg2_47_4_102(ProcedureForm p_Parent, OPT_2_47_4_102_E p_eOpt, int p_nDCOffset, LEAD_E p_eLead,
            bool p_bZ10MOhm, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            m_Parent = p_Parent;

            // p_eLead indexes both nine-entry tables, so a LEAD_E value outside 0..8 throws
            // IndexOutOfRangeException; p_eOpt is shown by its enum name.
            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Output lead: {0}    Measure lead: {1}\r\nOption {2}: Sine 5 mV, 10 Hz, DC offset {3} mV\r\nInput impedance 10 MΩ: {4}",
                "输出导联: {0}    测量导联: {1}\r\n选项 {2}: 正弦波 5 mV, 10 Hz, 直流偏压 {3} mV\r\n输入阻抗 10 MΩ: {4}",
                "輸出導聯: {0}    測量導聯: {1}\r\n選項 {2}: 正弦波 5 mV, 10 Hz, 直流偏壓 {3} mV\r\n輸入阻抗 10 MΩ: {4}"),
                RunDlg2_47_4_101.OutputLeads[(int)p_eLead], RunDlg2_47_4_101.MeasureLeads[(int)p_eLead],
                p_eOpt, p_nDCOffset, p_bZ10MOhm ? RunDlgText.Pick("on", "开", "開") : RunDlgText.Pick("off", "关", "關"));
            // Only the 10 mV channel height adds a line; the other heights add nothing.
            if (p_eDisplay == DISPLAY.CHANNEL_HEIGHT_10_MV)
                labelSetting.Text += RunDlgText.Pick("    Channel height: 10 mV", "    通道高度: 10 mV", "    通道高度: 10 mV");

            RunDlgText.Translate(this);
            labelPass.Text = RunDlgText.Pick(
                "Measure Vpp as reference Vref. Uncheck S2 (with 620 kΩ) and compare Vpp with Vref; with a DC offset of ±300 mV, wait 10 s, then compare Vpp with Vref.",
                "测量Vpp为参考电压Vref。不勾选 S2 (加入620KΩ)，比较Vpp及Vref查看是否通过；设定直流偏压为±300 mV，等待10秒，然后比较Vpp及Vref。",
                "測量Vpp為參考電壓Vref。不勾選 S2 (加入620KΩ)，比較Vpp及Vref查看是否通過；設定直流偏壓爲±300 mV，等待10秒，然後比較Vpp及Vref。");

            // Checking a radio button raises CheckedChanged, so the parent is told the starting
            // display here; the channel height checks none.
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
            // Finish always reports Cancel; the dialog hands back no other result.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Both the button being unchecked and the one being checked raise this, so one switch can
        /// call the parent more than once, each time with whichever button is checked then; with
        /// none checked nothing is sent.
        /// </summary>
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
