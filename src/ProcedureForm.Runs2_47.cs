/*
 * Runs single test steps for the IEC 60601-2-47 licence feature and shows written instructions for
 * them. RUN_2_47 checks the licence, brings formSECG forward, resets it and dispatches on the rule
 * to one RUN_ method. Each RUN_ method picks a lead, sets the waveform and pacing values, enables
 * a main output, blocks on a modal result dialog, and turns the output OFF once that dialog
 * closes. The REF_ methods build a modeless ShowSetting window whose text depends on the current
 * UI culture and whose layout comes from the shared m_sTestSeq2Line size and location fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ProcedureLib;
using AssistantLib;


namespace SingleChannelECG
{
    public partial class ProcedureForm : Form
    {
        /// <summary>
        /// Drives a sine on the lead chosen in uc2_47Procedure, using the same 2 and 5 that
        /// REF_2_47_4_104 lists as 2 mV and 5 Hz, and shows the Vpp result dialog for that lead.
        /// </summary>
        void RUN_2_47_4_104()
        {
            // Each RUN_ method starts and ends with set_to_initial_value so that a test never
            // inherits state from the one before or leaves state for the next.
            set_to_initial_value();
            LEAD_E lead = uc2_47Procedure.Get4_104Lead();
            SECGOutputLeadSelect(lead);

            // In every SetParameter call in this file the third argument is the second one times
            // 60 (5 → 300, 10 → 600, 0.05 → 3, 1 → 60); keep that link if the second value
            // changes.
            SetParameter(2, 5, 300);
            // The output is enabled only after the lead and waveform values are set, so it starts
            // with the intended settings.
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

            RunDlg2_47_4_104 dlg = new RunDlg2_47_4_104(this, lead, DISPLAY.VPP);
            // Only the X of formSECG is kept; Y is pinned to 35 pixels from the top of the screen.
            Point xy = formSECG.Location;
            xy.Y = 35;
            // WinForms uses Location only when StartPosition is Manual, so this line must stay
            // with the Location assignment below it.
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = xy;
            // ShowDialog blocks here until the operator closes the dialog, so the signal runs for
            // the whole measurement and the lines below run only afterwards.
            dlg.ShowDialog();

            // The output is switched off as soon as the dialog closes, before the second reset.
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            set_to_initial_value();
        }

        /// <summary>
        /// Same sequence as RUN_2_47_4_104, with its own lead getter and result dialog, and the
        /// dialog placed at a different height.
        /// </summary>
        void RUN_2_47_4_104_Gain_stability()
        {
            set_to_initial_value();
            LEAD_E lead = uc2_47Procedure.Get4_104Lead_Gain_stability();
            SECGOutputLeadSelect(lead);

            SetParameter(2, 5, 300);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

            RunDlg2_47_4_104_Gain_stability dlg = new RunDlg2_47_4_104_Gain_stability(this, lead, DISPLAY.VPP);
            Point xy = formSECG.Location;
            // 25 rather than the 35 used elsewhere, so this dialog sits 10 pixels higher than the
            // others.
            xy.Y = 25;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = xy;
            dlg.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            set_to_initial_value();
        }

        /// <summary>
        /// Sine with the 4 and 10 that REF_2_47_4_107 gives as 4 mV and 10 Hz; the dialog reads AVP
        /// rather than VPP.
        /// </summary>
        void RUN_2_47_4_107()
        {
            set_to_initial_value();
            LEAD_E lead = uc2_47Procedure.Get4_107Lead();
            SECGOutputLeadSelect(lead);

            SetParameter(4, 10, 600);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

            RunDlg2_47_4_107 dlg = new RunDlg2_47_4_107(this, lead, DISPLAY.AVP);
            Point xy = formSECG.Location;
            xy.Y = 35;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = xy;
            dlg.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            set_to_initial_value();
        }

        /// <summary>
        /// Rectangle pulse output with 3 and 0.05, third argument 3 (0.05 × 60); REF_2_47_4_108A
        /// gives these values as 3 mV and 0.05 Hz.
        /// </summary>
        void RUN_2_47_4_108A()
        {
            set_to_initial_value();
            LEAD_E lead = uc2_47Procedure.Get4_108ALead();
            SECGOutputLeadSelect(lead);

            SetParameter(3, 0.05M, 3);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.RECTANGLE_PULSE);

            RunDlg2_47_4_108A dlg = new RunDlg2_47_4_108A(this, lead, DISPLAY.VPP);
            Point xy = formSECG.Location;
            xy.Y = 35;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = xy;
            dlg.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            set_to_initial_value();
        }

        void RUN_2_47_4_108B()
        {
            set_to_initial_value();
            LEAD_E lead = uc2_47Procedure.Get4_108BLead();
            SECGOutputLeadSelect(lead);

            // The operator's frequency is read once and used both for the generator and for the
            // dialog, so the dialog reports the frequency that is actually driven.
            double freq = uc2_47Procedure.Get4_108BFreq();
            // The decimal cast throws OverflowException if freq is NaN, infinite or out of decimal
            // range. The Int32 cast truncates toward zero: 2.5 gives 150, and 0.67 gives 40.2 and
            // then 40.
            SetParameter(2, (decimal)freq, (Int32)(freq * 60));
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

            RunDlg2_47_4_108B dlg = new RunDlg2_47_4_108B(this, freq, lead, DISPLAY.VPP);
            Point xy = formSECG.Location;
            xy.Y = 35;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = xy;
            dlg.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            set_to_initial_value();
        }

        void RUN_2_47_4_108C()
        {
            set_to_initial_value();
            LEAD_E lead = uc2_47Procedure.Get4_108CLead();
            SECGOutputLeadSelect(lead);

            // Fixed waveform values 1.5, 1 and 60, which keep the ×60 pairing; only the pulse
            // width comes from the operator.
            SetParameter(1.5M, 1, 60);

            // The width is applied before the triangle pulse output is enabled, and the same value
            // goes to the dialog so the dialog shows what was set.
            int pulse = uc2_47Procedure.Get4_108CPulse();
            PulseWidth(pulse);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.TRIANGLE_PULSE);

            // The dialog uses the PACING display mode instead of VPP.
            RunDlg2_47_4_108C dlg = new RunDlg2_47_4_108C(this, pulse, lead, DISPLAY.PACING);
            Point xy = formSECG.Location;
            xy.Y = 35;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = xy;
            dlg.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            set_to_initial_value();
        }

        void RUN_2_47_4_109A()
        {
            set_to_initial_value();
            LEAD_E lead = uc2_47Procedure.Get4_109ALead();
            SECGOutputLeadSelect(lead);

            SetParameter(2, 10, 600);
            // Pacing is set on top of the sine. RUN_2_47_4_109B makes the same call but puts the
            // operator's amplitude and duration in place of 200 and 1.
            SetParameterPacing(100, 200, 1, 0.2M, 0, 100, true, false, false, false);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

            RunDlg2_47_4_109A dlg = new RunDlg2_47_4_109A(this, lead, DISPLAY.VPP);
            Point xy = formSECG.Location;
            xy.Y = 35;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = xy;
            dlg.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            set_to_initial_value();
        }

        void RUN_2_47_4_109B()
        {
            set_to_initial_value();
            // Here the lead is fixed to II instead of being read from uc2_47Procedure, and the
            // dialog below is not given a lead.
            LEAD_E lead = LEAD_E._II;
            SECGOutputLeadSelect(lead);

            SetParameter(2, 10, 600);

            int amp = uc2_47Procedure.Get4_109BPacingAmp();
            // The duration getter has no A or B in its name. Converting it to decimal throws
            // OverflowException on NaN, infinity or out-of-range values.
            double dur = uc2_47Procedure.Get4_109PacingDuration();
            SetParameterPacing(100, amp, (decimal)dur, 0.2M, 0, 100, true, false, false, false);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

            // The dialog receives the amplitude and duration that were passed to
            // SetParameterPacing.
            RunDlg2_47_4_109B dlg = new RunDlg2_47_4_109B(this, amp, dur, DISPLAY.VPP);
            Point xy = formSECG.Location;
            xy.Y = 35;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = xy;
            dlg.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            set_to_initial_value();
        }

        void RUN_2_47_4_112()
        {
            set_to_initial_value();
            LEAD_E lead = uc2_47Procedure.Get4_112Lead();
            SECGOutputLeadSelect(lead);

            // No SetParameter call is made in this test. The waveform values are whatever
            // set_to_initial_value and SECGResetDefault leave, and only the pulse width and pacing
            // are set.
            PulseWidth(200);
            // Differs from the 109A call in the second argument (0), the sixth (60 instead of 100)
            // and the last flag (true).
            SetParameterPacing(100, 0, 2, 0.2M, 0, 60, true, false, false, true);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.RECTANGLE_PULSE);

            RunDlg2_47_4_112 dlg = new RunDlg2_47_4_112(this, lead, DISPLAY.PACING);
            Point xy = formSECG.Location;
            xy.Y = 35;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = xy;
            dlg.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            set_to_initial_value();
        }

        /// <summary>
        /// Entry point for one 2-47 rule. It gates on the licence, prepares formSECG, and then runs
        /// exactly one RUN_ method.
        /// </summary>
        void RUN_2_47(RUN_2_47_E rule)
        {
            // Without the licence only the two 4.101 rules still run. Any other rule shows the
            // activation dialog and returns without testing.
            if (AssistantLicence.CheckoutLicence(AssistantFeature_E.IEC60601_2_47) == false)
            {
                if (rule != RUN_2_47_E._1_6_4_101 && rule != RUN_2_47_E._1_6_4_101_D)
                {
                    // A Cancel result closes this form. Any other result returns, so the operator
                    // has to start the rule again.
                    AssistantActiveDlg dlg = new AssistantActiveDlg(false);
                    if (DialogResult.Cancel == dlg.ShowDialog())
                    {
                        // Close does not leave the method, so the return below is what stops the
                        // test from running.
                        this.Close();
                    }
                    return;
                }
            }

            // A minimized window is restored first, so that Activate brings a visible window to
            // the front.
            if(formSECG.WindowState == FormWindowState.Minimized)
            {
                formSECG.WindowState = FormWindowState.Normal;
            }

            formSECG.Activate();
            // This reset runs before every dispatch, in addition to the set_to_initial_value calls
            // inside each RUN_ method.
            SECGResetDefault();
       
            // A rule without a case here runs nothing, although formSECG has already been
            // activated and reset.
            switch (rule)
            {
                case RUN_2_47_E._1_6_4_101:         RUN_2_47_4_101();           break;
                case RUN_2_47_E._1_6_4_101_D:        RUN_2_47_4_101_D();         break;
                case RUN_2_47_E._1_6_4_102:         RUN_2_47_4_102();           break;
                case RUN_2_47_E._1_6_4_104:         RUN_2_47_4_104();            break;
                case RUN_2_47_E._1_6_4_104_Gain_stability: RUN_2_47_4_104_Gain_stability(); break;
                case RUN_2_47_E._1_6_4_107:         RUN_2_47_4_107();            break;
                case RUN_2_47_E._1_6_4_108A:        RUN_2_47_4_108A();          break;
                case RUN_2_47_E._1_6_4_108B:        RUN_2_47_4_108B();          break;
                case RUN_2_47_E._1_6_4_108C:        RUN_2_47_4_108C();          break;
                case RUN_2_47_E._1_6_4_109A:        RUN_2_47_4_109A();          break;
                case RUN_2_47_E._1_6_4_109B:        RUN_2_47_4_109B();          break;
                case RUN_2_47_E._1_6_4_112:         RUN_2_47_4_112();           break;
            }
        }

        //
        // REFERENCE
        //

        ShowSetting REF_2_47_4_101()
        {
            // Each REF_ method applies the same title and content geometry from the
            // m_sTestSeq2Line fields, so changing those fields restyles every reference window
            // here.
            ShowSetting dlg = new ShowSetting(this);
            dlg.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            dlg.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            dlg.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            dlg.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            // The match is an exact string compare on the UI culture name. Specific cultures such
            // as zh-CN or zh-TW have other names and fall through to the English text.
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                dlg.tboxSECGConfigTitle.Text = "201.12.4.4.101 线性度及动态范围\r\n模凝便携型心电图机";
                dlg.tboxSECGConfig.Text =
                    "    0) ECG设定为5mm/mV及25mm/s\r\n" +
                    "    1) 选择RA当导联线输出\r\n" +
                    "    2) 输出三角波(0.5mV, 10.4Hz)，然后测量Vpp及查看是否通过\r\n" +
                    "    3) 设定直流偏压为300 mV，等待30秒，然后测量Vpp及查看是否通过\r\n" +
                    "    4) 设定直流偏压为 -300 mV，等待30秒，然后测量Vpp及查看是否通过\r\n" +
                    "    5) 改变2)中的0.5mV至1/2/6 mV，重复 2)至 4)\r\n" +
                    "    6) 改变1)中的RA导联线至LA/LL/V1-V6，重复 2)至 5)";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                dlg.tboxSECGConfigTitle.Text = "201.12.4.4.101 線性度及動態範圍\r\n模凝便攜型心電圖機";
                dlg.tboxSECGConfig.Text =
                    "    0) ECG設定為5mm/mV及25mm/s\r\n" +
                    "    1) 選擇RA當導聯綫輸出\r\n" +
                    "    2) 輸出三角波(0.5mV, 10.4Hz)，然後測量Vpp及查看是否通過\r\n" +
                    "    3) 設定直流偏壓爲300 mV，等待30秒，然後測量Vpp及查看是否通過\r\n" +
                    "    4) 設定直流偏壓爲 -300 mV，等待30秒，然後測量Vpp及查看是否通過\r\n" +
                    "    5) 改變2)中的0.5mV至1/2/6 mV，重復 2)至 4)\r\n" +
                    "    6) 改變1)中的RA導聯線至LA/LL/V1-V6，重復 2)至 5)";
            }
            else
            {
                // The English list has extra electrode connection steps, so its numbering differs
                // from the Chinese lists. A change to the steps has to be made in all three
                // branches.
                dlg.tboxSECGConfigTitle.Text = "201.12.4.4.101 Linearity and dynamic range\r\nAnalog Ambulatory ECG";
                dlg.tboxSECGConfig.Text =
                    "    1) Setup ECG to 5mm/mV and 25mm/s.\r\n" +
                    "    2) Connect  input electrodes to RA, LA, LL (up to V6 if required).\r\n" +
                    "    3) Connect the reference electrode (if used) to RL.\r\n" +
                    "    4) Select RA as the output lead wire.\r\n" +
                    "    5) Output Triangular wave (0.5 mV, 10.4 Hz) and measure Vpp with Pass Criterion.\r\n" +
                    "    6) Set DC Offset to 300 mV and wait for 30s; Measure Vpp with Pass Criterion.\r\n" +
                    "    7) Set DC Offset to -300 mV and wait for 30s; Measure Vpp with Pass Criterion.\r\n" +
                    "    8) Change 0.5 mV in 2) to 1 / 2 / 6 mV and repeat 2) ~ 4).\r\n" +
                    "    9) Change RA to LA / LL / V1 to V6 and repeat 5) ~ 8).";
            }
            // Show is modeless and returns at once. The open window is returned so the caller
            // holds the reference.
            dlg.Show();
            return dlg;
        }

        /// <summary>
        /// Same layout and culture branches as REF_2_47_4_101, with the subtitle naming the digital
        /// device type. The English steps 5 and 8 give their own frequency and amplitudes.
        /// </summary>
        ShowSetting REF_2_47_4_101D()
        {
            ShowSetting dlg = new ShowSetting(this);
            dlg.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            dlg.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            dlg.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            dlg.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                dlg.tboxSECGConfigTitle.Text = "201.12.4.4.101 线性度及动态范围\r\n数字便携型心电图机";
                dlg.tboxSECGConfig.Text =
                    "    0) ECG设定为5mm/mV及25mm/s\r\n" +
                    "    1) 选择RA当导联线输出\r\n" +
                    "    2) 输出三角波(0.5mV, 10.4Hz)，然后测量Vpp及查看是否通过\r\n" +
                    "    3) 设定直流偏压为300 mV，等待30秒，然后测量Vpp及查看是否通过\r\n" +
                    "    4) 设定直流偏压为 -300 mV，等待30秒，然后测量Vpp及查看是否通过\r\n" +
                    "    5) 改变2)中的0.5mV至1/2/6 mV，重复 2)至 4)\r\n" +
                    "    6) 改变1)中的RA导联线至LA/LL/V1-V6，重复 2)至 5)";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                dlg.tboxSECGConfigTitle.Text = "201.12.4.4.101 線性度及動態範圍\r\n數字便攜型心電圖機";
                dlg.tboxSECGConfig.Text =
                    "    0) ECG設定為5mm/mV及25mm/s\r\n" +
                    "    1) 選擇RA當導聯綫輸出\r\n" +
                    "    2) 輸出三角波(0.5mV, 10.4Hz)，然後測量Vpp及查看是否通過\r\n" +
                    "    3) 設定直流偏壓爲300 mV，等待30秒，然後測量Vpp及查看是否通過\r\n" +
                    "    4) 設定直流偏壓爲 -300 mV，等待30秒，然後測量Vpp及查看是否通過\r\n" +
                    "    5) 改變2)中的0.5mV至1/2/6 mV，重復 2)至 4)\r\n" +
                    "    6) 改變1)中的RA導聯線至LA/LL/V1-V6，重復 2)至 5)";
            }
            else
            {
                dlg.tboxSECGConfigTitle.Text = "201.12.4.4.101 Linearity and dynamic range\r\nDigital Ambulatory ECG";
                dlg.tboxSECGConfig.Text =
                    "    1) Setup ECG to 5mm/mV and 25mm/s.\r\n" +
                    "    2) Connect  input electrodes to RA, LA, LL (up to V6 if required).\r\n" +
                    "    3) Connect the reference electrode (if used) to RL.\r\n" +
                    "    4) Select RA as the output lead wire.\r\n" +
                    "    5) Output Triangular wave (0.5 mV, 6.25 Hz) and measure Vpp with Pass Criterion.\r\n" +
                    "    6) Set DC Offset to 300 mV and wait for 30s; Measure Vpp with Pass Criterion.\r\n" +
                    "    7) Set DC Offset to -300 mV and wait for 30s; Measure Vpp with Pass Criterion.\r\n" +
                    "    8) Change 0.5 mV in 2) to 1 / 2 / 10 mV and repeat 2) ~ 4).\r\n" +
                    "    9) Change RA to LA / LL / V1 to V6 and repeat 5) ~ 8).\r\n";
            }
            // Shown modeless like the other reference windows, and returned to the caller.
            dlg.Show();
            return dlg;
        }

        /// <summary>
        /// Input impedance instructions. The trailing line break in each title keeps the two-line
        /// title layout even though there is no subtitle.
        /// </summary>
        ShowSetting REF_2_47_4_102()
        {
            ShowSetting dlg = new ShowSetting(this);
            dlg.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            dlg.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            dlg.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            dlg.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                dlg.tboxSECGConfigTitle.Text = "201.12.4.4.102 输入阻抗\r\n";
                dlg.tboxSECGConfig.Text =
                    "    0) ECG设定为5mm/mV及25mm/s\r\n" +
                    "    1) 选择RA当导联线输出\r\n" +
                    "    2) 选择正弦波输出 (5 mV, 10 Hz)及测量Vpp为参考电压Vref\r\n" +
                    "    3) 不勾选 S2 ( 加入620KΩ)，比较Vpp及Vref查看是否通过\r\n" +
                    "    4) 设定直流偏压为300 mV，等待10秒，然后测量Vpp比较Vref查看是否通过\r\n" +
                    "    5) 设定直流偏压为-300 mV，等待10秒，然后测量Vpp比较Vref查看是否通过\r\n" +
                    "    6) 改变1)中的RA导联线至LA/LL/V1-V6，重复 2)至 5)";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                dlg.tboxSECGConfigTitle.Text = "201.12.4.4.102 輸入阻抗\r\n";
                dlg.tboxSECGConfig.Text =
                    "    0) ECG設定為5mm/mV及25mm/s\r\n" +
                    "    1) 選擇RA當導聯綫輸出\r\n" +
                    "    2) 選擇正弦波輸出 (5 mV, 10 Hz)及測量Vpp為參考電壓Vref\r\n" +
                    "    3) 不勾選 S2 ( 加入620KΩ)，比較Vpp及Vref查看是否通過\r\n" +
                    "    4) 設定直流偏壓爲300 mV，等待10秒，然後測量Vpp比較Vref查看是否通過\r\n" +
                    "    5) 設定直流偏壓爲-300 mV，等待10秒，然後測量Vpp比較Vref查看是否通過\r\n" +
                    "    6) 改變1)中的RA導聯線至LA/LL/V1-V6，重復 2)至 5)";
            }
            else
            {
                // The English branch adds the electrode connection steps, so its step numbers run
                // 1 to 9 while the Chinese ones run 0 to 6.
                dlg.tboxSECGConfigTitle.Text = "201.12.4.4.102 Input impedance\r\n";
                dlg.tboxSECGConfig.Text =
                    "    1) Setup ECG to 5mm/mV and 25mm/s.\r\n" +
                    "    2) Connect  input electrodes to RA, LA, LL (up to V6 if required)\r\n" +
                    "    3) Connect the reference electrode (if used) to RL\r\n" +
                    "    4) Select RA as the output lead wire.\r\n" +
                    "    5) Output Sine wave (5 mV, 10 Hz) and measure Vpp as reference Vref.\r\n" +
                    "    6) Uncheck S2 (with 620KΩ) and compare Vpp with Vref for Pass Criterion.\r\n" +
                    "    7) Set DC Offset to 300 mV and wait for 10s; Compare Vpp with Vref for Pass Criterion.\r\n" +
                    "    8) Set DC Offset to -300 mV and wait for 10s; Compare Vpp with Vref for Pass Criterion.\r\n" +
                    "    9) Change RA to LA / LL / V1 to V6 and repeat 4) ~ 7).";
            }
            dlg.Show();
            return dlg;
        }

        /// <summary>
        /// Instructions for the gain test. They list the same sine values that RUN_2_47_4_104
        /// drives.
        /// </summary>
        ShowSetting REF_2_47_4_104()
        {
            ShowSetting dlg = new ShowSetting(this);
            dlg.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            dlg.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            dlg.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            dlg.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                dlg.tboxSECGConfigTitle.Text = "201.12.4.4.104 增益准确度 \r\n";
                dlg.tboxSECGConfig.Text =
                    "    0) ECG增益先设定为10mm/mV，然后逐个设定其他增益\r\n" +
                    "    1) 选择RA当导联线输出\r\n" +
                    "    2) 输出正弦波(2 mV, 5 Hz)，然后测量Vpp及查看是否通过\r\n" +
                    "    3) 改变1)中的RA导联线至LA/LL/V1-V6，重复 2)";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                dlg.tboxSECGConfigTitle.Text = "201.12.4.4.104 增益準確度\r\n";
                dlg.tboxSECGConfig.Text =
                    "    0) ECG增益先設定為10mm/mV，然後逐個設定其他增益\r\n" +
                    "    1) 選擇RA當導聯線輸出\r\n" +
                    "    2) 輸出正弦波(2 mV, 5 Hz)，然後測量Vpp及查看是否通過\r\n" +
                    "    3) 改變1)中的RA導聯線至LA/LL/V1-V6，重復 2)";
            }
            else
            {
                // The English text adds the electrode and reference-electrode steps, which the
                // Chinese branches leave out.
                dlg.tboxSECGConfigTitle.Text = "201.12.4.4.104 Gain accuracy\r\n";
                dlg.tboxSECGConfig.Text =
                    "    1) Setup ECG to 10mm/mV, then one by one setup all fixed Gain.\r\n" +
                    "    2) Connect  input electrodes to RA, LA, LL (up to V6 if required)\r\n" +
                    "    3) Connect the reference electrode (if used) to RL\r\n" +
                    "    4) Select RA as the output lead wire.\r\n" +
                    "    5) Output Sine wave (2 mV, 5 Hz) and measure Vpp with Pass Criterion.\r\n" +
                    "    6) Change RA to LA / LL / V1 to V6 and repeat 5).";
            }
            dlg.Show();
            return dlg;
        }

        /// <summary>
        /// The displayed clause number is 105, while the method and enum names keep
        /// 104_Gain_stability.
        /// </summary>
        ShowSetting REF_2_47_4_104_Gain_stability()
        {
            ShowSetting dlg = new ShowSetting(this);
            dlg.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            dlg.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            dlg.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            dlg.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                dlg.tboxSECGConfigTitle.Text = "201.12.4.4.105 增益稳定性 \r\n";
                // Only the title is localized. The step text is the same English string in all
                // three branches, so an edit to the steps must be copied to each.
                dlg.tboxSECGConfig.Text =
                    "   1) Start with the ECG off, then the test is run continuously from 0-60mins and once every following hour up to 24 h.\r\n" +
                    "   2) Push “Start Test” button and Setup ECG to 10mm/mV, then one by one setup all fixed Gain.\r\n" +
                    "   3) Connect  input electrodes to RA, LA, LL (up to V6 if required)\r\n" +
                    "   4) Connect the reference electrode (if used) to RL\r\n" +
                    "   5) Select RA as the output lead wire.\r\n" +
                    "   6) Output Sine wave (2 mV, 5 Hz) and measure lead II(I/III/V1-V6), at time zero, the equipment is turned on. At 1min, \r\n" +
                    "        measure amplitude as A, at 2/5/10/20/30/45/60/120/180…../1440 min, measured amplitude should be within A±0.03A.\r\n" +
                    "   7) Change RA to LA / LL / V1 to V6 and repeat 6).\r\n";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                dlg.tboxSECGConfigTitle.Text = "201.12.4.4.105 增益穩定度\r\n";
                dlg.tboxSECGConfig.Text =
                    "   1) Start with the ECG off, then the test is run continuously from 0-60mins and once every following hour up to 24 h.\r\n" +
                    "   2) Push “Start Test” button and Setup ECG to 10mm/mV, then one by one setup all fixed Gain.\r\n" +
                    "   3) Connect  input electrodes to RA, LA, LL (up to V6 if required)\r\n" +
                    "   4) Connect the reference electrode (if used) to RL\r\n" +
                    "   5) Select RA as the output lead wire.\r\n" +
                    "   6) Output Sine wave (2 mV, 5 Hz) and measure lead II(I/III/V1-V6), at time zero, the equipment is turned on. At 1min, \r\n" +
                    "        measure amplitude as A, at 2/5/10/20/30/45/60/120/180…../1440 min, measured amplitude should be within A±0.03A.\r\n" +
                    "   7) Change RA to LA / LL / V1 to V6 and repeat 6).\r\n";
            }
            else
            {
                dlg.tboxSECGConfigTitle.Text = "201.12.4.4.105 Gain stability\r\n";
                dlg.tboxSECGConfig.Text =
                    "   1) Start with the ECG off, then the test is run continuously from 0-60mins and once every following hour up to 24 h.\r\n" +
                    "   2) Push “Start Test” button and Setup ECG to 10mm/mV, then one by one setup all fixed Gain.\r\n" +
                    "   3) Connect  input electrodes to RA, LA, LL (up to V6 if required)\r\n" +
                    "   4) Connect the reference electrode (if used) to RL\r\n" +
                    "   5) Select RA as the output lead wire.\r\n" +
                    "   6) Output Sine wave (2 mV, 5 Hz) and measure lead II(I/III/V1-V6), at time zero, the equipment is turned on. At 1min, \r\n" +
                    "        measure amplitude as A, at 2/5/10/20/30/45/60/120/180…../1440 min, measured amplitude should be within A±0.03A.\r\n" +
                    "   7) Change RA to LA / LL / V1 to V6 and repeat 6).\r\n";
            }
            dlg.Show();
            return dlg;
        }

        /// <summary>
        /// Crosstalk instructions. None of the three branches has electrode connection steps.
        /// </summary>
        ShowSetting REF_2_47_4_107()
        {
            ShowSetting dlg = new ShowSetting(this);
            dlg.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            dlg.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            dlg.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            dlg.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                dlg.tboxSECGConfigTitle.Text = "201.12.4.4.107 多通道串扰\r\n";
                dlg.tboxSECGConfig.Text =
                    "    1) 选择正弦波输出 (4 mV, 10 Hz)\r\n" +
                    "    2) 选择LL当导联线输出及测量导联I的Vpp查看是否通过\r\n" +
                    "    3) 关掉LL，选择RA当导联线输出及测量导联III的Vpp查看是否通过\r\n" +
                    "    4) 关掉RA，选择LA当导联线输出及测量导联II的Vpp查看是否通过\r\n" +
                    "    5) 关掉LA\r\n" +
                    "    6) 选择V1当导联线输出及测量除了V1的所有导联的Vpp查看是否通过\r\n" +
                    "    7) 置换6)中的V1至V2~V6，然后重复6)";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                dlg.tboxSECGConfigTitle.Text = "201.12.4.4.107 多通道串擾\r\n";
                dlg.tboxSECGConfig.Text =
                    "    1) 選擇正弦波輸出 (4 mV, 10 Hz)\r\n" +
                    "    2) 選擇LL當導聯綫輸出及測量導聯I的Vpp查看是否通過\r\n" +
                    "    3) 關掉LL，選擇RA當導聯綫輸出及測量導聯III的Vpp查看是否通過\r\n" +
                    "    4) 關掉RA，選擇LA當導聯綫輸出及測量導聯II的Vpp查看是否通過\r\n" +
                    "    5) 關掉LA\r\n" +
                    "    6) 選擇V1當導聯綫輸出及測量除了V1的所有導聯的Vpp查看是否通過\r\n" +
                    "    7) 置換6)中的V1至V2~V6，然後重複6)";
            }
            else
            {
                // The lead order LL, RA, LA and the V1 to V6 sweep match the Chinese branches step
                // for step.
                dlg.tboxSECGConfigTitle.Text = "201.12.4.4.107 Multichannel crosstalk\r\n";
                dlg.tboxSECGConfig.Text =
                    "    1) Select Sine wave(4 mV , 10 Hz) as the output.\r\n" +
                    "    2) Select LL as the output lead wire and measure lead I Vpp with Pass Criterion.\r\n" +
                    "    3) Unselect LL and Select RA then measure lead III Vpp with Pass Criterion.\r\n" +
                    "    4) Unselect RA and Select LA then measure lead II Vpp with Pass Criterion.\r\n" +
                    "    5) Unselect LA.\r\n" +
                    "    6) Select V1 and measure all leads except V1 Vpp with Pass Criterion.\r\n" +
                    "    7) Change V1 in 6) to V2 to V6 and repeat 6).";
            }
            dlg.Show();
            return dlg;
        }

        /// <summary>
        /// Frequency response method A needs only two steps in every language.
        /// </summary>
        ShowSetting REF_2_47_4_108A()
        {
            ShowSetting dlg = new ShowSetting(this);
            dlg.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            dlg.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            dlg.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            dlg.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                dlg.tboxSECGConfigTitle.Text = "201.12.4.4.108 频率响应\r\n方法 A";
                dlg.tboxSECGConfig.Text =
                    "    1) 选择三角脉冲波输出 (3 mV, 0.05 Hz, 100ms脉冲宽)\r\n" +
                    "    2) 选择RA/LA/LL/V1~V6当导联线输出及测量导联II/I/III/V1~V6的Vpp查看是否通过";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                dlg.tboxSECGConfigTitle.Text = "201.12.4.4.108 頻率響應\r\n方法 A";
                dlg.tboxSECGConfig.Text =
                    "    1) 選擇三角脉冲波輸出 (3 mV, 0.05 Hz, 100ms脈衝寬)\r\n" +
                    "    2) 選擇RA/LA/LL/V1~V6當導聯綫輸出及測量導聯II/I/III/V1~V6的Vpp查看是否通過";
            }
            else
            {
                dlg.tboxSECGConfigTitle.Text = "201.12.4.4.108 Frequency response\r\nMethod A";
                dlg.tboxSECGConfig.Text =
                    "    1) Select Rectangular Pulse, 0.05Hz, 3mV, pulse width 100ms as the output.\r\n" +
                    "    2) Select RA/LA/LL/V1 to V6 as the output lead wire and measure lead II/I/III/V1 to V6 Vpp with Pass Criterion.";
            }
            // Same modeless Show and return as the other REF_ methods.
            dlg.Show();
            return dlg;
        }
    }
}
