/*
 * Builds the IEC 60601-2-25 test steps for the single-channel ECG simulator inside ProcedureForm.
 * RUN_2_25 checks the licence, brings formSECG to the front, resets it with SECGResetDefault, and
 * then passes the chosen rule to its own RUN_ handler. Each REF_ method opens a ShowSetting window
 * that gives an operator the written instructions for one clause. Every REF_ window uses the same
 * layout, taken from the m_sTestSeq2Line size and location fields. The text is in Simplified
 * Chinese, Traditional Chinese or English, depending on the current thread's UI culture.
 */
using System.Drawing;
using System.Linq;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using ProcedureLib;
using AssistantLib;

namespace SingleChannelECG
{
    public partial class ProcedureForm : Form
    {
        /// <summary>
        /// Runs one test rule. A rule runs only if the licence is checked out or the rule is
        /// RUN_2_25_4_101. Otherwise the activation dialog is shown and nothing is dispatched.
        /// </summary>
        private void RUN_2_25(RUN_2_25_E rule)
        {
            // The AND means RUN_2_25_4_101 never reaches the dialog, even without the feature
            // licence; every other rule does when checkout fails.
            if (!AssistantLicence.CheckoutLicence(AssistantFeature_E.IEC60601_2_25) && (RUN_2_25_E.RUN_2_25_4_101 != rule))
            {
                AssistantActiveDlg activeDlg = new AssistantActiveDlg(false);
                // Cancel closes this whole ProcedureForm. Any other dialog result falls to the
                // return below, so the requested rule is not run on this call and the caller must
                // invoke RUN_2_25 again.
                if (DialogResult.Cancel == activeDlg.ShowDialog())
                {
                    Close();
                }
                // This return is needed even after Close, so that no code below touches formSECG
                // or dispatches a handler once the licence path has been taken.
                return;
            }
            // Activate on a minimized window would not bring it back into view, so the minimized
            // state is cleared first.
            if (formSECG.WindowState == FormWindowState.Minimized)
                formSECG.WindowState = FormWindowState.Normal;
            formSECG.Activate();
            // The reset runs once per call, after the licence gate and before the handler. A
            // handler therefore starts after SECGResetDefault has run, whatever an earlier rule
            // left behind.
            SECGResetDefault();
            // The switch has no default branch. An enum value not listed here still gets the
            // activation and reset above, but then runs nothing.
            switch (rule)
            {
                // This is the only case that can be reached without the IEC60601_2_25 licence
                // feature, because of the exemption in the licence check.
                case RUN_2_25_E.RUN_2_25_4_101:
                    RUN_2_25_4_101();
                    break;
                case RUN_2_25_E.RUN_2_25_4_102_3_2:
                    RUN_2_25_4_102_3_2();
                    break;
                case RUN_2_25_E.RUN_2_25_4_102_4:
                    RUN_2_25_4_102_4();
                    break;
                case RUN_2_25_E.RUN_2_25_4_103:
                    RUN_2_25_4_103();
                    break;
                case RUN_2_25_E.RUN_2_25_4_105_2:
                    RUN_2_25_4_105_2();
                    break;
                case RUN_2_25_E.RUN_2_25_4_106_2:
                    RUN_2_25_4_106_2();
                    break;
                case RUN_2_25_E.RUN_2_25_4_107_1_1_1A:
                    RUN_2_25_4_107_1_1_1A();
                    break;
                case RUN_2_25_E.RUN_2_25_4_107_1_1_1B:
                    RUN_2_25_4_107_1_1_1B();
                    break;
                case RUN_2_25_E.RUN_2_25_4_107_1_1_1C:
                    RUN_2_25_4_107_1_1_1C();
                    break;
                case RUN_2_25_E.RUN_2_25_4_107_1_1_1D:
                    RUN_2_25_4_107_1_1_1D();
                    break;
                case RUN_2_25_E.RUN_2_25_4_107_1_1_1E:
                    RUN_2_25_4_107_1_1_1E();
                    break;
                case RUN_2_25_E.RUN_2_25_4_107_1_1_2:
                    RUN_2_25_4_107_1_1_2();
                    break;
                case RUN_2_25_E.RUN_2_25_4_107_2:
                    RUN_2_25_4_107_2();
                    break;
                case RUN_2_25_E.RUN_2_25_4_108_3_2:
                    RUN_2_25_4_108_3_2();
                    break;
                case RUN_2_25_E.RUN_2_25_4_108_3_2_b:
                    RUN_2_25_4_108_3_2_b();
                    break;
                case RUN_2_25_E.RUN_2_25_4_109A:
                    RUN_2_25_4_109A();
                    break;
                case RUN_2_25_E.RUN_2_25_4_109B:
                    RUN_2_25_4_109B();
                    break;
            }
        }

        private ShowSetting REF_2_25_4_101()
        {
            ShowSetting formSetting = new ShowSetting(this);
            formSetting.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            formSetting.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            formSetting.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            formSetting.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            // CurrentUICulture.Name is compared exactly, so only cultures named exactly zh-Hans or
            // zh-Hant get Chinese text. A specific culture such as zh-CN or zh-TW has a different
            // Name and falls through to the English branch.
            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.101 心电图机无法操作指标";
                formSetting.tboxSECGConfig.Text = "    1) 选择正弦波输出 (1 mV, 10 Hz) \r\n    2) 选择RA当导联线输出 \r\n    3) 设定直流偏压为1000 mV及-1000 mV，然后测量Vpp";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.101 心電圖機無法操作指標";
                formSetting.tboxSECGConfig.Text = "    1) 選擇正弦波輸出 (1 mV , 10 Hz) \r\n    2) 選擇RA當導聯綫輸出 \r\n    3) 設定直流偏壓爲1000 mV及-1000 mV，然後測量Vpp";
            }
            else
            {
                // In the English steps, the 5 mm limit is given as 0.5 mV referred to input, which
                // matches a 10 mm/mV recording scale. The second sweep runs the DC offset from
                // -300 mV down to -1000 mV.
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.101 Indication of inoperable electrocardiograph";
                formSetting.tboxSECGConfig.Text = "   1) Select sine 1mV, 10 Hz as output. \r\n   2) Select RA as output lead wire. \r\n" +
                    "   3) Select the DC offset values of Start Point, End Point, Step and Duration. \r\n" +
                    "   4) Measure lead II amplitude in mm, if amplitude ≤ 5mm (0.5mV RTI), \r\n" +
                    "        verify alarm point is before saturation. \r\n   5) Input DC offset step and duration from -300 mV to -1000 mV,  \r\n        repeat 4).";
            }
            // Show is modeless, so control returns to the caller right away while the window stays
            // open. The title and body text are set before this call, so the window first appears
            // already filled in.
            formSetting.Show();
            return formSetting;
        }
        /// <summary>
        /// Instruction window for clause 201.12.4.102.3.2, set up the same way as the other REF_
        /// methods. The operator chooses one of three special CAL waveforms and one electrode, then
        /// reads peak voltages.
        /// </summary>
        private ShowSetting REF_2_25_4_102_3_2()
        {
            ShowSetting formSetting = new ShowSetting(this);
            formSetting.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            formSetting.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            formSetting.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            formSetting.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.102.3.2 Goldberger及Wilson导联";
                formSetting.tboxSECGConfig.Text = "    1) 选择特殊波型输出 (CAL10000,CAL20000,CAL50000)\r\n    2) 选择 RA,LA,LL,V1,V2,V3,V4,V5 或 V6 当导联线输出 \r\n    3) 测量Vp (R波及S波的峰值电压)";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.102.3.2 Goldberger及Wilson導聯";
                formSetting.tboxSECGConfig.Text = "    1) 選擇特殊波型輸出 (CAL10000,CAL20000,CAL50000)\r\n    2) 選擇 RA,LA,LL,V1,V2,V3,V4,V5 或 V6 當導聯綫輸出 \r\n    3) 測量Vp (R波及S波的峰值電壓)";
            }
            else
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.102.3.2 Goldberger and Wilson leads";
                // The English body splits step 1 across two lines, with an indented continuation,
                // so that it fits the shared content box width.
                formSetting.tboxSECGConfig.Text = "    1) Select special waveform (CAL10000,CAL20000,CAL50000)\r\n" +
                    "         as the output \r\n    2) Select RA,LA,LL,V1,V2,V3,V4,V5 or V6 as the output lead wire \r\n" +
                    "    3) Measure Vp (Peak voltage of R wave and S wave)";
            }
            // The window is shown modeless, and the reference is handed back for the caller to
            // manage.
            formSetting.Show();
            return formSetting;
        }

        /// <summary>
        /// Instruction window for clause 201.12.4.102.4. It uses the same layout fields and the
        /// same three-way culture choice as the other REF_ methods.
        /// </summary>
        private ShowSetting REF_2_25_4_102_4()
        {
            ShowSetting formSetting = new ShowSetting(this);
            formSetting.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            formSetting.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            formSetting.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            formSetting.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.102.4 恢复时间";
                formSetting.tboxSECGConfig.Text = "    1) 选择RA当导联线输出 \r\n    2) 设定直流偏压为300 mV \r\n";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.102.4 恢复时间";
                formSetting.tboxSECGConfig.Text = "    1) 選擇RA當導聯綫輸出 \r\n    2) 設定直流偏壓爲300 mV \r\n";
            }
            else
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.102.4 Recovery time";
                // The English text switches leads on the unit under test after a one-minute wait.
                // The baseline must then be back within 3 mm two seconds after switching to lead
                // II.
                formSetting.tboxSECGConfig.Text = "  1) Apply 300mVdc to RA \r\n  2) Select Lead III on the EUT \r\n  3) Wait 1 minute " +
                    "\r\n  4) Select Lead II on the EUT \r\n  5) Confirm trace is within 3mm of the previous baseline after 2s";
            }
            // The window stays open after this method returns, until the caller or the operator
            // closes it.
            formSetting.Show();
            return formSetting;
        }

        /// <summary>
        /// Instruction window for clause 201.12.4.103. For each chosen electrode, the operator
        /// takes Vref, adds the 620 kΩ / 4.7 nF impedance, and measures Vpp at +300 mV and at -300
        /// mV offset. Step 7 repeats this at 40 Hz, which gives four Vpp readings and two Vref
        /// readings per electrode.
        /// </summary>
        private ShowSetting REF_2_25_4_103()
        {
            ShowSetting formSetting = new ShowSetting(this);
            formSetting.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            formSetting.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            formSetting.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            formSetting.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            // Each \r\n in these strings is a hard line break, because the text box shows each
            // numbered step on its own line.
            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.103 输入阻抗";
                formSetting.tboxSECGConfig.Text = "    1) 选择正弦波输出 (3 mV, 0.67 Hz) \r\n    2) 选择RA,LA,LL,V1,V2,V3,V4,V5,V6当导联线输出及测量Vref " +
                    "\r\n    3) 加入620KΩ / 4.7nF阻抗 \r\n    4) 设定直流偏压为300 mV，然后测量Vpp \r\n    5) 设定直流偏压为 -300 mV，然后测量Vpp " +
                    "\r\n    6) 选择正弦波输出 (3 mV, 40 Hz) \r\n    7) 重复步骤 2)至步骤 5)";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.103 輸入阻抗";
                formSetting.tboxSECGConfig.Text = "    1) 選擇正弦波輸出 (3 mV, 0.67 Hz) \r\n    2) 選擇RA,LA,LL,V1,V2,V3,V4,V5,V6當導聯綫輸出及測量Vref " +
                    "\r\n    3) 加入620KΩ / 4.7nF阻抗 \r\n    4) 設定直流偏壓爲300 mV，然後測量Vpp \r\n    5) 設定直流偏壓爲 -300 mV，然後測量Vpp " +
                    "\r\n    6) 選擇正弦波輸出 (3 mV, 40 Hz) \r\n    7) 重複步驟 2)至步驟 5)";
            }
            else
            {
                // The English title and body keep the same seven-step order as both Chinese
                // versions, so step 7 refers to the same steps 2 to 5 in every language.
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.103 Input impedance";
                formSetting.tboxSECGConfig.Text = "    1) Select sine wave(3 mV,0.67 Hz) as the output \r\n    2) Select RA,LA,LL,V1,V2,V3,V4,V5 or V6 as the output lead wire" +
                    "\r\n         and measure Vref \r\n    3) Turn on 620KΩ / 4.7nF impedance \r\n    4) Set DC Offset to 300 mV and measure Vpp " +
                    " \r\n    5) Set DC Offset to -300 mV and measure Vpp \r\n    6) Select sine wave (3 mV, 40 Hz) as the output " +
                    "\r\n    7) Repeat step 2) to step 5)";
            }
            // The window is modeless and is returned so the caller can close it when the clause is
            // done.
            formSetting.Show();
            return formSetting;
        }
        /// <summary>
        /// Instruction window for clause 201.12.4.105.2. Step 4 repeats steps 2 and 3 twice, so the
        /// baseline reset test runs three times, each with a 10-second wait, for at least 30
        /// seconds in total.
        /// </summary>
        private ShowSetting REF_2_25_4_105_2()
        {
            ShowSetting formSetting = new ShowSetting(this);
            formSetting.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            formSetting.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            formSetting.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            formSetting.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            // The branch order decides the language: zh-Hans first, then zh-Hant, and English for
            // every other culture name.
            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.105.2 过载容忍度";
                formSetting.tboxSECGConfig.Text = "    1) 选择RA当导联线输出 \r\n    2) 设定基线重设测试频率，50Hz或60Hz \r\n    3) 等待10秒，然后关掉基线重设测试 \r\n    4) 重复两次步骤 2)至步骤 3)";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.105.2 過載容忍度";
                formSetting.tboxSECGConfig.Text = "    1) 選擇RA當導聯綫輸出 \r\n    2) 設定基綫重設測試頻率，50Hz或60Hz \r\n    3) 等待10秒，然後關掉基綫重設測試 \r\n    4) 重複兩次步驟 2)至步驟 3)";
            }
            else
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.105.2 Overload tolerance";
                formSetting.tboxSECGConfig.Text = "    1) Select RA as the output lead wire \r\n    2) Set baseline reset test frequency to 50Hz or 60Hz \r\n    3) Wait for 10 seconds and turn baseline reset test off \r\n    4) Repeat step 2) to step 3) twice";
            }
            // The window is shown without blocking, and the same instance is returned.
            formSetting.Show();
            return formSetting;
        }
        /// <summary>
        /// Instruction window for clause 201.12.4.106.2. A 2.5 mV, 30 Hz triangle wave is applied
        /// to one electrode or electrode pair. Vpp is then read on leads I, II and III and on every
        /// lead except the driven V lead.
        /// </summary>
        private ShowSetting REF_2_25_4_106_2()
        {
            ShowSetting formSetting = new ShowSetting(this);
            formSetting.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            formSetting.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            formSetting.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            formSetting.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.106.2 道间干扰";
                formSetting.tboxSECGConfig.Text = "    1) 选择RA,LA,LL,V1,V2,V3,V4,V5,V6当导联线输出 \r\n    2) 选择三角波输出 (2.5 mV, 30 Hz) \r\n    3) 测量导联 I, II, III 的Vpp，及除了所选的V导联外的所有导联的Vpp";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.106.2 道間干擾";
                formSetting.tboxSECGConfig.Text = "    1) 選擇RA,LA,LL,V1,V2,V3,V4,V5,V6當導聯綫輸出 \r\n    2) 選擇三角波輸出 (2.5 mV, 30 Hz) \r\n    3) 測量導聯 I, II, III 的Vpp，及除了所選的V導聯外的所有導聯的Vpp";
            }
            else
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.106.2 Channel crosstalk";
                // The English text lists combined outputs such as LL+V1, RA+V1 and LA+V1 as
                // choices for the output lead wire.
                formSetting.tboxSECGConfig.Text = "    1) Select LL+V1, RA+V1, LA+V1, V1, V2, V3, V4, V5 or V6 \r\n" +
                    "         as the output lead wire \r\n    2) Select triangle wave(2.5 mV , 30 Hz) as the output \r\n" +
                    "    3) Measure Vpp of Lead I, III, II, and all leads except the selected\r\n         output V lead";
            }
            // The window is modeless and is returned so the caller can keep track of it.
            formSetting.Show();
            return formSetting;
        }
        /// <summary>
        /// Instruction window for clause 201.12.4.107.1.1.1, method A, a 0.67 to 40 Hz sweep. The
        /// English pass window is 0.9 Vref &lt; Vpp &lt; 1.1 Vref. For example, a 1 mV reference at
        /// 10 mm/mV gives Vref = 10 mm, so Vpp must stay between 9 mm and 11 mm across the sweep.
        /// </summary>
        private ShowSetting REF_2_25_4_107_1_1_1A()
        {
            ShowSetting formSetting = new ShowSetting(this);
            formSetting.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            formSetting.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            formSetting.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            formSetting.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.107.1.1.1  高频响应 方法 A";
                formSetting.tboxSECGConfig.Text = "    1) 选择 LA 当导联线输出 \r\n    2) 选择正弦波输出 (1 mV, 10 Hz)，测量Vref \r\n    3) 启动频率扫描输出 (开始 0.67Hz, 结束 40Hz, 间期 10秒)，测量Vpp";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.107.1.1.1  高頻響應 方法 A";
                formSetting.tboxSECGConfig.Text = "    1) 選擇 LA 當導聯綫輸出 \r\n    2) 選擇正弦波輸出 (1 mV, 10 Hz)，測量 Vref \r\n    3) 啓動頻率掃描輸出 (開始 0.67Hz, 結束 40Hz, 間期 10秒)，測量Vpp";
            }
            else
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.107.1.1.1  High frequency response method A";
                // Only the English body tells the operator to set a 10 mm/mV gain and turn off
                // special filters. The Chinese bodies start directly at selecting LA.
                formSetting.tboxSECGConfig.Text = " Set the GAIN to 10 mm/mV and suggest to turn off any special filters \r\n (e.g. AC filter off, select diagnostic mode filter). \r\n" +
                    " 1) Select LA as the output lead wire  " +
                    "\r\n 2) Select sine wave(1 mV , 10 Hz) as the output and measure lead I voltage  \r\n     as Vref  " +
                    "\r\n 3) Enable frequency scan(start:0.67 Hz, stop:40 Hz, period:10 seconds) \r\n as the output and measure lead I voltage as Vpp, verify 0.9 Vref< Vpp <1.1 Vref " +
                    "\r\n";
            }
            // The window is shown modeless and returned. Methods B to E repeat this same pattern
            // with different amplitudes and frequency bands.
            formSetting.Show();
            return formSetting;
        }
        /// <summary>
        /// Method B, a 40 to 100 Hz sweep, with a 0.5 mV reference. The lower limit drops to 0.7
        /// Vref. At 10 mm/mV, Vref = 5 mm, so Vpp must lie between 3.5 mm and 5.5 mm.
        /// </summary>
        private ShowSetting REF_2_25_4_107_1_1_1B()
        {
            ShowSetting formSetting = new ShowSetting(this);
            formSetting.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            formSetting.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            formSetting.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            formSetting.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.107.1.1.1  高频响应 方法 B";
                formSetting.tboxSECGConfig.Text = "    1) 选择 LA 当导联线输出 \r\n    2) 选择正弦波输出 (0.5 mV, 10 Hz)，测量Vref \r\n    3) 启动频率扫描输出 (开始 40Hz, 结束 100Hz, 间期 10秒)，测量Vpp";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.107.1.1.1  高頻響應 方法 B";
                formSetting.tboxSECGConfig.Text = "    1) 選擇 LA 當導聯綫輸出 \r\n    2) 選擇正弦波輸出 (0.5 mV, 10 Hz)，測量 Vref \r\n    3) 啓動頻率掃描輸出 (開始 40Hz, 結束 100Hz, 間期 10秒)，測量Vpp";
            }
            else
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.107.1.1.1  High frequency response method B";
                // The sweep period is 10 seconds in all three languages, the same as in methods A,
                // C and D.
                formSetting.tboxSECGConfig.Text = " Set the GAIN to 10 mm/mV and suggest to turn off any special filters \r\n (e.g. AC filter off, select diagnostic mode filter). \r\n" +
                    " 1) Select LA as the output lead wire  " +
                    "\r\n 2) Select sine wave(0.5 mV , 10 Hz) as the output and measure lead I voltage  \r\n     as Vref  " +
                    "\r\n 3) Enable frequency scan(start:40 Hz, stop:100 Hz, period:10 seconds) \r\n as the output and measure lead I voltage as Vpp, verify 0.7 Vref< Vpp <1.1 Vref " +
                    "\r\n";
            }
            // The window is modeless and is returned to the caller.
            formSetting.Show();
            return formSetting;
        }
        /// <summary>
        /// Method C, a 100 to 150 Hz sweep, with a 0.25 mV reference. At 10 mm/mV, Vref = 2.5 mm,
        /// and the 0.7 to 1.1 window becomes 1.75 mm to 2.75 mm.
        /// </summary>
        private ShowSetting REF_2_25_4_107_1_1_1C()
        {
            ShowSetting formSetting = new ShowSetting(this);
            formSetting.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            formSetting.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            formSetting.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            formSetting.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.107.1.1.1  高频响应 方法 C";
                formSetting.tboxSECGConfig.Text = "    1) 选择 LA 当导联线输出 \r\n    2) 选择正弦波输出 (0.25 mV, 10 Hz)，测量 Vref \r\n    3) 启动频率扫描输出 (开始 100Hz, 结束 150Hz, 间期 10秒)，测量Vpp";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.107.1.1.1  高頻響應 方法 C";
                formSetting.tboxSECGConfig.Text = "    1) 選擇 LA 當導聯綫輸出 \r\n    2) 選擇正弦波輸出 (0.25 mV, 10 Hz)，測量 Vref \r\n    3) 啓動頻率掃描輸出 (開始 100Hz, 結束 150Hz, 間期 10秒)，測量Vpp";
            }
            else
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.107.1.1.1  High frequency response method C";
                // Only the reference amplitude, the sweep band and the method letter differ from
                // method B. The layout and the wording around them are the same.
                formSetting.tboxSECGConfig.Text = " Set the GAIN to 10 mm/mV and suggest to turn off any special filters \r\n (e.g. AC filter off, select diagnostic mode filter). \r\n" +
                    " 1) Select LA as the output lead wire  " +
                    "\r\n 2) Select sine wave(0.25 mV , 10 Hz) as the output and measure lead I voltage  \r\n     as Vref  " +
                    "\r\n 3) Enable frequency scan(start:100 Hz, stop:150 Hz, period:10 seconds) \r\n as the output and measure lead I voltage as Vpp, verify 0.7 Vref< Vpp <1.1 Vref " +
                    "\r\n";
            }
            // The window is shown modeless and returned.
            formSetting.Show();
            return formSetting;
        }
        /// <summary>
        /// Method D, a 150 to 500 Hz sweep, with a 0.5 mV reference. The English check has only an
        /// upper bound, 0 &lt; Vpp &lt; 1.1 Vref. At 10 mm/mV, Vref = 5 mm, so any reading below
        /// 5.5 mm passes.
        /// </summary>
        private ShowSetting REF_2_25_4_107_1_1_1D()
        {
            ShowSetting formSetting = new ShowSetting(this);
            formSetting.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            formSetting.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            formSetting.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            formSetting.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.107.1.1.1  高频响应 方法 D";
                formSetting.tboxSECGConfig.Text = "    1) 选择 LA 当导联线输出 \r\n    2) 选择正弦波输出 (0.5 mV, 10 Hz)，测量Vref \r\n    3) 启动频率扫描输出 (开始 150Hz, 结束 500Hz, 间期 10秒)，测量Vpp";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.107.1.1.1  高頻響應 方法 D";
                formSetting.tboxSECGConfig.Text = "    1) 選擇 LA 當導聯綫輸出 \r\n    2) 選擇正弦波輸出 (0.5 mV, 10 Hz)，測量 Vref \r\n    3) 啓動頻率掃描輸出 (開始 150Hz, 結束 500Hz, 間期 10秒)，測量Vpp";
            }
            else
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.107.1.1.1  High frequency response method D";
                formSetting.tboxSECGConfig.Text = " Set the GAIN to 10 mm/mV and suggest to turn off any special filters \r\n (e.g. AC filter off, select diagnostic mode filter). \r\n" +
                    " 1) Select LA as the output lead wire  " +
                    "\r\n 2) Select sine wave(0.5 mV , 10 Hz) as the output and measure lead I voltage  \r\n     as Vref  " +
                    "\r\n 3) Enable frequency scan(start:150 Hz, stop:500 Hz, period:10 seconds) \r\n as the output and measure lead I voltage as Vpp, verify 0 < Vpp < 1.1 Vref " +
                    "\r\n";
            }
            // The window is modeless and is returned to the caller.
            formSetting.Show();
            return formSetting;
        }

        /// <summary>
        /// Method E uses two triangle pulses instead of a sweep. The 200 ms pulse gives Vref, and
        /// the 20 ms pulse gives Vpp. The English check is 0.9 Vref &lt; Vpp &lt; Vref. For
        /// example, 1.5 mV at 10 mm/mV gives Vref = 15 mm, so Vpp must be between 13.5 mm and 15
        /// mm.
        /// </summary>
        private ShowSetting REF_2_25_4_107_1_1_1E()
        {
            ShowSetting formSetting = new ShowSetting(this);
            formSetting.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            formSetting.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            formSetting.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            formSetting.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.107.1.1.1  高频响应 方法 E";
                formSetting.tboxSECGConfig.Text = "    1) 选择 LA 当导联线输出 \r\n    2) 选择三角脉冲波输出 (1.5 mV, 1 Hz, 200ms 脉冲宽)，测量Vref" +
                    "\r\n    3) 选择三角脉冲波输出 (1.5 mV, 1 Hz, 20ms 脉冲宽)，测量Vpp";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.107.1.1.1  高頻響應 方法 E";
                formSetting.tboxSECGConfig.Text = "    1) 選擇 LA 當導聯綫輸出 \r\n    2) 選擇三角脉衝波輸出 (1.5 mV, 1 Hz, 200ms 脉衝寬)，測量Vref" +
                    "\r\n    3) 選擇三角脉衝波輸出 (1.5 mV, 1 Hz, 20ms 脉衝寬)，測量Vpp";
            }
            else
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.107.1.1.1  High frequency response method E";
                // Unlike methods A to D, the English body here has no gain or filter preamble and
                // starts directly at step 1.
                formSetting.tboxSECGConfig.Text = "1) Select LA as the output lead wire \r\n2) Select triangle pulse (1.5 mV , 1 Hz, 200ms pulse width)  \r\n" +
                    "    as the output and measure lead I voltage as Vref  " +
                    "\r\n3) Select triangle pulse(1.5 mV , 1Hz , 20ms pulse width)  \r\n    as the output and measure lead I voltage as Vpp, verify 0.9 Vref< Vpp <Vref";
            }
            // The window is shown modeless and returned.
            formSetting.Show();
            return formSetting;
        }

        /// <summary>
        /// Instruction window for clause 201.12.4.107.1.1.2. A 3 mV, 1 Hz rectangular pulse, 100 ms
        /// wide, is applied. The English limits are an offset below 0.1 mV and an undershoot slope
        /// below 0.3 mV/s.
        /// </summary>
        private ShowSetting REF_2_25_4_107_1_1_2()
        {
            ShowSetting formSetting = new ShowSetting(this);
            formSetting.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            formSetting.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            formSetting.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            formSetting.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.107.1.1.2 低频(脉冲)响应";
                formSetting.tboxSECGConfig.Text = "    1) 选择RA,LA,LL,V1,V2,V3,V4,V5,V6当导联线输出 \r\n    2) 选择矩形脉冲波输出 (3 mV, 1 Hz, 100ms 脉冲宽)，测量最大偏移及斜率";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.107.1.1.2 低頻(脉衝)響應";
                formSetting.tboxSECGConfig.Text = "    1) 選擇RA,LA,LL,V1,V2,V3,V4,V5,V6當導聯綫輸出 \r\n    2) 選擇矩形脉衝波輸出 (3 mV, 1 Hz, 100ms 脉衝寬)，測量最大偏移及斜率";
            }
            else
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.107.1.1.2 Low frequency (impulse) response";
                // The English preamble asks for a 10 mm/mV gain, the drift filter off, and a 0.05
                // Hz bandwidth before step 1.
                formSetting.tboxSECGConfig.Text = "Set the GAIN to 10 mm/mV and suggest to turn off drift filter,  " +
                    "\r\nset the correct 0.05Hz bandwidth  \r\n1) Select LA as the output lead wire.  " +
                    "\r\n2) Select rectangular pulse(3 mV , 1 Hz , 100ms pulse width) as  \r\n    the output and Measure lead I " +
                    "rectangular pulse offset and  \r\n    slop of undershoot, Offset < 0.1mV and slop <0.3 mV/s. ";
            }
            // The window is modeless and is handed back to the caller.
            formSetting.Show();
            return formSetting;
        }
        /// <summary>
        /// Instruction window for clause 201.12.4.107.2. The English steps set the minimum gain A
        /// in mm/mV and drive square waves whose level depends on A. For example, with A = 10 the
        /// levels are 0, 4, 6.5 and 9 mV for the 0%, 50%, 75% and 100% recording widths. The 40 Hz
        /// test signal is A/10 = 1 mV.
        /// </summary>
        private ShowSetting REF_2_25_4_107_2()
        {
            ShowSetting formSetting = new ShowSetting(this);
            formSetting.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            formSetting.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            formSetting.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            formSetting.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.107.2 线性及动态范围";
                // Both Chinese versions have eight steps: Vpp at no offset, at +300 mV and at -300
                // mV, then the two offsets again after common mode is switched to RL/N.
                formSetting.tboxSECGConfig.Text = "    1) 选择RA,LA,LL,V1,V2,V3,V4,V5,V6当导联线输出 \r\n" +
                    "    2) 选择方波输出 (7.5 mV, 2 Hz)，并开启动态范围(2.5 mV, 40Hz)\r\n    3) 测量Vpp" +
                    "\r\n    4) 设定直流偏压为300 mV，然后测量Vpp  \r\n    5) 设定直流偏压为 -300 mV，然后测量Vpp  " +
                    "\r\n    6) 勾选共模接至RL/N\r\n    7) 设定直流偏压为300 mV，然后测量Vpp \r\n    8) 设定直流偏压为 -300 mV，然后测量Vpp";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.107.2 綫性及動態範圍";
                formSetting.tboxSECGConfig.Text = "    1) 選擇RA,LA,LL,V1,V2,V3,V4,V5,V6當導聯綫輸出 \r\n" +
                    "    2) 選擇方波輸出 (7.5 mV, 2 Hz)，幷開啓動態範圍(2.5 mV, 40Hz)\r\n    3) 測量Vpp" +
                    " \r\n    4) 設定直流偏壓爲300 mV，然後測量Vpp  \r\n    5) 設定直流偏壓爲 -300 mV，然後測量Vpp  " +
                    "\r\n    6) 勾選共模接至RL/N\r\n    7) 設定直流偏壓爲300 mV，然後測量Vpp \r\n    8) 設定直流偏壓爲 -300 mV，然後測量Vpp";
            }
            else
            {
                formSetting.tboxSECGConfigTitle.Text = "201.12.4.107.2 Linearity and dynamic range";
                // Steps 7 and 9 repeat steps 5 and 6 at each DC offset, first with common mode off
                // and then on. Each recording width is therefore checked at both offsets under
                // both common-mode settings.
                formSetting.tboxSECGConfig.Text = "The widest effective recording width shall be capable of recording 10 mVpp (±5 mV). " +
                    "\r\n1) Set the EUT to minimum Gain  A  mm/mV.  \r\n2) Select recording width: 0%, 50%, 75%, 100%. " +
                    "\r\n3) Select RA as the output lead wire.  \r\n4) Enable dynamic range test function(amplitude: A/10 mV, frequency: 40 Hz). " +
                    "\r\n5) Select square wave [0(0%)]/[5-10/A (50%)]/[7.5-10/A (75%)]/[10-10/A (100%)] mV,  2 Hz as the output.  " +
                    "\r\n6) For square wave 0/(5-10/A)/(7.5-10/A)/(10-10/A) mV, measure lead II 40Hz sine wave amplitude A, verify A is 10±0.5mm. " +
                    "\r\n7) Set DC Offset to +300/-300 mV, repeat 5)-6)  \r\n8) Check Common mode to RL/N.   \r\n" +
                    "9) Set DC Offset to +300/-300 mV, repeat 5)-6).   " +
                    "\r\n";
            }
            // The window is shown modeless, like every other REF_ window, and is returned so the
            // caller can close it.
            formSetting.Show();
            return formSetting;
        }
    }
}
