using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MivoZaSECG_COM;
using MySqlConnector;
using ProcedureLib;
using Xunit;

namespace SingleChannelECG.Tests
{
    /// <summary>
    /// Auto cycle window (driven through its own handlers, which are private) and the eJet window
    /// as parent of the online auto cycle and of the 201.7.9.2.9.101 b) 6 run. The online test
    /// needs the eJet database (MariaDB, db/schema.sql) that .ci/run starts.
    /// </summary>
    public class AutocyclePacingTests
    {
        private const BindingFlags c_Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public AutocyclePacingTests()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
        }

        private static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, c_Members).Invoke(target, args);
        }

        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, c_Members).GetValue(target);
        }

        /// <summary>The check boxes of each row of the window.</summary>
        private static CheckBox[][] Rows(AutocyclePacing form)
        {
            return Field<Array>(form, "ECGParameters").Cast<object>().Select(p => Field<CheckBox[]>(p, "Selection")).ToArray();
        }

        /// <summary>
        /// Ticks only 2 and -100 mV x 0.5 ms x synchronised and asynchronous x single x 10 ms x on
        /// in the ACP window; returns its rows.
        /// </summary>
        private static CheckBox[][] TickFourCombinations(AutocyclePacing form)
        {
            CheckBox[][] rows = Rows(form);
            Call(form, "Clear_All_Click", form, EventArgs.Empty);
            foreach (CheckBox box in new[] { rows[0][0], rows[0][3], rows[1][1], rows[2][0], rows[2][1], rows[3][0], rows[4][2], rows[5][0] })
                box.Checked = true;
            return rows;
        }

        /// <summary>
        /// Runs action, closing each message box it shows; returns their captions. A file dialog
        /// gets file and its accept button.
        /// </summary>
        private static List<string> Answering(Action action, string file = null)
        {
            List<string> captions = new List<string>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    ComboBox name = box?.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (name != null)
                    {
                        name.Text = file;
                        ((Button)box.AcceptButton).PerformClick();
                    }
                    else if (box != null)
                    {
                        captions.Add(box.Text);
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return captions;
        }

        [Fact]
        public void FullCycleRunsEveryCombinationInOdometerOrder()
        {
            using (SingleChannelECG main = new SingleChannelECG())
            using (AutocyclePacing form = new AutocyclePacing("AHR", 5, true) { SECG = main })
            {
                System.Windows.Forms.Timer timer = Field<System.Windows.Forms.Timer>(form, "testTimer");
                List<Tuple<decimal, decimal, decimal>> played = new List<Tuple<decimal, decimal, decimal>>();
                Action note = () => played.Add(Tuple.Create(main.FreqBPM.Value, main.Amplitude.Value, main.QRSDuration.Value));

                Call(form, "TestStart_Click", form, EventArgs.Empty);
                Assert.True(timer.Enabled);
                Assert.Equal(5000, timer.Interval);
                Assert.Equal(7, MivozaSECG_COM.LastOutput.MainOutput);
                note();
                for (int i = 1; i < 60; i++)
                {
                    Call(form, "NextSetting", timer, EventArgs.Empty);
                    note();
                    Assert.Equal(main.FreqBPM.Value, MivozaSECG_COM.LastOutput.FreqBPM);
                }
                Assert.StartsWith("Tests complete: 59 out of 60", Field<Label>(form, "TestStatus").Text);

                // Adult preset: the first row turns fastest.
                var expected = from qrs in new decimal[] { 70, 100, 120 }
                               from amp in new decimal[] { .5m, 1, 2, 5 }
                               from bpm in new decimal[] { 30, 60, 120, 180, 200 }
                               select Tuple.Create(bpm, amp, qrs);
                Assert.Equal(expected, played);

                // The next tick ends the run: output off and the completion message.
                List<string> captions = Answering(() => Call(form, "NextSetting", timer, EventArgs.Empty));
                Assert.Equal(new[] { "End of test" }, captions);
                Assert.False(timer.Enabled);
                Assert.True(main.MainOutput[0].Checked);
                Assert.Equal(0, MivozaSECG_COM.LastOutput.MainOutput);
            }
        }

        [Fact]
        public void OnlineCycleChecksTheSelectionStoredForTheMaster()
        {
            const int masterAid = 907914;
            int[,] stored = { { 0, 1 }, { 0, 8 }, { 1, 3 }, { 2, 1 }, { 3, 0 }, { 3, 2 }, { 4, 5 }, { 5, 0 } };
            using (MySqlConnection connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["eJet"].ConnectionString))
            {
                connection.Open();
                MySqlCommand command = connection.CreateCommand();
                command.CommandText = "DELETE FROM testing_auto_pacing_default_mater WHERE testing_master_aid = " + masterAid + ";" +
                    "INSERT INTO testing_auto_pacing_default_mater VALUES (" + masterAid + ", 0, 4, 0)";
                for (int i = 0; i < stored.GetLength(0); i++)
                    command.CommandText += ", (" + masterAid + ", " + stored[i, 0] + ", " + stored[i, 1] + ", 1)";
                command.ExecuteNonQuery();
            }

            using (SingleChannelECG main = new SingleChannelECG())
            using (ProcedureForm_eJet eJet = new ProcedureForm_eJet(main))
            using (AutocyclePacing form = new AutocyclePacing(masterAid, eJet))
            {
                CheckBox[][] rows = Rows(form);
                Assert.Equal(new[] { 10, 4, 2, 3, 6, 2 }, rows.Select(r => r.Length));
                for (int row = 0; row < rows.Length; row++)
                {
                    for (int box = 0; box < rows[row].Length; box++)
                    {
                        bool isStored = Enumerable.Range(0, stored.GetLength(0)).Any(i => stored[i, 0] == row && stored[i, 1] == box);
                        Assert.True(isStored == rows[row][box].Checked, "row " + row + ", box " + box);
                    }
                }

                // Closing the cycle brings its minimized parent back.
                eJet.Show();
                eJet.WindowState = FormWindowState.Minimized;
                form.SECG = main;
                form.Show();
                Call(form, "CloseAuto_Click", form, EventArgs.Empty);
                Assert.Equal(FormWindowState.Normal, eJet.WindowState);
            }
        }

        [Fact]
        public void Run101b6UnderEJetPlaysTheWaveformWhenTheCountdownEnds()
        {
            using (SingleChannelECG main = new SingleChannelECG())
            using (ProcedureForm_eJet eJet = new ProcedureForm_eJet(main))
            using (RunDlg201_7_9_2_9_101b_6 dlg = new RunDlg201_7_9_2_9_101b_6(eJet, "AAMI 3B - IEC A2", DISPLAY.RESOLUTION20))
            {
                Assert.True(main.Graph20.Checked);
                Button resume = Field<Button>(dlg, "btn_start_resume");
                TextBox seconds = Field<TextBox>(dlg, "txt_current_second");
                Assert.False(resume.Enabled);
                int ticks = 0;
                while (!resume.Enabled && ticks++ < 1000)
                {
                    Assert.False(main.MainOutput[8].Checked);
                    Call(dlg, "timer_countdown_Tick", dlg, EventArgs.Empty);
                }
                Assert.True(resume.Enabled);
                Assert.Equal("0", seconds.Text);

                Assert.Equal("IEC227W", main.SpecialWaveForm);
                Assert.Equal(1, main.SpecialWaveFormNo);
                Assert.Equal("AAMI 3B - IEC A2", main.SelectedSpecialWaveform.Text);
                Assert.True(main.MainOutput[8].Checked);
                SECGOutput sent = MivozaSECG_COM.LastOutput;
                Assert.Equal(8, sent.MainOutput);
                Assert.Equal("IEC227W", sent.SpecialWaveForm);
                Assert.Equal(1, sent.SpecialWaveFormNo);
            }
        }

        [Fact]
        public void ExportBeforeStartWritesExactlyTheTickedCombinations()
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "export_" + Guid.NewGuid().ToString("N") + ".txt");
            using (SingleChannelECG main = new SingleChannelECG())
            using (AutocyclePacing form = new AutocyclePacing("ACP") { SECG = main })
            {
                CheckBox[][] rows = TickFourCombinations(form);

                Answering(() => Call(form, "button_ExportCombi_Click", form, EventArgs.Empty), file);
                Assert.Equal(4, Field<int>(form, "TotalTests"));
                Func<int, int, string, string> line = (amp, sync, bpm) => string.Join("\t", rows[0][amp].Text, rows[1][1].Text,
                    rows[2][sync].Text, rows[3][0].Text, rows[4][2].Text, rows[5][0].Text, bpm);
                string[] written = System.IO.File.ReadAllLines(file);
                System.IO.File.Delete(file);
                Assert.Equal(new[] { line(0, 0, "60"), line(3, 0, "60"), line(0, 1, "30"), line(3, 1, "30") }, written.Skip(1));
            }
        }

        [Fact]
        public void PausedRunKeepsItsPlaceThroughStopExportAndSteps()
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "export_" + Guid.NewGuid().ToString("N") + ".txt");
            using (SingleChannelECG main = new SingleChannelECG())
            using (AutocyclePacing form = new AutocyclePacing("ACP") { SECG = main })
            {
                CheckBox[][] rows = TickFourCombinations(form);
                Call(form, "TestStart_Click", form, EventArgs.Empty);
                Assert.Equal(2, main.PacingAmp.Value);

                // A second Stop keeps the signal the first one saved for Continue.
                Call(form, "TestStop_Click", form, EventArgs.Empty);
                Call(form, "TestStop_Click", form, EventArgs.Empty);
                Assert.Equal(0, main.PacingAmp.Value);
                Call(form, "Continue_Click", form, EventArgs.Empty);
                Assert.Equal(2, main.PacingAmp.Value);
                Assert.True(main.MainOutput[7].Checked);

                // Exporting while paused leaves the run where it was: the step plays the second
                // combination as the second test.
                Call(form, "TestStop_Click", form, EventArgs.Empty);
                Answering(() => Call(form, "button_ExportCombi_Click", form, EventArgs.Empty), file);
                System.IO.File.Delete(file);
                Call(form, "After_ward_Click", form, EventArgs.Empty);
                Assert.Equal(-100, main.PacingAmp.Value);
                Assert.StartsWith("Tests complete: 2 out of 4", Field<Label>(form, "TestStatus").Text);

                // With every box cleared while paused, the steps are refused row by row.
                Call(form, "Clear_All_Click", form, EventArgs.Empty);
                Assert.Equal(6, Answering(() => Call(form, "After_ward_Click", form, EventArgs.Empty)).Count);
                Assert.Equal(6, Answering(() => Call(form, "Back_ward_Click", form, EventArgs.Empty)).Count);
            }
        }

        [Fact]
        public void ClosingTheWindowStopsTheRun()
        {
            using (SingleChannelECG main = new SingleChannelECG())
            using (AutocyclePacing form = new AutocyclePacing("ACP") { SECG = main })
            {
                Call(form, "Select_All_Click", form, EventArgs.Empty);
                form.Shown += (s, e) => Call(form, "TestStart_Click", form, EventArgs.Empty);
                Answering(() => form.ShowDialog());
                Assert.False(Field<System.Windows.Forms.Timer>(form, "testTimer").Enabled);
            }
        }

        [Fact]
        public void StartRefusesARowWithNothingChecked()
        {
            using (SingleChannelECG main = new SingleChannelECG())
            using (AutocyclePacing form = new AutocyclePacing("ACP") { SECG = main })
            {
                Call(form, "Select_All_Click", form, EventArgs.Empty);
                foreach (CheckBox box in Rows(form)[3])
                    box.Checked = false;

                List<string> captions = Answering(() => Call(form, "TestStart_Click", form, EventArgs.Empty));
                Assert.Equal(new[] { "Message: Please review auto loop settings" }, captions);
                Assert.False(Field<System.Windows.Forms.Timer>(form, "testTimer").Enabled);
                Assert.Equal("", Field<Label>(form, "TestStatus").Text);
            }
        }
    }
}
