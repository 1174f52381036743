/*
 * Shows one run of the dynamic range step for a lead and sends the operator's changes straight to
 * the parent ProcedureForm: amplitude edits go to AmplitudeChange and display choices go to
 * DisplayResChange. The constructor builds the setting text, sets the bound and starting value of
 * numAmp, then picks the pass text by p_bTest, either for finding Aref or for checking against it.
 * In the test run OK closes the dialog with OK; Finish closes it with Cancel.
 */
using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.1.101.2 input dynamic range and differential offset voltage: a 16 Hz
    /// triangle or rectangle with a DC offset on one lead. numAmp sets the amplitude; in the test
    /// run OK hands it back as Aref.
    /// </summary>
    public partial class RunDlg2_27_1_101_2 : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_27_1_101_2(ProcedureForm p_Parent, double p_dAmp, int p_nDCOffset, bool p_bTriangle,
            LEAD_E p_eLead, bool p_bTest, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            // Set before numAmp.Value and the radio buttons are assigned, since both can raise
            // events whose handlers call m_Parent.
            m_Parent = p_Parent;

            string strMeasure = RunDlg2_27_1_101_1.MeasureLeads[(int)p_eLead];
            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Output lead: {0}    Measure lead: {1}\r\n{2} 16 Hz, DC offset {3} mV",
                "输出导联: {0}    测量导联: {1}\r\n{2} 16 Hz, 直流偏压 {3} mV",
                "輸出導聯: {0}    測量導聯: {1}\r\n{2} 16 Hz, 直流偏壓 {3} mV"),
                RunDlg2_27_1_101_1.OutputLeads[(int)p_eLead], strMeasure, p_bTriangle
                    ? RunDlgText.Pick("Triangle", "三角波", "三角波")
                    : RunDlgText.Pick("Rectangle", "矩形波", "矩形波"), p_nDCOffset)
                + RunDlg2_27_1_101_1.GainText(p_eDisplay);
            // Raised before Value is set because NumericUpDown rejects a Value above Maximum; this
            // lets an amplitude above the designer's limit of 10 be set if the main window allows
            // it.
            numAmp.Maximum = m_Parent.formSECG.Amplitude.Maximum;
            // ValueChanged fires only if this differs from the current value, so p_dAmp 0 leaves
            // the parent uncalled here, while 1.5 calls AmplitudeChange(1.5).
            numAmp.Value = (decimal)p_dAmp;
            // Outside the test run OK is hidden, so Finish, which returns Cancel, is the way out.
            btnOK.Visible = p_bTest;

            RunDlgText.Translate(this);
            if (p_bTest)
                labelPass.Text = string.Format(RunDlgText.Pick(
                    "Adjust Amplitude until lead {0} shows 80% of full scale R mm; this amplitude is Aref. Press OK to keep it.",
                    "调整振幅直至导联 {0} 显示满格 R mm 的80%，此振幅即为 Aref；按确定保存。",
                    "調整振幅直至導聯 {0} 顯示滿格 R mm 的80%，此振幅即為 Aref；按確定儲存。"), strMeasure);
            else
                labelPass.Text = string.Format(RunDlgText.Pick(
                    "With +300 mV and -300 mV DC offset, measure lead {0} amplitude A: A is within ±10% of Aref.",
                    "设定直流偏压为 +300 mV 及 -300 mV，测量导联 {0} 的振幅 A：A 应在 Aref 的 ±10% 以内。",
                    "設定直流偏壓為 +300 mV 及 -300 mV，測量導聯 {0} 的振幅 A：A 應在 Aref 的 ±10% 以內。"), strMeasure);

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

        private void numAmp_ValueChanged(object sender, EventArgs e)
        {
            m_Parent.AmplitudeChange(numAmp.Value);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The caller can then read the public numAmp as the kept amplitude.
            DialogResult = DialogResult.OK;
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
