/*
 * Drives the main SingleChannelECG window through its public controls and reads back
 * MivozaSECG_COM.LastOutput to see what reached the device. Each test builds its own window in a
 * using block, so it is disposed even when an assertion fails. The tests check that output changes
 * are sent, that the graph buttons rescale the wave plot, that Reset(false) changes only the
 * controls while Reset(true) also sends, and that the firmware update dialog finishes after
 * resetting the device.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MivoZaSECG_COM;
using ProcedureLib;
using Xunit;
using ZedGraph;

// The windows share the device stand-in and the main window's static instance.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SingleChannelECG.Tests
{
    public class SingleChannelECGTests
    {
        /// <summary>
        /// Searches nested controls as well, and Single throws unless exactly one control in the
        /// whole form has that name.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void ChangingTheOutputSendsItToTheSimulator()
        {
            using (SingleChannelECG secg = new SingleChannelECG())
            {
                secg.Show();
                // Once shown, this window is the instance the static Get returns, which other
                // windows use to reach it.
                Assert.Same(secg, SingleChannelECG.Get());

                secg.MainOutput[(int)MAIN_OUTPUT_SELECT.SINE].Checked = true;
                secg.Amplitude.Value = 2.5m;
                secg.OutputLead[3].Checked = true;
                secg.DCVariable.Checked = true;
                secg.DCSetting.Value = -300;
                secg.PacingDouble150ms.Checked = true;

                // Only the last recorded output is read, so every setting above must have been
                // carried into the send that followed the last change.
                SECGOutput sent = MivozaSECG_COM.LastOutput;
                Assert.Equal((int)MAIN_OUTPUT_SELECT.SINE, sent.MainOutput);
                Assert.Equal(2.5m, sent.Amplitude);
                // The lead array has ten entries, and OutputLead[3] maps to index 3.
                Assert.Equal(new[] { false, false, false, true, false, false, false, false, false, false }, sent.Leads);
                Assert.True(sent.DCVariable);
                Assert.Equal(-300m, sent.DCSetting);
                // The pulse choices switch each other off, as AutocyclePacing relies on.
                Assert.True(sent.PacingDouble150ms);
                Assert.False(sent.PacingSinglePulse);
            }
        }

        [Fact]
        public void GraphButtonsSetTheDisplayScale()
        {
            using (SingleChannelECG secg = new SingleChannelECG())
            {
                GraphPane pane = Find<ZedGraphControl>(secg, "zedGraphWave").GraphPane;
                // The span, Max minus Min, starts at 10 and follows the checked graph button: 4,
                // then 20.
                Assert.Equal(10, pane.YAxis.Scale.Max - pane.YAxis.Scale.Min);
                secg.Graph4.Checked = true;
                Assert.Equal(4, pane.YAxis.Scale.Max - pane.YAxis.Scale.Min);
                secg.Graph20.Checked = true;
                Assert.Equal(20, pane.YAxis.Scale.Max - pane.YAxis.Scale.Min);
            }
        }

        [Fact]
        public void ResetPutsControlsBackAndSendsOnlyWhenAsked()
        {
            using (SingleChannelECG secg = new SingleChannelECG())
            {
                secg.MainOutput[(int)MAIN_OUTPUT_SELECT.SQUARE].Checked = true;
                secg.FreqBPM.Value = 2400;
                secg.PacingAmp.Value = -700;
                secg.OutputLead[0].Checked = true;

                secg.Reset(false);
                Assert.True(secg.MainOutput[(int)MAIN_OUTPUT_SELECT.OFF].Checked);
                Assert.Equal(60m, secg.FreqBPM.Value);
                Assert.False(secg.OutputLead[0].Checked);
                // Nothing was sent: the device still plays the square wave.
                Assert.Equal((int)MAIN_OUTPUT_SELECT.SQUARE, MivozaSECG_COM.LastOutput.MainOutput);
                // -700 was carried by the last send made before the reset.
                Assert.Equal(-700m, MivozaSECG_COM.LastOutput.PacingAmp);

                secg.Reset(true);
                Assert.Equal((int)MAIN_OUTPUT_SELECT.OFF, MivozaSECG_COM.LastOutput.MainOutput);
                Assert.Equal(60m, MivozaSECG_COM.LastOutput.FreqBPM);
                // Reset(true) sends the restored defaults: OFF, 60 BPM and a pacing amplitude of
                // 0.
                Assert.Equal(0m, MivozaSECG_COM.LastOutput.PacingAmp);
            }
        }

        [Fact]
        public void FirmwareUpdateRunsToSuccess()
        {
            using (SingleChannelECG secg = new SingleChannelECG())
            using (UpdateFWDlg dlg = new UpdateFWDlg())
            {
                // Sine is sent first, so the OFF output found after the update can only come from
                // the dialog's reset.
                secg.MainOutput[(int)MAIN_OUTPUT_SELECT.SINE].Checked = true;
                dlg.Show();
                Button ok = Find<Button>(dlg, "button_OK");
                // The loop pumps window messages with DoEvents until the OK button shows or 30
                // seconds pass; a timeout is then reported by the assertion that follows.
                DateTime deadline = DateTime.Now.AddSeconds(30);
                while (!ok.Visible && DateTime.Now < deadline)
                {
                    Application.DoEvents();
                }

                Assert.True(ok.Visible);
                // This label text and a full progress bar form the dialog's success state.
                Assert.Equal("Succeed! -", Find<System.Windows.Forms.Label>(dlg, "label_Progress").Text);
                Assert.Equal(100, Find<ProgressBar>(dlg, "progressBar1").Value);
                // The update starts from a reset device.
                Assert.Equal((int)MAIN_OUTPUT_SELECT.OFF, MivozaSECG_COM.LastOutput.MainOutput);
            }
        }
    }
}
