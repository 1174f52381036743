// Stand-in for the simulator device and its driver (USB link and firmware loader), which can't be
// had here. It keeps the output it was last sent, so a run can read what the device would play,
// and walks a firmware burn through the driver's progress states.
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace MivoZaSECG_COM
{
    /// <summary>Everything the main window sends to the simulator in one Change().</summary>
    public class SECGOutput
    {
        public int MainOutput;
        public decimal Amplitude, FreqHz, FreqBPM, PulseWidth;
        public bool DCVariable, DCCommon, InputImpedance;
        public decimal DCSetting;
        /// <summary>RA, LA, LL, V1..V6, RL.</summary>
        public bool[] Leads;
        public decimal QRSDuration, PacingAmp, PacingDuration, TWaveAmp, PacingOvershootTC, PacingRate;
        public bool PacingSyncStatus, PacingSinglePulse, PacingDouble150ms, PacingDouble250ms;
        public bool Baseline1V, Noise100uV, N50Hz, N60Hz, N80Hz, N100Hz;
        public decimal MainsNoiseAmp;
        public bool DynamicRangeTest;
        public decimal DynamicRAmp, DynamicRFreq;
        public bool FreqScan;
        public decimal ScanStartFreq, ScanStopFreq, ScanDuration;
        public string SpecialWaveForm;
        public int SpecialWaveFormNo;
        public int[] ATC;
        public int ATCMax;
        public double[] ECGFile;
        public double ECGFileFreq, ECGFileMax;
    }

    public static class MivozaSECG_COM
    {
        private delegate void ProgressCallback(int State, int Percent);

        /// <summary>The output the device plays: what it was last sent.</summary>
        public static SECGOutput LastOutput { get; private set; }

        /// <summary>Sends the whole output to the simulator, which plays it from now on.</summary>
        public static void SetOutput(SECGOutput output)
        {
            LastOutput = output;
        }

        /// <summary>
        /// Burns the firmware image, reporting through the native callback: states 1 to 4 (write,
        /// verify, update, reconnect) with rising percents, then state 5 with the result code
        /// (0 for success, negative for an error).
        /// </summary>
        public static void BurnBinFile(IntPtr progress)
        {
            // Mono hands back the caller's own delegate for a pointer made from one, so it is
            // invoked without a cast to this signature's type.
            Delegate report = Marshal.GetDelegateForFunctionPointer(progress, typeof(ProgressCallback));
            for (int state = 1; state <= 4; state++)
            {
                for (int percent = 0; percent <= 100; percent += 20)
                {
                    report.DynamicInvoke(state, percent);
                    Thread.Sleep(10);
                }
            }
            report.DynamicInvoke(5, 0);
        }
    }
}
