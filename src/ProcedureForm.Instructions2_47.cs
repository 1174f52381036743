/*
 * Builds the instruction windows for several IEC 60601-2-47 test items and routes a selected rule
 * to the matching one. Each builder here creates a ShowSetting that is given this form, applies
 * the shared title and content layout fields, and fills the text in simplified Chinese,
 * traditional Chinese or English based on the current UI culture. It then shows the window without
 * blocking and returns it. REF_2_47 gates most rules behind a licence check and keeps at most one
 * tracked instruction window in m_TestSeqForm, which it reuses, replaces or records after a
 * builder succeeds. TestSeqFormClosed and the close handler clear that tracking and restore the
 * SECG window's state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ProcedureLib;
using AssistantLib;
using System.Management;
using System.Security.Cryptography;

#pragma warning disable 1591

namespace SingleChannelECG
{
    public partial class ProcedureForm : Form
    {
        /// <summary>
        /// Builds the window for item 108 Method B, a sine-wave frequency sweep compared against a
        /// 5 Hz reference amplitude on each lead wire in turn.
        /// </summary>
        private ShowSetting REF_2_47_4_108B()
        {
            // The same construct, layout, fill and show sequence is repeated in every builder in
            // this file, so a change to one usually belongs in all of them.
            ShowSetting showForm = new ShowSetting(this);
            // All builders read the same four size and location fields, so changing those fields
            // moves the title and content boxes of every instruction window at once.
            showForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            showForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            showForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            showForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            // This compares the culture name exactly. A UI culture named "zh-TW" or "zh-CN"
            // matches neither Chinese branch and gets the English text; only "zh-Hans" and
            // "zh-Hant" select Chinese.
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                // The \r\n splits the title box into a clause line and a method line, which fits
                // the two-line title layout applied above.
                showForm.tboxSECGConfigTitle.Text = "201.12.4.4.108 频率响应\r\n方法 B";
                showForm.tboxSECGConfig.Text =
                "    1) 选择RA当导联线输出\r\n" +
                "    2) 输出正弦波(2 mV, 5Hz)，然后测量Vpp定义为Vref\r\n" +
                "    3) 改变5Hz为0.05/0.67/1/2/5/10/20/40/55 Hz，然后比较Vpp及Vref查看是否通过\r\n" +
                "       3.1) 如果心电图机可以测量ST间期，以0.05Hz替代0.67Hz\r\n" +
                "       3.2) 如果心电图机可记录婴儿低于10公斤，以55Hz替代40 Hz\r\n" +
                "    4) 改变 1) 中的 RA 为 LA / LL / V1~V6 然后重复 2) ~ 3)."                ;
            } 
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                showForm.tboxSECGConfigTitle.Text = "201.12.4.4.108 頻率響應\r\n方法 B";
                showForm.tboxSECGConfig.Text =
                "    1) 選擇RA當導聯綫輸出\r\n" +
                "    2) 輸出正弦波(2 mV, 5Hz)，然後測量Vpp定義為Vref\r\n" +
                "    3) 改變5Hz為0.05/0.67/1/2/5/10/20/40/55 Hz，然後比較Vpp及Vref查看是否通過\r\n" +
                "       3.1) 如果心電圖機可以測量ST間期，以0.05Hz替代0.67Hz\r\n" +
                "       3.2) 如果心電圖機可記錄嬰兒低於10公斤，以55Hz替代40Hz\r\n" +
                "    4) 改變 1) 中的 RA 為 LA / LL / V1~V6 然後重復 2) ~ 3).";
            }
            else
            {
                showForm.tboxSECGConfigTitle.Text = "201.12.4.4.108 Frequency response\r\nMethod B";
                showForm.tboxSECGConfig.Text =
                "    1) Select RA as the output lead wire.\r\n" +
                "    2) Output Sine wave(2 mV , 5 Hz) and measure Vpp as reference Vref.\r\n" +
                "    3) Change 5 Hz to 0.05 / 0.67 / 1 / 2 / 5 / 10 / 20 / 40 / 55 Hz and compare Vpp with Vref for Pass Criterion.\r\n" +
                "       3.1) Replace 0.05 to 0.67 Hz if ECG has ST SEGMENT measurement capability.\r\n" +
                "       3.2) Replace 55 to 40 Hz if ECG can record from infants weighting less than 10kg.\r\n" +
                "    4) Change RA in 1) to LA / LL / V1 to V6 and repeat 2) ~ 3).";
            }

            // Show is non-modal, so it returns at once and this form stays usable. The caller
            // receives the window and decides whether to track it.
            showForm.Show();
            return showForm;
        }

        /// <summary>
        /// Builds the window for item 108 Method C, which compares a triangular pulse's amplitude
        /// at 200 ms width with the amplitude at 40 ms width.
        /// </summary>
        private ShowSetting REF_2_47_4_108C()
        {
            ShowSetting showForm = new ShowSetting(this);
            showForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            showForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            showForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            showForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            // The culture branches must carry the same steps. Here the Chinese texts end step 4
            // with "repeat 2)", while the English text says "repeat 2) ~ 3)".
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                showForm.tboxSECGConfigTitle.Text = "201.12.4.4.108 频率响应\r\n方法 C";
                showForm.tboxSECGConfig.Text =
                "    1) 选择RA当导联线输出\r\n" +
                "    2) 选择三角脉冲波输出 (1.5 mV, 1 Hz, 200ms脉冲宽)，然后测量Vpp定义为Vref\r\n" +
                "    3) 改变脉冲宽为40ms，然后比较Vpp及Vref查看是否通过\r\n" +
                "    4) 改变1)中的RA导联线至LA/LL/V1-V6，重复 2).";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                showForm.tboxSECGConfigTitle.Text = "201.12.4.4.108 頻率響應\r\n方法 C";
                showForm.tboxSECGConfig.Text =
                "    1) 選擇RA當導聯綫輸出\r\n" +
                "    2) 選擇三角脉冲波輸出 (1.5 mV, 1 Hz, 200ms脈衝寬)，然後測量Vpp定義為Vref\r\n" +
                "    3) 改變脉冲寬為40ms，然後比較Vpp及Vref查看是否通過\r\n" +
                "    4) 改變1)中的RA導聯線至LA/LL/V1-V6，重復 2)";
            }
            else
            {
                showForm.tboxSECGConfigTitle.Text = "201.12.4.4.108 Frequency response\r\nMethod C";
                showForm.tboxSECGConfig.Text =
                "    1) Select RA as the output lead wire.\r\n" +
                "    2) Output Triangular pulse, 1Hz, 1.5mV, Pulse width: 200ms and measure Vpp as reference Vref.\r\n" +
                "    3) Change Pulse width to 40ms and compare Vpp with Vref for Pass Criterion.\r\n" +
                "    4) Change RA in 1) to LA / LL / V1 to V6 and repeat 2) ~ 3).";
            }
           
            // Returned to REF_2_47, which stores it as the tracked instruction window.
            showForm.Show();
            return showForm;
        }

        /// <summary>
        /// Builds the window for item 109 case A, where a 200 mV, 1 ms pacing pulse is added to a 2
        /// mV, 10 Hz sine wave and the lead output is checked after 30 s.
        /// </summary>
        private ShowSetting REF_2_47_4_109A()
        {
            ShowSetting showForm = new ShowSetting(this);
            showForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            showForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            showForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            showForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                showForm.tboxSECGConfigTitle.Text = "201.12.4.4.109 起搏器脉冲显示功能\r\n不应该被一个植入体内起博器的运作所影响";
                showForm.tboxSECGConfig.Text =
                "    1) 选择RA当导联线输出\r\n" +
                "    2) 选择正弦波输出 (2 mV, 10 Hz)，起搏振幅为200mV，间期为1 ms。\r\n" +
                "    3) 等待30秒，然后测量导联II及查看是否通过\r\n" +
                "    4) 改变1)中的RA导联线至LA/LL/V1-V6及3)中的导联 II至 I/III/V1~V6重复 1)~3)";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                showForm.tboxSECGConfigTitle.Text = "201.12.4.4.109 起搏器脈衝顯示功能\r\n不應該被一個植入體內起博器的運作所影響";
                showForm.tboxSECGConfig.Text =
                "    1) 選擇RA當導聯綫輸出\r\n" +
                "    2) 選擇正弦波輸出 (2 mV, 10 Hz)，起搏振幅爲200mV，間期爲1 ms。\r\n" +
                "    3) 等待30秒，然後測量導聯II及查看是否通過\r\n" +
                "    4) 改變1)中的RA導聯線至LA/LL/V1-V6及3)中的導聯 II至 I/III/V1~V6重復 1)~3)";
            }
            else
            {
                // The second title line holds the requirement text instead of a method letter, so
                // it is longer than the other titles and relies on the shared title box size to
                // fit.
                showForm.tboxSECGConfigTitle.Text = "201.12.4.4.109 Function in the presence of pacemaker pulses\r\nShall not be affected by the operation of an implanted pacemaker";
                showForm.tboxSECGConfig.Text =
                "    1) Select RA as the output lead wire.\r\n" +
                "    2) Output Sine wave(2 mV , 10 Hz) with Pacing Amplitude 200mV, Duration 1ms.\r\n" +
                "    3) Wait for 30s then measure lead II with Pass Criterion.\r\n" +
                "    4) Change RA in 1) to LA / LL / V1 to V6 and lead II in 3) to I / III / V1 to V6 to repeat 1) ~ 3).";
            }

            showForm.Show();
            return showForm;
        }

        /// <summary>
        /// Builds the window for item 109 case B, which needs a visible recording of free-running
        /// pacing pulses at 100 BPM. The amplitude and duration steps run 2 mV/2 ms, then 200 mV,
        /// then 20 mV/0.1 ms, then 2 mV at 0.1 ms.
        /// </summary>
        private ShowSetting REF_2_47_4_109B()
        {
            ShowSetting showForm = new ShowSetting(this);
            showForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            showForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            showForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            showForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                showForm.tboxSECGConfigTitle.Text = "201.12.4.4.109 起搏器脉冲显示功能\r\n针对起博脉冲的出现，应产生一个可见的纪录";
                showForm.tboxSECGConfig.Text =
                "    1) 选择RA当导联线输出\r\n" +
                "    2) 选择正弦波输出 (2 mV, 10 Hz)，起搏振幅为2 mV，间期为2 ms。\r\n" +
                "    3) 不勾选\"与主功能同步\"，起搏速率 100BPM。\r\n" +
                "    4) 等待30秒，然后测量导联II及查看是否通过\r\n" +
                "    5) 改变起博振幅为200mV，重复4)\r\n" +
                "    6) 改变起博振幅为20mV，间期为 0.1ms，重复4)\r\n" +
                "    7) 改变起博振幅为2mV，重复4)";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                showForm.tboxSECGConfigTitle.Text = "201.12.4.4.109 起搏器脈衝顯示功能\r\n針對起博脈衝的出現，應產生一個可見的紀錄";
                showForm.tboxSECGConfig.Text =
                "    1) 選擇RA當導聯綫輸出\r\n" +
                "    2) 選擇正弦波輸出 (2 mV, 10 Hz)，起搏振幅爲2 mV，間期爲2 ms。\r\n" +
                "    3) 不勾選\"與主功能同步\"，起搏速率 100BPM。\r\n" +
                "    4) 等待30秒，然後測量導聯II及查看是否通過\r\n" +
                "    5) 改變起博振幅為200mV，重複4)\r\n" +
                "    6) 改變起博振幅為20mV，間期爲 0.1ms，重複4)\r\n" +
                "    7) 改變起博振幅為2mV，重複4)";
            }
            else
            {
                showForm.tboxSECGConfigTitle.Text = "201.12.4.4.109 Function in the presence of pacemaker pulses\r\nShall produce a visible recording for pacemaker pulses";
                showForm.tboxSECGConfig.Text =
                "    1) Select RA as the output lead wire.\r\n" +
                "    2) Output Sine wave(2 mV , 10 Hz) with Pacing Amplitude 2mV, Duration 2ms.\r\n" +
                "    3) Uncheck synchronized with main function, pacing rate 100BPM.\r\n" +
                "    4) Wait for 30s then measure lead II with Pass Criterion.\r\n" +
                "    5) Change Pacing Amplitude 2mV to 200mV then repeat 4).\r\n" +
                "    6) Change Pacing Amplitude 200mV to 20mV and Duration 2ms to 0.1ms then repeat 4).\r\n" +
                "    7) Change Pacing Amplitude 20mV to 2mV then repeat 4).";
            }

            showForm.Show();
            return showForm;
        }

        /// <summary>
        /// Builds the window for item 112 temporal alignment. A 1 mV, 1 Hz, 200 ms rectangular
        /// pulse is compared across leads at each sweep speed, starting from 25 mm/s and 10 mm/mV.
        /// </summary>
        private ShowSetting REF_2_47_4_112()
        {
            ShowSetting showForm = new ShowSetting(this);
            showForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            showForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            showForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            showForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                // The trailing \r\n leaves the second line of the title box empty, because this
                // item has no method or requirement subtitle.
                showForm.tboxSECGConfigTitle.Text = "201.12.4.4.112 时间对齐\r\n";
                showForm.tboxSECGConfig.Text =
                "    0) ECG增益先设定为25mm/s, 10mm/mV，然后逐个设定其他所有扫瞄速度\r\n" +
                "    1) 选择矩形脉冲输出 (1 mV, 1 Hz, 200ms脉冲宽)。\r\n" +
                "    2) 选择RA/LA/LL/V1~V6当导联线输出\r\n" +
                "    3) 测量及比较导联 II/I/III/V1~V6 的 Vpp查看是否通过";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                showForm.tboxSECGConfigTitle.Text = "201.12.4.4.112 時間對齊\r\n";
                showForm.tboxSECGConfig.Text =
                "    0) ECG增益先設定為25mm/s, 10mm/mV，然後逐個設定其他所有掃瞄速度\r\n" +
                "    1) 選擇矩形脈衝輸出 (1 mV, 1 Hz, 200ms脈衝寬)。\r\n" +
                "    2) 選擇RA/LA/LL/V1~V6當導聯綫輸出\r\n" +
                "    3) 測量及比較導聯 II/I/III/V1~V6 的 Vpp查看是否通過";
            }
            else
            {
                showForm.tboxSECGConfigTitle.Text = "201.12.4.4.112 Temporal alignment\r\n";
                showForm.tboxSECGConfig.Text =
                "    0) Setup ECG to 25mm/s, 10mm/mV then one by one setup all sweep speed.\r\n" +
                "    1) Select Rectangular pulse(1 mV , 1 Hz) with pulse width 200ms as the output.\r\n" +
                "    2) Select RA/LA/LL/V1 to V6 as the output lead wire.\r\n" +
                "    3) Measure and compare lead Vpp II/I/III/V1~V6 with Pass Criterion.";

            }
            showForm.Show();
            return showForm;
        }


        /// <summary>
        /// Entry point for showing a 2-47 instruction window. The steps run in a fixed order:
        /// licence gate, then reuse or close any existing window, then build, then record the
        /// state. Each call leaves at most one tracked window.
        /// </summary>
        private void REF_2_47(RUN_2_47_E rule)
        {
            // Without an IEC60601_2_47 licence, only RULE_101 and RULE_101D continue past this
            // check. Every other rule stops here after the activation dialog.
            if (!AssistantLicence.CheckoutLicence(AssistantFeature_E.IEC60601_2_47))
            {
                if((RUN_2_47_E.RULE_101 != rule) && (RUN_2_47_E.RULE_101D != rule))
                {
                    AssistantActiveDlg activeDialog = new AssistantActiveDlg(false);
                    System.Windows.Forms.DialogResult dlgRlt;

                    // ShowDialog blocks until the dialog closes. Cancel closes this whole
                    // ProcedureForm. Any other result still returns without building a window, so
                    // after activating, the user has to choose the rule again.
                    dlgRlt = activeDialog.ShowDialog();
                    if (dlgRlt == System.Windows.Forms.DialogResult.Cancel)
                    {
                        Close();
                    }
                    return;
                }
                
            }
            
            // m_TestSeqForm is the single tracked instruction window, possibly from a different
            // standard, as m_eTestSeqIEC records.
            if (m_TestSeqForm != null)
            {
                // Both the standard and the rule must match before the window is reused. For
                // example, choosing RULE_108B twice brings the existing 108B window forward
                // instead of opening a second copy.
                if (m_eTestSeqIEC == IEC_STANDARD_E.IEC_2_47 && m_eTestSeqRule2_47 == rule)
                {
                    m_TestSeqForm.Activate();
                    return;
                }
                else
                {
                    // For a different rule or standard, the old window is closed and the field
                    // cleared before a new one is built. This way a failed or unmapped build
                    // leaves nothing tracked.
                    m_TestSeqForm.Close();
                    m_TestSeqForm = null;
                }
            }

            ShowSetting showForm = null;
            // Rules without a case here fall to default and leave showForm null, so no window
            // opens.
            switch (rule)
            {
                case RUN_2_47_E.RULE_101:
                    showForm = REF_2_47_4_101();
                    break;
                case RUN_2_47_E.RULE_101D:
                    showForm = REF_2_47_4_101D();
                    break;
                case RUN_2_47_E.RULE_102:
                    showForm = REF_2_47_4_102();
                    break;
                case RUN_2_47_E.RULE_104:
                    showForm = REF_2_47_4_104();
                    break;
                case RUN_2_47_E.RULE_104_GAIN_STABILITY:
                    showForm = REF_2_47_4_104_Gain_stability();
                    break;
                case RUN_2_47_E.RULE_107:
                    showForm = REF_2_47_4_107();
                    break;
                case RUN_2_47_E.RULE_108A:
                    showForm = REF_2_47_4_108A();
                    break;
                case RUN_2_47_E.RULE_108B:
                    showForm = REF_2_47_4_108B();
                    break;
                case RUN_2_47_E.RULE_108C:
                    showForm = REF_2_47_4_108C();
                    break;
                case RUN_2_47_E.RULE_109A:
                    showForm = REF_2_47_4_109A();
                    break;
                case RUN_2_47_E.RULE_109B:
                    showForm = REF_2_47_4_109B();
                    break;
                case RUN_2_47_E.RULE_112:
                    showForm = REF_2_47_4_112();
                    break;
                default:
                    break;
            }
            
            // State is recorded only when a window was actually created. After an unmapped rule,
            // m_TestSeqForm stays null, and m_eTestSeqIEC and m_eTestSeqRule2_47 keep their
            // previous values.
            if (showForm != null)
            {
                m_eTestSeqIEC = IEC_STANDARD_E.IEC_2_47;
                m_TestSeqForm = showForm;
                m_eTestSeqRule2_47 = rule;
            }
        }

        /// <summary>
        /// Clears the tracked window reference. Afterwards, the next REF_2_47 call builds a fresh
        /// window instead of activating a closed one.
        /// </summary>
        public void TestSeqFormClosed()
        {
            m_TestSeqForm = null;
        }

        /// <summary>
        /// Runs after this form closes. It restores the SECG defaults, then refreshes the graph
        /// scale of formSECG by passing formSECG as the sender and null event args, and re-enables
        /// the two SECG buttons.
        /// </summary>
        private void ProcedureForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            SECGResetDefault();
            formSECG.UpdateGraphScale(formSECG, null);

            formSECG.btnProcedure.Enabled = true;
            formSECG.btn_secg_YY.Enabled = true;
        }

        /// <summary>
        /// Computes the ratios of the new size to the previous size, then stores the current width
        /// and height. Each Resize event therefore measures against the size seen at the previous
        /// event.
        /// </summary>
        private void Form_Resize(object sender, EventArgs e)
        {
            double xrat = this.Width / this.oldWidth;
            double yrat = this.Height / this.oldHeight;

            this.oldWidth = this.Width;
            this.oldHeight = this.Height;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only on the explicit disposing path, not
            // during finalization; the base Form disposal runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProcedureForm));
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.elementHost3 = new System.Windows.Forms.Integration.ElementHost();
            this.uc2_47Procedure = new ProcedureLib.uc2_47();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.elementHost2 = new System.Windows.Forms.Integration.ElementHost();
            this.uc2_27Procedure = new ProcedureLib.uc2_27();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.uc2_25Procedure = new ProcedureLib.uc2_25();
            this.tcIEC60601 = new System.Windows.Forms.TabControl();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tcIEC60601.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.elementHost3);
            this.tabPage3.Font = new System.Drawing.Font("DFKai-SB", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tabPage3.Location = new System.Drawing.Point(4, 33);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(588, 501);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "IEC60601-2-47:2012";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // elementHost3
            // 
            this.elementHost3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
            | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.elementHost3.Location = new System.Drawing.Point(0, 1);
            this.elementHost3.Name = "elementHost3";
            this.elementHost3.Size = new System.Drawing.Size(588, 498);
            this.elementHost3.TabIndex = 1;
            this.elementHost3.Text = "elementHost3";
            this.elementHost3.Child = this.uc2_47Procedure;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.elementHost2);
            this.tabPage2.Font = new System.Drawing.Font("DFKai-SB", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tabPage2.Location = new System.Drawing.Point(4, 33);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(588, 501);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "IEC60601-2-27:2011";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // elementHost2
            // 
            this.elementHost2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
            | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.elementHost2.Location = new System.Drawing.Point(0, 1);
            this.elementHost2.Name = "elementHost2";
            this.elementHost2.Size = new System.Drawing.Size(588, 498);
            this.elementHost2.TabIndex = 2;
            this.elementHost2.Text = "elementHost2";
            this.elementHost2.Child = this.uc2_27Procedure;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.elementHost1);
            this.tabPage1.Font = new System.Drawing.Font("DFKai-SB", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tabPage1.Location = new System.Drawing.Point(4, 33);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(588, 501);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "IEC60601-2-25:2011";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // elementHost1
            // 
            this.elementHost1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
            | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.elementHost1.Location = new System.Drawing.Point(3, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(585, 498);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.uc2_25Procedure;
            // 
            // tcIEC60601
            // 
            this.tcIEC60601.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
            | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tcIEC60601.Controls.Add(this.tabPage1);
            this.tcIEC60601.Controls.Add(this.tabPage2);
            this.tcIEC60601.Controls.Add(this.tabPage3);
            this.tcIEC60601.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tcIEC60601.Location = new System.Drawing.Point(17, 12);
            this.tcIEC60601.Name = "tcIEC60601";
            this.tcIEC60601.SelectedIndex = 0;
            this.tcIEC60601.Size = new System.Drawing.Size(596, 538);
            this.tcIEC60601.TabIndex = 0;
            // 
            // ProcedureForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(625, 549);
            this.Controls.Add(this.tcIEC60601);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(700, 0);
            this.Name = "ProcedureForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SECG Assistant";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(ProcedureForm_FormClosed);
            this.Load += new System.EventHandler(ProcedureForm_Load);
            this.Resize += new System.EventHandler(Form_Resize);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tcIEC60601.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

#pragma warning restore 1591
