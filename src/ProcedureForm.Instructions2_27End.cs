/*
 * Builds the on-screen instruction windows for the later IEC 60601-2-27 test steps, routes a
 * chosen 2-27 rule to its builder, and runs three 2-47 procedures that drive the signal output.
 * Each 2-27 builder creates a ShowSetting window for this form, sizes and places its title and
 * body text boxes, fills them with text for the current UI culture, shows the window without
 * blocking and returns it. REF_2_27 uses that returned window as the single current instruction
 * window, kept in m_TestSeqForm with the standard and rule it belongs to. Each RUN_2_47 method
 * resets the output, reads its settings from uc2_47Procedure, sets offset, lead and signal
 * parameters, enables the waveform, and blocks on a modal dialog. When the dialog closes, the
 * method turns the output off and resets again.
 */
using System.Drawing;
using System.Drawing.Text;
using System.Threading;
using System.Windows.Forms;

using ProcedureLib;

using AssistantLib;



namespace SingleChannelECG
{
    public partial class ProcedureForm : Form
    {
        /// <summary>
        /// Builds the upper-limit heart-rate instructions for rule CHANNEL_2_27_23. It uses the
        /// same build, fill, show and return sequence as every other 2-27 builder in this file, so
        /// REF_2_27 can treat all builders alike and store whichever window comes back.
        /// </summary>
        private ShowSetting REF_2_27_1_101_15U()
        {
            ShowSetting viewForm;

            // The window is created with this form as its constructor argument, before any text
            // box is touched, so every property set below applies to the new instance.
            viewForm = new ShowSetting(this);
            // Size and location come from the shared m_sTestSeq2Line fields, so every builder that
            // reads them lays out the two boxes the same way. Changing those fields moves all of
            // these windows at once.
            viewForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            viewForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            viewForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            viewForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            // Culture selection is an exact string match on the thread's UI culture name. Only
            // cultures named exactly "zh-Hans" or "zh-Hant" get Chinese text. Any other name,
            // including a specific culture such as zh-CN, falls through to the English branch.
            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                // The embedded "\r\n" splits the title into a clause line and a sub-test line,
                // which is why the title box is sized for two lines.
                viewForm.tboxSECGConfigTitle.Text = "201.12.1.101.15 心律的测量范围和准确度及QRS波检测范围 " +
                    "\r\n心律高限测试";
                viewForm.tboxSECGConfig.Text = "    " +
                    "0) ECG设定为10mm/mV及25mm/s，然后打开工频陷波滤波器 " +
                    "\r\n    1) 选择ECG-27 (1 mV, 300/350BPM (仅成人/两者))信号输出及设定70 ms的QRS间期 " +
                    "\r\n    2) 显示的心律不可低于规格高限 " +
                    "\r\n    3) 针对仅成人使用，改变QRS间期为100/120 ms 并重复 2) " +
                    "\r\n    4) 针对成人及婴幼儿使用，改变QRS间期为40/80/100/120 ms 并重复 2) " +
                    "\r\n    5) 选择ECG-27 (1 mV, [(300/350)+MAX)]/2 BPM)信号输出及设定70 ms的QRS间期 " +
                    "\r\n    6) 显示的心律须在±5BPM内 " +
                    "\r\n    7) 针对仅成人使用，改变QRS间期为100/120 ms 并重复 6) " +
                    "\r\n    8) 针对成人及婴幼儿使用，改变QRS间期为40/80/100/120 ms 并重复 6)";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                viewForm.tboxSECGConfigTitle.Text = "201.12.1.101.15 心律的測量範圍和準確度及QRS波檢測範圍 " +
                    "\r\n心律高限測試";
                viewForm.tboxSECGConfig.Text = "    " +
                    "0) ECG設定為10mm/mV及25mm/s，然後打開工頻陷波濾波器 " +
                    "\r\n    1) 選擇ECG-27 (1 mV, 300/350BPM (僅成人/兩者))信號輸出及設定70 ms的QRS間期 " +
                    "\r\n    2) 顯示的心律不可低於規格高限 " +
                    "\r\n    3) 針對僅成人使用，改變QRS間期為100/120 ms 並重複 2) " +
                    "\r\n    4) 針對成人及嬰幼兒使用，改變QRS間期為40/80/100/120 ms 並重複 2) " +
                    "\r\n    5) 選擇ECG-27 (1 mV, [(300/350)+MAX)]/2 BPM)信號輸出及設定70 ms的QRS間期 " +
                    "\r\n    6) 顯示的心律須在±5BPM內 " +
                    "\r\n    7) 針對僅成人使用，改變QRS間期為100/120 ms 並重複 6) " +
                    "\r\n    8) 針對成人及嬰幼兒使用，改變QRS間期為40/80/100/120 ms 並重複 6)";
            }
            else
            {
                // The English body has its own wording and step numbering, separate from the two
                // Chinese bodies, so a change to one branch does not carry over to the others.
                viewForm.tboxSECGConfigTitle.Text = "201.12.1.101.15 Heart rate range, accuracy, and QRS detection range" +
            "\r\nUpper Limit Test";
                // Lines inside the body begin with "\r\n" plus leading spaces, which keeps the
                // continuation text indented under each numbered step when the text box wraps by
                // line breaks.
                viewForm.tboxSECGConfig.Text = " 1) For adult use, Select ECG-27 1 mV, 300 BPM and then [(300+specified max. HR)/2] as output " +
                    "\r\n      and set QRS Duration as 70/120 ms  " +
                    "\r\n 2) Measure lead I or II, The displayed heart rate shall not be less than the specified upper  " +
                    "\r\n      limit of the display range. " +
                    "\r\n 3) For Neonatal/Paediatric use, Select ECG-27 1 mV, 350 BPM and then [(350+specified max. HR)/2]  " +
                    "\r\n      as output and set QRS Duration as 40/120 ms and repeat 2).\r\n";
            }

            // Show is non-modal, so control returns to the caller at once while the window stays
            // open beside the main form. The caller keeps the returned reference so it can later
            // activate or close this window.
            viewForm.Show();
            return (viewForm);
        }

        /// <summary>
        /// Builds the heart-rate accuracy instructions for rule CHANNEL_2_27_24. Layout and culture
        /// selection match the other builders; only the title's second line and the step text
        /// differ.
        /// </summary>
        private ShowSetting REF_2_27_1_101_15A()
        {
            ShowSetting viewForm;

            viewForm = new ShowSetting(this);
            viewForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            viewForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            viewForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            viewForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                viewForm.tboxSECGConfigTitle.Text = "201.12.1.101.15 心律的测量范围和准确度及QRS波检测范围" +
                    "\r\n心律准确度";
                viewForm.tboxSECGConfig.Text = "    " +
                    "0) 请指定测是间期为5, 10, 15或20秒 " +
                    "\r\n    1) 选择ECG-27 (0.5 mV, 30BPM)信号输出及设定70/40 ms (仅成人/两者)的QRS间期 " +
                    "\r\n    2) 医疗设备显示的心律须在±10%或±5BPM中较大者内 " +
                    "\r\n    3) 针对仅成人使用，改变QRS间期为100/120 ms，或80/120 ms 为针对两者使用，然后重复 2) " +
                    "\r\n    4) 改变振幅为1.0/2.0/5.0 mV，并重复 1)~3) " +
                    "\r\n    5) 针对仅成人使用，改变心律为 60/120/180/200 BPM，或 60/120/180/250 BPM 为针对两者使用，然后重复 1)~4)";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                viewForm.tboxSECGConfigTitle.Text = "201.12.1.101.15 心律的測量範圍和準確度及QRS波檢測範圍" +
                    "\r\n心律準確度";
                viewForm.tboxSECGConfig.Text = "    " +
                    "0) 請指定測是間期為5, 10, 15或20秒 " +
                    "\r\n    1) 選擇ECG-27 (0.5 mV, 30BPM)信號輸出及設定70/40 ms (僅成人/兩者)的QRS間期 " +
                    "\r\n    2) 醫療設備顯示的心律須在±10%或±5BPM中較大者內 " +
                    "\r\n    3) 針對僅成人使用，改變QRS間期為100/120 ms，或80/120 ms 為針對兩者使用，然後重複 2) " +
                    "\r\n    4) 改變振幅為1.0/2.0/5.0 mV，並重複 1)~3) " +
                    "\r\n    5) 針對僅成人使用，改變心律為 60/120/180/200 BPM，或 60/120/180/250 BPM 為針對兩者使用，然後重複 1)~4)";
            }
            else
            {
                viewForm.tboxSECGConfigTitle.Text = "201.12.1.101.15 Heart rate range, accuracy, and QRS detection range" +
            "\r\nHR Accuracy";
                // The English body lists the test interval as any of 5 to 60 seconds in steps of
                // 5. The Chinese bodies list 5, 10, 15 or 20 seconds, so the choices shown depend
                // on the culture branch.
                viewForm.tboxSECGConfig.Text = " 1) Please specify the test interval as 5 or 10/15/20/25/30/35/40/45/50/55/60 seconds." +
                    "\r\n 2) For adult use, select Auto Heart Rate Testing, HR 10/60/120/180/200 bpm, QRS Amplitude 0.5/1/2/5 mV, " +
                    "\r\n      QRS duration 70/100/120 ms." +
                    "\r\n 3) For every (5//10/15/20/25/30…) s interval, measure lead I or II, the displayed heart rate " +
                    "\r\n      shall be within ± 10 % or ± 5 BPM, whichever is greater." +
                    "\r\n 4) For neonatal/paediatric use, select Auto Heart Rate Testing, HR 10/60/120/180/250 bpm, " +
                    "\r\n      QRS Amplitude 0.5/1/2/5 mV, QRS duration 40/80/120 ms. Repeat 3)\r\n";
            }

            viewForm.Show();
            return (viewForm);
        }

        /// <summary>
        /// Builds the "shall not count heart rate" instructions for rule CHANNEL_2_27_25. There are
        /// two signal cases: a 0.15 mV signal with wide QRS durations, and a 1 mV signal with a 10
        /// ms QRS. In both, the device under test must not report a rate.
        /// </summary>
        private ShowSetting REF_2_27_1_101_15N()
        {
            ShowSetting viewForm;

            viewForm = new ShowSetting(this);
            viewForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            viewForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            viewForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            viewForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                viewForm.tboxSECGConfigTitle.Text = "201.12.1.101.15 心律的测量范围和准确度及QRS波检测范围" +
                    "\r\n不应计算心律";
                viewForm.tboxSECGConfig.Text = "    " +
                    "0) ECG设定为10mm/mV及25mm/s，然后打开工频陷波滤波器 " +
                    "\r\n    1) 选择ECG-27 (0.15 mV, 30BPM)信号输出及设定70 ms的QRS间期 " +
                    "\r\n    2) 待测医疗设备不可计算心律 " +
                    "\r\n    3) 改变QRS间期为100/120/200 ms， 并重复 2) " +
                    "\r\n    4) 改变心律为60/120/180/200 BPM， 并重复 1)~3) " +
                    "\r\n    5) 选择ECG-27 (1 mV, 30BPM)信号输出及设定10 ms的QRS间期 " +
                    "\r\n    6) 待测医疗设备不可计算心律 " +
                    "\r\n    7) 改变心律为60/120/180/200 BPM， 并重复 5)~6)";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                viewForm.tboxSECGConfigTitle.Text = "201.12.1.101.15 心律的測量範圍和準確度及QRS波檢測範圍" +
                    "\r\n不應計算心律";
                viewForm.tboxSECGConfig.Text = "    " +
                    "0) ECG設定為10mm/mV及25mm/s，然後打開工頻陷波濾波器 " +
                    "\r\n    1) 選擇ECG-27 (0.15 mV, 30BPM)信號輸出及設定70 ms的QRS間期 " +
                    "\r\n    2) 待測醫療設備不可計算心律 " +
                    "\r\n    3) 改變QRS間期為100/120/200 ms， 並重複 2) " +
                    "\r\n    4) 改變心律為60/120/180/200 BPM， 並重複 1)~3) " +
                    "\r\n    5) 選擇ECG-27 (1 mV, 30BPM)信號輸出及設定10 ms的QRS間期 " +
                    "\r\n    6) 待測醫療設備不可計算心律 " +
                    "\r\n    7) 改變心律為60/120/180/200 BPM， 並重複 5)~6)";
            }
            else
            {
                viewForm.tboxSECGConfigTitle.Text = "201.12.1.101.15 Heart rate range, accuracy, and QRS detection range" +
               "\r\nShall not count HR";
                // In the English wording every step outputs to RA, and all listed rates are packed
                // into one line instead of separate repeat steps.
                viewForm.tboxSECGConfig.Text = " 1) Select ECG-27 0.15 mV , 30/60/120/180/200 BPM, QRS 70/100/120 ms as output to RA " +
                    "\r\n 2) The under test ECG shall not count the heart rate. " +
                    "\r\n 3) Select ECG-27 1 mV, 30/60/120/180/200 BPM, QRS 10ms as output to RA, repeat 2). \r\n";
            }

            viewForm.Show();
            return (viewForm);
        }

        /// <summary>
        /// Builds the mains-noise heart-rate instructions for rule CHANNEL_2_27_26. The steps refer
        /// to the mains-noise option under special functions, so the window is meant to be read
        /// while that option is set on the main form.
        /// </summary>
        private ShowSetting REF_2_27_1_101_15S()
        {
            ShowSetting viewForm;

            viewForm = new ShowSetting(this);
            viewForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            viewForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            viewForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            viewForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                viewForm.tboxSECGConfigTitle.Text = "201.12.1.101.15 心律的测量范围和准确度及QRS波检测范围" +
                    "\r\n迭加0.1 mV工频噪声";
                // The quoted option name inside the step is written with escaped double quotes so
                // it shows as literal quote marks in the text box.
                viewForm.tboxSECGConfig.Text = "    " +
                    "0) ECG设定为10mm/mV及25mm/s，然后打开工频陷波滤波器 " +
                    "\r\n    1) 勾选特殊功能中的\"工频频率 50/60Hz，工频噪声 0.1 mV\" " +
                    "\r\n    2) 选择ECG-27 (1 mV, 30BPM)信号输出 " +
                    "\r\n    3) 显示的心律须在±10%或±5BPM中较大者内 " +
                    "\r\n    4) 改变心律为60/120/180/200 BPM， 并重复 3)";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                viewForm.tboxSECGConfigTitle.Text = "201.12.1.101.15 心律的測量範圍和準確度及QRS波檢測範圍" +
                    "\r\n迭加0.1 mV工頻雜訊";
                viewForm.tboxSECGConfig.Text = "    " +
                    "0) ECG設定為10mm/mV及25mm/s，然後打開工頻陷波濾波器 " +
                    "\r\n    1) 勾選特殊功能中的\"工頻頻率 50/60Hz，工頻雜訊 0.1 mV\" " +
                    "\r\n    2) 選擇ECG-27 (1 mV, 30BPM)信號輸出 " +
                    "\r\n    3) 顯示的心律須在±10%或±5BPM中較大者內 " +
                    "\r\n    4) 改變心律為60/120/180/200 BPM， 並重複 3)";
            }
            else
            {
                viewForm.tboxSECGConfigTitle.Text = "201.12.1.101.15 Heart rate range, accuracy, and QRS detection range" +
               "\r\nSuperimpose 0.1mV mains frequency noise";
                viewForm.tboxSECGConfig.Text = " 1) Turn on the line frequency notch filter. " +
                    "\r\n 2) Select mains frequency 50 ro60 Hz, and check Mains Noise (50/60Hz) to 0.1 mVpp in Special functions  " +
                    "\r\n 3) Select ECG-27 1 mV, QRS 100ms, 30/60/120/180 BPM as output to RA " +
                    "\r\n 4) The displayed heart rate shall be within ± 10 % or ± 5 BPM, whichever is greater. \r\n";
            }

            viewForm.Show();
            return (viewForm);
        }

        /// <summary>
        /// Builds the channel-height instructions for rule CHANNEL_2_27_27. The titles have no
        /// "\r\n", so the title box shows one line even though it uses the shared two-line size.
        /// </summary>
        private ShowSetting REF_2_27_1_101_16()
        {
            ShowSetting viewForm;

            viewForm = new ShowSetting(this);
            viewForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            viewForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            viewForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            viewForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                viewForm.tboxSECGConfigTitle.Text = "201.12.1.101.16 波道高及纵横比 - 波道高";
                viewForm.tboxSECGConfig.Text = "    " +
                    "1) 输入满格电压为 F mm, 则 Vp-v= 0.1 x F x 0.8 当导联线 RA 输出电压 " +
                    "\r\n    2) 选择测试波形为三角波或正弦波, 和测试频率(1 ~ 40Hz) " +
                    "\r\n    3) 输出振幅为 Vp-v mV, 所选择的波形和频率之测试讯号，测量导联 II 垂直满格 " +
                    "\r\n    4) 填入垂直满格 R mm, A = (F - (R-F)) x 0.1 mV) 当导联线输出电压 " +
                    "\r\n    5) 输出振幅为 A mV, 所选择的波形和频率之测试讯号 " +
                    "\r\n    6) 测量导联 II Vpp, 确认通过条件 " +
                    "\r\n    7) 改变输出导联线为 LA/LL/V1 ~ V6 " +
                    "\r\n    8) 重复 3) ~ 7) (测量导联 I, III, V1 ~ V6)";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                viewForm.tboxSECGConfigTitle.Text = "201.12.1.101.16 波道高及縱橫比 - 波道高";
                viewForm.tboxSECGConfig.Text = "    " +
                    "1) 輸入滿格電壓為 F mm, 則 Vp-v= 0.1 x F x 0.8 當導聯線 RA 輸出電壓 " +
                    "\r\n    2) 選擇測試波形為三角波或正弦波, 和測試頻率(1 ~ 40Hz) " +
                    "\r\n    3) 輸出振幅為 Vp-v mV, 所選擇的波形和頻率之測試訊號，測量導聯 II 垂直滿格 " +
                    "\r\n    4) 填入垂直满格 R mm, A = (F - (R-F)) x 0.1 mV) 當導聯線輸出電壓 " +
                    "\r\n    5) 輸出振幅為 A mV, 所選擇的波形和頻率之測試訊號 " +
                    "\r\n    6) 測量導聯 II Vpp, 確認通過條件 " +
                    "\r\n    7) 改變輸出導聯線為 LA/LL/V1 ~ V6 " +
                    "\r\n    8) 重複 3) ~ 7) (測量導聯 I, III, V1 ~ V6)";
            }
            else
            {
                viewForm.tboxSECGConfigTitle.Text = "201.12.1.101.16 Channel height and aspect ratio - Channel Height";
                // Worked example from the text: a full channel height R of 40 mm gives an output
                // of 0.1 × 40 = 4 mV, which the operator then adjusts with Amplitude until lead II
                // shows exactly R mm.
                viewForm.tboxSECGConfig.Text = " 1) Input display the expected full channel height in mm as R (e.g. 40mm) " +
                    "\r\n 2) Select “Triangle” or “Sine” wave " +
                    "\r\n 3) Output selected triangle or sine and frequency (1 to 40 Hz range, default 10 Hz), (0.1 * R) mV (e.g. 4 mV) to RA " +
                    "\r\n 4) Push “Test” button, adjust “Amplitude” until lead II display the expected full channel height R mm " +
                    "\r\n 5) The expected full channel height is R mm " +
                    "\r\n 6) Confirm the R mm is within the pass criteria " +
                    "\r\n 7) Repeat for all leads (LA/LL/V1 to V6 if available)";
            }

            viewForm.Show();
            return (viewForm);
        }

        /// <summary>
        /// Builds the aspect-ratio half of the channel-height test for rule CHANNEL_2_27_29. A 1
        /// Hz, 1 mV wave is measured as height A over one-cycle length B. For example, at 10 mm/mV
        /// and 25 mm/s the wave is 10 mm high and 25 mm long, and 10/25 = 0.4 falls inside 0.4 ±
        /// 0.08.
        /// </summary>
        private ShowSetting REF_2_27_1_101_16_AR()
        {
            ShowSetting viewForm;

            viewForm = new ShowSetting(this);
            viewForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            viewForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            viewForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            viewForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                viewForm.tboxSECGConfigTitle.Text = "201.12.1.101.16 波道高及纵横比 - 纵横比";
                viewForm.tboxSECGConfig.Text = "    " +
                    "1) ECG设定为10mm/mV及25mm/s " +
                    "\r\n    2) 使用三角波 (1Hz, 1 mV)测量纵横比。先测量信号振幅 A mm p-v，然后测量波形一整个周期的长度 B mm， " +
                    "\r\n       A/B的值须为(0.4± 0.08) s/mV " +
                    "\r\n    3) 改变输出导联为 LA/LL/V1 ~ V6 并重复 2) ~ 3)";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                viewForm.tboxSECGConfigTitle.Text = "201.12.1.101.16 波道高及縱橫比 - 縱橫比";
                viewForm.tboxSECGConfig.Text = "    " +
                    "1) ECG設定為10mm/mV及25mm/s " +
                    "\r\n    2) 使用三角波 (1Hz, 1 mV)測量縱橫比。先測量信號振幅 A mm p-v，然後測量波形一整個週期的長度 B mm， " +
                    "\r\n       A/B的值須為(0.4± 0.08) s/mV " +
                    "\r\n    3) 改變輸出導聯為 LA/LL/V1 ~ V6 並重複 2) ~ 3)";
            }
            else
            {
                viewForm.tboxSECGConfigTitle.Text = "201.12.1.101.16 Channel height and aspect ratio - Aspect Ratio";
                viewForm.tboxSECGConfig.Text = " 1) Setup ECG to 10mm/mV and 25mm/s " +
                    "\r\n 2) Output 1Hz, 1 mV peak-to-valley sine or triangle wave. " +
                    "\r\n 3) Measure the amplitude of the displayed signal (A) in mm peak-to-valley. Measure the " +
                    "\r\n    length (B) in mm along the display for one complete waveform cycle. The ratio A/B " +
                    "\r\n    must be 0.4 ± 0.08";
            }

            viewForm.Show();
            return (viewForm);
        }

        /// <summary>
        /// Builds the irregular-rhythm heart-rate instructions for rule CHANNEL_4B_1. Unlike the
        /// builders above, it has no culture branch: the title and body are always the English text
        /// below, whatever the UI culture.
        /// </summary>
        private ShowSetting REF_2_27_201_7_9_2_9_101b_4()
        {
            ShowSetting viewForm;

            viewForm = new ShowSetting(this);
            // The widths and heights here are fixed pixel values of 685 by 45 for the title and
            // 685 by 305 for the body. The locations still come from the shared fields, so these
            // windows line up with the others but have their own size.
            viewForm.tboxSECGConfigTitle.Size = new Size(685, 45);
            viewForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            viewForm.tboxSECGConfig.Size = new Size(685, 305);
            viewForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            LanguageSet.GetLang().ToString();

            viewForm.tboxSECGConfigTitle.Text = "201.7.9.2.9.101 b), 4) Heart rate meter accuracy and response to irregular rhythm";
            viewForm.tboxSECGConfig.Text = "    " +
                "1) Allow under test ECG has at least 20 s stabilization period. " +
                "\r\n    2) Select LA and special waveform, AAMI 3A /B/C/D– IEC A1/2/3/4 as test output signal." +
                "\r\n    3) Measure lead I and record the indicated heart rate. " +
                "\r\n    4) Compare with pass criterion.";

            viewForm.Show();
            return (viewForm);
        }

        /// <summary>
        /// Builds the rate-change response-time instructions for rule CHANNEL_4B_2. The text is
        /// English only. Its body is the longest in the file at eleven steps, hence the larger
        /// fixed box of 720 by 340.
        /// </summary>
        private ShowSetting REF_2_27_201_7_9_2_9_101b_5()
        {
            ShowSetting viewForm;

            viewForm = new ShowSetting(this);
            // The title is widened to 720 here to match the wider body box set two lines below.
            viewForm.tboxSECGConfigTitle.Size = new Size(720, 45);
            viewForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            viewForm.tboxSECGConfig.Size = new Size(720, 340);
            viewForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            LanguageSet.GetLang().ToString();

            viewForm.tboxSECGConfigTitle.Text = "201.7.9.2.9.101 b), 5) Response time of heart rate meter to change in heart rate";
            // Worked example of the threshold in the steps: with X = 80 and Y = 120, A = 0.37 × 80
            // + 0.63 × 120 = 29.6 + 75.6 = 105.2 BPM. The timed interval runs from the rate change
            // to the first displayed rate at or above that value.
            viewForm.tboxSECGConfig.Text = "    " +
                "1) Select LA and ECG-27 (1 mV, 80 BPM, QRS 100 ms, T wave 0.2 mV) as test output signal " +
                "\r\n    2) Measure lead I and record the indicated heart rate as X BPM.." +
                "\r\n    3) Change to 120 BPM, measure lead I and record the indicated heart rate as Y BPM. " +
                "\r\n    4) Calculate A BPM= 0.37X + 0.63Y. " +
                "\r\n    5) Change to 80 BPM, wait for 20 s.," +
                "\r\n    6) Change to 120 BPM, measure lead I, Time the interval from the rate change to the first " +
                "\r\n         displayed heart rate equal to or greater than A BPM. This time, interval shall agree " +
                "\r\n         with the manufacturer's disclosed value." +
                "\r\n    7) Change to 80 BPM, wait for 20 s. Measure lead I and record the indicated heart rate as X BPM. " +
                "\r\n    8) Change to 40 BPM, measure lead I and record the indicated heart rate as Y BPM. " +
                "\r\n    9) Calculate A BPM= 0.37X + 0.63Y. " +
                "\r\n   10) Change to 80 BPM, wait for 20 s." +
                "\r\n   11) Change to 40 BPM, measure lead I, Time the interval from the rate change to the first " +
                "\r\n         displayed. heart rate equal to or greater than A BPM. This time, interval shall agree " +
                "\r\n         with the manufacturer's disclosed value." +
                "\r\n";

            viewForm.Show();
            return (viewForm);
        }

        /// <summary>
        /// Builds the tachycardia alarm-time instructions for rule CHANNEL_4B_3. The text is
        /// English only and uses the same fixed 685-pixel layout as the irregular-rhythm builder.
        /// </summary>
        private ShowSetting REF_2_27_201_7_9_2_9_101b_6()
        {
            ShowSetting viewForm;

            viewForm = new ShowSetting(this);
            viewForm.tboxSECGConfigTitle.Size = new Size(685, 45);
            viewForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            viewForm.tboxSECGConfig.Size = new Size(685, 305);
            viewForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            LanguageSet.GetLang().ToString();

            viewForm.tboxSECGConfigTitle.Text = "201.7.9.2.9.101 b), 6) Time to alarm for tachycardia";
            viewForm.tboxSECGConfig.Text = "    " +
                "1) Set the upper alarm limit closest to 100 BPM, and the lower alarm limit" +
                "\r\n         closest to 60 BPM. " +
                "\r\n    2) Select LA and special waveform, AAMI 4A - IECB1 " +
                "\r\n         (AAMI 4A – IEC B1 x2, AAMI 4A – IEC B1 /2, AAMI 4B – IEC B2, AAMI 4B – IEC B2 x2,." +
                "\r\n         AAMI 4B – IEC B2 /2) as test output." +
                "\r\n    3) Wait for abnormal signal start. " +
                "\r\n    4) Measure lead I: When the alarm is activated, push the Stop Count button," +
                "\r\n         Measure the time interval until. The time interval shall not exceed " +
                "\r\n         the manufacturer's disclosed value.";

            viewForm.Show();
            return (viewForm);
        }

        /// <summary>
        /// Builds the tall T-wave rejection instructions for rule CHANNEL_2_27_30. It combines the
        /// fixed 685 by 305 layout with the three-way culture branch used by the shared-layout
        /// builders.
        /// </summary>
        private ShowSetting REF_2_27_1_101_17()
        {
            ShowSetting viewForm;

            viewForm = new ShowSetting(this);
            viewForm.tboxSECGConfigTitle.Size = new Size(685, 45);
            viewForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            viewForm.tboxSECGConfig.Size = new Size(685, 305);
            viewForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                viewForm.tboxSECGConfigTitle.Text = "201.12.1.101.17 抑制高 T波能力";
                viewForm.tboxSECGConfig.Text = "    " +
                    "1) 选择RA,LA,LL,V1,V2,V3,V4,V5,V6当导联线输出 " +
                    "\r\n    2) 选择ECG-27 (1 mV, 90 BPM)信号输出 " +
                    "\r\n    3) 设定T波振幅为0.4/0.5/0.6/0.7/0.8/0.9/1.0 mV " +
                    "\r\n    4) 测量相对应导联II,I,III,V1~V6查看是否通过";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                viewForm.tboxSECGConfigTitle.Text = "201.12.1.101.17 抑制高 T波能力";
                viewForm.tboxSECGConfig.Text = "    " +
                    "1) 選擇RA,LA,LL,V1,V2,V3,V4,V5,V6當導聯線輸出 " +
                    "\r\n    2) 選擇ECG-27 (1 mV, 90 BPM)信號輸出 " +
                    "\r\n    3) 設定T波振幅為0.4/0.5/0.6/0.7/0.8/0.9/1.0 mV " +
                    "\r\n    4) 測量相對應導聯II,I,III,V1~V6查看是否通過";
            }
            else
            {
                viewForm.tboxSECGConfigTitle.Text = "201.12.1.101.17 Tall T-wave rejection capability";
                // The English steps ask for the declared maximum T-wave amplitude X first and
                // drive a single lead (LA). The Chinese steps instead sweep a fixed list of T-wave
                // amplitudes across all lead wires.
                viewForm.tboxSECGConfig.Text = " 1) Input the T wave maximum declared amplitude as X mV" +
                    "\r\n 2) Select ECG-27 1mV, 80bpm, QRS 100ms and T wave X mV" +
                    "\r\n 3) Select LA as the output lead wire" +
                    "\r\n 4) Verify the indicated heart rate is 80bpm ±10%\r\n";
            }

            viewForm.Show();
            return (viewForm);
        }

        /// <summary>
        /// Opens the instruction window for one 2-27 rule and keeps at most one such window open.
        /// It first checks the licence, then either reactivates the current window or closes it.
        /// Next it calls the builder that matches the rule, and finally records the new window
        /// together with its standard and rule.
        /// </summary>
        private void REF_2_27(RUN_2_27_E rule)
        {
            ShowSetting viewForm;

            // CHANNEL_2_27_3 is exempt from the licence check, so its instructions open even
            // without the IEC60601_2_27 feature. Every other rule needs the licence checkout to
            // succeed.
            if ((!AssistantLicence.CheckoutLicence(AssistantFeature_E.IEC60601_2_27)) &&
                (rule != RUN_2_27_E.CHANNEL_2_27_3))
            {
                AssistantActiveDlg dlgPassword;

                // The activation dialog is modal. Cancelling it closes this whole procedure form,
                // while any other result just leaves the form open.
                dlgPassword = new AssistantActiveDlg(false);
                if (DialogResult.Cancel == dlgPassword.ShowDialog())
                {
                    this.Close();
                }
                // The method returns after the dialog whatever its result, so no instruction
                // window opens on this call. After a successful activation, the rule has to be
                // chosen again.
                return;
            }

            // All three conditions have to match for reuse: a window exists, it belongs to
            // IEC_2_27, and it was opened for the same rule. Choosing the same rule twice
            // therefore brings the existing window to the front instead of building a second one.
            if (m_TestSeqForm != null)
            {
                if ((m_eTestSeqIEC == IEC_STANDARD_E.IEC_2_27) &&
                        (m_eTestSeqRule2_27 == rule))
                {
                    m_TestSeqForm.Activate();
                    return;
                }
                else
                {
                    // A window for a different rule or standard is closed and the reference
                    // cleared before the new one is built. This keeps the single-window rule even
                    // if the switch below finds no builder.
                    m_TestSeqForm.Close();
                    m_TestSeqForm = null;
                }
            }

            viewForm = null;
            // The cases map rule values to builder methods one to one. The numbering has gaps, so
            // any rule value without a case goes to the default branch and opens nothing.
            switch (rule)
            {
                case RUN_2_27_E.CHANNEL_2_27_3:
                    viewForm = REF_2_27_1_101_1();
                    break;

                case RUN_2_27_E.CHANNEL_2_27_5:
                    viewForm = REF_2_27_1_101_2();
                    break;

                case RUN_2_27_E.CHANNEL_2_27_7:
                    viewForm = REF_2_27_1_101_3();
                    break;

                case RUN_2_27_E.CHANNEL_2_27_9:
                    viewForm = REF_2_27_1_101_5();
                    break;

                case RUN_2_27_E.CHANNEL_2_27_10:
                    viewForm = REF_2_27_1_101_6A();
                    break;

                case RUN_2_27_E.CHANNEL_2_27_11:
                    viewForm = REF_2_27_1_101_6B();
                    break;

                case RUN_2_27_E.CHANNEL_2_27_12:
                    viewForm = REF_2_27_1_101_7();
                    break;

                case RUN_2_27_E.CHANNEL_2_27_13:
                    viewForm = REF_2_27_1_101_8A1();
                    break;

                case RUN_2_27_E.CHANNEL_2_27_14:
                    viewForm = REF_2_27_1_101_8A2();
                    break;

                case RUN_2_27_E.CHANNEL_2_27_15:
                    viewForm = REF_2_27_1_101_8B();
                    break;

                case RUN_2_27_E.CHANNEL_2_27_16:
                    viewForm = REF_2_27_1_101_9();
                    break;

                case RUN_2_27_E.CHANNEL_2_27_17:
                    viewForm = REF_2_27_1_101_11();
                    break;

                case RUN_2_27_E.CHANNEL_2_27_18:
                    viewForm = REF_2_27_1_101_12();
                    break;

                case RUN_2_27_E.CHANNEL_2_27_19:
                    viewForm = REF_2_27_1_101_13();
                    break;

                case RUN_2_27_E.CHANNEL_2_27_21:
                    viewForm = REF_2_27_1_101_14();
                    break;

                case RUN_2_27_E.CHANNEL_2_27_22:
                    viewForm = REF_2_27_1_101_15L();
                    break;

                case RUN_2_27_E.CHANNEL_2_27_23:
                    viewForm = REF_2_27_1_101_15U();
                    break;

                case RUN_2_27_E.CHANNEL_2_27_24:
                    viewForm = REF_2_27_1_101_15A();
                    break;

                case RUN_2_27_E.CHANNEL_2_27_25:
                    viewForm = REF_2_27_1_101_15N();
                    break;

                case RUN_2_27_E.CHANNEL_2_27_26:
                    viewForm = REF_2_27_1_101_15S();
                    break;

                case RUN_2_27_E.CHANNEL_2_27_27:
                    viewForm = REF_2_27_1_101_16();
                    break;

                case RUN_2_27_E.CHANNEL_2_27_29:
                    viewForm = REF_2_27_1_101_16_AR();
                    break;

                case RUN_2_27_E.CHANNEL_2_27_30:
                    viewForm = REF_2_27_1_101_17();
                    break;

                case RUN_2_27_E.CHANNEL_4B_1:
                    viewForm = REF_2_27_201_7_9_2_9_101b_4();
                    break;

                case RUN_2_27_E.CHANNEL_4B_2:
                    viewForm = REF_2_27_201_7_9_2_9_101b_5();
                    break;

                case RUN_2_27_E.CHANNEL_4B_3:
                    viewForm = REF_2_27_201_7_9_2_9_101b_6();
                    break;

                // With a null window nothing is recorded, and m_eTestSeqIEC and m_eTestSeqRule2_27
                // keep the values from before. Since m_TestSeqForm is already null at this point,
                // the reuse test above cannot match on those stale values.
                default:
                    viewForm = null;
                    break;
            }
            // The tracking fields are updated only after a window has been built. A later call to
            // REF_2_27 then compares against the rule that is actually on screen.
            if (viewForm != null)
            {
                m_eTestSeqIEC = IEC_STANDARD_E.IEC_2_27;
                m_TestSeqForm = viewForm;
                m_eTestSeqRule2_27 = rule;
            }
        }

        /// <summary>
        /// Runs procedure 4.101 with a triangle wave. The settings are DC offset, lead and
        /// amplitude from uc2_47Procedure, a fixed rate, and a display channel height chosen from
        /// the amplitude. The method blocks until the run dialog closes and leaves the output off
        /// and reset on the way out.
        /// </summary>
        private void RUN_2_47_4_101()
        {
            int _nDCOffset;
            LEAD_E _eLead;
            double _fAmp;
            double _fEntHR;
            DISPLAY _eDisplayChannelHeight;
            RunDlg2_47_4_101 _dlgECG;

            // The reset comes first so that no setting left by an earlier procedure is still in
            // effect when the new offset, lead and parameters are applied.
            set_to_initial_value();
            // The offset is read once and used twice: it is applied to the output here and passed
            // to the dialog below, so both see the same value.
            _nDCOffset = uc2_47Procedure.Get4_101DCOffset();
            DCOffsetSetting(false, false, _nDCOffset);

            _eLead = uc2_47Procedure.Get4_101Lead();
            SECGOutputLeadSelect(_eLead);
            _fAmp = uc2_47Procedure.Get4_101Amplitude();
            // SetParameter's third argument below is this value times 60 cast to int. For 10.4
            // that gives 624, in the same way the D variant's 6.25 gives its commented 375 BPM.
            _fEntHR = 10.400000;
            SetParameter((decimal)_fAmp, 1, (int)(_fEntHR * 60));
            // The output is enabled only after offset, lead and parameters have been set, so the
            // first waveform sent out already has the intended settings.
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.TRIANGLE);

            // Amplitude bands: below 2 picks the 02 channel height, from 2 up to but not including
            // 4 picks 04, and 4 or more picks 10. For example, 1.5 gives 02, 2.0 and 3.99 give 04,
            // and 4.0 gives 10.
            if (_fAmp < 2)
            {
                _eDisplayChannelHeight = DISPLAY.CHANNEL_HEIGHT_02_MV;
            }
            else if (_fAmp < 4)
            {
                _eDisplayChannelHeight = DISPLAY.CHANNEL_HEIGHT_04_MV;
            }
            else
            {
                _eDisplayChannelHeight = DISPLAY.CHANNEL_HEIGHT_10_MV;
            }

            // The final false argument is the only constructor difference from the D variant,
            // which passes true with its own settings.
            _dlgECG = new RunDlg2_47_4_101(this,
                                                  _fAmp,
                                                  _fEntHR,
                                                  _nDCOffset,
                                                  _eLead,
                                                  _eDisplayChannelHeight,
                                                  false);
            {
                Point newLoc;

                // The dialog takes its horizontal position from formSECG, and its vertical
                // position is pinned to 35 pixels from the top of the screen.
                newLoc = formSECG.Location;
                newLoc.Y = 35;
                // Windows Forms applies an explicitly set Location only when StartPosition is
                // Manual. Without this line, the position set next would be overridden by the
                // default start position.
                _dlgECG.StartPosition = FormStartPosition.Manual;
                _dlgECG.Location = newLoc;
            }
            // ShowDialog blocks here until the operator closes the run dialog. The generator keeps
            // producing the triangle wave for that whole time.
            _dlgECG.ShowDialog();
            // A form shown with ShowDialog is hidden rather than disposed when it closes, so it is
            // disposed explicitly here.
            _dlgECG.Dispose();
            // The output is switched off before the second reset, so the signal stops as soon as
            // the dialog is done.
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            set_to_initial_value();
        }

        /// <summary>
        /// Runs the D form of procedure 4.101. It follows the same steps and amplitude banding as
        /// RUN_2_47_4_101, but reads the _D settings, uses a faster fixed rate and passes true to
        /// the run dialog.
        /// </summary>
        private void RUN_2_47_4_101_D()
        {
            int _nDCOffset;
            LEAD_E _eLead;
            double _fAmp;
            double _fEntHR;
            DISPLAY _eDisplayChannelHeight;
            RunDlg2_47_4_101 _dlgECG;

            set_to_initial_value();
            _nDCOffset = uc2_47Procedure.Get4_101_D_DCOffset();
            DCOffsetSetting(false, false, _nDCOffset);

            _eLead = uc2_47Procedure.Get4_101_D_Lead();
            SECGOutputLeadSelect(_eLead);
            _fAmp = uc2_47Procedure.Get4_101_D_Amplitude();
            // 6.25 is exact in binary floating point, so 6.25 × 60 gives exactly 375 with no
            // rounding in the int cast below.
            _fEntHR = 6.25; //375 BPM
            SetParameter((decimal)_fAmp, 1, (int)(_fEntHR * 60));
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.TRIANGLE);

            if (_fAmp < 2)
            {
                _eDisplayChannelHeight = DISPLAY.CHANNEL_HEIGHT_02_MV;
            }
            else if (_fAmp < 4)
            {
                _eDisplayChannelHeight = DISPLAY.CHANNEL_HEIGHT_04_MV;
            }
            else
            {
                _eDisplayChannelHeight = DISPLAY.CHANNEL_HEIGHT_10_MV;
            }

            // The last argument true marks this run as the D variant for the shared
            // RunDlg2_47_4_101. Amplitude, rate, offset, lead and channel height are passed
            // through unchanged.
            _dlgECG = new RunDlg2_47_4_101(this,
                                                  _fAmp,
                                                  _fEntHR,
                                                  _nDCOffset,
                                                  _eLead,
                                                  _eDisplayChannelHeight,
                                                  true);
            {
                Point newLoc;

                newLoc = formSECG.Location;
                newLoc.Y = 35;
                _dlgECG.StartPosition = FormStartPosition.Manual;
                _dlgECG.Location = newLoc;
            }
            _dlgECG.ShowDialog();
            _dlgECG.Dispose();
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            set_to_initial_value();
        }

        /// <summary>
        /// Runs procedure 4.102 with a sine wave. The chosen case sets both the DC offset and the
        /// input impedance, while lead, amplitude, frequency and display height are the same for
        /// every case.
        /// </summary>
        private void RUN_2_47_4_102()
        {
            OPT_2_47_4_102_E _caseOpt;
            int _nDCOffset;
            LEAD_E _eLead;
            bool _Z10MOhm;
            RunDlg2_47_4_102 _2_47_4_102;

            set_to_initial_value();
            _caseOpt = uc2_47Procedure.Get4_102Opt();
            // PVMA gives a +300 offset and NVMA gives -300. Every other case, including PURE, gets
            // 0.
            switch (_caseOpt)
            {
                case OPT_2_47_4_102_E.PVMA:
                    _nDCOffset = 300;
                    break;

                case OPT_2_47_4_102_E.NVMA:
                    _nDCOffset = -300;
                    break;

                default:
                    _nDCOffset = 0;
                    break;
            }
            // The chosen offset is applied before the lead and signal parameters. It is also
            // passed to the dialog so the dialog shows the value that was actually set.
            DCOffsetSetting(false, false, _nDCOffset);
            _eLead = uc2_47Procedure.Get4_102Lead();
            SECGOutputLeadSelect(_eLead);
            {
                decimal fFreq;
                decimal fAmp;

                // Both values are built by decimal division: 100/10 gives a frequency of exactly
                // 10, and 50/10 gives an amplitude of exactly 5. The third argument is (int)(6.0 ×
                // 100), which is 600.
                fFreq = 100;
                fFreq /= 10;
                fAmp = 50;
                fAmp /= 10;
                SetParameter(fAmp, fFreq, (int)(6.00000 * 100));
            }
            // Only the PURE case sets this flag. PVMA, NVMA and any other case give false.
            _Z10MOhm = (_caseOpt == OPT_2_47_4_102_E.PURE);
            // The impedance is set after the signal parameters and before the sine output is
            // enabled, so the waveform starts with the impedance for this case already in place.
            InputImpedanceSetting(_Z10MOhm);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);
            // The channel height is fixed at CHANNEL_HEIGHT_10_MV here instead of being banded by
            // amplitude, because the amplitude is always 5 in this procedure.
            _2_47_4_102 = new RunDlg2_47_4_102(this,
                                                 _caseOpt,
                                                 _nDCOffset,
                                                 _eLead,
                                                 _Z10MOhm,
                                                 DISPLAY.CHANNEL_HEIGHT_10_MV);
            {
                Point newLoc;

                newLoc = formSECG.Location;
                newLoc.Y = 35;
                _2_47_4_102.StartPosition = FormStartPosition.Manual;
                _2_47_4_102.Location = newLoc;
            }
            // As in the other RUN methods, the generator runs for as long as this modal dialog is
            // open. Only after it closes is the dialog disposed, the output switched off and the
            // state reset.
            _2_47_4_102.ShowDialog();
            _2_47_4_102.Dispose();
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            set_to_initial_value();
        }
    }
}
