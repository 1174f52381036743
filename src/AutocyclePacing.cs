/*
 * Drives an ECG simulator through every combination of ticked options, one combination per timer
 * interval. Each ECGParameter row holds checkboxes and a counter, and the counters act as an
 * odometer: row 0 changes fastest and only ticked boxes are stops. Start checks that each row has
 * a tick, multiplies the tick counts into TotalTests, parks every counter on its first tick, and
 * then lets timer ticks call NextSetting, which applies, highlights and advances. Stop saves and
 * silences the output, Continue restores it, and the step buttons move one combination while
 * paused. Export writes the same sequence to a text file.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using System.IO;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// Autocycle is used to automatically generate a signal by running through all the 
    /// possible combinations seletected in the panel.
    /// </summary>

    public class AutocyclePacing : Form
    {
        /// <summary>
        /// Read only when the form closes, to return the owning procedure window to its normal
        /// state. Constructors without a parent leave it null, and that step is then skipped.
        /// </summary>
        private ProcedureForm_eJet m_Parent_eJet = null;
        /// <summary>
        /// The simulator panel that every setting is written to. Nothing in this class assigns it,
        /// so the creator must set it before Start, Stop, Continue, Close or a step button is used,
        /// because each of those handlers uses it.
        /// </summary>
        public SingleChannelECG SECG;
        /// <summary>
        /// Ticks are raised on the UI thread. Its Enabled flag doubles as the running state that
        /// TestStop_Click and Timer_check read.
        /// </summary>
        private System.Windows.Forms.Timer testTimer;
        /// <summary>
        /// Counts the combinations applied so far. ChangeSettingsOnMainScreen adds one on every
        /// call, so the step buttons change it too, which is why Back_ward_Click subtracts two.
        /// </summary>
        private int TestsDone;
        /// <summary>
        /// Product of the ticked-box counts of all rows. It is computed at Start and again by
        /// export, and is only used for the progress label and the export message.
        /// </summary>
        private int TotalTests;
        /// <summary>
        /// Set once the counters wrap past the final combination. The tick after that stops the
        /// run, not the tick that applied the last combination, so the last combination still gets
        /// a full interval.
        /// </summary>
        private bool AllTestsComplete = false;
        private System.ComponentModel.IContainer components=null;
        private System.Windows.Forms.Button TestStart;
        private System.Windows.Forms.Button TestStop;
        private System.Windows.Forms.NumericUpDown ChangeInterval;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button ContinueTest;
        private System.Windows.Forms.Label TestStatus;
        private System.Windows.Forms.Button CloseAuto;
        /// <summary>
        /// Rows in a fixed order per cycle type. ChangeSettingsOnMainScreen and the export read
        /// rows by position (row 2 synchronisation, row 3 pulses, row 5 QRS/T), so reordering rows
        /// here means changing those indices too.
        /// </summary>
        private ECGParameter[]ECGParameters;
        /// <summary>
        /// Chooses which rows LoadECGParameters builds, which presets are ticked and how
        /// ChangeSettingsOnMainScreen maps rows to simulator controls. Values are compared exactly;
        /// an unrecognised value leaves ECGParameters unbuilt unless testing_master_aid is
        /// positive.
        /// </summary>
        private string cycleType;
        /// <summary>
        /// Interval override in seconds, read only by the AHR branch. Zero keeps the designer value
        /// of 30.
        /// </summary>
        private int time_frame_global = 0;
        /// <summary>
        /// Picks between the two AHR preset tick patterns. The pacing cycle types ignore it.
        /// </summary>
        private bool AHR_if_adult_global = true;
        /// <summary>
        /// When positive, LoadECGParameters replaces the preset ticks with those stored in the
        /// database for this id. Only the online constructor sets it.
        /// </summary>
        private int testing_master_aid = 0;
        private System.Windows.Forms.Button Group1Button;
        private System.Windows.Forms.Button Select_All;
        private System.Windows.Forms.Button Clear_All;
        private System.Windows.Forms.Button Back_ward;
        private System.Windows.Forms.Button After_ward;
        /// <summary>
        /// Index into SECG.MainOutput of the channel that was checked when a running test was
        /// stopped. Continue and the step buttons check that channel again; it stays 0 if Stop was
        /// never pressed while running.
        /// </summary>
        private int backupMainOutput;
        /// <summary>
        /// Pacing amplitude in effect at Stop, restored by Continue. The step buttons overwrite it
        /// with the amplitude of the combination they apply, so Continue resumes with that one. It
        /// is held as a double and cast back to decimal.
        /// </summary>
        private double backupPacingAmp;
        private System.Windows.Forms.Button button_ExportCombi;

        /// <summary>
        /// Constructor for the autocycle panel.
        /// </summary>

        public AutocyclePacing(string CycleType)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // cycleType must be set before SetUpScreen, because LoadECGParameters branches on it.
            cycleType = CycleType;
            // Follows InitializeComponent because it writes ChangeInterval, may hide
            // button_ExportCombi, and adds the row controls to the form.
            SetUpScreen();
            SetUpTimer();

        }

        /// <summary>
        /// Constructor for online testing procedure
        /// </summary>

        public AutocyclePacing(int MasterAid, ProcedureForm_eJet p_Parent)
        {
            m_Parent_eJet = p_Parent;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The online procedure always uses this pacing layout. Its preset ticks are then
            // replaced from the database, because testing_master_aid is set before SetUpScreen
            // below.
            cycleType = "YY1079_2008_4_1_4";
            testing_master_aid = MasterAid;
            SetUpScreen();
            SetUpTimer();
        }

        /// <summary>
        /// Create a auto loop with a parent - m_Parent_eJet
        /// </summary>
        public AutocyclePacing(string CycleType, ProcedureForm_eJet p_Parent)
        {
            m_Parent_eJet = p_Parent;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            cycleType = CycleType;
            SetUpScreen();
            SetUpTimer();
        }

        /// <summary>
        /// Alternative constructor for the autocycle panel.
        /// </summary>

        public AutocyclePacing(string CycleType, int time_frame, bool AHR_if_adult)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            cycleType = CycleType;
            // Both are stored before SetUpScreen because the AHR branch of LoadECGParameters reads
            // them while building rows.
            time_frame_global = time_frame;
            AHR_if_adult_global = AHR_if_adult;
            SetUpScreen();
            SetUpTimer();

        }

        /// <summary>
        /// Used to test each combination.
        /// </summary>

        private void SetUpTimer()
        {
            //
            // Setup the test timer
            //

            testTimer = new System.Windows.Forms.Timer();
            // Left disabled here; StartTimer sets the interval from ChangeInterval and enables it
            // when Start is pressed.
            testTimer.Enabled = false;
            // Tick method added to timer to increment test by a user specified time, the user has absolute control over the number of tests that are generated
            testTimer.Tick += new EventHandler(NextSetting);
        }

        /// <summary>
        /// Starts a fresh run from the first combination. Counters are counted and parked before
        /// the timer is enabled, and NextSetting is then called directly, so the first combination
        /// is applied at once instead of after one interval.
        /// </summary>
        private void TestStart_Click(object sender, System.EventArgs e)
        {
            // Cleared so that a run that finished earlier does not make the next tick shut down
            // straight away.
            AllTestsComplete = false;
            // The simulator is prepared before the tick check, so a refused start still leaves the
            // amplitude, T wave and output channel as SetUpMainScreen set them.
            SetUpMainScreen();
            // Returns after one error for the first row with nothing ticked, since the counter
            // stepping needs a ticked box in every row.
            if (!EachParameterHasOneSelected())
            {
                return;
            }
            ResetAndCountTotalTests();
            GetAllParametersStartingPoint();
            StartTimer();
            // Called with null event arguments, which NextSetting never reads.
            NextSetting(this, null);
        }

        /// <summary>
        /// Totals up the number of available tests
        /// </summary>

        private void ResetAndCountTotalTests()
        {
            // Multiplies the number of ticked boxes per row. With the YY1079 preset the rows have
            // 4, 2, 2, 3, 3 and 2 ticks, giving 4*2*2*3*3*2 = 288 combinations. A row with no
            // ticks would make the product 0, which Start rules out by checking first.
            TotalTests = 1;
            // Progress restarts at zero; the export saves TestsDone before calling this and
            // restores it afterwards.
            TestsDone = 0;
            int selections = 0;
            for (int i = 0; i < ECGParameters.Length; i++)
            {
                for (int j = 0; j < ECGParameters[i].Selection.Length; j++)
                {
                    if (ECGParameters[i].Selection[j].Checked) selections++;
                }
                TotalTests *= selections;
                // Reset for each row because the tally variable is shared across the outer loop.
                selections = 0;
            }
        }

        /// <summary>
        /// Parks every counter on its row's first ticked box, which is the first combination of the
        /// sequence.
        /// </summary>
        private void GetAllParametersStartingPoint()
        {
            for (int i = 0; i < ECGParameters.Length; i++)
            {
                GetParameterStartingPoint(i);
            }
        }

        /// <summary>
        /// Only Back_ward_Click calls this and the MIN variant, to learn each row's wrap points
        /// before stepping its copy of the counters backward.
        /// </summary>
        private void GetAllParametersMAXPoint()
        {
            for (int i = 0; i < ECGParameters.Length; i++)
            {
                GetParameterMAXPoint(i);
            }
        }

        private void GetAllParametersMINPoint()
        {
            for (int i = 0; i < ECGParameters.Length; i++)
            {
                GetParameterMINPoint(i);
            }
        }

        /// <summary>
        /// Scans from the left. If the row has no tick, the counter is left as it was.
        /// </summary>
        private void GetParameterStartingPoint(int i)
        {
            for (int j = 0; j < ECGParameters[i].Selection.Length; j++)
            {
                if (ECGParameters[i].Selection[j].Checked)
                {
                    ECGParameters[i].counter = j;
                    return;
                }
            }
        }

        /// <summary>
        /// Scans from the right, so counter_MAX ends on the last ticked box; with ticks at 0, 1, 8
        /// and 9 it becomes 9.
        /// </summary>
        private void GetParameterMAXPoint(int i)
        {
            for (int j = ECGParameters[i].Selection.Length - 1; 0 <= j; j--)
            {
                if (ECGParameters[i].Selection[j].Checked)
                {
                    ECGParameters[i].counter_MAX = j;
                    return;
                }
            }
        }

        /// <summary>
        /// Same search as GetParameterStartingPoint, but it writes counter_MIN instead of the live
        /// counter; with ticks at 0, 1, 8 and 9 it becomes 0.
        /// </summary>
        private void GetParameterMINPoint(int i)
        {
            for (int j = 0; j < ECGParameters[i].Selection.Length; j++)
            {
                if (ECGParameters[i].Selection[j].Checked)
                {
                    ECGParameters[i].counter_MIN = j;
                    return;
                }
            }
        }

        /// <summary>
        /// Stops at the first empty row, so the user sees a single message even if several rows are
        /// empty. Through NoSelectionMade it also moves each checked row's counter to its first
        /// tick.
        /// </summary>
        private bool EachParameterHasOneSelected()
        {
            bool everyParameterHasOneSelected = true;
            for (int i=0;i<ECGParameters.Length;i++)
            {
                if (NoSelectionMade(ECGParameters[i]))
                {
                    ShowNoSelectionError();
                    everyParameterHasOneSelected = false;
                    break;
                }
            }
            return everyParameterHasOneSelected;
        }

        private void StartTimer()
        {
            // ChangeInterval holds seconds, and its designer range of 5 to 60 gives intervals of
            // 5000 to 60000 ms. The value is read only here, so changing it mid-run has no effect
            // until the next Start; Continue re-enables the timer with the old interval.
            testTimer.Interval = ((int)ChangeInterval.Value)*1000;
            testTimer.Enabled = true;
        }

        /// <summary>
        /// Set up ECG data to specific format
        /// </summary>

        private void SetUpMainScreen()
        {
            // Sets up necessary conditions for a desired signal to be created

            if (cycleType == "AHR")
            {
                // AHR runs without a T wave; the pacing types use 0.2.
                SECG.TWaveAmp.Value = 0; 
            }
            if (cycleType == "ACP")
            {
                SECG.TWaveAmp.Value = (decimal).2;
            }
            if (cycleType == "R1_101_13_auto")
            {
                SECG.TWaveAmp.Value = (decimal).2;
            }
            if (cycleType == "YY1079_2008_4_1_4")
            {
                SECG.TWaveAmp.Value = (decimal).2;
            }
            // Reset to 1 here. For the four recognised types, ChangeSettingsOnMainScreen
            // overwrites it when the first combination is applied.
            SECG.Amplitude.Value = 1;
            // Selects the ECG output channel. Stop saves whichever channel is checked at that
            // moment so that Continue can return to it.
            SECG.MainOutput[(int)MAIN_OUTPUT_SELECT.ECG_2_27].Checked = true;
        }

        /// <summary>
        /// Used to carry out the test
        /// </summary>

        private void NextSetting(Object sender,System.EventArgs e)
        {
            // Reached on the tick after the final combination was applied. The timer stops, the
            // output is switched off and a completion message is shown, while the last
            // combination's highlight stays on screen.
            if (AllTestsComplete)
            {
                testTimer.Enabled = false;
                SECG.MainOutput[(int)MAIN_OUTPUT_SELECT.OFF].Checked = true;
                SECG.Change();
                // Only the message language depends on CurrentUICulture. zh-Hans, zh-Hant and
                // every other culture each get one fixed text.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans") 
                {
                    MessageBox.Show("所有组合完成", "测试结束");
                }
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
                {
                    MessageBox.Show("所有組合完成", "測試結束");
                }
                else MessageBox.Show("All combinations complete", "End of test");
                return;
            }
            // Shown before ChangeSettingsOnMainScreen adds one, so the label reports the
            // combinations finished before this one, for example 0 out of 288 on the first call.
            UpdateTestsCompleteIndication();
            ChangeSettingsOnMainScreen();
            HighlightCurrentSettings();
            // Counters advance only after applying and highlighting, so between ticks they point
            // one combination past the one on screen. The step buttons rely on that offset.
            AllTestsComplete = FindNextSettingReturnTrueIfLast();
        }

        private void UpdateTestsCompleteIndication()
        {
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans") 
            {
                 // Percentage from float division: with 3 of 288 done it shows 1.0%. Only the
                 // leading words change with the culture.
                 TestStatus.Text = "测试完成: " + TestsDone + " out of " + TotalTests + "    " + 
                    (((float)TestsDone / (float)TotalTests) * 100d).ToString("0.0")+"%";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                TestStatus.Text = "測試完成: " + TestsDone + " out of " + TotalTests + "    " + 
                    (((float)TestsDone / (float)TotalTests) * 100d).ToString("0.0")+"%";
            }
            else TestStatus.Text = "Tests complete: " + TestsDone + " out of " + TotalTests + "    " + 
                    (((float)TestsDone / (float)TotalTests) * 100d).ToString("0.0") + "%";
        }

        /// <summary>
        /// Paints only the box at each row's counter and clears all others, including unticked
        /// ones. Check_Highlight, check_Back_ward, check_After_ward and Back_ward_Click later read
        /// the green colour back as state, so it has to match the combination on screen.
        /// </summary>
        private void HighlightCurrentSettings()
        {
            // Highlights the current selection
            for (int j = 0; j < ECGParameters.Length; j++)
            {
                for (int i = 0; i < ECGParameters[j].Selection.Length; i++)
                {
                    if (i == ECGParameters[j].counter)
                    {
                        ECGParameters[j].Selection[i].BackColor = Color.LightGreen;
                    }
                    else
                    {
                        ECGParameters[j].Selection[i].BackColor = this.BackColor;
                    }
                }
            }
        }

        /// <summary>
        /// Advances the counters like an odometer. Row 0 moves to its next ticked box; only when it
        /// runs past its end does it restart at its first tick and carry into row 1, and so on.
        /// Returns true only when the last row wraps. For example, with row 0 ticked at 0 and 2 of
        /// three boxes and row 1 at 1 of two, the first call moves row 0 to 2 and returns false,
        /// and the second wraps both rows and returns true. Every row needs a tick, or the inner
        /// loop never ends.
        /// </summary>
        private bool FindNextSettingReturnTrueIfLast()
        {
            bool allComplete = false;
            // Counter used to keep track of the selected values
            for (int j = 0; j < ECGParameters.Length; j++)
            {
                bool isAtEnd = false;
                bool isSelected = false;
                while (!isSelected)
                {
                    // The increment can put the counter one past the last box; IsEndOfLine catches
                    // that before IsSelected indexes Selection.
                    ECGParameters[j].counter++;
                    if (ECGParameters[j].IsEndOfLine())
                    {
                        isAtEnd = true;
                        // Restarting at the first tick lands on a ticked box, so the while loop
                        // ends right after the carry.
                        GetParameterStartingPoint(j);
                        if (j == ECGParameters.Length - 1)
                        {
                            allComplete = true;
                        }
                    }
                    if (ECGParameters[j].IsSelected())
                    {
                        isSelected = true;
                    }
                }
                // No wrap in this row means no carry, so higher rows keep their value.
                if (!isAtEnd)
                {
                    break;
                }
            }
            return allComplete;
        }

        /// <summary>
        /// Writes the combination at the current counters to SECG, then adds one to TestsDone. It
        /// never moves the counters, so the step buttons can apply whatever combination they have
        /// arranged in them.
        /// </summary>
        private void ChangeSettingsOnMainScreen()
        {
            // This is used to change the ecg main screen depending on the counter settings.
            if (cycleType=="ACP")
            {   
                // Rows 0 and 1 are numeric rows, so their values go straight to the amplitude and
                // duration controls.
                SECG.PacingAmp.Value = ECGParameters[0].CurrentSelectionD();
                SECG.PacingDuration.Value = ECGParameters[1].CurrentSelectionD();
                // Matches the English label or the Chinese one, which is spelt the same in both
                // Chinese scripts. Every other setting, including the asynchronous labels, falls
                // to the else branch.
                if (ECGParameters[2].CurrentSelectionS() == "Synchronised" ||
                    ECGParameters[2].CurrentSelectionS() == "同步")
                {
                    SECG.PacingSyncStatus.Checked = true;
                    SECG.FreqBPM.Value = 60;
                }
                else
                {
                    // Asynchronous pacing uses a fixed pacer rate of 80 and an ECG rate of 30 bpm,
                    // against 60 bpm when synchronised. The export's BPM column repeats these two
                    // figures.
                    SECG.PacingSyncStatus.Checked = false;
                    SECG.PacingRate.Value = 80;
                    SECG.FreqBPM.Value = 30;
                }
                // Row 3 picks the pulse pattern by its label in any of the three languages; each
                // of the three options matches exactly one of these conditions.
                if (ECGParameters[3].CurrentSelectionS() == "Single" ||
                    ECGParameters[3].CurrentSelectionS() == "单一" ||
                    ECGParameters[3].CurrentSelectionS() == "單一" )
                {
                    SECG.PacingSinglePulse.Checked = true;
                }
                if (ECGParameters[3].CurrentSelectionS() == "Double -150ms" ||
                    ECGParameters[3].CurrentSelectionS() == "双脉冲-超前150ms" ||
                    ECGParameters[3].CurrentSelectionS() == "雙脈冲-超前150ms" )
                {
                    SECG.PacingDouble150ms.Checked = true;
                }
                if (ECGParameters[3].CurrentSelectionS() == "Double -250ms" ||
                    ECGParameters[3].CurrentSelectionS() == "双脉冲-超前250ms" ||
                    ECGParameters[3].CurrentSelectionS() == "雙脈冲-超前250ms" )
                {
                    SECG.PacingDouble250ms.Checked = true;
                }
                SECG.PacingOvershootTC.Value = ECGParameters[4].CurrentSelectionD();
                // The text On is the same in all three languages, so one comparison covers them.
                // Off sets both QRS amplitude and T wave to 0.
                if (ECGParameters[5].CurrentSelectionS() == "On")
                {
                    SECG.Amplitude.Value = 1.0m;
                    SECG.TWaveAmp.Value = (decimal).2;
                }
                else
                {
                    SECG.Amplitude.Value = 0;
                    SECG.TWaveAmp.Value = 0;
                }
            }
            // The two standard cycle types use the same mapping as ACP.
            if (cycleType == "R1_101_13_auto" || cycleType == "YY1079_2008_4_1_4")
            {
                SECG.PacingAmp.Value = ECGParameters[0].CurrentSelectionD();
                SECG.PacingDuration.Value = ECGParameters[1].CurrentSelectionD();
                if (ECGParameters[2].CurrentSelectionS() == "Synchronised" ||
                    ECGParameters[2].CurrentSelectionS() == "同步")
                {
                    SECG.PacingSyncStatus.Checked = true;
                    SECG.FreqBPM.Value = 60;
                }
                else
                {
                    SECG.PacingSyncStatus.Checked = false;
                    SECG.PacingRate.Value = 80;
                    SECG.FreqBPM.Value = 30;
                }
                if (ECGParameters[3].CurrentSelectionS() == "Single" ||
                    ECGParameters[3].CurrentSelectionS() == "单一" ||
                    ECGParameters[3].CurrentSelectionS() == "單一" )
                {
                    SECG.PacingSinglePulse.Checked = true;
                }
                if (ECGParameters[3].CurrentSelectionS() == "Double -150ms" ||
                    ECGParameters[3].CurrentSelectionS() == "双脉冲-超前150ms" ||
                    ECGParameters[3].CurrentSelectionS() == "雙脈冲-超前150ms" )
                {
                    SECG.PacingDouble150ms.Checked = true;
                }
                if (ECGParameters[3].CurrentSelectionS() == "Double -250ms" ||
                    ECGParameters[3].CurrentSelectionS() == "双脉冲-超前250ms" ||
                    ECGParameters[3].CurrentSelectionS() == "雙脈冲-超前250ms" )
                {
                    SECG.PacingDouble250ms.Checked = true;
                }
                SECG.PacingOvershootTC.Value = ECGParameters[4].CurrentSelectionD();
                if (ECGParameters[5].CurrentSelectionS() == "On")
                {
                    SECG.Amplitude.Value = 1.0m;
                    SECG.TWaveAmp.Value = (decimal).2;
                }
                else
                {
                    SECG.Amplitude.Value = 0;
                    SECG.TWaveAmp.Value = 0;
                }
            }
            if (cycleType=="AHR")
            {
               // AHR rows are all numeric: rate, QRS amplitude and QRS duration.
               SECG.FreqBPM.Value = ECGParameters[0].CurrentSelectionD();
                SECG.Amplitude.Value = ECGParameters[1].CurrentSelectionD();
                SECG.QRSDuration.Value = ECGParameters[2].CurrentSelectionD();
            }
            // Counted here rather than in NextSetting, so every step-button press counts as one
            // more too.
            TestsDone += 1;
        }

        /// <summary>
        /// Shared by Start, which stops at the first empty row, and by Check_CheckBox, which may
        /// show it once per empty row.
        /// </summary>
        private static void ShowNoSelectionError()
        {
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                MessageBox.Show("每一行必需至少一项目被选择", "请检查: auto loop settings");
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                MessageBox.Show("每一行必需至少一項目被選擇", "請檢查: auto loop settings");
            }
            else MessageBox.Show("Each row must have at least one item selected", "Message: Please review auto loop settings");
        }

        /// <summary>
        /// Returns true if no checkbox of the row is checked in the parameter panel
        /// </summary>

        private bool NoSelectionMade(ECGParameter parameter)
        {
            bool SelectionMade = false;
            // Bounded by parameter.length, which the constructors also use to size Selection, so
            // both bounds agree.
            for (int i = 0; i < parameter.length; i++)
            {
                if (parameter.Selection[i].Checked)
                {
                    SelectionMade = true;
                    // Besides answering, it parks the counter on the first ticked box, the same
                    // spot GetParameterStartingPoint picks later.
                    parameter.counter = i;
                    break;
                }
            }
            return !SelectionMade;
        }

        /// <summary>
        /// Returns true if any selection is highlighted in the auto-loop testing
        /// </summary>
        private bool Check_Highlight() 
        {
            // HighlightCurrentSettings always paints one box per row, and nothing here clears all
            // highlights, so once any run has shown a combination this stays true.
            bool highlightFound = false;
            for (int j = 0; j < ECGParameters.Length; j++)
            {
                for (int i = 0; i < ECGParameters[j].Selection.Length; i++)
                {
                    if (ECGParameters[j].Selection[i].BackColor == Color.LightGreen)
                    {
                        highlightFound = true;
                        return highlightFound;
                    }
                }
            }
            return highlightFound;
        }

        /// <summary>
        /// This function is called if the testStop button is pressed in the auto-loop testing
        /// </summary>

        private void TestStop_Click(object sender, System.EventArgs e)
        {
            // The step buttons are offered only once a combination is on screen, because they step
            // relative to the highlight.
            if(Check_Highlight())
            {
                Back_ward.Visible = true;
                After_ward.Visible = true;
            }
            // Saves the first checked output channel and the pacing amplitude of a running test so
            // that Continue_Click and the step buttons can restore them after the simulator is
            // silenced; a second Stop keeps what the first one saved.
            for (int i = 0; i < SECG.MainOutput.Length && testTimer.Enabled; i++)
            {
                 if (SECG.MainOutput[i].Checked)
                 {
                    backupMainOutput = i;
                    backupPacingAmp = (double)SECG.PacingAmp.Value;
                    break;
                 }
            }
            // Pausing keeps the counters and TestsDone, so Continue picks up at the next
            // combination.
            testTimer.Enabled = false;
            // Output off and pacing amplitude zero are what Continue and the step buttons undo
            // from the saved values.
            SECG.MainOutput[(int)MAIN_OUTPUT_SELECT.OFF].Checked = true;
            SECG.PacingAmp.Value = 0;
            SECG.Change();
        }

        private void Continue_Click(object sender, System.EventArgs e)
        {
            // Resuming is refused before any start has highlighted a combination, and when a row
            // has been emptied while paused, because the counter loop would never find a checked box.
            if(!Check_Highlight() || !Check_CheckBox())
            {
                return;
            }
            if (Check_Highlight())
            {
                // The step buttons are hidden while the timer runs, since they change the counters
                // that the ticks advance.
                Back_ward.Visible = false;
                After_ward.Visible = false;
            }

            // The timer keeps the interval set at Start. The first tick comes one interval from
            // now and applies the combination the counters point at.
            testTimer.Enabled = true;
            // Uses the channel saved by Stop and the amplitude saved by Stop or by the last step
            // button.
            SECG.MainOutput[backupMainOutput].Checked = true;
            SECG.PacingAmp.Value = (decimal)backupPacingAmp;
            SECG.Change();
        }

        private void SetUpScreen()
        {
            // Rows must exist before PutOnScreen places their controls.
            LoadECGParameters();
            PutOnScreen();
        }

        /// <summary>
        /// Builds the rows for cycleType in the current UI language and ticks presets. The branches
        /// run in order, and each later branch that applies replaces ECGParameters. Row values
        /// match across languages; only names and text labels differ.
        /// </summary>
        private void LoadECGParameters()
        {
            // This can be altered if you want to make new combinations

            if (cycleType == "ACP")
            {
                // ACP: six pacing rows. The constructors create every box unticked, so ACP opens
                // with nothing ticked, and the user must tick each row before Start.
                ECGParameters = new ECGParameter[6];
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
                {
                    // Ten amplitudes in mV, each positive value followed by its negative, so
                    // stepping row 0 alternates polarity.
                    ECGParameters[0] = new ECGParameter("起搏振幅", 10, 
                        new decimal[] { 2, -2, 100, -100, 300, -300, 500, -500, 700, -700 },"mV");
                    ECGParameters[1] = new ECGParameter("起搏间期", 4, 
                        new decimal[] { (decimal).1, (decimal).5, 1, 2 }, "ms");
                    ECGParameters[2] = new ECGParameter("同步设定", 2, 
                        new string[] { "同步","不同步，设在80bpm" });
                    ECGParameters[3] = new ECGParameter("脉冲数", 3,
                        new string[] { "单一","双脉冲-超前150ms","双脉冲-超前250ms" });
                    ECGParameters[4] = new ECGParameter("过冲时间", 6, 
                        new decimal[] { 0, 4, 10, 20, 50, 100 }, "ms (Method A)");
                    ECGParameters[5] = new ECGParameter("QRS/T 信号", 2, 
                        new string[] { "On", "Off" });
                }
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
                {
                    ECGParameters[0] = new ECGParameter("起搏振幅", 10, 
                        new decimal[] { 2, -2, 100, -100, 300, -300, 500, -500, 700, -700 }, "mV");
                    ECGParameters[1] = new ECGParameter("起搏間期", 4,
                        new decimal[] { (decimal).1, (decimal).5, 1, 2 }, "ms");
                    ECGParameters[2] = new ECGParameter("同步設定", 2,
                        new string[] { "同步","不同步，設在80bpm" });
                    ECGParameters[3] = new ECGParameter("脈冲數", 3,
                        new string[] { "單一","雙脈冲-超前150ms","雙脈冲-超前250ms" });
                    ECGParameters[4] = new ECGParameter("過冲時間", 6,
                        new decimal[] { 0, 4, 10, 20, 50, 100 }, "ms (Method A)");
                    ECGParameters[5] = new ECGParameter("QRS/T 信號", 2, 
                        new string[] { "On", "Off" });
                }
                else
                {
                    ECGParameters[0] = new ECGParameter("Pacing Amplitude", 10, 
                        new decimal[] { 2, -2, 100, -100, 300, -300, 500, -500, 700, -700 }, "mV");
                    ECGParameters[1] = new ECGParameter("Pacing Duration", 4,
                        new decimal[] { (decimal).1, (decimal).5, 1, 2 }, "ms");
                    ECGParameters[2] = new ECGParameter("Synchronisation", 2,
                        new string[] { "Synchronised","Asynchonised at 80bpm" });
                    ECGParameters[3] = new ECGParameter("Number of Pulses", 3,
                        new string[] { "Single","Double -150ms","Double -250ms" });
                    ECGParameters[4] = new ECGParameter("Overshoot time", 6,
                        new decimal[] { 0, 4, 10, 20, 50, 100 }, "ms (Method A)");
                    ECGParameters[5] = new ECGParameter("QRS/T", 2,
                        new string[] { "On", "Off" });
                }
                ECGParameters[1].Selection[1].Checked = false;
                ECGParameters[1].Selection[2].Checked = false;
                ECGParameters[5].Selection[1].Checked = false;
            }
            // R1_101_13_auto preset: all 10 amplitudes, durations 0.1 and 2 ms, both sync modes,
            // all three pulse patterns, all six overshoot times and both QRS/T states, giving
            // 10*2*2*3*6*2 = 1440 combinations.
            if (cycleType == "R1_101_13_auto")
            {
                ECGParameters = new ECGParameter[6];
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
                {
                    ECGParameters[0] = new ECGParameter("起搏振幅", 10,
                        new decimal[] { 2, -2, 100, -100, 300, -300, 500, -500, 700, -700 }, "mV");
                    ECGParameters[1] = new ECGParameter("起搏间期", 4,
                        new decimal[] { (decimal).1, (decimal).5, 1, 2 }, "ms");
                    ECGParameters[2] = new ECGParameter("同步设定", 2,
                        new string[] { "同步","不同步，设在80bpm" });
                    ECGParameters[3] = new ECGParameter("脉冲数", 3,
                        new string[] { "单一","双脉冲-超前150ms","双脉冲-超前250ms" });
                    ECGParameters[4] = new ECGParameter("过冲时间", 6,
                        new decimal[] { 0, 4, 10, 20, 50, 100 }, "ms (Method A)");
                    ECGParameters[5] = new ECGParameter("QRS/T 信号", 2,
                        new string[] { "On", "Off" });
                }
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
                {
                    ECGParameters[0] = new ECGParameter("起搏振幅", 10,
                        new decimal[] { 2, -2, 100, -100, 300, -300, 500, -500, 700, -700 }, "mV");
                    ECGParameters[1] = new ECGParameter("起搏間期", 4,
                        new decimal[] { (decimal).1, (decimal).5, 1, 2 }, "ms");
                    ECGParameters[2] = new ECGParameter("同步設定", 2,
                        new string[] { "同步","不同步，設在80bpm" });
                    ECGParameters[3] = new ECGParameter("脈冲數", 3,
                        new string[] { "單一","雙脈冲-超前150ms","雙脈冲-超前250ms" });
                    ECGParameters[4] = new ECGParameter("過冲時間", 6,
                        new decimal[] { 0, 4, 10, 20, 50, 100 }, "ms (Method A)");
                    ECGParameters[5] = new ECGParameter("QRS/T 信號", 2,
                        new string[] { "On", "Off" });
                }
                else
                {
                    ECGParameters[0] = new ECGParameter("Pacing Amplitude", 10,
                        new decimal[] { 2, -2, 100, -100, 300, -300, 500, -500, 700, -700 }, "mV");
                    ECGParameters[1] = new ECGParameter("Pacing Duration", 4,
                        new decimal[] { (decimal).1, (decimal).5, 1, 2 }, "ms");
                    ECGParameters[2] = new ECGParameter("Synchronisation", 2,
                        new string[] { "Synchronised","Asynchonised at 80bpm" });
                    ECGParameters[3] = new ECGParameter("Number of Pulses", 3,
                        new string[] { "Single","Double -150ms","Double -250ms" });
                    ECGParameters[4] = new ECGParameter("Overshoot time", 6,
                        new decimal[] { 0, 4, 10, 20, 50, 100 }, "ms (Method A)");
                    ECGParameters[5] = new ECGParameter("QRS/T", 2,
                        new string[] { "On", "Off" });
                }
               
                ECGParameters[1].Selection[1].Checked = false;
                ECGParameters[1].Selection[2].Checked = false;
                ECGParameters[5].Selection[1].Checked = false;
                //experiment setting
                ECGParameters[0].Selection[0].Checked = true;
                ECGParameters[0].Selection[1].Checked = true;
                ECGParameters[0].Selection[2].Checked = true;
                ECGParameters[0].Selection[3].Checked = true;
                ECGParameters[0].Selection[4].Checked = true;
                ECGParameters[0].Selection[5].Checked = true;
                ECGParameters[0].Selection[6].Checked = true;
                ECGParameters[0].Selection[7].Checked = true;
                ECGParameters[0].Selection[8].Checked = true;
                ECGParameters[0].Selection[9].Checked = true;
                ECGParameters[1].Selection[0].Checked = true;
                ECGParameters[1].Selection[3].Checked = true;
                ECGParameters[2].Selection[0].Checked = true;
                ECGParameters[2].Selection[1].Checked = true;
                ECGParameters[3].Selection[0].Checked = true;
                ECGParameters[3].Selection[1].Checked = true;
                ECGParameters[3].Selection[2].Checked = true;
                ECGParameters[4].Selection[0].Checked = true;
                ECGParameters[4].Selection[1].Checked = true;
                ECGParameters[4].Selection[2].Checked = true;
                ECGParameters[4].Selection[3].Checked = true;
                ECGParameters[4].Selection[4].Checked = true;
                ECGParameters[4].Selection[5].Checked = true;
                ECGParameters[5].Selection[0].Checked = true;
                ECGParameters[5].Selection[1].Checked = true;

                // At ten seconds per combination, the 1440 combinations take 14400 s, four hours.
                ChangeInterval.Value = 10;
            }

            // YY1079_2008_4_1_4 preset: amplitudes 2, -2, 700 and -700 mV, durations 0.1 and 2 ms,
            // both sync modes, all pulse patterns, overshoot 0, 4 and 100 ms, and both QRS/T
            // states. That gives the 288 combinations worked out in ResetAndCountTotalTests.
            if (cycleType == "YY1079_2008_4_1_4")
            {
                ECGParameters = new ECGParameter[6];
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
                {
                    ECGParameters[0] = new ECGParameter("起搏振幅", 10,
                        new decimal[] { 2, -2, 100, -100, 300, -300, 500, -500, 700, -700 }, "mV");
                    ECGParameters[1] = new ECGParameter("起搏间期", 4,
                        new decimal[] { (decimal).1, (decimal).5, 1, 2 }, "ms");
                    ECGParameters[2] = new ECGParameter("同步设定", 2,
                        new string[] { "同步","不同步，设在80bpm" });
                    ECGParameters[3] = new ECGParameter("脉冲数", 3,
                        new string[] { "单一","双脉冲-超前150ms","双脉冲-超前250ms" });
                    ECGParameters[4] = new ECGParameter("过冲时间", 6,
                        new decimal[] { 0, 4, 10, 20, 50, 100 }, "ms (Method A)");
                    ECGParameters[5] = new ECGParameter("QRS/T 信号", 2,
                        new string[] { "On", "Off" });
                }
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
                {
                    ECGParameters[0] = new ECGParameter("起搏振幅", 10,
                        new decimal[] { 2, -2, 100, -100, 300, -300, 500, -500, 700, -700 }, "mV");
                    ECGParameters[1] = new ECGParameter("起搏間期", 4,
                        new decimal[] { (decimal).1, (decimal).5, 1, 2 }, "ms");
                    ECGParameters[2] = new ECGParameter("同步設定", 2,
                        new string[] { "同步","不同步，設在80bpm" });
                    ECGParameters[3] = new ECGParameter("脈冲數", 3,
                        new string[] { "單一","雙脈冲-超前150ms","雙脈冲-超前250ms" });
                    ECGParameters[4] = new ECGParameter("過冲時間", 6,
                        new decimal[] { 0, 4, 10, 20, 50, 100 }, "ms (Method A)");
                    ECGParameters[5] = new ECGParameter("QRS/T 信號", 2,
                        new string[] { "On", "Off" });
                }
                else
                {
                    ECGParameters[0] = new ECGParameter("Pacing Amplitude", 10,
                        new decimal[] { 2, -2, 100, -100, 300, -300, 500, -500, 700, -700 }, "mV");
                    ECGParameters[1] = new ECGParameter("Pacing Duration", 4,
                        new decimal[] { (decimal).1, (decimal).5, 1, 2 }, "ms");
                    ECGParameters[2] = new ECGParameter("Synchronisation", 2,
                        new string[] { "Synchronised","Asynchonised at 80bpm" });
                    ECGParameters[3] = new ECGParameter("Number of Pulses", 3,
                        new string[] { "Single","Double -150ms","Double -250ms" });
                    ECGParameters[4] = new ECGParameter("Overshoot time", 6,
                        new decimal[] { 0, 4, 10, 20, 50, 100 }, "ms (Method A)");
                    ECGParameters[5] = new ECGParameter("QRS/T", 2,
                        new string[] { "On", "Off" });
                }

                ECGParameters[1].Selection[1].Checked = false;
                ECGParameters[1].Selection[2].Checked = false;
                ECGParameters[5].Selection[1].Checked = false;
                //experiment setting
                ECGParameters[0].Selection[0].Checked = true;
                ECGParameters[0].Selection[1].Checked = true;
                ECGParameters[0].Selection[8].Checked = true;
                ECGParameters[0].Selection[9].Checked = true;
                ECGParameters[1].Selection[0].Checked = true;
                ECGParameters[1].Selection[3].Checked = true;
                ECGParameters[2].Selection[0].Checked = true;
                ECGParameters[2].Selection[1].Checked = true;
                ECGParameters[3].Selection[0].Checked = true;
                ECGParameters[3].Selection[1].Checked = true;
                ECGParameters[3].Selection[2].Checked = true;
                ECGParameters[4].Selection[0].Checked = true;
                ECGParameters[4].Selection[1].Checked = true;
                ECGParameters[4].Selection[5].Checked = true;
                ECGParameters[5].Selection[0].Checked = true;
                ECGParameters[5].Selection[1].Checked = true;

                // At ten seconds each, the 288 combinations take 2880 s, 48 minutes.
                ChangeInterval.Value = 10;
            }


            // This runs after the cycleType blocks and replaces ECGParameters entirely, so for online
            // testing the stored selection overrides every default set above.
            if (testing_master_aid > 0)
            {
                ECGParameters = new ECGParameter[6];
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
                {
                    ECGParameters[0] = new ECGParameter("起搏振幅", 10,
                        new decimal[] { 2, -2, 100, -100, 300, -300, 500, -500, 700, -700 }, "mV");
                    ECGParameters[1] = new ECGParameter("起搏间期", 4,
                        new decimal[] { (decimal).1, (decimal).5, 1, 2 }, "ms");
                    ECGParameters[2] = new ECGParameter("同步设定", 2,
                        new string[] { "同步","不同步，设在80bpm" });
                    ECGParameters[3] = new ECGParameter("脉冲数", 3,
                        new string[] { "单一","双脉冲-超前150ms","双脉冲-超前250ms" });
                    ECGParameters[4] = new ECGParameter("过冲时间", 6,
                        new decimal[] { 0, 4, 10, 20, 50, 100 }, "ms (Method A)");
                    ECGParameters[5] = new ECGParameter("QRS/T 信号", 2,
                        new string[] { "On", "Off" });
                }
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
                {
                    ECGParameters[0] = new ECGParameter("起搏振幅", 10,
                        new decimal[] { 2, -2, 100, -100, 300, -300, 500, -500, 700, -700 }, "mV");
                    ECGParameters[1] = new ECGParameter("起搏間期", 4,
                        new decimal[] { (decimal).1, (decimal).5, 1, 2 }, "ms");
                    ECGParameters[2] = new ECGParameter("同步設定", 2,
                        new string[] { "同步","不同步，設在80bpm" });
                    ECGParameters[3] = new ECGParameter("脈冲數", 3,
                        new string[] { "單一","雙脈冲-超前150ms","雙脈冲-超前250ms" });
                    ECGParameters[4] = new ECGParameter("過冲時間", 6,
                        new decimal[] { 0, 4, 10, 20, 50, 100 }, "ms (Method A)");
                    ECGParameters[5] = new ECGParameter("QRS/T 信號", 2,
                        new string[] { "On", "Off" });
                }
                else
                {
                    ECGParameters[0] = new ECGParameter("Pacing Amplitude", 10,
                        new decimal[] { 2, -2, 100, -100, 300, -300, 500, -500, 700, -700 }, "mV");
                    ECGParameters[1] = new ECGParameter("Pacing Duration", 4,
                        new decimal[] { (decimal).1, (decimal).5, 1, 2 }, "ms");
                    ECGParameters[2] = new ECGParameter("Synchronisation", 2,
                        new string[] { "Synchronised","Asynchonised at 80bpm" });
                    ECGParameters[3] = new ECGParameter("Number of Pulses", 3,
                        new string[] { "Single","Double -150ms","Double -250ms" });
                    ECGParameters[4] = new ECGParameter("Overshoot time", 6,
                        new decimal[] { 0, 4, 10, 20, 50, 100 }, "ms (Method A)");
                    ECGParameters[5] = new ECGParameter("QRS/T", 2,
                        new string[] { "On", "Off" });
                }

                ECGParameters[1].Selection[1].Checked = false;
                ECGParameters[1].Selection[2].Checked = false;
                ECGParameters[5].Selection[1].Checked = false;
                //experiment setting
                ECGParameters[0].Selection[0].Checked = true;
                ECGParameters[0].Selection[1].Checked = true;
                ECGParameters[0].Selection[8].Checked = true;
                ECGParameters[0].Selection[9].Checked = true;
                ECGParameters[1].Selection[0].Checked = true;
                ECGParameters[1].Selection[3].Checked = true;
                ECGParameters[2].Selection[0].Checked = true;
                ECGParameters[2].Selection[1].Checked = true;
                ECGParameters[3].Selection[0].Checked = true;
                ECGParameters[3].Selection[1].Checked = true;
                ECGParameters[3].Selection[2].Checked = true;
                ECGParameters[4].Selection[0].Checked = true;
                ECGParameters[4].Selection[1].Checked = true;
                ECGParameters[4].Selection[5].Checked = true;
                ECGParameters[5].Selection[0].Checked = true;
                ECGParameters[5].Selection[1].Checked = true;

                ChangeInterval.Value = 10;

                #region online test_default settings part 
                // Every box is cleared, so the stored records alone decide the ticks. Of the
                // preset above only the 10 s interval survives. The loop bounds repeat the row
                // lengths built above, so changing a row's option count means changing its bound
                // here.
                for (int i = 0; i < 10; i++)
                {
                    ECGParameters[0].Selection[i].Checked = false;
                }
                for (int i = 0; i < 4; i++)
                {
                    ECGParameters[1].Selection[i].Checked = false;
                }
                for (int i = 0; i < 2; i++)
                {
                    ECGParameters[2].Selection[i].Checked = false;
                }
                for (int i = 0; i < 3; i++)
                {
                    ECGParameters[3].Selection[i].Checked = false;
                }
                for (int i = 0; i < 6; i++)
                {
                    ECGParameters[4].Selection[i].Checked = false;
                }
                for (int i = 0; i < 2; i++)
                {
                    ECGParameters[5].Selection[i].Checked = false;
                }

                for (int i = 0; i < 6; i++)
                {
                    // One query per row index 0 to 5, run while the form is being constructed. The
                    // id and the row index are both integers concatenated into the query text, and
                    // each returned record ticks one box.
                    System.Data.DataView sl_dv = eJetMicro2CSharp.DBfunc.db_getDV(" select * from testing_auto_pacing_default_mater " +
                        " where testing_master_aid = " + testing_master_aid + " and is_selected= 1 and " +
                        "  ecg_parameter_master_rowindex=" + i);
                    if (sl_dv.Count > 0)
                    {
                        for (int j = 0; j < sl_dv.Count; j++)
                        {
                            // The stored index has to lie between 0 and the row's length minus 1,
                            // or the array access below throws. A row with no records stays
                            // unticked, and Start then refuses to run.
                            int array_index = Convert.ToInt32(eJetMicro2CSharp.DBfunc.DBNull_str(sl_dv[j]["arrary_index"], ""));
                            ECGParameters[i].Selection[array_index].Checked = true;
                        }
                    }
                }
                #endregion
            }      


            // AHR builds three numeric rows instead of six.
            if (cycleType == "AHR")
            {
                // Export is hidden for AHR; its BPM column reads rows 2 and 5 of the six-row
                // pacing layout, which AHR does not have.
                button_ExportCombi.Visible = false;
                ECGParameters = new ECGParameter[3];
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
                {
                    this.Text = "自动心率测试";
                    ECGParameters[0] = new ECGParameter("心率", 6,
                        new decimal[] { 30, 60, 120, 180, 200, 250 }, "bpm");
                    ECGParameters[1] = new ECGParameter("QRS 振幅", 4,
                        new decimal[] { .5m, 1, 2, 5 }, "mV");
                    ECGParameters[2] = new ECGParameter("QRS 间期", 5,
                        new decimal[] { 40, 70, 80, 100, 120 }, "ms");
                }
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
                {
                    this.Text = "自動心率測試";
                    ECGParameters[0] = new ECGParameter("心率", 6,
                         new decimal[] { 30, 60, 120, 180, 200, 250 }, "bpm");
                    ECGParameters[1] = new ECGParameter("QRS 振幅", 4,
                        new decimal[] { .5m, 1, 2, 5 }, "mV");
                    ECGParameters[2] = new ECGParameter("QRS 間期", 5,
                        new decimal[] { 40, 70, 80, 100, 120 }, "ms");
                }
                else
                {
                    this.Text = "AUTO HEART RATE TESTING";
                    ECGParameters[0] = new ECGParameter("Heart Rate", 6,
                        new decimal[] { 30, 60, 120, 180, 200, 250 }, "bpm");
                    ECGParameters[1] = new ECGParameter("QRS Amplitude", 4,
                        new decimal[] { .5m, 1, 2, 5 }, "mV");
                    ECGParameters[2] = new ECGParameter("QRS Duration", 5,
                        new decimal[] { 40, 70, 80, 100, 120 }, "ms");
                }

                // A nonzero override replaces the default interval. It has to lie within
                // ChangeInterval's range of 5 to 60 seconds, or setting Value throws
                // ArgumentOutOfRangeException.
                if(time_frame_global != 0)
                {
                    ChangeInterval.Value = time_frame_global;
                }

                // Adult preset: rates 30 to 200 bpm, all four amplitudes, QRS durations 70, 100
                // and 120 ms, giving 5*4*3 = 60 combinations.
                if (AHR_if_adult_global)
                {
                    ECGParameters[0].Selection[0].Checked = true;
                    ECGParameters[0].Selection[1].Checked = true;
                    ECGParameters[0].Selection[2].Checked = true;
                    ECGParameters[0].Selection[3].Checked = true;
                    ECGParameters[0].Selection[4].Checked = true;
                    ECGParameters[1].Selection[0].Checked = true;
                    ECGParameters[1].Selection[1].Checked = true;
                    ECGParameters[1].Selection[2].Checked = true;
                    ECGParameters[1].Selection[3].Checked = true;
                    ECGParameters[2].Selection[1].Checked = true;
                    ECGParameters[2].Selection[3].Checked = true;
                    ECGParameters[2].Selection[4].Checked = true;
                }
                else {
                    // Other preset: rates 30 to 180 plus 250 bpm, all amplitudes, durations 40, 80
                    // and 120 ms, also 60 combinations.
                    ECGParameters[0].Selection[0].Checked = true;
                    ECGParameters[0].Selection[1].Checked = true;
                    ECGParameters[0].Selection[2].Checked = true;
                    ECGParameters[0].Selection[3].Checked = true;
                    ECGParameters[0].Selection[5].Checked = true;
                    ECGParameters[1].Selection[0].Checked = true;
                    ECGParameters[1].Selection[1].Checked = true;
                    ECGParameters[1].Selection[2].Checked = true;
                    ECGParameters[1].Selection[3].Checked = true;
                    ECGParameters[2].Selection[0].Checked = true;
                    ECGParameters[2].Selection[2].Checked = true;
                    ECGParameters[2].Selection[4].Checked = true;
                }
            }
        }

        /// <summary>
        /// Lays rows 25 pixels apart from y = 10, with the name label at x = 10 and boxes from x =
        /// 150 at the row's Spacing. Row 0's tenth amplitude box lands at (150 + 9*50, 10) = (600,
        /// 10); a text row 3 puts its third box at (450, 85).
        /// </summary>
        private void PutOnScreen()
        {
            //
            // This function is for putting the labels and checkboxes on the panel.
            //

            for (int j = 0; j < ECGParameters.Length; j++)
            {
                ECGParameter parameter = ECGParameters[j];
                parameter.NameLabel.Location = new Point(10,j*25+10);
                this.Controls.Add(parameter.NameLabel);
                for (int i = 0; i < parameter.length; i++)
                {
                    CheckBox c = parameter.Selection[i];
                    c.Location = new Point(150 + i * parameter.Spacing, j * 25 +10);
                    this.Controls.Add(c);
                }
            }
        }

        /// <summary>
        /// Unlike closing through the window frame, this path also switches the output off and
        /// zeroes the pacing amplitude before closing.
        /// </summary>
        private void CloseAuto_Click(object sender, System.EventArgs e)
        {
            testTimer.Stop();
            SECG.MainOutput[(int)MAIN_OUTPUT_SELECT.OFF].Checked = true;
            SECG.PacingAmp.Value = 0;
            SECG.Change();
            Close();
        }
        private void Group1Button_Click(object sender, System.EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // The timer is created outside the designer container, so it is stopped here before
            // the base class disposes the form and its controls.
            if (disposing && testTimer != null)
            {
                testTimer.Stop();
                while (testTimer.Enabled)
                { }       // This will ensure that testTimer is not enabled before it is disposed
 
                if (components != null) components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutocyclePacing));
            this.TestStart = new System.Windows.Forms.Button();
            this.TestStop = new System.Windows.Forms.Button();
            this.ChangeInterval = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ContinueTest = new System.Windows.Forms.Button();
            this.TestStatus = new System.Windows.Forms.Label();
            this.CloseAuto = new System.Windows.Forms.Button();
            this.Group1Button = new System.Windows.Forms.Button();
            this.Select_All = new System.Windows.Forms.Button();
            this.Clear_All = new System.Windows.Forms.Button();
            this.Back_ward = new System.Windows.Forms.Button();
            this.After_ward = new System.Windows.Forms.Button();
            this.button_ExportCombi = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ChangeInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // TestStart
            // 
            resources.ApplyResources(this.TestStart, "TestStart");
            this.TestStart.Name = "TestStart";
            this.TestStart.UseVisualStyleBackColor = true;
            this.TestStart.Click += new System.EventHandler(this.TestStart_Click);
            // 
            // TestStop
            // 
            resources.ApplyResources(this.TestStop, "TestStop");
            this.TestStop.Name = "TestStop";
            this.TestStop.UseVisualStyleBackColor = true;
            this.TestStop.Click += new System.EventHandler(this.TestStop_Click);
            // 
            // ChangeInterval
            // 
            resources.ApplyResources(this.ChangeInterval, "ChangeInterval");
            this.ChangeInterval.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.ChangeInterval.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.ChangeInterval.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.ChangeInterval.Name = "ChangeInterval";
            this.ChangeInterval.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // ContinueTest
            // 
            resources.ApplyResources(this.ContinueTest, "ContinueTest");
            this.ContinueTest.Name = "ContinueTest";
            this.ContinueTest.UseVisualStyleBackColor = true;
            this.ContinueTest.Click += new System.EventHandler(this.Continue_Click);
            // 
            // TestStatus
            // 
            resources.ApplyResources(this.TestStatus, "TestStatus");
            this.TestStatus.Name = "TestStatus";
            // 
            // CloseAuto
            // 
            resources.ApplyResources(this.CloseAuto, "CloseAuto");
            this.CloseAuto.Name = "CloseAuto";
            this.CloseAuto.UseVisualStyleBackColor = true;
            this.CloseAuto.Click += new System.EventHandler(this.CloseAuto_Click);
            // 
            // Group1Button
            // 
            resources.ApplyResources(this.Group1Button, "Group1Button");
            this.Group1Button.Name = "Group1Button";
            this.Group1Button.UseVisualStyleBackColor = true;
            this.Group1Button.Click += new System.EventHandler(this.Group1Button_Click);
            // 
            // Select_All
            // 
            resources.ApplyResources(this.Select_All, "Select_All");
            this.Select_All.Name = "Select_All";
            this.Select_All.UseVisualStyleBackColor = true;
            this.Select_All.Click += new System.EventHandler(this.Select_All_Click);
            // 
            // Clear_All
            // 
            resources.ApplyResources(this.Clear_All, "Clear_All");
            this.Clear_All.Name = "Clear_All";
            this.Clear_All.UseVisualStyleBackColor = true;
            this.Clear_All.Click += new System.EventHandler(this.Clear_All_Click);
            // 
            // Back_ward
            // 
            resources.ApplyResources(this.Back_ward, "Back_ward");
            this.Back_ward.Name = "Back_ward";
            this.Back_ward.UseVisualStyleBackColor = true;
            this.Back_ward.Click += new System.EventHandler(this.Back_ward_Click);
            // 
            // After_ward
            // 
            resources.ApplyResources(this.After_ward, "After_ward");
            this.After_ward.Name = "After_ward";
            this.After_ward.UseVisualStyleBackColor = true;
            this.After_ward.Click += new System.EventHandler(this.After_ward_Click);
            // 
            // button_ExportCombi
            // 
            resources.ApplyResources(this.button_ExportCombi, "button_ExportCombi");
            this.button_ExportCombi.Name = "button_ExportCombi";
            this.button_ExportCombi.UseVisualStyleBackColor = true;
            this.button_ExportCombi.Click += new System.EventHandler(this.button_ExportCombi_Click);
            // 
            // AutocyclePacing
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_ExportCombi);
            this.Controls.Add(this.After_ward);
            this.Controls.Add(this.Back_ward);
            this.Controls.Add(this.Clear_All);
            this.Controls.Add(this.Select_All);
            this.Controls.Add(this.Group1Button);
            this.Controls.Add(this.CloseAuto);
            this.Controls.Add(this.TestStatus);
            this.Controls.Add(this.ContinueTest);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ChangeInterval);
            this.Controls.Add(this.TestStop);
            this.Controls.Add(this.TestStart);
            this.Name = "AutocyclePacing";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AutocyclePacing_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.ChangeInterval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Runs for every close, CloseAuto included. It stops the timer but leaves the simulator
        /// output as it was; only CloseAuto_Click switches it off.
        /// </summary>
        private void AutocyclePacing_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_Parent_eJet != null) m_Parent_eJet.WindowState = FormWindowState.Normal;
            testTimer.Stop();

        }

        //新增functions
        private bool Timer_check()
        {
            // Warns and returns true while a run is active, so the select buttons refuse to change
            // ticks mid-run. A paused run counts as inactive, which is why Continue and the step
            // buttons check the ticks themselves.
            if (testTimer.Enabled)
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans") 
                {
                    MessageBox.Show("程式执行中,无法变更设定", "错误讯息");
                }
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
                {
                    MessageBox.Show("程式執行中,無法變更設定", "錯誤訊息");
                }
                else MessageBox.Show("Can not change the setting,beacuse program is being executed", "Error Messages");
               
            }
            return testTimer.Enabled; // return true if the timer is running
        }

        /// <summary>
        /// Ticks or clears every box of every row. Highlights and counters are left alone.
        /// </summary>
        private void ECGParameters_select_All_change(bool isChecked)
        {
            for (int j = 0; j < ECGParameters.Length; j++)
            {
                ECGParameter parameter = ECGParameters[j];

                for (int i = 0; i < parameter.length; i++)
                {
                    parameter.Selection[i].Checked = isChecked;
                }
            }
        }

        private void Select_All_Click(object sender, EventArgs e)
        {
            if(Timer_check())return;

            ECGParameters_select_All_change(true);
        }

        private void Clear_All_Click(object sender, EventArgs e)
        {
            if (Timer_check()) return;
            ECGParameters_select_All_change(false);
        }          

        private bool check_Back_ward()
        {
            // True when some row's first ticked box is not highlighted, meaning the combination on
            // screen is not the first one. get_checked_list has to return an index for each row;
            // Back_ward_Click calls Check_CheckBox first to ensure that.
            bool canStepBack = false;
            for (int j = 0; j < ECGParameters.Length; j++)
            {
                int first_select = get_checked_list(j)[0];
                if (ECGParameters[j].Selection[first_select].BackColor != Color.LightGreen)
                {
                    canStepBack = true;
                    return canStepBack;
                }
            }
            return canStepBack;
        }

        private bool check_After_ward()
        {
            // Mirror of check_Back_ward: true unless the last ticked box of every row is
            // highlighted, which is the final combination.
            bool canStepForward = false;
            for (int j = 0; j < ECGParameters.Length; j++)
            {
                int[] checked_list = get_checked_list(j);
                int max_index = checked_list.Length - 1;
                int last_selected = checked_list[max_index];
                if (ECGParameters[j].Selection[last_selected].BackColor != Color.LightGreen)
                {
                    canStepForward = true;
                    return canStepForward;
                }
            }
            return canStepForward;
        }

        private int[] get_checked_list(int i)
        {
            // Returns the ticked indices of row i in ascending order, growing the array by one per
            // tick. Ticks at 0, 1, 8 and 9 give [0, 1, 8, 9]; a row with none gives an empty
            // array.
            int array_index = 0;
            int[] checked_list = new int[array_index];
            for (int j = 0; j < ECGParameters[i].Selection.Length; j++)
            {
                if (ECGParameters[i].Selection[j].Checked)
                {
                    Array.Resize(ref checked_list, array_index + 1);
                    checked_list[array_index] = j;
                    array_index++;
                }
            }
            return checked_list;

        }

        private void After_ward_Click(object sender, EventArgs e)
        {
            // Refused, as Continue_Click is, when a row has been emptied while paused.
            if (!Check_CheckBox())
            {
                return;
            }
            // Refused when the final combination is already on screen.
            if (!check_After_ward())
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans") 
                {
                    MessageBox.Show("已经到底端", "错误讯息");
                }
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
                {
                    MessageBox.Show("已經到底端", "錯誤訊息");
                }
                else MessageBox.Show("Has been to the bottom", "Error Messages");
                return;
            }

            // The step plays the new combination on the simulator even though the timer stays off,
            // so the saved channel and amplitude are put back first.
            SECG.MainOutput[backupMainOutput].Checked = true;
            SECG.PacingAmp.Value = (decimal)backupPacingAmp;
            SECG.Change();

            // The counters already point at the next combination once NextSetting has run, so the
            // settings are applied first and the counters are advanced afterwards, mirroring the
            // order used in NextSetting. Continue_Click resumes with the stepped pacing amplitude.
            ChangeSettingsOnMainScreen();
            backupPacingAmp = (double)SECG.PacingAmp.Value;
            HighlightCurrentSettings();

            //以下改counter
            for (int j = 0; j < ECGParameters.Length; j++)
            {
                // The same odometer step as FindNextSettingReturnTrueIfLast, walking the ticked
                // list. The counter moves to the next ticked index and stops, or from the last one
                // wraps to the first and carries into the next row. With ticks [0, 1, 8, 9],
                // counter 8 becomes 9, while counter 9 becomes 0 and row 1 advances.
                int[] checked_list = get_checked_list(j);
                bool counter_changed = false;
                for (int i = 0; i < checked_list.Length; i++)
                {
                    bool last_selected = false;
                    int check_i = checked_list[i];
                    if (i == checked_list.Length - 1)
                    { last_selected = true; } //如果是最底部往後一個就跳到第一個

                    if (check_i == ECGParameters[j].counter)
                    {
                        // The wrap does not break the inner loop, but it can only happen at the
                        // final index, where the loop ends anyway.
                        if (last_selected)
                        { ECGParameters[j].counter = checked_list[0]; }
                        else
                        {
                            ECGParameters[j].counter = checked_list[i + 1];
                            counter_changed = true;
                            break;
                        }
                    }
                }
                if (counter_changed)
                {
                    break;
                }
            }
            // ChangeSettingsOnMainScreen already raised TestsDone, so the label counts this step.
            UpdateTestsCompleteIndication();
        }

        /// <summary>
        /// Steps back in three passes: the counters move back one, the highlight moves back one,
        /// and a temporary copy of the counters moves back once more to apply the highlighted
        /// combination before being restored. With combination k on screen and counters at k+1, it
        /// ends with k-1 on screen and counters at k, keeping the one-ahead offset.
        /// </summary>
        private void Back_ward_Click(object sender, EventArgs e)
        {
            // Refused, as Continue_Click is, when a row has been emptied while paused.
            if (!Check_CheckBox())
            {
                return;
            }
            if (!check_Back_ward())
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans") 
                {
                    MessageBox.Show("已经到顶端", "错误讯息");
                }
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
                {
                    MessageBox.Show("已經到頂端", "錯誤訊息");
                }
                else MessageBox.Show("Has been to the top", "Error Messages");
                return;
            }

            SECG.MainOutput[backupMainOutput].Checked = true;
            SECG.PacingAmp.Value = (decimal)backupPacingAmp;
            SECG.Change();

            //以下改counter
            for (int j = 0; j < ECGParameters.Length; j++)
            {
                // Reverse odometer: the counter moves to the previous ticked index, or from the
                // first one wraps to the last and borrows from the next row.
                int[] checked_list = get_checked_list(j);
                bool counter_changed = false;
                for (int i = checked_list.Length - 1; 0 <= i; i--)
                {
                    bool first_selected = false;
                    int check_i = checked_list[i];
                    if (i == 0) { first_selected = true; } //如果是第一個往前一個就跳到最後一個
                    if (check_i == ECGParameters[j].counter)
                    {
                        if (first_selected) { ECGParameters[j].counter = checked_list[checked_list.Length - 1]; }
                        else
                        {
                            ECGParameters[j].counter = checked_list[i - 1];
                            counter_changed = true;
                            break;
                        }
                    }
                }
                if (counter_changed)
                {
                    break;
                }
            }


            //以下改highlight
            bool stay_in_same_row;
            stay_in_same_row = false;
            // The highlight moves back the same way, read from the green box rather than the
            // counter. The green box is cleared, then either the previous ticked box is lit and
            // the scan stops, or the last ticked box is lit and the scan carries into the next
            // row.
            for (int j = 0; j < ECGParameters.Length; j++)
            {
                int[] checked_list = get_checked_list(j);
                bool get_new_row = false;
                for (int i = 0; i < ECGParameters[j].Selection.Length; i++)
                {
                    if (ECGParameters[j].Selection[i].BackColor == Color.LightGreen)
                    {
                        get_new_row = true;
                        ECGParameters[j].Selection[i].BackColor = this.BackColor;
                        if (i == checked_list[0])//如果已經是第一個以往左邊跳
                        {
                            ECGParameters[j].Selection[checked_list[checked_list.Length - 1]].BackColor = Color.LightGreen;
                        }
                        else//如果還不是第一個以往左邊跳
                        {
                            for (int position = checked_list.Length - 1; 0 < position; position--)
                            {
                                if (checked_list[position] == i)
                                {
                                    // The loop variable is reassigned, but the break on
                                    // get_new_row right after ends the scan of this row.
                                    i = checked_list[position - 1];
                                    ECGParameters[j].Selection[i].BackColor = Color.LightGreen;
                                    break;
                                }
                            }
                            stay_in_same_row = true;
                        }
                    }
                    if (get_new_row)
                    {
                        break;
                    }
                }
                if (stay_in_same_row)
                {
                    break;
                }
            }
            #region 建立backward_tmp
            // counter_MIN and counter_MAX give each row's first and last ticked index for the
            // backward step below.
            GetAllParametersMAXPoint();
            GetAllParametersMINPoint();

            bool steppedWithoutWrap = false;
            // The live counters are copied so that the extra backward step only serves to apply
            // settings and is undone afterwards.
            int[] counterBackup = new int[ECGParameters.Length];
            for (int j = 0; j < ECGParameters.Length; j++)
            {
                counterBackup[j] = ECGParameters[j].counter;
            }
            for (int j = 0; j < ECGParameters.Length; j++)
            {
                int[] checked_list = get_checked_list(j);
                if (ECGParameters[j].counter == ECGParameters[j].counter_MIN)
                {
                    ECGParameters[j].counter = ECGParameters[j].counter_MAX;
                }
                else
                {
                    bool found = false;
                    for (int i = 0; i < checked_list.Length; i++)
                    {
                        if (checked_list[i] == ECGParameters[j].counter)
                        {
                            // counter differs from counter_MIN here, so a ticked counter sits at
                            // list position 1 or later and i - 1 is valid.
                            ECGParameters[j].counter = checked_list[i - 1];
                            found = true;
                            steppedWithoutWrap = true;
                        }
                        if (found) break;
                    }
                }
                if (steppedWithoutWrap)
                {
                    break;
                }
            }
            ChangeSettingsOnMainScreen();// 這是為了馬上改backward的數值而寫的,不然頁面不會變
            // Saved so that Continue and later steps resume at the amplitude of the combination
            // now on screen.
            backupPacingAmp = (double)SECG.PacingAmp.Value;
            for (int j = 0; j < ECGParameters.Length; j++)//將counter回到back-ward button push之前..
            {
                ECGParameters[j].counter = counterBackup[j];
            }
            #endregion

#region 算出Total測試Test到現在的數目-------------------------------------
            // ChangeSettingsOnMainScreen just added one, so subtracting two leaves one fewer than
            // before: 5 becomes 6 and then 4.
            TestsDone -= 2;
            UpdateTestsCompleteIndication();
#endregion   ---------------------------------------------------------------
        }
        /// <summary>
        /// Checks every row instead of stopping at the first empty one, so the error is shown once
        /// for each empty row.
        /// </summary>
        private bool Check_CheckBox()
        {
            bool SelectionMade = false;
            bool Every_Rows_Selected = true;
            for (int j = 0; j < ECGParameters.Length; j++)
            {
                for (int i = 0; i < ECGParameters[j].Selection.Length; i++)
                {
                    if (ECGParameters[j].Selection[i].Checked)
                    {
                        SelectionMade = true;
                    }
                }
                if (!SelectionMade)
                {
                    Every_Rows_Selected = false;
                    ShowNoSelectionError();
                }
                SelectionMade = false;
            }

            return Every_Rows_Selected;
        }

        /// <summary>
        /// Lists every combination of the current ticks, one per line, without touching the
        /// simulator or the highlight.
        /// </summary>
        private void button_ExportCombi_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfdlg  = new SaveFileDialog();
            sfdlg.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            if (sfdlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            // Counts the ticked combinations and starts every row at its first ticked box, so the
            // export lists each of them once, up to the first wrap of the last row. A paused run
            // gets its counters and count back afterwards.
            int[] runCounters = Array.ConvertAll(ECGParameters, parameter => parameter.counter);
            int runTestsDone = TestsDone;
            ResetAndCountTotalTests();
            GetAllParametersStartingPoint();
            try
            {
                StreamWriter sw;
                sw = new StreamWriter(sfdlg.FileName);               
                
                //header
                foreach(ECGParameter p in ECGParameters)
                {
                    // Tab-separated header of row names, followed by a BPM column.
                    sw.Write(p.name+"\t");
                }
                sw.Write("BPM");
                sw.WriteLine("");

                //loop all combination
                bool all_combi_completed = false;
                while (!all_combi_completed)
                {
                    foreach (ECGParameter p in ECGParameters)
                    {
                        // Cells use each row's checkbox text, so the last option of a numeric row
                        // carries its unit, as in -700 mV, and numbers follow that row's rounding.
                        sw.Write(p.Selection[p.counter].Text + "\t");
                    }

                    //calculate bpm
                    if (ECGParameters[5].CurrentSelectionS() == "Off")
                    {
                        // With QRS/T Off the column shows -- because the ECG amplitude is 0.
                        // Otherwise it repeats the FreqBPM rule of ChangeSettingsOnMainScreen: 60
                        // when synchronised and 30 otherwise.
                        sw.Write("--");
                    }
                    else if (ECGParameters[2].CurrentSelectionS() == "Synchronised" ||
                    ECGParameters[2].CurrentSelectionS() == "同步")
                    {
                        sw.Write("60");
                    }
                    else
                    {
                        sw.Write("30");
                    }
                    
                    sw.WriteLine("");
                    // Ends after the line for the combination just before the last row wraps, so
                    // TotalTests lines follow the header.
                    all_combi_completed = FindNextSettingReturnTrueIfLast();
                }

                sw.Close();
                          
            }
            catch (Exception ex)
            {
                // A failure anywhere from opening the file to writing is reported with the
                // exception text; the counters are still restored below.
                MessageBox.Show(ex.ToString(),"Write "+sfdlg.FileName+" failed" );
                
            }
            for (int j = 0; j < ECGParameters.Length; j++)
            {
                ECGParameters[j].counter = runCounters[j];
            }
            TestsDone = runTestsDone;
            // The figure is the recount from ResetAndCountTotalTests, shown whether or not the
            // write succeeded, and TotalTests keeps it afterwards.
            MessageBox.Show("Total " + TotalTests.ToString() + " combinations exported");
            
        }

        // This class is used to hold and manipulate the information for each row of the ECG Parameters
        private class ECGParameter
        {
            /// <summary>
            /// Shown as the row label and used as the export column header.
            /// </summary>
            public string name;
            /// <summary>
            /// Number of options. Both constructors size Selection by it and read that many entries
            /// from values or settings, so those arrays need at least this many items.
            /// </summary>
            public int length;
            /// <summary>
            /// Set only by the numeric constructor and left null on text rows, so CurrentSelectionD
            /// suits numeric rows only. settings and CurrentSelectionS likewise suit text rows
            /// only.
            /// </summary>
            public decimal[] values;
            public string[] settings;
            public string units;

            /// <summary>
            /// Index of the row's current option. During FindNextSettingReturnTrueIfLast it can
            /// briefly equal Selection.Length before being reset.
            /// </summary>
            public int counter;
            /// <summary>
            /// Last and first ticked indices, filled in only by GetParameterMAXPoint and
            /// GetParameterMINPoint.
            /// </summary>
            public int counter_MAX;
            public int counter_MIN;

            public Label NameLabel;
            public CheckBox[] Selection;
            /// <summary>
            /// Horizontal pitch in pixels between boxes, used by PutOnScreen: 50 for numeric rows,
            /// 150 for text rows.
            /// </summary>
            public int Spacing;

            public string Type;

            public ECGParameter(string name, int length, decimal[] values, string units)
            {
                // Used to construct numerical rows
                this.name = name;
                this.length = length;
                this.values = new decimal[length];
                this.values = values;
                this.units = units;

                NameLabel = new Label();
                NameLabel.Text = name;
                
                // Only the first value sets the format: below 1, every box gets one decimal place.
                // Pacing Duration shows 0.1, 0.5, 1.0 and 2.0 ms, and Overshoot time, which starts
                // at 0, shows 0.0 up to 100.0. Pacing Amplitude starts at 2 and shows whole
                // numbers.
                string rounding = "0";
                if (values[0]<1) 
                {
                    rounding = "0.0";
                }

                Selection = new CheckBox[length];
                for (int i = 0; i < length; i++)
                {
                    Selection[i] = new CheckBox();
                    CheckBox C = Selection[i];
                    C.Checked = false;
                    C.Text = values[i].ToString(rounding);
                    C.Size = new Size(50, 20);
                    // Only the last box carries the unit, and it is widened to 70 pixels to fit
                    // it.
                    if (i == length - 1)
                    {
                        C.Text += " " + units;
                        C.Size = new Size(70,20);
                    }
                }

                Spacing = 50;
                
                Type = "Numerical";
            }

            public ECGParameter(string name, int length, string[] settings)
            {
                // Used to construct Text based Rows

                this.name = name;

                NameLabel = new Label();
                NameLabel.Text = name;

                this.length = length;
                this.settings = new string[length];
                this.settings = settings;

                Selection = new CheckBox[length];
                for (int i = 0; i < length; i++)
                {
                    Selection[i] = new CheckBox();
                    Selection[i].Checked = false;
                    Selection[i].Text = settings[i];
                    // Text boxes are 140 pixels wide, inside the 150 pixel spacing.
                    Selection[i].Size = new Size(140,20);
                }

                Spacing = 150;

                Type = "Text";
            }

            public decimal CurrentSelectionD()
            {
                // The counter has to lie inside the row here.
                return values[counter];
            }

            public string CurrentSelectionS()
            {
                // ChangeSettingsOnMainScreen and the export compare the returned label with fixed
                // strings, so renaming a setting means renaming it there too.
                return settings[counter];
            }

            public bool IsSelected()
            {
                // Valid only while the counter is below Selection.Length, which is why
                // FindNextSettingReturnTrueIfLast resets the counter on IsEndOfLine before calling
                // this.
                return Selection[counter].Checked;
            }

            public bool IsEndOfLine()
            {
                // Only the exact value one past the last box counts as the end. The counter moves
                // by one per step, so it cannot skip past it.
                if (counter == Selection.Length)
                {
                    return true;
                }
                return false;
            }
        }
    }
}
