/*
 * Shows the channel-height setup for one lead and passes operator changes straight to the owning
 * ProcedureForm. Each numAmp change goes to AmplitudeChange, and each display radio change goes to
 * DisplayResChange. The constructor builds the setting text from the lead tables in
 * RunDlg2_27_1_101_1 and the position text from RunDlg2_27_1_101_12, then picks the pass text by
 * whether this is a test run. OK returns DialogResult.OK and Finish returns Cancel.
 */
using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.1.101.16 channel height: a triangle or sine of the panel's amplitude
    /// and frequency on one lead. numAmp sets the amplitude (mV, as the panel and the simulator
    /// take it); the test run keeps it when the dialog ends with OK.
    /// </summary>
    public partial class RunDlg2_27_1_101_16 : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_27_1_101_16(ProcedureForm p_Parent, double p_dAmp, double p_dFreq, bool p_bTriangle, bool p_bTest,
            LEAD_E p_eLead, DISPLAY p_eDisplay)
        {
            InitializeComponent();
            m_Parent = p_Parent;

            // p_eLead, cast to int, indexes both MeasureLeads and OutputLeads, so the two tables
            // must stay in the same lead order.
            string strMeasure = RunDlg2_27_1_101_1.MeasureLeads[(int)p_eLead];
            labelSetting.Text = string.Format(RunDlgText.Pick(
                "Output lead: {0}    Measure lead: {1}\r\n{2} {3} Hz",
                "输出导联: {0}    测量导联: {1}\r\n{2} {3} Hz",
                "輸出導聯: {0}    測量導聯: {1}\r\n{2} {3} Hz"),
                RunDlg2_27_1_101_1.OutputLeads[(int)p_eLead], strMeasure, p_bTriangle
                    ? RunDlgText.Pick("Triangle", "三角波", "三角波")
                    : RunDlgText.Pick("Sine", "正弦波", "正弦波"), p_dFreq)
                + RunDlg2_27_1_101_12.PositionText(p_eDisplay);
            // This must follow the m_Parent assignment, because a changed value raises
            // ValueChanged and calls AmplitudeChange. An amplitude of 0 leaves the default
            // unchanged and sends nothing. NumericUpDown rejects values outside 0 to 10.
            numAmp.Value = (decimal)p_dAmp;
            btnOK.Visible = p_bTest;
            // With OK hidden, the height is cut to btnOK.Top + 6 = 264 + 6 = 270. This still
            // leaves a margin below Finish, whose bottom edge is at 224 + 30 = 254.
            if (!p_bTest)
                ClientSize = new System.Drawing.Size(ClientSize.Width, btnOK.Top + 6);

            RunDlgText.Translate(this);
            // A test run asks the operator to tune the amplitude. Otherwise the text gives the
            // expected height, for example 1.5 mV × 10 mm = 15 mm.
            if (p_bTest)
                labelPass.Text = string.Format(RunDlgText.Pick(
                    "Adjust Amplitude until lead {0} displays the expected full channel height R mm. Press OK to keep it.",
                    "调整振幅直至导联 {0} 显示期望的垂直满格 R mm；按确定保存。",
                    "調整振幅直至導聯 {0} 顯示期望的垂直滿格 R mm；按確定儲存。"), strMeasure);
            else
                labelPass.Text = string.Format(RunDlgText.Pick(
                    "Measure lead {0} peak-to-valley: the displayed height is the expected full channel height R mm (10 mm per mV of Amplitude) and within the pass criteria.",
                    "测量导联 {0} Vpp：显示高度为期望的垂直满格 R mm (振幅每 mV 为 10 mm)，并符合通过条件。",
                    "測量導聯 {0} Vpp：顯示高度為期望的垂直滿格 R mm (振幅每 mV 為 10 mm)，並符合通過條件。"), strMeasure);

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

        private void numAmp_ValueChanged(object sender, EventArgs e)
        {
            m_Parent.AmplitudeChange(numAmp.Value);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnFinish_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// All three radio buttons share this handler, so one switch can raise it twice. Each call
        /// reports whichever button is checked at that moment, and nothing is sent while none is
        /// checked.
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
