/*
 * Shows IEC 2-25 instruction windows and runs IEC 2-27 signal-output tests for ProcedureForm. Each
 * REF_ builder creates a ShowSetting window and lays out its two text boxes from the shared
 * m_sTestSeq2Line fields. It then fills in a title and numbered steps in Simplified Chinese,
 * Traditional Chinese or English, shows the window non-modally and returns it. REF_2_25 checks the
 * licence, dispatches on the rule and tracks the open window in m_TestSeqForm, m_eTestSeqIEC and
 * m_eTestSeqRule2_25. The RUN methods share one sequence: set_to_initial_value, select a lead,
 * apply generator parameters from uc2_27Procedure or fixed values, and enable an output. They then
 * block in a modal run dialog placed at formSECG's X, and switch the output off and reset again
 * after it closes.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using eJetMicro2CSharp;
using ProcedureLib;
using AssistantLib;
using ZedGraph;

namespace SingleChannelECG
{
    #region "Class ProcedureForm"
    public partial class ProcedureForm : Form
    {
        private ShowSetting REF_2_25_4_108_3_2()
        {

            ShowSetting TestForm = new ShowSetting(this);

            // Sizes and positions come from the shared m_sTestSeq2Line fields, so every REF_
            // window here lays out the same way; changing those fields moves all of them at once.
            TestForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            TestForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            TestForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            TestForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            // The culture name is compared as an exact string, so only zh-Hans and zh-Hant select
            // Chinese text. Any other name, including specific cultures such as zh-CN or zh-TW,
            // falls through to the English branch.
            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                TestForm.tboxSECGConfigTitle.Text = "201.12.4.108.3.2 纪录速度 - 方法 a)";
                // Steps are joined with CRLF so that each numbered step starts on its own line
                // when the text box is multiline.
                TestForm.tboxSECGConfig.Text = "    1) 设定扫瞄速度為10mm/s，然后 50mm/s " + "\r\n" + "    2) 选择 RA 三角波输出 (0.5 mV, 25 Hz) " + "\r\n" + "    3) 测量导联 II 10周期及40周期的间期，是否符合标准所需";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                TestForm.tboxSECGConfigTitle.Text = "201.12.4.108.3.2 紀錄速度 - 方法 a)";
                TestForm.tboxSECGConfig.Text = "    1) 設定掃瞄速度為10mm/s，然後 50mm/s " + "\r\n" + "    2) 選擇 RA 三角波輸出 (0.5 mV, 25 Hz) " + "\r\n" + "    3) 測量導聯 II 10周期及40周期的間期，是否符合標準所需";
            }
            else
            {
                TestForm.tboxSECGConfigTitle.Text = "201.12.4.108.3.2 Recording speed - Method a)";
                TestForm.tboxSECGConfig.Text = "    1) Setup the speed to 25 mm/s, then 50 mm/s " + "\r\n" + "    2) Output triangle, 0.5mV, 25Hz to RA " + "\r\n" + "    3) Measure lead II and check the periods of 10 cycles and 40 cycles meet with standard";
            }
            // Show returns at once, so this window stays open beside ProcedureForm instead of
            // blocking it.
            TestForm.Show();

            return TestForm;

        }

        private ShowSetting REF_2_25_4_108_3_2_b()
        {
            ShowSetting TestForm = new ShowSetting(this);

            TestForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            TestForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            TestForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            TestForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                TestForm.tboxSECGConfigTitle.Text = "201.12.4.108.3.2 纪录速度 - 方法 b)";
                TestForm.tboxSECGConfig.Text = "    1) 设定扫瞄速度為10mm/s，然后 50mm/s 选择 " + "\r\n" + "    2) 选择三角脉冲波输出 (1 mV, 2 Hz, 50ms 脉冲宽)，RA当导联线输出 " + "\r\n" + "    3) 测量导联 II，误差不得超过 ±5%。";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                TestForm.tboxSECGConfigTitle.Text = "201.12.4.108.3.2 紀錄速度 - 方法 b)";
                TestForm.tboxSECGConfig.Text = "    1) 設定掃瞄速度為10mm/s，然後 50mm/s " + "\r\n" + "    2) 選擇三角脉衝波輸出 (1 mV, 2 Hz, 50ms 脉衝寬)，RA當導聯綫輸出 " + "\r\n" + "    3) 測量導聯 II，誤差不得超過 ±5%。";
            }
            else
            {
                TestForm.tboxSECGConfigTitle.Text = "201.12.4.108.3.2 Recording speed - Method b)";
                // The English steps separate each number from its text with a tab, while the
                // Chinese branches use spaces only.
                TestForm.tboxSECGConfig.Text = "    1)\tSetup the speed to 25 mm/s, then 50 mm/s " + "\r\n" + "    2)\tOutput triangle pulse, 1 mV, 2 Hz (120/min), 50 ms pulse width to RA " + "\r\n" + "    3)\tMeasure lead II and check the eight intervals between any nine consecutive pulses/complexes occupy 100 mm ± 5 mm for 25 mm/s and 200 mm ± 10 mm for 50 mm/s.";
            }

            TestForm.Show();
            return TestForm;

        }

        /// <summary>
        /// Builds the instruction window for rule 4.109, test 1, using the same layout and culture
        /// pattern as the other builders.
        /// </summary>
        private ShowSetting REF_2_25_4_109A()
        {

            ShowSetting TestForm = new ShowSetting(this);

            TestForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            TestForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            TestForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            TestForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                TestForm.tboxSECGConfigTitle.Text = "201.12.4.109 与心脏起搏器一起使用 (测试 1)";
                TestForm.tboxSECGConfig.Text = "    1) 选择RA,LA,LL,V1,V2,V3,V4,V5,V6当导联线输出 " + "\r\n" + "    2) 选择正弦波输出 (1 mV, 40 Hz) " + "\r\n" + "    3) 设定起搏振幅为250 mV，间期为2 ms，速率为 100 bpm " + "\r\n" + "    4) 不同步起搏及正弦波速率" + "\r\n" + "    5) 测量正弦波的峰对谷振幅及位置是否符合标准所需";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                TestForm.tboxSECGConfigTitle.Text = "201.12.4.109 與心臟起搏器一起使用 (測試 1)";
                TestForm.tboxSECGConfig.Text = "    1) 選擇RA,LA,LL,V1,V2,V3,V4,V5,V6當導聯綫輸出 " + "\r\n" + "    2) 選擇正弦波輸出 (1 mV, 40 Hz) " + "\r\n" + "    3) 設定起搏振幅爲250 mV，間期爲2 ms，速率爲 100 bpm " + "\r\n" + "    4) 不同步起搏及正弦波速率" + "\r\n" + "    5) 測量正弦波的峰對穀振幅及位置是否符合標準所需";
            }
            else
            {
                TestForm.tboxSECGConfigTitle.Text = "201.12.4.109 Use with cardiac pacemakers(Test 1)";
                // Wrapped steps continue on a new CRLF line with extra leading spaces, so the
                // continuation sits under the step text rather than under the number.
                TestForm.tboxSECGConfig.Text = "    1) Select RA,LA,LL,V1,V2,V3,V4,V5 or V6 as the output leadwire " + "\r\n" + "    2) Select sine wave(1 mV , 40 Hz) as the output " + "\r\n" + "    3) Set pacing amplitude to 250 mV, pacing duration to 2 ms and" + "\r\n" + "         pacing rate to 100 bpm " + "\r\n" + "    4) Unsynchronize the pacing rate with the sine wave" + "\r\n" + "    5) Measure if the position and peak-to-valley amplitude of" + "\r\n" + "         sine wave meet with the standard";
            }
            TestForm.Show();

            return TestForm;

        }

        /// <summary>
        /// Builds the instruction window for rule 4.109, test 2, with six steps in each language.
        /// </summary>
        private ShowSetting REF_2_25_4_109B()
        {

            ShowSetting TestForm = new ShowSetting(this);

            TestForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            TestForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            TestForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            TestForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                TestForm.tboxSECGConfigTitle.Text = "201.12.4.109 与心脏起搏器一起使用 (测试 2)";
                TestForm.tboxSECGConfig.Text = "    1) ECG设定为10mm/mV及25mm/s 选择RA,LA,LL,V1,V2,V3,V4,V5,V6当导联线输出 " + "\r\n" + "    2) 选择 RA 输出矩形脉冲波: 振幅 2 mV, 2mV, 宽度为100 ms, 100 BPM " + "\r\n" + "    3) 设定振幅为 0 mV " + "\r\n" + "    4) 设定起搏振幅为 2 mV，间期为 0.5 ms，速率为 100 BPM " + "\r\n" + "    5) 测量导联 II 脉冲幅度及基线偏移是否符合标准所需 " + "\r\n" + "    6) 重复测量导联线 LA/LL/V1 (然后 V2 到 V6)";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                TestForm.tboxSECGConfigTitle.Text = "201.12.4.109 與心臟起搏器一起使用 (測試 2)";
                TestForm.tboxSECGConfig.Text = "    1) ECG 設定為10mm/mV 及 25mm/s " + "\r\n" + "    2) 選擇 RA 輸出矩形脈衝波: 振幅 2 mV, 寬度为 100 ms, 100 BPM  " + "\r\n" + "    3) 設定振幅爲 0 mV " + "\r\n" + "    4) 設定起搏振幅爲 2 mV，間期爲 0.5 ms，速率爲 100 BPM " + "\r\n" + "    5) 測量導聯 II 脈衝幅度及基線偏移是否符合標準所需 " + "\r\n" + "    6) 重複測試導聯線 LA/LL/V1 (然後 V2 到 V6)";
            }
            else
            {
                TestForm.tboxSECGConfigTitle.Text = "201.12.4.109 Use with cardiac pacemakers(Test 2)";
                TestForm.tboxSECGConfig.Text = "    1) Setup the gain 10 mm/mV, speed 25 mm/s " + "\r\n" + "    2) Select rectangular pulse, 2mV, pulse width 100ms, 100 BPM to RA " + "\r\n" + "    3) Push “Run” button, change amplitude to 0 mV " + "\r\n" + "    4) Set pacing amplitude to 2 mV, pacing duration as 0.5 ms and pacing rate to 100 BPM " + "\r\n" + "    5) Measure lead II if the pacing pulse and baseline shift meet with the standard " + "\r\n" + "    6) Repeat LA/LL/V1 (then V2 to V6)";

            }
            TestForm.Show();

            return TestForm;


        }

        /// <summary>
        /// Opens the instruction window for one 2-25 rule and records which standard and rule it
        /// belongs to. A repeated request for the rule already shown only brings that window to the
        /// front.
        /// </summary>
        private void REF_2_25(RUN_2_25_E rule)
        {
            // Without the 2-25 licence, every rule except 4.101 is blocked; 4.101 skips this gate
            // and is built normally.
            if(!AssistantLicence.CheckoutLicence(AssistantFeature_E.IEC60601_2_25))
            {
                if(rule!=RUN_2_25_E.eRule_2_25_4_101)
                {
                    // The activation dialog is modal. Pressing Cancel closes ProcedureForm itself,
                    // and any other result just returns without opening a window.
                    AssistantActiveDlg dlg = new AssistantActiveDlg(false);
                    if (DialogResult.Cancel == dlg.ShowDialog())
                    {
                       Close();
                    }
                    return;
                }
            }
            if ((m_TestSeqForm != null))
            {
                // Both the standard and the rule must match. The same rule number tracked under
                // another standard still leads to closing and rebuilding the window.
                if ((m_eTestSeqIEC == IEC_STANDARD_E.IEC_2_25) && (m_eTestSeqRule2_25 == rule))
                {
                    m_TestSeqForm.Activate();
                    return;
                }
                
                else
                {
                    // The old window is closed and its reference cleared before the new one is
                    // built. If the switch below builds nothing, no window remains tracked.
                    m_TestSeqForm.Close();
                    m_TestSeqForm = null;
                }
            }
             ShowSetting TestForm = null ;
            // Any rule value without a case leaves TestForm null, and the tracking fields then
            // keep their previous values.
            switch (rule)
            {
               
                case RUN_2_25_E.eRule_2_25_4_101:
                    TestForm = REF_2_25_4_101();
                    break;

                case RUN_2_25_E.eRule_2_25_4_102_3_2:
                    TestForm = REF_2_25_4_102_3_2();
                    break;

                case RUN_2_25_E.eRule_2_25_4_102_4:
                    TestForm = REF_2_25_4_102_4();
                    break;

                case RUN_2_25_E.eRule_2_25_4_103:
                    TestForm = REF_2_25_4_103();
                    break;

                case RUN_2_25_E.eRule_2_25_4_105_2:
                    TestForm = REF_2_25_4_105_2();
                    break;

                case RUN_2_25_E.eRule_2_25_4_106_2:
                    TestForm = REF_2_25_4_106_2();
                    break;

                case RUN_2_25_E.eRule_2_25_4_107_1_1_1A:
                    TestForm = REF_2_25_4_107_1_1_1A();
                    break;

                case RUN_2_25_E.eRule_2_25_4_107_1_1_1B:
                    TestForm = REF_2_25_4_107_1_1_1B();
                    break;

                case RUN_2_25_E.eRule_2_25_4_107_1_1_1C:
                    TestForm = REF_2_25_4_107_1_1_1C();
                    break;

                case RUN_2_25_E.eRule_2_25_4_107_1_1_1D:
                    TestForm = REF_2_25_4_107_1_1_1D();
                    break;

                case RUN_2_25_E.eRule_2_25_4_107_1_1_1E:
                    TestForm = REF_2_25_4_107_1_1_1E();
                    break;

                case RUN_2_25_E.eRule_2_25_4_107_1_1_2:
                    TestForm = REF_2_25_4_107_1_1_2();
                    break;

                case RUN_2_25_E.eRule_2_25_4_107_2:
                    TestForm = REF_2_25_4_107_2();
                    break;

                case RUN_2_25_E.eRule_2_25_4_108_3_2:
                    TestForm = REF_2_25_4_108_3_2();
                    break;

                case RUN_2_25_E.eRule_2_25_4_108_3_2_b:
                    TestForm = REF_2_25_4_108_3_2_b();
                    break;

                case RUN_2_25_E.eRule_2_25_4_109A:
                    TestForm = REF_2_25_4_109A();
                    break;

                case RUN_2_25_E.eRule_2_25_4_109B:
                    TestForm = REF_2_25_4_109B();
                    break;
                    
            }

            // Tracking is updated only when a window was built, so m_TestSeqForm never holds null
            // alongside a freshly set rule.
            if (TestForm != null)
            {
                m_eTestSeqIEC = IEC_STANDARD_E.IEC_2_25;
                m_TestSeqForm = TestForm;
                m_eTestSeqRule2_25 = rule;
            }
            
        }

   
        /// <summary>
        /// Runs 7.9.2.9.101b 4 on lead II with the special waveform chosen on the uc2_27Procedure
        /// panel, then hands the same waveform string to the run dialog.
        /// </summary>
        private void RUN2_27_201_7_9_2_9_101b_4()
        {
            set_to_initial_value();

            LEAD_E eLead = LEAD_E.LEAD_II;
            SECGOutputLeadSelect(eLead);

            // The selected name is applied to the generator through SpecialWaveformSetting and
            // also passed unchanged to RunDlg201_7_9_2_9_101b_4.
            string strWaveform = uc2_27Procedure.return_select_special_waveform_7_9_2_9_101b_4_special_wave_form();
            SpecialWaveformSetting(strWaveform);

            // 2-Volt not show
            double dAmp = uc2_27Procedure.Get1_101_2Amp();
            // The display mode is taken from the 1.101.2 amplitude on the panel, not from the
            // special waveform. A value below 0 gives half gain, 0 up to 2 gives DISPLAY_NO2V, 2
            // up to 4 gives half gain, and 4 or more gives full gain. For example, 1.5 maps to
            // NO2V, 3 to half gain and exactly 4 to full gain.
            DISPLAY DISPLAY_SETTING;
            if (dAmp < 0)
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_HALF_GAIN;
            }
            else if (dAmp < 2)
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_NO2V;
            }
            else if (dAmp < 4)
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_HALF_GAIN;
            }
            else
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_FULL_GAIN;
            }

            // The dialog receives the waveform string and display mode and is shown modally below.
            RunDlg201_7_9_2_9_101b_4 RunForm = new RunDlg201_7_9_2_9_101b_4(this, strWaveform, DISPLAY_SETTING);
            // Point is a struct, so changing Y only alters this copy. The dialog keeps formSECG's
            // X and has Y fixed at 35.
            Point Point = formSECG.Location;
            Point.Y = 35;
            // Manual start position is needed for Location to take effect; the other
            // FormStartPosition values make Windows Forms compute its own position.
            RunForm.StartPosition = FormStartPosition.Manual;
            RunForm.Location = Point;
            // ShowDialog blocks until the user closes the run dialog, and only then are the lines
            // below reached.
            RunForm.ShowDialog();

            // The output is switched off and everything is reset after every run, whatever the
            // dialog result, so the next test starts from the initial state.
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            set_to_initial_value();
        }
        /// <summary>
        /// Runs 7.9.2.9.101b 5 on lead II with fixed generator and pacing parameters and the
        /// ECG_2_27 output. The BPM range chosen on the panel goes only to the dialog.
        /// </summary>
        private void RUN2_27_201_7_9_2_9_101b_5()
        {
            set_to_initial_value();

            LEAD_E eLead = LEAD_E.LEAD_II;
            SECGOutputLeadSelect(eLead);
            // Fixed values are used here; this test never reads the amplitude or rate from the
            // panel.
            SetParameter(1, 1, 80);
            // All pacing arguments are literals, so this test always starts with the same pacing
            // setup.
            SetParameterPacing(100, 0, 2, 0.2m, 0, 60, true, false, false, true);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.ECG_2_27);

            string strBPM;
            // The BPM range string is not applied to the generator in this method; it is only
            // passed to RunDlg201_7_9_2_9_101b_5.
            strBPM = uc2_27Procedure.return_select_201_7_9_2_9_101b_5_BPM_range();

            // 2-Volt not show
            double dAmp = uc2_27Procedure.Get1_101_2Amp();
            // Uses the same four-way mapping from the 1.101.2 panel amplitude as 101b 4, for
            // example 2.5 gives half gain.
            DISPLAY DISPLAY_SETTING;
            if (dAmp < 0)
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_HALF_GAIN;
            }
            else if (dAmp < 2)
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_NO2V;
            }
            else if (dAmp < 4)
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_HALF_GAIN;
            }
            else
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_FULL_GAIN;
            }


            RunDlg201_7_9_2_9_101b_5 RunForm = new RunDlg201_7_9_2_9_101b_5(this, strBPM, DISPLAY_SETTING);
            Point Point = formSECG.Location;
            Point.Y = 35;
            RunForm.StartPosition = FormStartPosition.Manual;
            RunForm.Location = Point;
            RunForm.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            set_to_initial_value();
        }
        /// <summary>
        /// Runs 7.9.2.9.101b 6. It follows the 101b 4 sequence, with the waveform read from the
        /// 101b 6 selector.
        /// </summary>
        private void RUN2_27_201_7_9_2_9_101b_6()
        {
            set_to_initial_value();

            LEAD_E eLead = LEAD_E.LEAD_II;
            SECGOutputLeadSelect(eLead);

            string strWaveform = uc2_27Procedure.return_select_special_waveform_7_9_2_9_101b_6_special_wave_form();
            SpecialWaveformSetting(strWaveform);

            // 2-Volt not show
            double dAmp = uc2_27Procedure.Get1_101_2Amp();
            // Uses the same 1.101.2 amplitude thresholds as 101b 4: below 0 half gain, below 2
            // NO2V, below 4 half gain, otherwise full gain.
            DISPLAY DISPLAY_SETTING;
            if (dAmp < 0)
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_HALF_GAIN;
            }
            else if (dAmp < 2)
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_NO2V;
            }
            else if (dAmp < 4)
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_HALF_GAIN;
            }
            else
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_FULL_GAIN;
            }


            RunDlg201_7_9_2_9_101b_6 RunForm = new RunDlg201_7_9_2_9_101b_6(this, strWaveform, DISPLAY_SETTING);
            Point Point = formSECG.Location;
            Point.Y = 35;
            RunForm.StartPosition = FormStartPosition.Manual;
            RunForm.Location = Point;
            RunForm.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            set_to_initial_value();
        }


        /// <summary>
        /// Runs test 1.101.1 on the lead chosen on the panel. A negative amplitude from the panel
        /// selects a fixed sine case, and any other value drives a triangle at that amplitude.
        /// </summary>
        private void RUN_2_27_1_101_1()
        {
            set_to_initial_value();

            LEAD_E eLead = uc2_27Procedure.Get1_101_1Lead();
            SECGOutputLeadSelect(eLead);

            // Hz starts at 0 and is filled in by Get1_101_1Amp through the ref argument. It is
            // then passed to the dialog whichever branch runs.
            int Hz = 0;
            double dAmp = uc2_27Procedure.Get1_101_1Amp(ref Hz);
            // A negative amplitude switches to the fixed sine case with values 2, 20 and 1200. For
            // example, 0.5 gives a triangle set with 0.5m, 2 and 120.
            if (dAmp < 0)
            {
                SetParameter(2, 20, 1200);
                SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);
            }
            else
            {
                // The double amplitude is cast to decimal for SetParameter, for example 0.5
                // becomes 0.5m.
                SetParameter((decimal)dAmp, 2, 120);
                SECGMainOutputEnable(MAIN_OUTPUT_SELECT.TRIANGLE);
            }


            DISPLAY DISPLAY_SETTING;
            // For the negative, sine case this picks half gain; for triangle amplitudes, below 2
            // gives NO2V, below 4 gives half gain and 4 or more gives full gain.
            if (dAmp < 0)
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_HALF_GAIN;
            }
            else if (dAmp < 2)
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_NO2V;
            }
            else if (dAmp < 4)
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_HALF_GAIN;
            }
            else
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_FULL_GAIN;
            }

            // The dialog gets the raw dAmp, including a negative value, together with the Hz
            // filled in above.
            RunDlg2_27_1_101_1 RunForm = new RunDlg2_27_1_101_1(this, dAmp, Hz, eLead, DISPLAY_SETTING);            
            Point Point = formSECG.Location;
            Point.Y = 35;
            RunForm.StartPosition = FormStartPosition.Manual;
            RunForm.Location = Point;
            RunForm.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            set_to_initial_value();
        }
        /// <summary>
        /// Runs 1.101.1 as a triangle whose amplitude comes from the panel's stored test amplitude.
        /// If the dialog ends with OK, the amplitude the user left in it is written back.
        /// </summary>
        private void RUN_2_27_1_101_1_TEST()
        {
            set_to_initial_value();

            LEAD_E eLead = uc2_27Procedure.Get1_101_1Lead();
            SECGOutputLeadSelect(eLead);

            // Hz is fixed at 101 here instead of being read from the panel, and that value is what
            // the dialog receives.
            int Hz = 101;
            double dAmp = uc2_27Procedure.Get1_101_TestAmp();
            // Unlike RUN_2_27_1_101_1 there is no sine branch; a negative stored amplitude would
            // still be sent as a triangle amplitude.
            SetParameter((decimal)dAmp, 2, 120);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.TRIANGLE);
            
            DISPLAY DISPLAY_SETTING;
            if (dAmp < 0)
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_HALF_GAIN; 
            }
            else if (dAmp < 2)
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_NO2V;
            }
            else if (dAmp < 4)
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_HALF_GAIN;
            }
            else
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_FULL_GAIN;
            }

            RunDlg2_27_1_101_1 RunForm = new RunDlg2_27_1_101_1(this, dAmp, Hz, eLead, DISPLAY_SETTING);
            Point Point = formSECG.Location;
            Point.Y = 35; 
            RunForm.StartPosition = FormStartPosition.Manual;
            RunForm.Location = Point;
            // The result is kept because the write-back below depends on it.
            DialogResult eRunFormDR = RunForm.ShowDialog();

            // Output off and reset happen before the write-back and regardless of the result.
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            set_to_initial_value();

            // Only OK stores the value, so Cancel or closing the dialog leaves the panel's test
            // amplitude as it was.
            if (eRunFormDR == DialogResult.OK)
            {
                // Reading numAmp after the dialog closed works because Windows Forms does not
                // dispose a form shown with ShowDialog when it closes. The decimal value is cast
                // to double for the panel.
                uc2_27Procedure.Set1_101_TestAmp((double)RunForm.numAmp.Value);
            }

        }

        /// <summary>
        /// Runs 1.101.2 with the panel's DC offset, lead, amplitude and waveform shape (triangle or
        /// rectangle).
        /// </summary>
        private void RUN_2_27_1_101_2()
        {
            set_to_initial_value();

            int nDCOffset = uc2_27Procedure.Get1_101_2DCOffset();
            // The DC offset is applied right after the reset, before the lead and generator are
            // set up, and the same value is passed to the dialog.
            DCOffsetSetting(false, false, nDCOffset);

            // The shape flag is read from the 1.102 setting and picks between the TRIANGLE and
            // RECTANGLE outputs below.
            bool bTriangle = uc2_27Procedure.Is1_102_Triangle();

            LEAD_E eLead = uc2_27Procedure.Get1_101_2Lead();
            SECGOutputLeadSelect(eLead);

            double dAmp = uc2_27Procedure.Get1_101_2Amp();
            // The third SetParameter argument is Rate times 60 cast to int, so 16 gives 960.
            double Rate = 16;
            SetParameter((decimal)dAmp, 1, (int)(Rate * 60));
            SECGMainOutputEnable(bTriangle ? MAIN_OUTPUT_SELECT.TRIANGLE : MAIN_OUTPUT_SELECT.RECTANGLE);

            DISPLAY DISPLAY_SETTING;
            // Unlike the 1.101.1 runners, this one has no negative branch, so any amplitude below
            // 2, negative values included, gives DISPLAY_NO2V.
            if (dAmp < 2)
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_NO2V;
            }
            else if (dAmp < 4)
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_HALF_GAIN;
            }
            else
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_FULL_GAIN;
            }

            // The sixth argument is false here and true in RUN_2_27_1_101_2_TEST, which is the
            // only difference in how the two runners build this dialog.
            RunDlg2_27_1_101_2 RunForm = new RunDlg2_27_1_101_2(this, dAmp, nDCOffset, bTriangle, eLead, false, DISPLAY_SETTING);
            Point Point = formSECG.Location;
            Point.Y = 35; 
            RunForm.StartPosition = FormStartPosition.Manual;
            RunForm.Location = Point;
            RunForm.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            set_to_initial_value();
        }
        /// <summary>
        /// Runs the 1.101.2 test with the stored 1.102 test amplitude and no DC offset, and writes
        /// the dialog's amplitude back when the result is OK.
        /// </summary>
        private void RUN_2_27_1_101_2_TEST()
        {
            set_to_initial_value();

            // DCOffsetSetting is not called in this variant, and the dialog receives 0 as its
            // offset.
            bool bTriangle = uc2_27Procedure.Is1_102_Triangle();
            LEAD_E eLead = uc2_27Procedure.Get1_101_2Lead();
            SECGOutputLeadSelect(eLead);

            double dAmp = uc2_27Procedure.Get1_102_TestAmp();
            double Rate = 16;
            // The rate value is the same as the non-test runner: 16 times 60 gives 960.
            SetParameter((decimal)dAmp, 1, (int)(Rate * 60));
            SECGMainOutputEnable(bTriangle ? MAIN_OUTPUT_SELECT.TRIANGLE : MAIN_OUTPUT_SELECT.RECTANGLE);
           
            DISPLAY DISPLAY_SETTING;
            if (dAmp < 2)
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_NO2V;
            }
            else if (dAmp < 4)
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_HALF_GAIN;
            }
            else
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_FULL_GAIN;
            }

            RunDlg2_27_1_101_2 RunForm = new RunDlg2_27_1_101_2(this, dAmp, 0, bTriangle, eLead, true, DISPLAY_SETTING);
            Point Point = formSECG.Location;
            Point.Y = 35;
            RunForm.StartPosition = FormStartPosition.Manual;
            RunForm.Location = Point;
            // The result decides the write-back below, after the output has been switched off and
            // reset.
            DialogResult eRunFormDR = RunForm.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            set_to_initial_value();

            // Only OK stores numAmp into the 1.102 test amplitude; any other result leaves it
            // unchanged.
            if (eRunFormDR == DialogResult.OK)
            {
                uc2_27Procedure.Set1_102_TestAmp((double)RunForm.numAmp.Value);
            }

        }

        /// <summary>
        /// Runs 1.101.3 as a sine with the panel's DC offset, lead, amplitude and frequency. The
        /// input impedance setting follows the offset.
        /// </summary>
        private void RUN_2_27_1_101_3()
        {
            set_to_initial_value();

            int nDCOffset = uc2_27Procedure.Get1_101_3DCOffset();
            DCOffsetSetting(false, false, nDCOffset);

            LEAD_E eLead = uc2_27Procedure.Get1_101_3Lead();
            SECGOutputLeadSelect(eLead);

            double dAmp = uc2_27Procedure.Get1_101_3Amp();
            double dFreq = uc2_27Procedure.Get1_101_3_Freq();
            // The frequency is multiplied by 60 and truncated to int, for example 0.67 gives 40.2,
            // which becomes 40.
            SetParameter((decimal)dAmp, 1, (int)(dFreq * 60));

            // Impedance is switched on only when the offset is exactly zero, for example an offset
            // of 300 turns it off. The same flag is passed to the dialog.
            bool blImpedance = (nDCOffset == 0);
            InputImpedanceSetting(blImpedance);

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

            DISPLAY DISPLAY_SETTING;
            if (dAmp < 2)
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_NO2V;
            }
            else if (dAmp < 4)
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_HALF_GAIN;
            }
            else
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_FULL_GAIN;
            }

            RunDlg2_27_1_101_3 RunForm = new RunDlg2_27_1_101_3(this, dAmp, dFreq, nDCOffset, eLead, blImpedance, false, DISPLAY_SETTING);
            Point Point = formSECG.Location;
            Point.Y = 35; 
            RunForm.StartPosition = FormStartPosition.Manual;
            RunForm.Location = Point;
            RunForm.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            set_to_initial_value();
        }
        /// <summary>
        /// Runs the 1.101.3 test with zero DC offset, a fixed 0.67 frequency and the stored 1.103
        /// test amplitude, and writes the amplitude back on OK.
        /// </summary>
        private void RUN_2_27_1_101_3_TEST()
        {
            set_to_initial_value();

            // Because the offset is fixed at 0, blImpedance below is always true in this variant.
            int nDCOffset = 0;
            DCOffsetSetting(false, false, nDCOffset);

            LEAD_E eLead = uc2_27Procedure.Get1_101_3Lead();
            SECGOutputLeadSelect(eLead);

            double dAmp = uc2_27Procedure.Get1_103_TestAmp();
            double dFreq = 0.67;
            // 0.67 times 60 is 40.2, which the int cast truncates to 40.
            SetParameter((decimal)dAmp, 1, (int)(dFreq * 60));

            bool blImpedance = (nDCOffset == 0);
            InputImpedanceSetting(blImpedance);

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

            DISPLAY DISPLAY_SETTING;
            if (dAmp < 2)
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_NO2V;
            }
            else if (dAmp < 4)
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_HALF_GAIN;
            }
            else
            {
                DISPLAY_SETTING = DISPLAY.DISPLAY_FULL_GAIN;
            }

            RunDlg2_27_1_101_3 RunForm = new RunDlg2_27_1_101_3(this, dAmp, dFreq, nDCOffset, eLead, blImpedance, true, DISPLAY_SETTING);
            Point Point = formSECG.Location;
            Point.Y = 35;
            RunForm.StartPosition = FormStartPosition.Manual;
            RunForm.Location = Point;
            DialogResult eRunFormDR= RunForm.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            set_to_initial_value();

            // Only OK writes numAmp back into the 1.103 test amplitude.
            if (eRunFormDR == DialogResult.OK)
            {
                uc2_27Procedure.Set1_103_TestAmp((double)RunForm.numAmp.Value);
            }
        }
        /// <summary>
        /// Runs 1.101.5 with a fixed triangle on the panel's lead, always using the half-gain
        /// display.
        /// </summary>
        private void RUN_2_27_1_101_5()
        {
            set_to_initial_value();

            LEAD_E eLead = uc2_27Procedure.Get1_101_5Lead();

            // Leads I, II and III use the ten-flag overload: the matching one of the first three
            // flags is set and the fourth flag is always set. Every other lead uses the LEAD_E
            // overload.
            switch (eLead)
            {
                case LEAD_E.LEAD_I:
                    SECGOutputLeadSelect(true, false, false, true, false, false, false, false, false, false);
                    break;

                case LEAD_E.LEAD_II:
                    SECGOutputLeadSelect(false, true, false, true, false, false, false, false, false, false);
                    break;

                case LEAD_E.LEAD_III:
                    SECGOutputLeadSelect(false, false, true, true, false, false, false, false, false, false);
                    break;

                default:
                    SECGOutputLeadSelect(eLead);
                    break;
            }

            // Fixed parameters 2.5m, 30 and 1800 are used, so only the lead comes from the panel.
            SetParameter(2.5m, 30, 1800);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.TRIANGLE);

            RunDlg2_27_1_101_5 RunForm = new RunDlg2_27_1_101_5(this, eLead, DISPLAY.DISPLAY_HALF_GAIN);
            Point Point = formSECG.Location;
            Point.Y = 35; 
            RunForm.StartPosition = FormStartPosition.Manual;
            RunForm.Location = Point;
            RunForm.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            set_to_initial_value();
        }

        /// <summary>
        /// Runs 1.101.6 A as a 10 Hz sine whose amplitude is 10 divided by the panel's Gain1_101_6A. For
        /// example, a div_3 of 4 gives 2.5 mV. A div_3 of zero throws DivideByZeroException before
        /// any output is set.
        /// </summary>
        private void RUN_2_27_1_101_6A()
        {
            set_to_initial_value();

            LEAD_E eLead = LEAD_E.LEAD_I;
            SECGOutputLeadSelect(eLead);

            decimal div_3 = uc2_27Procedure.Gain1_101_6A;
            // This is decimal division, so 10 divided by 3 gives 3.3333333333333333333333333333
            // rather than a binary fraction.
            decimal dAmp = 10 / div_3;
            SetParameter(dAmp, 10, 600);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

            // The dialog receives the same computed amplitude that was sent to the generator.
            RunDlg2_27_1_101_6A RunForm = new RunDlg2_27_1_101_6A(this, DISPLAY.DISPLAY_NO2V, dAmp);
            Point Point = formSECG.Location;
            Point.Y = 35;
            RunForm.StartPosition = FormStartPosition.Manual;
            RunForm.Location = Point;
            RunForm.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            set_to_initial_value();
        }

        private void RUN_2_27_1_101_6B()
        {
            set_to_initial_value();

            LEAD_E eLead = LEAD_E.LEAD_I;
            SECGOutputLeadSelect(eLead);

            // The amplitude is fixed at 1; unlike 1.101.6 A, it does not depend on a panel value.
            decimal dAmp = 1;
            SetParameter(dAmp, 10, 600);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

            // The minute count is not applied to the generator in this method.
            int nMinute = uc2_27Procedure.Get1_101_6BMinute();

            RunDlg2_27_1_101_6B RunForm = new RunDlg2_27_1_101_6B(this, nMinute, DISPLAY.DISPLAY_NO2V);
            Point Point = formSECG.Location;
            Point.Y = 35;
            RunForm.StartPosition = FormStartPosition.Manual;
            RunForm.Location = Point;
            RunForm.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            set_to_initial_value();
        }

        private void RUN_2_27_1_101_7()
        {
            set_to_initial_value();

            LEAD_E eLead = LEAD_E.LEAD_I;
            SECGOutputLeadSelect(eLead);

            SetParameter(0.5m, 25, 1500);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.TRIANGLE);

            RunDlg2_27_1_101_7 RunForm = new RunDlg2_27_1_101_7(this, DISPLAY.DISPLAY_NO2V);
            Point Point = formSECG.Location;
            Point.Y = 35;
            RunForm.StartPosition = FormStartPosition.Manual;
            RunForm.Location = Point;
            RunForm.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            set_to_initial_value();
        }

        private void RUN_2_27_1_101_8A1()
        {
            set_to_initial_value();

            LEAD_E eLead = LEAD_E.LEAD_I;
            SECGOutputLeadSelect(eLead);

            double dFreq = uc2_27Procedure.Get1_101_8A1Freq();
            // The third argument is the frequency times 60, truncated to int; for example 0.5
            // gives 30 and 2.5 gives 150.
            SetParameter(1.0m, 1, (int)(dFreq * 60));
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

            RunDlg2_27_1_101_8A1 RunForm = new RunDlg2_27_1_101_8A1(this, dFreq, DISPLAY.DISPLAY_NO2V);
            Point Point = formSECG.Location;
            Point.Y = 35;
            RunForm.StartPosition = FormStartPosition.Manual;
            RunForm.Location = Point;
            RunForm.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            set_to_initial_value();
        }

        /// <summary>
        /// Runs 1.101.8 A2 on lead III as a triangle pulse with fixed values 2, 1 and 60, and the
        /// pulse width chosen on the panel.
        /// </summary>
        private void RUN_2_27_1_101_8A2()
        {
            set_to_initial_value();

            LEAD_E eLead = LEAD_E.LEAD_III;
            SECGOutputLeadSelect(eLead);

            SetParameter(2, 1, 60);

            int nPulse = uc2_27Procedure.Get1_101_8A2Pulse();
            // The panel's pulse width is applied before the output is enabled, and the same number
            // is passed to the dialog.
            PulseWidth(nPulse);

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.TRIANGLE_PULSE);

            RunDlg2_27_1_101_8A2 RunForm = new RunDlg2_27_1_101_8A2(this, nPulse, DISPLAY.DISPLAY_HALF_GAIN);
            Point Point = formSECG.Location;
            Point.Y = 35;
            RunForm.StartPosition = FormStartPosition.Manual;
            RunForm.Location = Point;
            RunForm.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            set_to_initial_value();
        }

        private void RUN_2_27_1_101_8B()
        {
            set_to_initial_value();

            LEAD_E eLead = LEAD_E.LEAD_I;
            SECGOutputLeadSelect(eLead);

            SetParameter(3, 1, 60);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.RECTANGLE_PULSE);

            RunDlg2_27_1_101_8B RunForm = new RunDlg2_27_1_101_8B(this, DISPLAY.DISPLAY_HALF_GAIN);
            Point Point = formSECG.Location;
            Point.Y = 35;
            RunForm.StartPosition = FormStartPosition.Manual;
            RunForm.Location = Point;
            RunForm.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            set_to_initial_value();
        }

        /// <summary>
        /// Runs 1.101.9 as a fixed sine with values 1, 25 and 1500 on the lead chosen on the panel.
        /// </summary>
        private void RUN_2_27_1_101_9()
        {
            set_to_initial_value();

            LEAD_E eLead = uc2_27Procedure.Get1_101_9Lead();
            SECGOutputLeadSelect(eLead);

            SetParameter(1, 25, 1500);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

            RunDlg2_27_1_101_9 RunForm = new RunDlg2_27_1_101_9(this, eLead, DISPLAY.DISPLAY_NO2V);
            Point Point = formSECG.Location;
            Point.Y = 35;
            RunForm.StartPosition = FormStartPosition.Manual;
            RunForm.Location = Point;
            RunForm.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            set_to_initial_value();
        }
        /// <summary>
        /// Runs 1.101.11 as a sine on the panel's lead, with a baseline setting whose mains flags
        /// follow the panel's frequency. The duration read from the panel goes to the dialog.
        /// </summary>
        private void RUN_2_27_1_101_11()
        {
            set_to_initial_value();

            LEAD_E eLead = uc2_27Procedure.Get1_101_11Lead();
            SECGOutputLeadSelect(eLead);

            // 若用 10mm/mV ，可能因為漂移，10mm/mV 可能會偏移導致量到的震幅不一樣，所以改 5 mm/mv
            SetParameter(1, 10, 600);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

            // The same frequency value is used both for the flags below and as the dialog's nFreq
            // argument.
            int nFreq = uc2_27Procedure.Get1_101_11BaselineFreq();
            bool b50Hz, b60Hz;
            // A mains frequency of 50 turns on the 50 Hz flag. Any other value, not just 60, turns
            // on the 60 Hz flag, so exactly one of the two is always set.
            if (50 == nFreq)
            {
                b50Hz = true;
                b60Hz = false;
            }
            else
            {
                b50Hz = false;
                b60Hz = true;
            }
            // The two flags chosen above are the fourth and fifth arguments; the 0.1m value and
            // the other flags are fixed.
            BaselineSetting(true, false, 0.1m, b50Hz, b60Hz, false, false);// loop 使用

            // The duration is not applied to the generator here; it is only passed to
            // RunDlg2_27_1_101_11.
            float fDuration = uc2_27Procedure.Get1_101_11Duration();
            RunDlg2_27_1_101_11 RunForm = new RunDlg2_27_1_101_11(this, nFreq, eLead, fDuration, DISPLAY.DISPLAY_HALF_GAIN);
            Point Point = formSECG.Location;
            Point.Y = 30; //35-5
            RunForm.StartPosition = FormStartPosition.Manual;
            RunForm.Location = Point;
            RunForm.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            set_to_initial_value();
        }
    }
    #endregion
}
