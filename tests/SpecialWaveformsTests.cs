/*
 * Loads ATC, text, binary and EDF files into the special waveforms window through its own buttons
 * and file dialog, then checks the samples stored on the main window or sent in
 * MivozaSECG_COM.LastOutput. xUnit builds a new instance for every test, so each test gets its own
 * temporary folder, main window and shown SpecialWaveforms window, all removed in Dispose. Load
 * answers the modal dialogs a button opens, Write places test files in the folder, and MakeEdf
 * builds EDF files with known headers and samples. EDFFile is also tested directly, and a
 * PhysioNet record is read from a file placed at the window's cache path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MivoZaSECG_COM;
using ProcedureLib;
using Xunit;

namespace SingleChannelECG.Tests
{
    /// <summary>
    /// Special waveforms window: files loaded through its own buttons and file dialog, the EDF
    /// reader, and a cached PhysioNet record picked through the three lists.
    /// </summary>
    public class SpecialWaveformsTests : IDisposable
    {
        /// <summary>
        /// A unique folder per test instance, so files from different tests never collide; Dispose
        /// deletes it recursively.
        /// </summary>
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "swtest_" + Guid.NewGuid().ToString("N"));
        private readonly SingleChannelECG m_Main = new SingleChannelECG();
        private readonly SpecialWaveforms m_Form;
        /// <summary>Captions of the message boxes the window showed (each closed by the test).</summary>
        private readonly List<string> m_Messages = new List<string>();

        public SpecialWaveformsTests()
        {
            Directory.CreateDirectory(m_Dir);
            // Waveforms chosen in this window are stored on, and sent through, the main window
            // given as SECG.
            m_Form = new SpecialWaveforms(true) { SECG = m_Main };
            m_Form.Show();
        }

        public void Dispose()
        {
            m_Form.Dispose();
            m_Main.Dispose();
            Directory.Delete(m_Dir, true);
        }

        /// <summary>
        /// Clicks the window's button and answers the modal windows it opens, as a user would:
        /// the file dialog gets the file's full path and Open, a message box is noted and closed.
        /// Mono's file dialog and message box are managed modal forms, so a timer reaches them.
        /// </summary>
        private void Load(string button, string file)
        {
            // Cleared so each Load's assertions see only the message boxes that this call opened.
            m_Messages.Clear();
            // The Windows Forms timer ticks every 50 ms on the UI thread, including during a modal
            // dialog's message loop; leaving the using block stops it.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // The most recently opened modal form is the one waiting for an answer; when
                    // none is open, the tick does nothing.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    // The file dialog is recognized by an editable ComboBox of exactly type
                    // ComboBox (subclasses do not match), its file name box; a message box has
                    // none.
                    ComboBox name = dialog?.Controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (name != null)
                    {
                        name.Text = file;
                        ((Button)dialog.AcceptButton).PerformClick();
                    }
                    else if (dialog != null)
                    {
                        // Any other modal form is taken as a message box: its caption is recorded
                        // and the form closed.
                        m_Messages.Add(dialog.Text);
                        dialog.Close();
                    }
                };
                // The timer has to start before the click, because the click handler runs inside
                // PerformClick and any modal dialog it opens blocks that call until the timer
                // answers it.
                timer.Start();
                ((Button)m_Form.Controls[button]).PerformClick();
            }
        }

        private string Write(string name, byte[] bytes)
        {
            // The full path is returned because Load types it into the file name box.
            string path = Path.Combine(m_Dir, name);
            File.WriteAllBytes(path, bytes);
            return path;
        }

        private ComboBox Combo(string name)
        {
            return (ComboBox)m_Form.Controls[name];
        }

        /// <summary>
        /// A small EDF file: per signal its label, samples per record, physical and digital range
        /// and its digital samples (records × samples per record).
        /// </summary>
        private static byte[] MakeEdf(int headerRecords, double duration, params (string label, int perRecord, double pMin, double pMax, int dMin, int dMax, short[] samples)[] signals)
        {
            StringBuilder h = new StringBuilder();
            // Writes each value as invariant-culture text padded with spaces to width w; longer
            // text is not cut, so every value must fit its field.
            Action<object, int> put = (v, w) => h.Append(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture).PadRight(w));
            // The record count comes from the first signal, for example 8 samples at 4 per record
            // give 2 records; every other signal must then hold records × perRecord samples.
            int ns = signals.Length, records = signals[0].samples.Length / signals[0].perRecord;
            // Fixed header fields: version, patient, recording, start date and start time.
            put("0", 8); put("X X X X", 80); put("Startdate X X X X", 80); put("01.01.24", 8); put("00.00.00", 8);
            // Header size is 256 bytes plus 256 per signal, 768 for two signals; headerRecords is
            // written as given, so it can differ from the records actually stored, such as -1.
            put(256 + (ns * 256), 8); put("", 44); put(headerRecords, 8); put(duration, 8); put(ns, 4);
            // Per-signal fields are grouped by field, with each field listing every signal in
            // turn, as EDF lays them out.
            foreach (var s in signals) put(s.label, 16);
            foreach (var s in signals) put("AgAgCl electrode", 80);
            foreach (var s in signals) put("uV", 8);
            foreach (var s in signals) put(s.pMin, 8);
            foreach (var s in signals) put(s.pMax, 8);
            foreach (var s in signals) put(s.dMin, 8);
            foreach (var s in signals) put(s.dMax, 8);
            foreach (var s in signals) put("HP:0.1Hz", 80);
            foreach (var s in signals) put(s.perRecord, 8);
            foreach (var s in signals) put("", 32);
            List<byte> bytes = new List<byte>(Encoding.ASCII.GetBytes(h.ToString()));
            // Data goes record by record, and within a record each signal's perRecord samples in
            // turn, two bytes each from BitConverter.
            for (int r = 0; r < records; r++)
                foreach (var s in signals)
                    for (int i = 0; i < s.perRecord; i++)
                        bytes.AddRange(BitConverter.GetBytes(s.samples[(r * s.perRecord) + i]));
            return bytes.ToArray();
        }

        [Fact]
        public void ListButtonsPlayTheirIecWaveformNumber()
        {
            // Button n of the list selects the number ProcedureForm.SpecialWaveformSetting gives
            // the same name: after the 2-51 heading, "CAL10000 (2mVpp)" is IEC251W 1.
            m_Form.SpecialButtons.Single(b => b.Text == "CAL10000 (2mVpp)").PerformClick();
            // Main output 8 is also what the EDF and PhysioNet tests below expect.
            Assert.Equal("IEC251W", MivozaSECG_COM.LastOutput.SpecialWaveForm);
            Assert.Equal(1, MivozaSECG_COM.LastOutput.SpecialWaveFormNo);
            Assert.Equal(8, MivozaSECG_COM.LastOutput.MainOutput);

            // The click closed the window, as choosing a waveform does: open it again.
            using (SpecialWaveforms form = new SpecialWaveforms(true) { SECG = m_Main })
            {
                form.Show();
                form.SpecialButtons.Single(b => b.Text == "AAMI 3B - IEC A2").PerformClick();
            }
            Assert.Equal("IEC227W", MivozaSECG_COM.LastOutput.SpecialWaveForm);
            Assert.Equal(1, MivozaSECG_COM.LastOutput.SpecialWaveFormNo);
            Assert.Equal("AAMI 3B - IEC A2", m_Main.SelectedSpecialWaveform.Text);
        }

        [Fact]
        public void AtcFileGivesSamplesAndPeak()
        {
            short[] samples = { 0, 120, -900, 450, 30 };
            // Layout used here: a 32-bit byte count at offset 312, then 16-bit samples from offset
            // 316; five samples give a count of 10 and a 326-byte file.
            byte[] atc = new byte[316 + (2 * samples.Length)];
            BitConverter.GetBytes(2 * samples.Length).CopyTo(atc, 312);
            for (int i = 0; i < samples.Length; i++)
                BitConverter.GetBytes(samples[i]).CopyTo(atc, 316 + (2 * i));

            Load("LoadATC", Write("beat.atc", atc));

            Assert.Equal(samples.Select(v => (int)v), m_Main.ATC);
            // 900 is the largest absolute sample, taken from -900.
            Assert.Equal(900, m_Main.ATCMax);
            Assert.Equal("ATC", m_Main.SpecialWaveForm);
            Assert.Equal("beat.atc", m_Main.SelectedSpecialWaveform.Text);
            Assert.Empty(m_Messages);
            // A successful load hides the window, while the failed text load below leaves it
            // visible.
            Assert.False(m_Form.Visible);
        }

        [Fact]
        public void TxtFileChecksCountAndClipsAtFiveMillivolts()
        {
            // Text layout: the first line is the rate, the second the sample count, then one
            // sample per line; this file declares 4 samples but holds 2.
            Load("LoadETC", Write("short.txt", Encoding.ASCII.GetBytes("500\n4\n10\n20\n")));
            Assert.Equal(new[] { "Error reading file (Sample count not correct)" }, m_Messages);
            Assert.NotEqual("ECGFile", m_Main.SpecialWaveForm);
            Assert.True(m_Form.Visible);

            // A line that is not a number is skipped; 7200 and -6000 uV are clipped to ±5000 uV.
            Load("LoadETC", Write("ecg.txt", Encoding.ASCII.GetBytes("250\n5\n100\nnoise\n-6000\n7200\n1800\n0\n")));
            Assert.Equal(new[] { "Warning: SECG Range exceeded" }, m_Messages);
            Assert.Equal(250.0, m_Main.ECGFileFreq);
            Assert.Equal(new[] { 100.0, -5000, 5000, 1800, 0 }, m_Main.ECGFile);
            // The peak is stored in millivolts: 5000 uV gives 5.0.
            Assert.Equal(5.0, m_Main.ECGFileMax);
            Assert.Equal("ECGFile", m_Main.SpecialWaveForm);
            Assert.Equal("ecg.txt", m_Main.SelectedSpecialWaveform.Text);
        }

        [Fact]
        public void BinFileIsBigEndianAndChecksLength()
        {
            // Read big-endian, the first six bytes hold a 2-byte rate and a 4-byte count, and the
            // last six hold three 16-bit samples, matching the values asserted below.
            byte[] bin = { 0x01, 0xF4, 0, 0, 0, 3, 0x00, 0x64, 0xFF, 0x38, 0x07, 0x08 };
            // Two extra bytes make the file longer than the declared count allows, which is
            // reported as a count error.
            Load("LoadETC", Write("long.bin", bin.Concat(new byte[] { 0, 0 }).ToArray()));
            Assert.Equal(new[] { "Error reading file (Sample count not correct)" }, m_Messages);
            Assert.NotEqual("ECGFile", m_Main.SpecialWaveForm);

            // The upper-case BIN extension is still read as a binary file.
            Load("LoadETC", Write("ECG.BIN", bin));
            Assert.Empty(m_Messages);
            Assert.Equal(500.0, m_Main.ECGFileFreq);
            Assert.Equal(new[] { 100.0, -200, 1800 }, m_Main.ECGFile);
            // 1800 uV gives 1.8 mV, compared to 9 decimal places because the value comes from
            // floating-point division.
            Assert.Equal(1.8, m_Main.ECGFileMax, 9);
            Assert.Equal("ECGFile", m_Main.SpecialWaveForm);
            Assert.Equal("ECG.BIN", m_Main.SelectedSpecialWaveform.Text);
        }

        [Fact]
        public void EdfFileListsChannelsAndSendsThePickedOne()
        {
            // The annotation signal comes first; samples beyond 5000 uV are clipped.
            Load("LoadETC", Write("rec.edf", MakeEdf(2, 1,
                ("EDF Annotations", 1, -1, 1, -32768, 32767, new short[] { 0, 0 }),
                ("ECG I", 4, -32768, 32767, -32768, 32767, new short[] { 1, 2, 3, 4, 5, 6, -7000, 8000 }))));
            // The annotation signal is not offered as a channel.
            Assert.Empty(m_Messages);
            Assert.Equal(new object[] { "ECG I" }, Combo("comboBox_Channel").Items.Cast<object>());
            Assert.True(Combo("comboBox_Channel").Enabled);

            // Picking a channel sends the waveform at once.
            Combo("comboBox_Channel").SelectedIndex = 0;
            SECGOutput sent = MivozaSECG_COM.LastOutput;
            Assert.Equal(8, sent.MainOutput);
            Assert.Equal("ECGFile", sent.SpecialWaveForm);
            // The rate is samples per record over record duration: 4 / 1 s = 4.0.
            Assert.Equal(4.0, sent.ECGFileFreq);
            Assert.Equal(new[] { 1.0, 2, 3, 4, 5, 6, -5000, 5000 }, sent.ECGFile.Select(v => Math.Round(v, 3)));
            Assert.Equal(5.0, sent.ECGFileMax);
            Assert.Equal("rec.edf", m_Main.SelectedSpecialWaveform.Text);
        }

        [Fact]
        public void EdfReaderReadsHeaderAndScalesSamples()
        {
            // Header record count -1 (unknown): the reader counts the 3 records the file holds.
            string path = Write("two.edf", MakeEdf(-1, 0.5,
                ("Fp1", 2, -3276.8, 3276.7, -32768, 32767, new short[] { -32768, 32767, 1000, -1000, 0, 5 }),
                ("Resp", 1, 0, 100, 0, 1000, new short[] { 0, 500, 1000 })));
            // Fp1 scales by 6553.5 / 65535 = 0.1, so 1000 becomes 100 and 5 becomes 0.5; Resp
            // scales by 100 / 1000, so 500 becomes 50.
            EDFFile edf = new EDFFile();
            edf.readFile(path);

            Assert.Equal(0.5, edf.Header.DurationOfDataRecordInSeconds);
            // A signal's ToString gives its label.
            Assert.Equal(new[] { "Fp1", "Resp" }, edf.Header.Signals.Select(s => s.ToString()));
            Assert.Equal("Resp", edf.Header.Signals[1].Label);
            Assert.Equal(new[] { 2, 1 }, edf.Header.Signals.Select(s => s.NumberOfSamplesPerDataRecord));
            List<float> fp1 = edf.retrieveSignalSampleValues(edf.Header.Signals[0]);
            List<float> resp = edf.retrieveSignalSampleValues(edf.Header.Signals[1]);
            Assert.Equal(new[] { -3276.8, 3276.7, 100, -100, 0, 0.5 }, fp1.Select(v => Math.Round(v, 2)));
            Assert.Equal(new[] { 0.0, 50, 100 }, resp.Select(v => Math.Round(v, 2)));

            File.WriteAllText(path, "<html>not found</html>");
            // A file that is not EDF makes readFile throw InvalidDataException.
            Assert.Throws<InvalidDataException>(() => new EDFFile().readFile(path));
        }

        [Fact]
        public void PhysioNetRecordFromCacheGoesToTheMainWindow()
        {
            ComboBox databases = Combo("comboBox_PhysioNetDatabase");
            // The database list comes from an embedded resource, one line per entry.
            Assert.Equal(Utils.LoadRescFileLines("SingleChannelECG.PhysionetDatabases.DatabaseList.txt"), databases.Items.Cast<string>());
            databases.SelectedIndex = 0;
            string[] list = Utils.LoadRescFileLines("SingleChannelECG.PhysionetDatabases.1.txt");
            // The first line of a database's list is a URL folder ending in "/", and the remaining
            // lines are the record names shown in the record list.
            Assert.EndsWith("/", list[0]);
            Assert.Equal(list.Skip(1), Combo("comboBox_Record").Items.Cast<string>());
            Assert.True(Combo("comboBox_Record").Enabled);

            // The window keeps a record as EDFStoragePath + <last URL folder>\<record>.edf.
            string folder = list[0].TrimEnd('/').Split('/').Last();
            // The path is built with a literal backslash, exactly as the window builds it.
            string cached = general.EDFStoragePath + folder + "\\" + list[1] + ".edf";
            Directory.CreateDirectory(Path.GetDirectoryName(cached));
            // 5 samples per 10-second record give 0.5 Hz; physical 0..10 over digital 0..100 turns
            // i × 10 back into i, so the channel reads 0 to 14.
            File.WriteAllBytes(cached, MakeEdf(3, 10,
                ("ECG", 5, 0, 10, 0, 100, Enumerable.Range(0, 15).Select(i => (short)(i * 10)).ToArray()),
                ("EEG", 2, -1, 1, -1, 1, new short[6])));
            // The cached file is deleted even when an assertion fails; what was sent stays in
            // LastOutput for the checks after the finally block.
            try
            {
                // With the file already at the cache path, selecting the record reads it from
                // there and lists its channels.
                Combo("comboBox_Record").SelectedIndex = 0;
                Assert.Equal(new object[] { "ECG", "EEG" }, Combo("comboBox_Channel").Items.Cast<object>());
                Combo("comboBox_Channel").SelectedIndex = 0;
            }
            finally
            {
                File.Delete(cached);
            }
            SECGOutput sent = MivozaSECG_COM.LastOutput;
            Assert.Equal(8, sent.MainOutput);
            Assert.Equal(0.5, sent.ECGFileFreq);
            Assert.Equal(Enumerable.Range(0, 15).Select(i => (double)i), sent.ECGFile.Select(v => Math.Round(v, 3)));
            // The selected waveform is named by the cache-relative path folder\record.edf.
            Assert.Equal(folder + "\\" + list[1] + ".edf", m_Main.SelectedSpecialWaveform.Text);
        }
    }
}
