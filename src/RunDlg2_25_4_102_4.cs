using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.4.102.4 recovery time: 300 mV DC on RA with no waveform; the trace must
    /// return to its baseline.
    /// </summary>
    public partial class RunDlg2_25_4_102_4 : Form
    {
        private ProcedureForm m_Parent;

        public RunDlg2_25_4_102_4(ProcedureForm p_Parent)
        {
            InitializeComponent();
            m_Parent = p_Parent;

            RunDlgText.Translate(this);
            labelPass.Text = RunDlgText.Pick(
                "Select lead III and wait 1 minute, then select lead II: the trace is within 3 mm of the previous baseline after 2 s.",
                "在受测设备选择导联 III，等待1分钟，再选择导联 II：2秒后迹线须在先前基线的3mm以内。",
                "在受測設備選擇導聯 III，等待1分鐘，再選擇導聯 II：2秒後跡線須在先前基綫的3mm以內。");

            // The run passes no display: the main window's present scale is shown.
            rbtnDisplay20.Checked = m_Parent.formSECG.Graph20.Checked;
            rbtnDisplay10.Checked = m_Parent.formSECG.Graph10.Checked;
            rbtnDisplay4.Checked = m_Parent.formSECG.Graph4.Checked;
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
