/*
 * Builds the operator instruction windows for a series of ECG performance test steps. Each method
 * creates a new ShowSetting window for this form and sets the size and position of its two text
 * controls from four layout fields that every method shares. It then fills a title and a numbered
 * procedure chosen by the thread's UI culture, shows the window and returns it. The code here sets
 * only text, size, location and, in one case, width. The procedures tell the operator what to
 * output and measure. Inside each method the order is always layout, then text, then Show.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using ZedGraph;
using ProcedureLib;

namespace SingleChannelECG
{
    public partial class ProcedureForm : System.Windows.Forms.Form
    {

        #region IEC60601-2-51-2006

        #region 201.12 性能的要求
        #region 201.12.1 測量及檢測系統的準確度
        #region 201.12.1.101.5 增益控制和穩定性

        /// <summary>
        /// Gain control step. In the English text the test amplitude is scaled against the chosen
        /// gain so the expected trace height stays fixed. For example, at A = 20 mm/mV the output
        /// is 10/20 = 0.5 mV, and 0.5 × 20 gives 10 mm. The ±1.0 mm tolerance then sets a pass band
        /// of 9 mm to 11 mm. The Chinese texts instead fix a 1 mV, 10 Hz sine and step through the
        /// gains, starting from 10 mm/mV.
        /// </summary>
        private ShowSetting REF_2_27_1_101_6A()
        {
            // A fresh ShowSetting is constructed on every call, with this form passed in, so
            // calling the method twice yields two separate windows.
            ShowSetting testSeq = new ShowSetting(this);
            // The four m_sTestSeq2Line layout fields are shared by every method here. Changing one
            // of them moves or resizes the same control in every step's window, not just this one.
            testSeq.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            testSeq.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            testSeq.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            testSeq.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            // This is an exact, case-sensitive comparison against the culture name. Only a UI
            // culture named exactly zh-Hans gets simplified Chinese, and only one named exactly
            // zh-Hant gets traditional Chinese. Every other name takes the English branch,
            // including region-specific names such as zh-CN, because they are different names.
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.5 增益控制和稳定性\r\n" +
                    "增益控制";
                testSeq.tboxSECGConfig.Text =
                    "    0) ECG增益先设定为10mm/mV，然后逐个设定其他增益 \r\n" +
                    "    1) 选择RA当导联线输出 \r\n" +
                    "    2) 输出正弦波(1 mV, 10Hz)，然后测量Vpp及查看是否通过";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.5 增益控制和穩定性\r\n" +
                    "增益控制";
                testSeq.tboxSECGConfig.Text =
                    "    0) ECG增益先設定為10mm/mV，然後逐個設定其他增益 \r\n" +
                    "    1) 選擇RA當導聯線輸出 \r\n" +
                    "    2) 輸出正弦波(1 mV, 10Hz)，然後測量Vpp及查看是否通過";
            }
            else
            {
                // The English branch is also the fallback for every unmatched culture, so it has
                // to stand on its own as a complete procedure. Its steps are numbered from 1,
                // while both Chinese texts start from step 0.
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.5 GAIN control and stability\r\n" +
                    "Gain Control";
                testSeq.tboxSECGConfig.Text =
                    "1) Select EUT A mm/mV as common gain.\r\n" +
                    "2) Select RA as the output lead wire.\r\n" +
                    "3) Output Sine wave (10/A mV, 10 Hz) and measure actual display .\r\n" +
                    "     amplitude in mm, and the amplitude should be (10 ± 1.0) mm.";
            }

            // Show comes after every layout and text assignment in this method. Moving it earlier
            // would display the window before this method has filled it.
            testSeq.Show();
            // The window is returned rather than stored. Nothing in this class keeps a reference
            // to it, so the caller holds the only reference this code creates.
            return testSeq;
        }

        /// <summary>
        /// Gain stability step. It uses the same setup as gain control but a different second title
        /// line and a timed procedure. In the English text the 1-minute reading A is the reference.
        /// For example, with A = 10 mm, the 5-minute reading B must fall within 9.74 to 10.26 mm.
        /// The 30-minute reading C must lie within 9 to 11 mm and also within ±1 mm of B.
        /// </summary>
        private ShowSetting REF_2_27_1_101_6B()
        {
            ShowSetting testSeq = new ShowSetting(this);
            testSeq.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            testSeq.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            testSeq.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            testSeq.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            // Each method repeats this culture test on its own. Supporting another language means
            // adding a branch to every method, or that language silently gets the English text.
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.5 增益控制和稳定性\r\n" +
                    "增益稳定性";
                testSeq.tboxSECGConfig.Text =
                    "    0) ECG增益先设定为10mm/mV，然后逐个设定其他增益 \r\n" +
                    "    1) 选择RA当导联线输出 \r\n" +
                    "    2) 在指定间期内持续输出正弦波(1 mV, 10Hz)，然后测量Vpp及查看是否通过";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.5 增益控制和穩定性\r\n" +
                    "增益穩定性";
                testSeq.tboxSECGConfig.Text =
                    "    0) ECG增益先設定為10mm/mV，然後逐個設定其他增益 \r\n" +
                    "    1) 選擇RA當導聯線輸出 \r\n" +
                    "    2) 在指定間期內持續輸出正弦波(1 mV, 10Hz)，然後測量Vpp及查看是否通過";
            }
            else
            {
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.5 GAIN control and stability\r\n" +
                    "Gain Stability";
                // The English steps fix time zero at power-on. The operator presses Start Test at
                // the same moment the ECG is switched on, so the 1, 5, 30 and 60 minute readings
                // are all counted from that press.
                testSeq.tboxSECGConfig.Text =
                    " 1)  Start with the EUT off, after stabilizing at ambient temperature (e.g. stabilized for 4 hours), energize the EUT.\r\n" +
                    " 2)  Push the “Start Test” button and turn on ECG at the same time\r\n" +
                    " 3)  Setup ECG to 10mm/mV. \r\n" +
                    " 4)  Select RA as the output lead wire.\r\n" +
                    " 5)  Output Sine wave (1 mV , 10 Hz).\r\n" +
                    " 6)  Measure lead II, at time zero, the equipment is turned on. \r\n" +
                    "      At 1min, measure amplitude as Aref (mm)\r\n" +
                    "      At 5min, measured amplitude B should be within A±0.26mm\r\n" +
                    "      At 30min, measured amplitude C should be within A±1 and B±1\r\n" +
                    "      At 60min, measured amplitude D should be within A±1, B±1 and C±1\r\n";
            }

            // The window is shown and returned the same way as in the gain control step. The two
            // gain steps differ only in their text.
            testSeq.Show();
            return testSeq;
        }
        #endregion 201.12.1.101.5 增益控制和穩定性

        #region 201.12.1.101.7  掃描速度

        /// <summary>
        /// Sweep speed step. A 25 Hz triangle has a 40 ms period, so the 25 measured cycles span 25
        /// × 40 ms = 1 s. At a 25 mm/s sweep, that second covers 25 mm of trace. The gain is set to
        /// 10 mm/mV first, as in the gain steps.
        /// </summary>
        private ShowSetting REF_2_27_1_101_7()
        {
            ShowSetting testSeq = new ShowSetting(this);
            testSeq.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            testSeq.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            testSeq.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            testSeq.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                // This title is one line, unlike the gain steps, but it still uses the two-line
                // title geometry set above. The box is therefore sized for more text than it holds
                // here.
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.7 " +
                    "扫描速度";
                testSeq.tboxSECGConfig.Text =
                    "    0) ECG增益先设定为10mm/mV，然后逐个设定其他增益 \r\n" +
                    "    1) 选择RA当导联线输出 \r\n" +
                    "    2) 选择三角波输出 (0.5 mV, 25 Hz) \r\n" +
                    "    3) 测量25周期及测量间期，是否符合标准所需";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.7 " +
                    "掃描速度";
                testSeq.tboxSECGConfig.Text =
                    "    0) ECG增益先設定為10mm/mV，然後逐個設定其他增益 \r\n" +
                    "    1) 選擇RA當導聯線輸出 \r\n" +
                    "    2) 選擇三角波輸出 (0.5 mV, 25 Hz) \r\n" +
                    "    3) 測量25週期及測量間期，是否符合標準所需";
            }
            else
            {
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.7 " +
                    " Sweep speed";
                testSeq.tboxSECGConfig.Text =
                    "    0) Setup ECG to 10mm/mV, then one by one setup all fixed Gain.\r\n" +
                    "    1) Select RA as the output lead wire.\r\n" +
                    "    2) Select triangle wave(0.5 mV , 25 Hz) as the output.\r\n" +
                    "    3) Measure if the periods of 25 cycles and measured width meet with standard.";
            }

            testSeq.Show();
            return testSeq;
        }
        #endregion 201.12.1.101.7  掃描速度

        #region 201.12.1.101.8 頻率及脈衝回應

        /// <summary>
        /// Frequency response, method A. The 5 Hz sine reading becomes the reference Vref, and the
        /// 0.67 Hz and 40 Hz readings are each compared against it. Vref must therefore be taken
        /// first and kept for both later comparisons. The Chinese texts number the gain and
        /// notch-filter steps 0.1 and 0.2, while the English text numbers the same actions 1 and 2.
        /// </summary>
        private ShowSetting REF_2_27_1_101_8A1()
        {
            ShowSetting testSeq = new ShowSetting(this);
            testSeq.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            testSeq.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            testSeq.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            testSeq.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.8 频率及脉冲响应 \r\n" +
                    "频率响应 - 方法 A";
                // The notch filter is turned off before the 5 Hz reference is taken. Vref and both
                // later readings are therefore measured under the same filter setting.
                testSeq.tboxSECGConfig.Text =
                    "    0.1) ECG增益先设定为10mm/mV，然后逐个设定其他增益 \r\n" +
                    "    0.2) 关掉工频陷波滤波器 \r\n" +
                    "    1) 选择RA当导联线输出 \r\n" +
                    "    2) 选择正弦波输出 (1 mV, 5 Hz)，测量Vpp定义为Vref \r\n" +
                    "    3) 改变5Hz为0.67及40Hz，然后比较Vpp及Vref查看是否通过";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.8 頻率及脈衝回應 \r\n" +
                    "頻率回應 - 方法 A";
                testSeq.tboxSECGConfig.Text =
                    "    0.1) ECG增益先設定為10mm/mV，然後逐個設定其他增益 \r\n" +
                    "    0.2) 關掉工頻陷波濾波器 \r\n" +
                    "    1) 選擇RA當導聯線輸出 \r\n" +
                    "    2) 選擇正弦波輸出 (1 mV, 5 Hz)，測量Vpp定義為Vref \r\n" +
                    "    3) 改變5Hz為0.67及40Hz，然後比較Vpp及Vref查看是否通過";
            }
            else
            {
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.8 Frequency and impulse response\r\n" +
                    "Frequency Response - Method A";
                testSeq.tboxSECGConfig.Text =
                    "    1) Setup ECG to 10mm/mV, then one by one setup all fixed Gain.\r\n" +
                    "    2) Turn off  the line frequency notch filter, if provided.\r\n" +
                    "    3) Select RA as the output lead wire.\r\n" +
                    "    4) Output Sine wave(1 mV , 5 Hz) and measure Vpp as reference Vref.\r\n" +
                    "    5) Change 5 Hz to 0.67 and 40 Hz then compare Vpp with Vref for Pass Criterion.";
            }

            testSeq.Show();
            return testSeq;
        }

        /// <summary>
        /// Frequency response, method B, using a triangular pulse. The 200 ms pulse width gives the
        /// reference, and the 20 ms width is then measured against it. For example, with Aref = 20
        /// mm, the 20 ms reading A must lie between 0.75 × 20 = 15 mm and 20 mm. The Chinese texts
        /// express the comparison as │VM-Vp│ against Vref.
        /// </summary>
        private ShowSetting REF_2_27_1_101_8A2()
        {
            ShowSetting testSeq = new ShowSetting(this);
            testSeq.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            testSeq.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            testSeq.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            testSeq.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.8 频率及脉冲响应 \r\n" +
                    "频率响应 - 方法B";
                testSeq.tboxSECGConfig.Text =
                    "    1) ECG增益先设定为10mm/mV，然后逐个设定其他增益 \r\n" +
                    "    2) 关掉工频陷波滤波器 \r\n" +
                    "    3) 选择RA当导联线输出 \r\n" +
                    "    4) 选择三角波输出 (2 mV, 1 Hz, 200ms脉冲宽)，测量Vpp定义为Vref \r\n" +
                    "    5) 改变脉冲宽为20ms，然后比较│VM-Vp│及Vref查看是否通过";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.8 頻率及脈衝回應 \r\n" +
                    "頻率回應 - 方法B";
                testSeq.tboxSECGConfig.Text =
                    "    1) ECG增益先設定為10mm/mV，然後逐個設定其他增益 \r\n" +
                    "    2) 關掉工頻陷波濾波器 \r\n" +
                    "    3) 選擇RA當導聯線輸出 \r\n" +
                    "    4) 選擇三角脉冲波輸出 (2 mV, 1 Hz, 200ms脈衝寬)，測量Vpp定義為Vref \r\n" +
                    "    5) 改變脈衝寬為20ms，然後比較│VM-Vp│及Vref查看是否通過";
            }
            else
            {
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.8 Frequency and impulse response\r\n" +
                    "Frequency Response - Method B";
                // The English text reads lead II peak amplitude relative to the baseline just
                // before the impulse, for both pulse widths. Aref and A are therefore measured the
                // same way, and their ratio is meaningful.
                testSeq.tboxSECGConfig.Text =
                    "    1) Setup ECG to 10mm/mV, then one by one setup all fixed Gain.\r\n" +
                    "    2) Turn off the line frequency notch filter, if provided.\r\n" +
                    "    3) Select LL as the output lead wire.\r\n" +
                    "    4) Output Triangular pulse, 1Hz, 2mV, Pulse width: 200ms and measure \r\n" +
                    "         lead II peak amplitude relative to the baseline prior to the impulse \r\n" +
                    "         as reference Aref (mm).\r\n" +
                    "    5) Change Pulse width to 20ms and measure lead II peak amplitude  \r\n" +
                    "         relative to the baseline prior to the impulse as A (mm),   \r\n" +
                    "         A should be in 0.75Aref to Aref.\r\n";
            }

            testSeq.Show();
            return testSeq;
        }

        /// <summary>
        /// Impulse response step. A single rectangular pulse of 3 mV and 100 ms, repeated at 1 Hz,
        /// is judged directly on its Vpp. No reference reading is taken first, unlike methods A and
        /// B. At 10 mm/mV a 3 mV pulse corresponds to 30 mm on the trace.
        /// </summary>
        private ShowSetting REF_2_27_1_101_8B()
        {
            ShowSetting testSeq = new ShowSetting(this);
            testSeq.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            testSeq.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            testSeq.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            testSeq.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.8 频率及脉冲响应 \r\n" +
                    "脉冲响应";
                testSeq.tboxSECGConfig.Text =
                    "    1) ECG增益先設定為10mm/mV，然後逐個設定其他增益 \r\n" +
                    "    2) 选择RA当导联线输出 \r\n" +
                    "    3) 选择矩形脉冲输出 (3 mV, 1 Hz, 100ms脉冲宽)，测量Vpp查看是否通过";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.8 頻率及脈衝回應 \r\n" +
                    "脈衝回應";
                testSeq.tboxSECGConfig.Text =
                    "    1) ECG增益先設定為10mm/mV，然後逐個設定其他增益 \r\n" +
                    "    2) 選擇RA當導聯線輸出 \r\n" +
                    "    3) 選擇矩形脈衝輸出 (3 mV, 1 Hz, 100ms脈衝寬)，測量Vpp查看是否通過";
            }
            else
            {
                // The second title line names the sub-test. Each of the three 101.8 methods shares
                // the same first line and differs only here and in the steps.
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.8 Frequency and impulse response\r\n" +
                    "Impulse Response";
                testSeq.tboxSECGConfig.Text =
                    "    1) Setup ECG to 10mm/mV, then one by one setup all fixed Gain.\r\n" +
                    "    2) Select RA as the output lead wire.\r\n" +
                    "    3) Output Rectangular pulse, 1Hz, 3mV, Pulse width: 100ms and measure Vpp for Pass Criterion.";
            }

            testSeq.Show();
            return testSeq;
        }
        #endregion 201.12.1.101.8 頻率及脈衝回應

        #region 201.12.1.101.9  定標電壓

        /// <summary>
        /// Gain indicator step. A 1 mV, 25 Hz sine is applied on each of nine lead wires, RA, LA,
        /// LL and V1 to V6, and the matching lead is measured. In the English text the indicator
        /// height G must be within Aref ±10%. For example, with Aref = 10 mm, G must lie between 9
        /// and 11 mm. This check is repeated at 10 mm/mV, then at the minimum and maximum gains.
        /// </summary>
        private ShowSetting REF_2_27_1_101_9()
        {
            ShowSetting testSeq = new ShowSetting(this);
            testSeq.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            testSeq.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            testSeq.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            testSeq.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.9 " +
                    "定标电压";
                testSeq.tboxSECGConfig.Text =
                    "    1) ECG增益先设定为10mm/mV，然后逐个设定其他增益 \r\n" +
                    "    2) 选择正弦波输出 (1 mV, 25 Hz) \r\n" +
                    "    3) 选择RA,LA,LL,V1,V2,V3,V4,V5,V6当导联线输出及测量导联II/I/III/V1-V6的Vpp查看是否通过";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.9 " +
                    "定標電壓";
                testSeq.tboxSECGConfig.Text =
                    "    1) ECG增益先設定為10mm/mV，然後逐個設定其他增益 \r\n" +
                    "    2) 選擇正弦波輸出 (1 mV, 25 Hz) \r\n" +
                    "    3) 選擇RA,LA,LL,V1,V2,V3,V4,V5,V6當導聯線輸出及測量導聯II/I/III/V1-V6的Vpp查看是否通過";
            }
            else
            {
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.9" +
                    " Gain Indicator";
                testSeq.tboxSECGConfig.Text =
                    " 1) Setup ECG to 10mm/mV, then minimum and maximum gain.\r\n" +
                    " 2) Select Sine wave (1 mV , 25 Hz) as the output. \r\n" +
                    " 3) Select RA/LA/LL/V1 to V6 as the output lead wire and measure lead II/I/III/V1 to V6 amplitude as Aref.\r\n" +
                    " 4) Measure gain indicator amplitude as G.\r\n" +
                    " 5) Verify G is within Aref±10%.\r\n";
            }

            testSeq.Show();
            return testSeq;
        }
        #endregion 201.12.1.101.9  定標電壓

        #region 201.12.1.101.11 基線重設

        /// <summary>
        /// Baseline reset step. A 1 mV, 10 Hz sine runs while a 50 or 60 Hz reset test is applied.
        /// After the reset test is switched off, the 10 Hz signal must be clearly visible. The
        /// Chinese texts repeat the reset for RA, then LA, LL and V1 to V6 in turn. The English
        /// text measures a single available lead.
        /// </summary>
        private ShowSetting REF_2_27_1_101_11()
        {
            ShowSetting testSeq = new ShowSetting(this);
            testSeq.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            testSeq.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            testSeq.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            testSeq.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.11 " +
                    "基线重设";
                testSeq.tboxSECGConfig.Text =
                    "    1) 选择正弦波输出 (1 mV, 10 Hz) \r\n" +
                    "    2) 选择RA当导联线输出 \r\n" +
                    "    3) 设定基线重设测试频率，50Hz或60Hz \r\n" +
                    "    4) 等待10秒，然后关掉基线重设测试 \r\n" +
                    "    5) 验证10Hz信号清晰可见3秒钟 \r\n" +
                    "    6) 改变导联RA至LA/LL/V1~V6，然后重复步骤 3)至步骤 5)";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.11 " +
                    "基線重設";
                testSeq.tboxSECGConfig.Text =
                    "    1) 選擇正弦波輸出 (1 mV, 10 Hz) \r\n" +
                    "    2) 選擇RA當導聯線輸出 \r\n" +
                    "    3) 設定基線重設測試頻率，50Hz或60Hz \r\n" +
                    "    4) 等待10秒，然後關掉基線重設測試 \r\n" +
                    "    5) 驗證10Hz信號清晰可見3秒鐘 \r\n" +
                    "    6) 改變導聯RA至LA/LL/V1~V6，然後重複步驟 3)至步驟 5)";
            }
            else
            {
                // Like the other numbered titles, this one is built from two literals with a space
                // carried in the second. The title therefore reads as one line, "201.12.1.101.11
                // Baseline reset".
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.11" +
                    " Baseline reset";
                testSeq.tboxSECGConfig.Text =
                    "   1) Set Sine wave (1 mV , 10 Hz) as the output.\r\n" +
                    "   2) Select available lead as the output lead wire.\r\n" +
                    "   3) Select baseline reset test frequency 50Hz or 60Hz.\r\n" +
                    "   4) Wait for 3 seconds and turn baseline reset test off .\r\n" +
                    "   5) Measure lead II or I or III or V1/V2/V3/V4/V5/V6, verify the 10 Hz sine wave signal is clearly visible after 3 seconds .\r\n";
            }

            testSeq.Show();
            return testSeq;
        }
        #endregion 201.12.1.101.11 基線重設

        #region 201.12.1.101.12 起搏器脈衝顯示能力

        /// <summary>
        /// Pacemaker pulse display step. The base sine is set to 0 mV, so only the pacing pulses
        /// appear on the trace. The pulses are 700 mV at 2 ms and at 0.5 ms durations, then
        /// repeated at 2 mV. At 90 bpm a pulse arrives every 60/90 s, about 667 ms.
        /// </summary>
        private ShowSetting REF_2_27_1_101_12()
        {
            ShowSetting testSeq = new ShowSetting(this);
            testSeq.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            testSeq.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            testSeq.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            testSeq.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.12 " +
                    "起搏器脉冲显示能力";
                testSeq.tboxSECGConfig.Text =
                    "    1) 选择RA,LA,LL,V1,V2,V3,V4,V5,V6当导联线输出 \r\n" +
                    "    2) 选择正弦波输出 (0 mV, 1.5 Hz) \r\n" +
                    "    3) 设定起搏振幅为 700 mV，间期为 2 ms 和 0.5 ms，速率为 90 bpm \r\n" +
                    "    4) 测量相对应导联II,I,III,V1~V6查看是否通过\r\n" +
                    "    5) 设定起搏振幅为 2 mV，然后重复步骤 3)至步骤 4)";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.12 " +
                    "起搏器脈衝顯示能力";
                testSeq.tboxSECGConfig.Text =
                    "    1) 選擇RA,LA,LL,V1,V2,V3,V4,V5,V6當導聯線輸出 \r\n" +
                    "    2) 選擇正弦波輸出 (0 mV, 1.5 Hz) \r\n" +
                    "    3) 設定起搏振幅為 700 mV，間期為 2 ms 和 0.5 ms，速率為 90 bpm \r\n" +
                    "    4) 測量相對應導聯II,I,III,V1~V6查看是否通過\r\n" +
                    "    5) 設定起搏振幅為 2 mV，然後重複步驟 3)至步驟 4)";
            }
            else
            {
                // Both pacing durations are set in the same step 3. Each amplitude is therefore
                // checked at 2 ms and at 0.5 ms before moving on.
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.12" +
                    " Pacemaker pulse display capability";
                testSeq.tboxSECGConfig.Text =
                    "    1) Select RA,LA,LL,V1,V2,V3,V4,V5 or V6 as the output lead wire \r\n" +
                    "    2) Select sine wave(0 mV , 1.5 Hz) as the output \r\n" +
                    "    3) Set pacing rate to 90 bpm, amplitude to 700 mV, pacing duration 2 ms and 0.5 ms\r\n" +
                    "    4) Measure corresponding lead II,I,III,V1~V6 to verify with Pass Criterion\r\n" +
                    "    5) Change pacing amplitude to 2 mV, repeat 3) to 4)";
            }

            testSeq.Show();
            return testSeq;
        }

        #endregion 201.12.1.101.12 起搏器脈衝顯示能力

        #region 201.12.1.101.13  起搏器脈衝抑制

        /// <summary>
        /// Pacemaker pulse rejection step, which has the longest procedure here. The English text
        /// adds a separate auto pacing sequence after the manual steps. In the Chinese texts the
        /// ECG-27 signal runs at 0.5 Hz, which is 0.5 × 60 = 30 BPM, the rate the English step 5
        /// states. The pacer then runs unsynchronized at 80 BPM, one pulse every 750 ms.
        /// </summary>
        private ShowSetting REF_2_27_1_101_13()
        {
            ShowSetting testSeq = new ShowSetting(this);
            testSeq.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            testSeq.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            testSeq.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            testSeq.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            // Only this method changes the window width; the other methods keep whatever width
            // ShowSetting starts with. The width is set before Show, so the window opens at this
            // width.
            testSeq.Width = 1150;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.13 " +
                    "起搏器脉冲抑制";
                testSeq.tboxSECGConfig.Text =
                    "    1) 选择ECG-27 (1 mV, 1 Hz)信号输出及RA当导联线输出 \r\n" +
                    "    2) 测量导联 II，验证所标示的心跳值符合制造商公开的数值 \r\n" +
                    "    3) 设定振幅为0 mV，验证2)是否通过 \r\n" +
                    "    4) 改变起搏器振幅为 -2/100/-100/300/-300//700/-700 mV，重复2)~3) \r\n" +
                    "    5) 选择ECG-27 (1 mV, 0.5 Hz)信号输出及不勾选\"与主功能同步\"，设定起搏器速率为80bpm \r\n" +
                    "    6) 设定\"双脉冲 (超前150ms)\"，然后 验证2)是否通过 \r\n" +
                    "    7) 改变起搏器振幅为 -2/100/-100/300/-300//700/-700 mV，重复5)~6) \r\n" +
                    "    8) 改变\"过冲时间常数\"为4/10/20/50/100 ms，重复1)~7) \r\n" +
                    "    9) 改变起搏间期为0.1 ms，重复1)~8)";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.13 " +
                    "起搏器脈衝抑制";
                testSeq.tboxSECGConfig.Text =
                    "    1) 選擇ECG-27 (1 mV, 1 Hz)信號輸出及RA當導聯線輸出 \r\n" +
                    "    2) 測量導聯 II，驗證所標示的心跳值符合製造商公開的數值 \r\n" +
                    "    3) 設定振幅為0 mV，驗證2)是否通過 \r\n" +
                    "    4) 改變起搏器振幅為 -2/100/-100/300/-300//700/-700 mV，重複2)~3) \r\n" +
                    "    5) 選擇ECG-27 (1 mV, 0.5 Hz)信號輸出及不勾選\"與主功能同步\"，設定起搏器速率為80bpm \r\n" +
                    "    6) 設定\"雙脈衝 (超前150ms)\"，然後 驗證2)是否通過 \r\n" +
                    "    7) 改變起搏器振幅為 -2/100/-100/300/-300//700/-700 mV，重複5)~6) \r\n" +
                    "    8) 改變\"過沖時間常數\"為4/10/20/50/100 ms，重複1)~7) \r\n" +
                    "    9) 改變起搏間期為0.1 ms，重複1)~8)";
            }
            else
            {
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.13" +
                    " Rejection of pacemaker pulses";
                // In the English text step 4 lists nine pacing amplitudes, each of which repeats
                // steps 2 and 3. Step 9 repeats steps 1 to 8 for each of five overshoot time
                // constants. Step 10 then reruns steps 1 to 9 at a 0.1 ms duration. That gives 5 ×
                // 2 full passes over the amplitude list.
                testSeq.tboxSECGConfig.Text =
                    " 1)  Select ECG-27(1 mV , 1 Hz), T Wave 0.2mV as output and RA as the output lead wire \r\n" +
                    " 2)  Pacing Amplitude 2mV and Pacing Duration 2mS, Measure lead II , check heart rate agrees with the values disclosed by the manufacturer. \r\n" +
                    " 3)  Set Amplitude and T Wave to 0mV then verify lead II as Pass Criterion\r\n" +
                    " 4)  Change Pacing Amplitude to -2mV, 100mV, -100mV, 300mV, -300mV, 500mV, -500mV, 700mV, -700mV, repeat 2) ~ 3)\r\n" +
                    " 5)  Select ECG-27(1 mV , 30BPM) as output and uncheck \"Synchronized with main function\" to set Pacing rate as 80BPM, verify lead II as Pass Criterion\r\n" +
                    " 6)  Set \"Double pulse(150ms advanced)\" then verify lead II as Pass Criterion\r\n" +
                    " 7)  Set \"Double pulse(250ms advanced)\" then verify lead II as Pass Criterion\r\n" +
                    " 8)  Change Pacing Amplitude to -2mV, 100mV, -100mV, 300mV, -300mV, 500mV, -500mV, 700mV, -700mV, repeat 5) ~ 7)\r\n" +
                    " 9)  Change \"Overshoot Time Constant\" to 4/10/20/50/100 ms, repeat 1) ~ 8)\r\n" +
                    "10)  Change \"Pacing Duration\" to 0.1ms, repeat 1) ~ 9)\r\n" +
                    " \r\n" +
                    "\r\n" +
                    "     ----------Auto Pacing Test Sequence----------\r\n" +
                    " 1) Please specify the test interval as (5/10/15/20/25/30/35/40/45/50/55/60 sec.).\r\n" +
                    " 2) Select RA as the output lead wire.\r\n" +
                    " 3) Turn on “Auto Pacing” function (required test parameters had already been checked)\r\n" +
                    " 4) Verify that indicated heart rate agrees with the values disclosed by manufacturer during every test interval.\r\n";
            }
            testSeq.Show();
            return testSeq;
        }

        /// <summary>
        /// Synchronizing pulse for cardioversion step. The oscilloscope check is that the output
        /// pulse's leading edge comes no more than 35 ms after the R-wave peak. For example, with
        /// the R peak at t = 0, an edge at 30 ms passes and one at 40 ms does not. The QRS
        /// durations are 70, 100 and 120 ms, plus 40 ms for neonatal use. The amplitudes are 1, 2
        /// and 5 mV.
        /// </summary>
        private ShowSetting REF_2_27_1_101_14()
        {
            ShowSetting testSeq = new ShowSetting(this);
            testSeq.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            testSeq.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            testSeq.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            testSeq.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.14 " +
                    "心律复律的同步脉冲";
                testSeq.tboxSECGConfig.Text =
                    "    1) 选择ECG-27 (1 mV, 0.5 Hz)信号输出及设定70 ms的QRS间期 \r\n" +
                    "    2) 用示波器验证心电图机同步脉冲输出的前缘不晚于输入信号R波波峰35 ms \r\n" +
                    "    3) 设定QRS间期为100 ms，验证2)是否通过 \r\n" +
                    "    4) 设定QRS间期为120 ms，验证2)是否通过 \r\n" +
                    "    5) 设定QRS间期为40 ms(仅婴幼儿心电图机)，验证2)是否通过 \r\n" +
                    "    6) 改变振幅为2 mV及5 mV，重复2)~5)";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.14 " +
                    "心律複律的同步脈衝";
                testSeq.tboxSECGConfig.Text =
                    "    1) 選擇ECG-27 (1 mV, 0.5 Hz)信號輸出及設定70 ms的QRS間期 \r\n" +
                    "    2) 用示波器驗證心電圖機同步脈衝輸出的前緣不晚於輸入信號R波波峰35 ms \r\n" +
                    "    3) 設定QRS間期為100 ms，驗證2)是否通過 \r\n" +
                    "    4) 設定QRS間期為120 ms，驗證2)是否通過 \r\n" +
                    "    5) 設定QRS間期為40 ms(僅嬰幼兒心電圖機)，驗證2)是否通過 \r\n" +
                    "    6) 改變振幅為2 mV及5 mV，重複2)~5)";
            }
            else
            {
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.14" +
                    " Synchronizing pulse for cardioversion";
                // The English text folds the 100 and 120 ms QRS cases into one step. It therefore
                // has five steps, where each Chinese text lists six.
                testSeq.tboxSECGConfig.Text =
                    " 1) Select ECG-27(1 mV, 0.5 Hz) as output and set QRS Duration as 70 ms \r\n" +
                    " 2) Using Oscilloscope verify that the leading edge of the ECG synchronizing pulse output occurs no \r\n" +
                    "      later than 35 ms from the peak of the R wave of the input signal.\r\n" +
                    " 3) Change QRS Duration to 100/120 ms then verify 2) as Pass Criterion\r\n" +
                    " 4) Change QRS Duration to 40 ms(for neonatal/paediatric ECG only) then verify 2) as pass criterion \r\n" +
                    " 5) Change Amplitude to 2/5mV then repeat 2) ~ 4)\r\n";
            }

            testSeq.Show();
            return testSeq;
        }

        /// <summary>
        /// Heart rate low limit step. In the Chinese texts an input at MIN − 5 BPM must not display
        /// above the specified low limit. For example, with MIN = 30, a 25 BPM input must show at
        /// most 30. An input at MIN must then read within ±5 BPM, so 25 to 35 for MIN = 30. The
        /// English text uses fixed test rates of 10, 20, 29 and 30 BPM instead.
        /// </summary>
        private ShowSetting REF_2_27_1_101_15L()
        {
            ShowSetting testSeq = new ShowSetting(this);
            testSeq.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            testSeq.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            testSeq.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            testSeq.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.15 心律的测量范围和准确度及QRS波检测范围 \r\n" +
                    "心律低限测试";
                // Here the notch filter is switched on, whereas the frequency response step
                // switches it off. Each step sets the filter state its own measurements need.
                testSeq.tboxSECGConfig.Text =
                    "    0) ECG设定为10mm/mV及25mm/s，然后打开工频陷波滤波器 \r\n" +
                    "    1) 选择ECG-27 (1 mV, (MIN - 5)BPM)信号输出及设定70 ms的QRS间期 \r\n" +
                    "    2) 显示的心律不可超过规格低限 \r\n" +
                    "    3) 针对仅成人使用，改变QRS间期为100/120 ms 并重复 2) \r\n" +
                    "    4) 针对成人及婴幼儿使用，改变QRS间期为40/80/100/120 ms 并重复 2) \r\n" +
                    "    5) 选择ECG-27 (1 mV, (MIN)BPM)信号输出及设定70 ms的QRS间期 \r\n" +
                    "    6) 显示的心律须在±5BPM内 \r\n" +
                    "    7) 针对仅成人使用，改变QRS间期为100/120 ms 并重复 6) \r\n" +
                    "    8) 针对成人及婴幼儿使用，改变QRS间期为40/80/100/120 ms 并重复 6)";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.15 心律的測量範圍和準確度及QRS波檢測範圍 \r\n" +
                    "心律低限測試";
                testSeq.tboxSECGConfig.Text =
                    "    0) ECG設定為10mm/mV及25mm/s，然後打開工頻陷波濾波器 \r\n" +
                    "    1) 選擇ECG-27 (1 mV, (MIN - 5)BPM)信號輸出及設定70 ms的QRS間期 \r\n" +
                    "    2) 顯示的心律不可超過規格低限 \r\n" +
                    "    3) 針對僅成人使用，改變QRS間期為100/120 ms 並重複 2) \r\n" +
                    "    4) 針對成人及嬰幼兒使用，改變QRS間期為40/80/100/120 ms 並重複 2) \r\n" +
                    "    5) 選擇ECG-27 (1 mV, (MIN)BPM)信號輸出及設定70 ms的QRS間期 \r\n" +
                    "    6) 顯示的心律須在±5BPM內 \r\n" +
                    "    7) 針對僅成人使用，改變QRS間期為100/120 ms 並重複 6) \r\n" +
                    "    8) 針對成人及嬰幼兒使用，改變QRS間期為40/80/100/120 ms 並重複 6)";
            }
            else
            {
                // The line break is placed at the start of the second literal rather than the end
                // of the first. The title still renders as two lines, matching the two-line title
                // geometry.
                testSeq.tboxSECGConfigTitle.Text = "201.12.1.101.15 Heart rate range, accuracy, and QRS detection range" +
                "\r\nLow Limit Test";
                testSeq.tboxSECGConfig.Text =
                    " 1) Setup ECG to 10mm/mV and 25mm/s. \r\n" +
                    " 2) Select adult or neonatal/paediatric use \r\n" +
                    " 3) Select heart rate of test 10/20/29/30 BPM \r\n" +
                    " 4) For adult use, check RA, ECG-27 1 mV, selected heart rate as output  \r\n" +
                    "      and set QRS Duration as 70 and 120 ms, T Wave 0mV \r\n" +
                    " 5) Measure lead I or II, For input signal rates below the specified low limit,  \r\n" +
                    "      the displayed heart rate shall not exceed the specified low limit.  \r\n" +
                    " 6) For Neonatal/Paediatric use, change QRS Duration to 40/120ms and repeat 5).\r\n";
            }

            // The method ends the same way as the others, with Show once everything is set and the
            // window then returned to the caller.
            testSeq.Show();
            return testSeq;
        }

        #endregion 201.12.1.101.15  心律的測量範圍和準確度及QRS波檢測範圍

        #endregion 201.12 性能的要求
        #endregion 201.12.1 測量及檢測系統的準確度
        #endregion IEC60601-2-51-2006

    }
}
