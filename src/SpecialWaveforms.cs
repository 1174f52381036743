/*
 * Presents a chooser for the single-channel ECG's special output: built-in waveform buttons read
 * from an embedded list, fixed JJG and ramp buttons, and loaders for ATC, text, binary and EDF
 * recordings, picked locally or downloaded from PhysioNet. Each path writes its result into the
 * SECG form's fields (SpecialWaveForm, ECGFile, ATC and their scaling values) and then closes this
 * form. EDF data takes two steps: choosing a file or a database record fills the channel list, and
 * only choosing a channel copies samples into SECG. Downloads run asynchronously, but the record
 * handler waits for them by polling static flags that the completion callback clears.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    public partial class SpecialWaveforms : Form
    {
        /// <summary>
        /// Not assigned in this class; the creator must set it before any button or list is used,
        /// since every handler writes through it.
        /// </summary>
        public SingleChannelECG SECG;
        /// <summary>
        /// One button per line of the embedded list, in file order; a button's position in this
        /// array is what SpecialWaveFormSelected turns into a waveform number.
        /// </summary>
        public Button[] SpecialButtons;
        private static string s_Uri;
        /// <summary>
        /// Set before a download starts and cleared by client_DownloadFileCompleted; the record
        /// handler's wait loop spins while it is true. Being static, it is shared by every instance
        /// of this form.
        /// </summary>
        private static bool s_IsDownloading;
        /// <summary>
        /// Failure flag and its message, both reset before each download and read once the wait
        /// loop ends.
        /// </summary>
        private static bool s_IsDownloadFailed;
        private static string s_sDownloadFailed;
        /// <summary>
        /// Base URL of the selected PhysioNet database, taken from the first line of its record
        /// list; record file names are appended to it directly.
        /// </summary>
        private string physioNetWebUrl = "";
        /// <summary>
        /// Name shown in SECG once an EDF channel is chosen: the bare file name for a local file,
        /// or the database folder plus record file for a download.
        /// </summary>
        private string edfFilePath;
        /// <summary>
        /// The last EDF file read; the channel handler indexes its signals, so a file must be
        /// loaded before a channel can be chosen.
        /// </summary>
        private EDFFile edfFileInput;


        public SpecialWaveforms(bool ATCOK)
        {
            InitializeComponent();
            this.InitPhysionetDatabaseList();

            // Each line of the embedded list becomes one button; a line starting with '=' becomes
            // a disabled white button with the '=' removed.
            StreamReader streamReader = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("SingleChannelECG.SpecialWaveFormsList.txt"));
            string[] lines = new string[20];
            
            int index = 0;
            while (!streamReader.EndOfStream)
            {
                lines[index++] = streamReader.ReadLine();
            }
            streamReader.Close();

            // Sized by the number of lines actually read, not by the read buffer.
            SpecialButtons = new Button[index];

            for (int i = 0; i < index; i++)
            {
                SpecialButtons[i] = new Button();
                Button but = SpecialButtons[i];
                Controls.Add(but);
                
                // Buttons 0 to 10 fill the left column and later ones a second column at x=180,
                // rows 24 pixels apart; for example button 12 lands at (180, 34).
                if (i < 11)
                {
                    but.Location = new Point(10, (i * 24) + 10);
                }
                if (i > 10)
                {
                    but.Location = new Point(180, ((i - 11) * 24) + 10);
                }
                
                but.Width = 150;
                
                if (lines[i][0] == '=')
                {
                    lines[i] = lines[i].Substring(1);
                    but.Enabled = false;
                    but.BackColor = Color.White;
                }
                
                but.Text = lines[i];
                but.Click += new EventHandler(this.SpecialWaveFormSelected);
            }

            // JJG hysteresis test Signal
            Button JJGButton = new Button();
            this.Controls.Add(JJGButton);
            // The extra buttons line up under the last list button, two rows down (48 pixels) for
            // JJG and three rows down (72 pixels) for the ramp.
            Point ps = SpecialButtons[index - 1].Location;
            ps.Y += 48;
            JJGButton.Location = ps;
            JJGButton.Width = SpecialButtons[index - 1].Width;
            // Only the exact culture names zh-Hans and zh-Hant get Chinese text; any other name,
            // including regional Chinese ones, gets the English label.
            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")    // Chinese (simplified)
            {
                JJGButton.Text = "JJG滞后测试信号";
			}
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")    // Chinese (Traditional)
            {
                JJGButton.Text = "JJG滯後測試信號";
            }
            else
            {
                JJGButton.Text = "JJG Hysteresis Test Signal";
            }
            JJGButton.BackColor = Color.White;
            JJGButton.Click += new EventHandler(this.JJG_HysteresisSignal);

            // YY1079 600mV Ramp
            Button YYButton = new Button();
            this.Controls.Add(YYButton);
            ps = SpecialButtons[index - 1].Location;
            ps.Y += 72;
            YYButton.Location = ps;
            YYButton.Width = SpecialButtons[index - 1].Width;
            YYButton.Text = "600 mV Ramp";
            YYButton.BackColor = Color.White;
            YYButton.Click += new EventHandler(this.onRamp600Click);
            // Created and wired but hidden, so its handler can only run if the button is made
            // visible elsewhere.
            YYButton.Visible = false;
        }

        //  Select special wave forms
        private void SpecialWaveFormSelected(object sender, EventArgs e)
        {
            // Finds the clicked button by comparing the sender with each list button; if none
            // matches, item stays 0, which selects no waveform type below.
            int item = 0;
            for (int j = 0; j < SpecialButtons.Length; j++)
            {
                if (sender.Equals(SpecialButtons[j]))
                {
                    item = j;
                }
            }
            // Indexes 0 and 11 map to no waveform type. Indexes 1 to 10 become IEC227W numbers 0
            // to 9 and indexes from 12 become IEC251W numbers from 0; for example index 14 gives
            // IEC251W number 2.
            if ((item > 0) && (item < 11))
            {
                SECG.SpecialWaveFormNo = item - 1;
                SECG.SpecialWaveForm = "IEC227W";
            }
            if (item > 11)
            {
                SECG.SpecialWaveFormNo = item - 12;
                SECG.SpecialWaveForm = "IEC251W";
            }
            SECG.SelectedSpecialWaveform.Text = SpecialButtons[item].Text;
            // Selects the special-waveform output and applies the new settings through Change
            // before the chooser closes.
            SECG.MainOutput[8].Checked = true;
            SECG.Change();
            base.Close();
        }
        // JJG hysteresis test Signal
        private void JJG_HysteresisSignal(object sender, EventArgs e)
        {

            // The reset comes first; the frequency, amplitude and pulse width set after it are
            // then applied by Change below.
            SECG.Reset(false);
            SECG.FreqHz.Value = 1;
            SECG.Amplitude.Value = 3;
            SECG.PulseWidth.Value = 50;
            SECG.SpecialWaveForm = ("JJG_Hysteresis");

            // The displayed name follows the same culture rule as the button text, though the
            // English wording here differs from the button's.
            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")    // Chinese (simplified)
            {
                SECG.SelectedSpecialWaveform.Text = "JJG滞后测试信号";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")    // Chinese (Traditional)
            {
                SECG.SelectedSpecialWaveform.Text = "JJG滯後測試信號";
            }
            else
            {
                SECG.SelectedSpecialWaveform.Text = "JJG Hysteresis Signal";
            }

            SECG.MainOutput[8].Checked = true;
            SECG.Change();
            base.Close();
        }

        // YY1079 600mV Ramp
        private void onRamp600Click(object sender, EventArgs e)
        {
            // Same sequence as the JJG handler, but with no control values set after the reset.
            SECG.Reset(false);
            SECG.SpecialWaveForm = ("YY1079_600Ramp");
            SECG.SelectedSpecialWaveform.Text = ("YY1079 600mV Ramp");
            SECG.MainOutput[8].Checked = true;
            SECG.Change();
            base.Close();
        }

       

        //  Load ATC File
        private void LoadATC_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "ECG files (*.atc)|*.atc";
            dialog.ShowDialog();
            // An empty FileName after the dialog means nothing was chosen, so the form stays open.
            if (dialog.FileName != "")
            {
                byte[] buffer = File.ReadAllBytes(dialog.FileName);
                // The 32-bit value at byte 312 is a byte count for the sample data; halving it
                // gives the number of 16-bit samples, so 2000 gives 1000 samples.
                int size = BitConverter.ToInt32(buffer, 312) / 2;
                SECG.ATC = new int[size];
                SECG.ATCMax = 0;
                for (int i = 0; i < size; i++)
                {
                    // Sample i is the 16-bit value at byte 316 + 2i in the machine's byte order,
                    // so sample 3 comes from bytes 322 and 323; ATCMax keeps the largest absolute
                    // sample seen.
                    SECG.ATC[i] = BitConverter.ToInt16(buffer, ((i * 2) + 316));
                    if (Math.Abs(SECG.ATC[i]) > SECG.ATCMax)
                    {
                        SECG.ATCMax = Math.Abs(SECG.ATC[i]);
                    }
                }
                SECG.SpecialWaveForm = "ATC";
                SECG.SelectedSpecialWaveform.Text = new FileInfo(dialog.FileName).Name;
                base.Close();
            }
        }
        //  Load ECG File

        private void LoadECGFile_Click(object sender, EventArgs e)
        {

            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "ECG Files(*.txt,*.bin)| *.txt; *.bin";
            dialog.ShowDialog();
            if (dialog.FileName != "")
            {
                if (new FileInfo(dialog.FileName).Extension.ToLowerInvariant() == ".txt")
                {
                    string[] lines = File.ReadAllLines(dialog.FileName);
                    try
                    {
                        SECG.ECGFileFreq = Convert.ToDouble(lines[0]);
                        int sampleCount = Convert.ToInt32(lines[1]);
                        SECG.ECGFile = new double[sampleCount];
                        int index = 0;
                        for (int i = 2; i < lines.Length; i++)
                        {
                            try
                            {
                                // Lines that fail to convert are skipped without error, and
                                // reading stops once sampleCount samples are stored.
                                SECG.ECGFile[index] = Convert.ToDouble(lines[i]);
                                index++;
                                if (index >= sampleCount)
                                {
                                    break;
                                }
                            }
                            catch
                            {
                            }
                        }
                        // Rejects a file with fewer valid sample lines than the declared count;
                        // lines beyond the count are ignored because of the break above.
                        if (index != sampleCount)
                        {
                            MessageBox.Show("Number of samples not correct\r\n\r\nThe second line of the text file indicates the number of samples.\r\nThis is crossed checked against the actual number of samples to verify the file format is as expected", "Error reading file (Sample count not correct)");
                            return;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Unable to convert file contents to ECG data, please check the format. \r\n\r\nThe expected format is text numerical data, one number per line (Windows LF,CR)\r\nThe first line is sample rate, second line is the number of samples,\r\nand the following lines are samples in uV, one sample per line", "Error reading file");
                        return;
                    }
                }
                if (new FileInfo(dialog.FileName).Extension.ToLowerInvariant() == ".bin")
                {
                    byte[] buffer = File.ReadAllBytes(dialog.FileName);
                    // The binary format is big-endian: bytes 0-1 hold the sample rate, bytes 2-5
                    // the sample count, then two bytes per sample. Bytes 0x01, 0xF4 give 500.
                    SECG.ECGFileFreq = (buffer[0] * 0x100) + buffer[1];
                    int sampleCount = (((buffer[2] * 0x1000000) + (buffer[3] * 0x10000)) + (buffer[4] * 0x100)) + buffer[5];
                    // The file must be exactly 6 header bytes plus two per sample, so 1000 samples
                    // need 2006 bytes.
                    if (buffer.Length != ((sampleCount * 2) + 6))
                    {
                        MessageBox.Show("Number of samples not correct\r\n\r\nBytes 3-6 indicate the number of samples.\r\n(stored Bidendian, high byte first)\r\nThis is crossed checked against the actual number of samples to verify the file format is as expected", "Error reading file (Sample count not correct)");
                        return;
                    }
                    SECG.ECGFile = new double[sampleCount];
                    for (int j = 0; j < sampleCount; j++)
                    {
                        // The short cast turns values above 32767 negative: bytes 0xFF, 0x38 give
                        // 65336, stored as -200.
                        SECG.ECGFile[j] = (short)((buffer[(2 * j) + 6] * 0x100) + buffer[(2 * j) + 7]);
                    }
                }
                // EDF data needs a channel choice, so this branch only fills the channel list and
                // returns with the form still open; comboBox_Channel_SelectedIndexChanged does the
                // loading.
                if (new FileInfo(dialog.FileName).Extension.ToLowerInvariant() == ".edf")
                {
                    Cursor current = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;
                    edfFilePath = new FileInfo(dialog.FileName).Name;
                    edfFileInput = new EDFFile();
                    edfFileInput.readFile(dialog.FileName);

                    comboBox_Channel.Items.Clear();
                    foreach (EDFSignal aSignal in edfFileInput.Header.Signals)
                    {
                        // The substring test skips annotation signals whether their label starts
                        // with an upper or lower case letter; the channel handler applies the same
                        // filter so list positions match.
                        if (!aSignal.Label.Contains("nnotation"))
                            comboBox_Channel.Items.Add(aSignal.ToString());
                    }
                    // The assignment enables the channel list only when it has entries, and in
                    // that case disables the record list as well.
                    if ((comboBox_Channel.Enabled = comboBox_Channel.Items.Count > 0))
                    {
                        comboBox_Record.Enabled = false;
                    }
                    Cursor.Current = current;
                    return;
                }

                // limit ECG range                
                bool bRangeWarning = false;
                // dMax is taken before clipping, so it holds the true peak; converted to
                // millivolts and capped at 5, a peak of 7200 uV gives 5.0 and 3200 uV gives 3.2.
                double dMax = 0.0;
                for (int i = 0; i < SECG.ECGFile.Length; i++)
                {
                    if (Math.Abs(SECG.ECGFile[i]) > dMax) dMax = Math.Abs(SECG.ECGFile[i]);
                    // Samples beyond +/-5000 uV are clipped, and one warning is shown after the
                    // loop rather than one per sample.
                    if (SECG.ECGFile[i] > 5000.0)
                    {
                        SECG.ECGFile[i] = 5000.0;
                        bRangeWarning = true;
                    }
                    if (SECG.ECGFile[i] < -5000.0)
                    {
                        SECG.ECGFile[i] = -5000.0;
                        bRangeWarning = true;
                    }
                }
                SECG.ECGFileMax = Math.Min(dMax/1000, 5.0);   //  from uV to mV;
                if (bRangeWarning)
                {
                    MessageBox.Show("SECG range is limited to +/-5mV (5000uV)" + "\r\n" +
                        "Data in the file was found to exceed this range. " + "\r\n" +
                        "Users should check the data format. Some ECG recordings have " + "\r\n" +
                        "a high dc offset which may be removed by pre-processing the data." + "\r\n" +
                        "The output will be allowed with values clipped to +/-5mV", "Warning: SECG Range exceeded");
                }
                SECG.SpecialWaveForm = "ECGFile";

                SECG.SelectedSpecialWaveform.Text = new FileInfo(dialog.FileName).Name;

                base.Close();
            }
        }

        //  PhysionetDatabTab
        private void InitPhysionetDatabaseList()
        {
            // The order of this list matters: a database's position, counted from 1, names its
            // record list resource.
            String[] physioNetDatabases = Utils.LoadRescFileLines("SingleChannelECG.PhysionetDatabases.DatabaseList.txt");
            foreach (String s in physioNetDatabases)
            {
                comboBox_PhysioNetDatabase.Items.Add(s);
            }
        }

        private void comboBox_PhysioNetDatabase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the event raised when the selection is cleared to -1.
            if (comboBox_PhysioNetDatabase.SelectedIndex == -1)
                return;

            comboBox_Record.Items.Clear();
            // Choosing the third database loads "SingleChannelECG.PhysionetDatabases.3.txt"; its
            // first line is the base URL and every later line a record name.
            string[] records = Utils.LoadRescFileLines("SingleChannelECG.PhysionetDatabases." + (comboBox_PhysioNetDatabase.SelectedIndex + 1) + ".txt");

            physioNetWebUrl = records[0];
            for (int i = 1; i < records.Length; i++)
            {
                comboBox_Record.Items.Add(records[i]);
            }
            comboBox_Record.Enabled = true;
        }

        private void comboBox_Record_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_Record.SelectedIndex == -1)
                return;

            // The last non-empty segment of the base URL names the local folder, so a URL ending
            // "a/b/" stores records under "b".
            string[] uriPath = physioNetWebUrl.Split(new char[]{'/'}, StringSplitOptions.RemoveEmptyEntries);
            string databaseFolder = uriPath[uriPath.Length - 1];
            string fileToDownload = comboBox_Record.SelectedItem.ToString() + ".edf";
            edfFilePath = databaseFolder + "\\" + fileToDownload;
            string path = general.EDFStoragePath + edfFilePath;

            // A file already at this path is used without downloading, so the storage folder acts
            // as a cache.
            if (!File.Exists(path))
            {
                string sDir = Path.GetDirectoryName(path);
                if (!Directory.Exists(sDir))
                {
                    try
                    {
                        Directory.CreateDirectory(sDir);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(sDir + "\n\n" + ex.Message, "Create storage folder failed");
                        return;
                    }
                }

                // The base URL and file name are joined with no separator, so the URL must end
                // with '/'.
                s_Uri = physioNetWebUrl + fileToDownload;
                Uri address = new Uri(s_Uri);
                WebClient wc = new WebClient();
                wc.DownloadFileCompleted += new AsyncCompletedEventHandler(client_DownloadFileCompleted);
                wc.DownloadProgressChanged += new DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
                try
                {
                    s_IsDownloading = true;
                    s_IsDownloadFailed = false;
                    s_sDownloadFailed = null;
                    // DownloadFileAsync returns at once; the catch only covers errors raised while
                    // starting the download.
                    wc.DownloadFileAsync(address, path);
                    Thread.Sleep(100);
                }
                catch (Exception ex)
                {
                    wc.Dispose();
                    MessageBox.Show(ex.Message, "Network Downloading Failed");
                    return;
                }

                //  waiting for downloading complete
                this.Enabled = false;
                // WebClient raises its events through the UI thread's synchronization context, so
                // the loop must pump messages with DoEvents or s_IsDownloading would never clear;
                // disabling the form keeps clicks from re-entering meanwhile.
                while (s_IsDownloading)
                {
                    Thread.Sleep(200);
                    Application.DoEvents();
                }
                this.Enabled = true;
                wc.Dispose();

                // A failed download can leave a partial file, which the File.Exists check above
                // would later treat as a finished cached record.
                if (s_IsDownloadFailed)
                {
                    if (File.Exists(path))
                    {
                        try
                        {
                            File.Delete(path);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(path + "\n\n" + ex.Message, "Remove partial downloading file failed");
                        }
                    }

                    if (s_sDownloadFailed != null)
                    {
                        MessageBox.Show(s_sDownloadFailed, "Network Downloading Failed");
                    }
                    return;
                }
            }

            // Reached both after a successful download and when the record was already stored.
            comboBox_Channel.Items.Clear();
            Cursor current = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            edfFileInput = new EDFFile();
            edfFileInput.readFile(path);

            foreach (EDFSignal aSignal in edfFileInput.Header.Signals)
            {
                if (!aSignal.Label.Contains("nnotation"))
                    comboBox_Channel.Items.Add(aSignal.ToString());
            }
            comboBox_Channel.Enabled = comboBox_Channel.Items.Count > 0;
            Cursor.Current = current;
        }

        private void comboBox_Channel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_Channel.SelectedIndex == -1)
                return;

            // The channel list leaves out annotation signals, so its index counts the others only.
            EDFSignal edfSignal = edfFileInput.Header.Signals.FindAll(s => !s.Label.Contains("nnotation"))[comboBox_Channel.SelectedIndex];
            List<float> sampleIn = edfFileInput.retrieveSignalSampleValues(edfSignal);

            // Samples are limited to +/-5 mV (5000 uV) as a loaded file's are.
            SECG.ECGFile = new double[sampleIn.Count];
            double dMax = 0.0;
            for (int i = 0; i < sampleIn.Count; i++)
            {
                SECG.ECGFile[i] = Math.Max(-5000.0, Math.Min(5000.0, sampleIn[i]));
                dMax = Math.Max(dMax, Math.Abs(SECG.ECGFile[i]));
            }
            // No cap is needed as in the file loader, since every sample is already clipped to
            // 5000 uV, so the peak is at most 5 mV.
            SECG.ECGFileMax = dMax / 1000;

            // Sample rate is samples per data record over record duration; 360 samples in a
            // 1-second record give 360 Hz.
            SECG.ECGFileFreq = edfSignal.NumberOfSamplesPerDataRecord / edfFileInput.Header.DurationOfDataRecordInSeconds;

            SECG.SpecialWaveForm = "ECGFile";

            SECG.SelectedSpecialWaveform.Text = edfFilePath;
            SECG.MainOutput[8].Checked = true;
            SECG.Change();

            base.Close();
        }


        #region Event handler for "Download EDF files"

        /// <summary>
        /// Shows download progress; these events are processed while the record handler's wait loop
        /// pumps messages.
        /// </summary>
        private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                new Action(delegate
                {
                    label_Percent.Text = e.ProgressPercentage.ToString() + " %";
                }).Invoke();
                return;
            }
            label_Percent.Text = e.ProgressPercentage.ToString() + " %";
        }

        /// <summary>
        /// Static because it touches only the static flags; the failure flags are set before
        /// s_IsDownloading is cleared, so the wait loop's caller sees them once it ends.
        /// </summary>
        private static void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Cancelled || (e.Error != null))
            {
                s_IsDownloadFailed = true;
                s_sDownloadFailed = e.Error.Message;
            }
            s_IsDownloading = false;
        }

        /// <summary>
        /// Passes the label's own text to Process.Start, so that text must be something the shell
        /// can open; any error is shown in full.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Specify that the link was visited.                
                this.linkLabel1.LinkVisited = true;

                // Navigate to a URL.
                System.Diagnostics.Process.Start(this.linkLabel1.Text);
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Unable to open link that was clicked.");
            }
        }
        #endregion
    }
}
