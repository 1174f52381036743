/*
 * Drives a stepped DC offset test from a dialog. Start applies the start point through the parent
 * form and runs a timer. Each tick uses NextDCOffset to move the offset one step toward the end
 * point, and stepping stops when the end is reached or the offset can no longer move. SetOffset is
 * the one path that changes the offset, and it keeps m_nOffset, the parent's DC setting and the
 * label in step. The display radio buttons pass the chosen scale to the parent, and closing the
 * form stops the timer.
 */
using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Run dialog of 201.12.4.101 indication of inoperable electrocardiograph: a 1 mV, 10 Hz sine
    /// on RA whose variable DC offset Start steps from the start point towards the end point, one
    /// step every duration seconds.
    /// </summary>
    public partial class RunDlg2_25_4_101 : Form
    {
        private ProcedureForm m_Parent;
        /// <summary>
        /// Offset last sent to the parent, in mV; each tick steps from this value.
        /// </summary>
        private int m_nOffset;
        /// <summary>
        /// Step size in mV; NextDCOffset uses only its magnitude, so -100 and 100 step alike.
        /// </summary>
        private int m_nStep;
        private int m_nStartPoint;
        private int m_nEndPoint;

        public RunDlg2_25_4_101(ProcedureForm p_Parent, int nDCOffset, DISPLAY p_eDisplay, int nStepmV, int nDurationSecond,
            int nStartPoint, int nEndPoint)
        {
            InitializeComponent();
            m_Parent = p_Parent;

            m_nOffset = nDCOffset;
            m_nStep = nStepmV;
            m_nStartPoint = nStartPoint;
            m_nEndPoint = nEndPoint;
            // A duration of zero or less still ticks once a second, since the interval is at least
            // 1000 ms.
            timerStep.Interval = Math.Max(1, nDurationSecond) * 1000;
            labelSetting.Text = string.Format("RA: Sine 1 mV, 10 Hz, variable DC offset\r\nFrom {0} mV to {1} mV, step {2} mV every {3} s",
                nStartPoint, nEndPoint, nStepmV, nDurationSecond);
            labelOffset.Text = nDCOffset + " mV";

            RunDlgText.Translate(this);
            btnStart.Text = RunDlgText.Pick("Start", "开始", "開始");
            labelPass.Text = RunDlgText.Pick(
                "Measure lead II amplitude in mm: if the amplitude ≤ 5 mm (0.5 mV RTI), verify the alarm point is before saturation.",
                "测量导联 II 的振幅 (mm)：若振幅 ≤ 5mm (0.5mV RTI)，确认警报点在饱和之前。",
                "測量導聯 II 的振幅 (mm)：若振幅 ≤ 5mm (0.5mV RTI)，確認警報點在飽和之前。");

            // m_Parent is assigned above because checking a button here fires rbtnDisplay_Change,
            // which calls the parent. A DISPLAY value outside these three cases leaves every
            // button unchecked.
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

        /// <summary>
        /// The offset after one step: the step's size moves current towards end (its sign is not
        /// used), never past it; at the end point, or with a zero step, it stays.
        /// </summary>
        public static int NextDCOffset(int current, int step, int end)
        {
            // Example: current -300, step -100, end 300 gives Min(-200, 300) = -200; current 250,
            // step 100, end 300 gives Min(350, 300) = 300.
            int size = Math.Abs(step);
            if (current < end)
                return Math.Min(current + size, end);
            return Math.Max(current - size, end);
        }

        private void SetOffset(int nOffset)
        {
            m_nOffset = nOffset;
            m_Parent.DCOffsetSetting(ProcedureForm.constbDCVariable_Checked, ProcedureForm.constbDCCommon_Unchecked, nOffset);
            labelOffset.Text = nOffset + " mV";
        }

        private void StopStepping()
        {
            timerStep.Stop();
            btnStart.Text = RunDlgText.Pick("Start", "开始", "開始");
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // The button toggles: a running timer means Stop was pressed.
            if (timerStep.Enabled)
            {
                StopStepping();
                return;
            }
            // Each start begins again at the start point, not where a stopped run left off.
            SetOffset(m_nStartPoint);
            // When start and end are equal there is nothing to step, so the timer is not started.
            if (m_nOffset != m_nEndPoint)
            {
                timerStep.Start();
                btnStart.Text = RunDlgText.Pick("Stop", "停止", "停止");
            }
        }

        private void timerStep_Tick(object sender, EventArgs e)
        {
            int nNext = NextDCOffset(m_nOffset, m_nStep, m_nEndPoint);
            // A zero step never reaches the end point: it stops too.
            if (nNext == m_nEndPoint || nNext == m_nOffset)
                StopStepping();
            // The final value is still applied after stopping, so the end point itself reaches the
            // parent.
            SetOffset(nNext);
        }

        private void RunDlg2_25_4_101_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops ticks that would otherwise keep calling the parent after the dialog closes.
            timerStep.Stop();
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
