/*
 * Drives the ECG generator's main form through IEC 60601 test procedures that are chosen on
 * embedded 2-25, 2-27 and 2-47 procedure controls. Load wires those controls' run and reference
 * triggers to this form. Every setter writes straight into controls exposed by formSECG, so this
 * form keeps no generator state of its own, and formSECG must come from the constructor that takes
 * it. A 2-25 procedure resets, writes its waveform, lead, offset and pacing settings, then opens a
 * modal dialog placed at the main form's X and at Y 35. When the dialog closes, the procedure
 * switches the output off and, in all but one procedure, resets again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AssistantLib;
using ProcedureLib;

namespace SingleChannelECG
{
    public partial class ProcedureForm : System.Windows.Forms.Form
    {
        private Size m_sTestSeq2LineTitleSize = new Size(685, 45);
        private Point m_sTestSeq2LineTitleLoc = new Point(12, 1);
        private Size m_sTestSeq2LineContentSize = new Size(990, 525);
        private Point m_sTestSeq2LineContentLoc = new Point(12, 46);
        private const int c_nSECGWaveFormHeight = 210;
        /// <summary>
        /// Named values for the boolean arguments of DCOffsetSetting and InputImpedanceSetting;
        /// each Checked and Unchecked pair is simply true and false.
        /// </summary>
        public const bool constbDCVariable_Checked = true;
        public const bool constbDCVariable_Unchecked = false;
        public const bool constbDCCommon_Checked = true;
        public const bool constbDCCommon_Unchecked = false;
        public const bool constbInputImpedance_Checked = true;
        public const bool constbInputImpedance_Unchecked = false;
        /// <summary>
        /// Names matched by SpecialWaveformSetting. The entries starting with '=' at indices 0 and
        /// 11 are group headers. Indices 1 to 10 map to IEC227W numbers 0 to 9, and indices 12 to
        /// 17 map to IEC251W numbers 0 to 5, so inserting or reordering entries shifts every number
        /// sent.
        /// </summary>
        public readonly string[] arraystrSpecialWaveform = { 
                "=Special IEC 60601-2-27 Waveforms",
                "AAMI 3A / IEC A1",
                "AAMI 3B - IEC A2",
                "AAMI 3C - IEC A3",
                "AAMI 3D - IEC A4",
                "AAMI 4A - IEC B1",
                "AAMI 4A - IEC B1 x2",
                "AAMI 4A - IEC B1 /2",
                "AAMI 4B - IEC B2",
                "AAMI 4B - IEC B2 x2",
                "AAMI 4B - IEC B2 /2",
                "=Special IEC 60601-2-51 Waveforms",
                "CAL05000 (1mVpp)",
                "CAL10000 (2mVpp)",
                "CAL15000 (3mVpp)",
                "CAL20000 (4mVpp)",
                "CAL30000 (6mVpp)",
                "CAL50000 (10mVpp)",
        };

        /// <summary>
        /// Calls the main form's Reset with true. Every procedure below except RUN_2_25_4_102_3_2
        /// calls this before configuring and again after its dialog closes, so each procedure is
        /// bracketed by the same reset.
        /// </summary>
        public void set_to_initial_value()
        {
            //reset output to 0
            formSECG.Reset(true);
        }
        /// <summary>
        /// formSECG stays null on this path, so any SECG setting method called on an instance built
        /// this way throws a NullReferenceException.
        /// </summary>
        public ProcedureForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Form size, captured once in the Load handler.
        /// </summary>
        private double oldWidth, oldHeight;

        #region Define delegate call back function

        private ShowSetting m_TestSeqForm;

        #endregion

        #region test sequence

        private IEC_STANDARD_E m_eTestSeqIEC;
        private RUN_2_25_E m_eTestSeqRule2_25;
        private RUN_2_27_E m_eTestSeqRule2_27;
        private RUN_2_47_E m_eTestSeqRule2_47;
        #endregion

        /// <summary>
        /// Culture names are compared exactly, so only the neutral zh-Hans and zh-Hant names
        /// replace the designer title; every other culture, including specific ones such as zh-CN,
        /// keeps it.
        /// </summary>
        public ProcedureForm(SingleChannelECG form)
        {
            InitializeComponent();
            formSECG = form;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                base.Text = "SECG 标准辅助";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                base.Text = "SECG 標準輔助";
            }

            // A zero active feature from the licence appends a trial suffix chosen by the same
            // culture test; the last branch covers every other culture.
            if ((int)AssistantLicence.GetActiveFeature() == 0)
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
                {
                    base.Text += " - 试用";
                }
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
                {
                    base.Text += " - 試用";
                }
                else
                    base.Text += " - Try";
            }
        }

        /// <summary>
        /// The main generator form that every setter below writes into; it is assigned only by the
        /// constructor that takes it.
        /// </summary>
        public SingleChannelECG formSECG;

        /// <summary>
        /// The procedure controls' run and reference triggers are attached here rather than in the
        /// constructor, so they reach this form's handlers only after it has loaded.
        /// </summary>
        private void ProcedureForm_Load(object sender, EventArgs e)
        {
            // register IEC test sequence event
            uc2_47Procedure.OnRunTrigger += new ProcedureLib.uc2_47.RunTrigger2_47(RUN_2_47);
            uc2_47Procedure.OnRefTrigger += new ProcedureLib.uc2_47.RunTrigger2_47(REF_2_47);

            uc2_25Procedure.OnRunTrigger += new ProcedureLib.uc2_25.RunTrigger2_25(RUN_2_25);
            uc2_25Procedure.OnRefTrigger += new ProcedureLib.uc2_25.RunTrigger2_25(REF_2_25);

            uc2_27Procedure.OnRunTrigger += new ProcedureLib.uc2_27.RunTrigger2_27(RUN_2_27);
            uc2_27Procedure.OnRefTrigger += new ProcedureLib.uc2_27.RunTrigger2_27(REF_2_27);

            // Records the loaded size into oldWidth and oldHeight.
            oldWidth = this.Width;
            oldHeight = this.Height;
        }
        #region SECG function control

        //This command resets the MECG to its power-up defaults
        //@Para: void
        public void SECGResetDefault()
        {
            //Set main output to Off
            this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            // The output is switched off first, then the defaults are written: amplitude 1 at 1 Hz
            // and 60 BPM, pulse width 100, a fixed zero DC offset, input impedance on, and all
            // leads cleared. Pacing gets a synced single pulse, and the mains setting gets 50 Hz
            // at 0.1. The dynamic-range and frequency-scan tests are off, but their values are
            // still written.
            this.SetParameter(1, 1, 60);
            this.PulseWidth(100);
            this.DCOffsetSetting(constbDCVariable_Unchecked, constbDCCommon_Unchecked, 0);
            this.InputImpedanceSetting(constbInputImpedance_Checked);
            this.SECGOutputLeadSelect(false, false, false, false, false, false, false, false, false, false);
            this.SetParameterPacing(100, 0, 2, 0.2m, 0, 60, true, false, false, true);
            this.BaselineSetting(false, false, 0.1m, true, false, false, false);
            this.DynamicTestSetting(false, 1, 40);
            this.FreqScan(false, 0.67m, 150, 30);
            return;
        }

        /// <summary>
        /// The enum's integer value is used directly as an index into formSECG.MainOutput, so the
        /// enum order, OFF included, must match the order of that collection.
        /// </summary>
        public void SECGMainOutputEnable(MAIN_OUTPUT_SELECT enumMainOutputSelect)
        {
            formSECG.MainOutput[(int)enumMainOutputSelect].Select();
            return;
        }

        public void SpecialWaveformSetting(string strSpecialWaveform)
        {

            // Starts at 0, the first header's index, so a name that is not in the list, or is a
            // header, falls through both branches below.
            int nIndex = 0;
            // The loop does not stop at a match; if a name appeared twice, the last index would
            // win.
            for (int i = 0; i < arraystrSpecialWaveform.Length; ++i)
            {
                if (strSpecialWaveform.Equals(arraystrSpecialWaveform[i]))
                {
                    nIndex = i;
                }
            }
            // Indices 1 to 10 are the 2-27 group. For example, 'AAMI 4A - IEC B1' at index 5 sends
            // number 4 with IEC227W.
            if ((nIndex > 0) && (nIndex < 11))
            {
                formSECG.SpecialWaveFormNo = nIndex - 1;
                formSECG.SpecialWaveForm = "IEC227W";
            }

            // Indices above 11 are the 2-51 group. For example, 'CAL20000 (4mVpp)' at index 15
            // sends number 3 with IEC251W; index 11 itself, the header, passes neither test.
            if (nIndex > 11)
            {
                formSECG.SpecialWaveFormNo = nIndex - 12;
                formSECG.SpecialWaveForm = "IEC251W";
            }
            // These run even when no group matched, so an unknown name still shows its text,
            // selects main-output entry 8 and calls Change with whatever waveform number and type
            // were set before.
            formSECG.SelectedSpecialWaveform.Text = strSpecialWaveform;
            formSECG.MainOutput[8].Select();
            formSECG.Change();
            return;
        }

        /// <summary>
        /// Frequency is written both in Hz and in BPM. Most callers pass pairs where BPM is Hz
        /// times 60, such as 10 Hz with 600.
        /// </summary>
        public void SetParameter(decimal decAmplitude, decimal decFreqHz, int intFreqBPM)
        {
            formSECG.Amplitude.Value = decAmplitude;
            formSECG.FreqHz.Value = decFreqHz;
            formSECG.FreqBPM.Value = intFreqBPM;
            return;
        }

        public void PulseWidth(decimal dPulseWidth)
        {

            formSECG.PulseWidth.Value = dPulseWidth;
            return;
        }

        /// <summary>
        /// The offset value is written even when the variable box is cleared, as RUN_2_25_4_102_4
        /// does with 300.
        /// </summary>
        public void DCOffsetSetting(bool bVariable, bool bCommonMode, int intDCOffset)
        {

            formSECG.DCVariable.Checked = bVariable;
            formSECG.DCCommon.Checked = bCommonMode;
            formSECG.DCSetting.Value = intDCOffset;
            return;
        }

        public void InputImpedanceSetting(bool bInputImpedance)
        {

            formSECG.InputImpedance.Checked = bInputImpedance;
            return;
        }

        /// <summary>
        /// OutputLead indices 0 to 9 follow the parameter order RA, LA, LL, V1 to V6, RL. Every box
        /// is written, so this call also clears any lead passed as false.
        /// </summary>
        public void SECGOutputLeadSelect(bool bRA, bool bLA, bool bLL, bool bV1, bool bV2, bool bV3, bool bV4, bool bV5, bool bV6, bool bRL)
        {
            formSECG.OutputLead[0].Checked = bRA;
            formSECG.OutputLead[1].Checked = bLA;
            formSECG.OutputLead[2].Checked = bLL;
            formSECG.OutputLead[3].Checked = bV1;
            formSECG.OutputLead[4].Checked = bV2;
            formSECG.OutputLead[5].Checked = bV3;
            formSECG.OutputLead[6].Checked = bV4;
            formSECG.OutputLead[7].Checked = bV5;
            formSECG.OutputLead[8].Checked = bV6;
            formSECG.OutputLead[9].Checked = bRL;
        }

        /// <summary>
        /// Each single-lead value checks only its own box and clears the other nine. Special clears
        /// all ten, ALL checks every box except RL, and any other value leaves the boxes untouched.
        /// </summary>
        public void SECGOutputLeadSelect(LEAD_E v)
        {
            switch (v)
            {
                case LEAD_E.RA:
                    this.SECGOutputLeadSelect(true, false, false, false, false, false, false, false, false, false);
                    break;
                case LEAD_E.LA:
                    this.SECGOutputLeadSelect(false, true, false, false, false, false, false, false, false, false);
                    break;
                case LEAD_E.LL:
                    this.SECGOutputLeadSelect(false, false, true, false, false, false, false, false, false, false);
                    break;
                case LEAD_E.V1:
                    this.SECGOutputLeadSelect(false, false, false, true, false, false, false, false, false, false);
                    break;
                case LEAD_E.V2:
                    this.SECGOutputLeadSelect(false, false, false, false, true, false, false, false, false, false);
                    break;
                case LEAD_E.V3:
                    this.SECGOutputLeadSelect(false, false, false, false, false, true, false, false, false, false);
                    break;
                case LEAD_E.V4:
                    this.SECGOutputLeadSelect(false, false, false, false, false, false, true, false, false, false);
                    break;
                case LEAD_E.V5:
                    this.SECGOutputLeadSelect(false, false, false, false, false, false, false, true, false, false);
                    break;
                case LEAD_E.V6:
                    this.SECGOutputLeadSelect(false, false, false, false, false, false, false, false, true, false);
                    break;
                case LEAD_E.RL:
                    this.SECGOutputLeadSelect(false, false, false, false, false, false, false, false, false, true);
                    break;
                case LEAD_E.Special:
                    this.SECGOutputLeadSelect(false, false, false, false, false, false, false, false, false, false);
                    break;
                case LEAD_E.ALL:
                    this.SECGOutputLeadSelect(true, true, true, true, true, true, true, true, true, false);
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Writes the pacing values without touching the single or double pulse boxes, so the pulse
        /// mode stays whatever it was before.
        /// </summary>
        public void PaceSetting(decimal dQRSDuration, decimal dPacingAmp, decimal dPacingDuration, decimal dTWaveAmp,
            decimal dOvershootTC, decimal dPacingRate, bool bSyncMain)
        {

            formSECG.QRSDuration.Value = dQRSDuration;
            formSECG.PacingAmp.Value = dPacingAmp;
            formSECG.PacingDuration.Value = dPacingDuration;
            formSECG.TWaveAmp.Value = dTWaveAmp;
            formSECG.PacingOvershootTC.Value = dOvershootTC;
            formSECG.PacingSyncStatus.Checked = bSyncMain;
            formSECG.PacingRate.Value = dPacingRate;
        }

        /// <summary>
        /// Writes the same pacing values as PaceSetting plus the three pulse-mode boxes, which are
        /// assigned independently of each other.
        /// </summary>
        public void SetParameterPacing(int intQRSDuration, int intPacingAmplitude, decimal decimalPacingDuration, decimal decimalTWaveAmplitude,
            int intPacingOverShootTC, int intPacingRate,
            bool bSinglePulse, bool bDoublePulse150ms, bool bDoublePulse250ms, bool bPacingSyncStatus)
        {

            formSECG.QRSDuration.Value = intQRSDuration;
            formSECG.PacingAmp.Value = intPacingAmplitude;
            formSECG.PacingDuration.Value = decimalPacingDuration;
            formSECG.TWaveAmp.Value = decimalTWaveAmplitude;
            formSECG.PacingOvershootTC.Value = intPacingOverShootTC;
            formSECG.PacingRate.Value = intPacingRate;
            formSECG.PacingSinglePulse.Checked = bSinglePulse;
            formSECG.PacingDouble150ms.Checked = bDoublePulse150ms;
            formSECG.PacingDouble250ms.Checked = bDoublePulse250ms;
            formSECG.PacingSyncStatus.Checked = bPacingSyncStatus;
        }

        /// <summary>
        /// The four mains boxes are set independently, so more than one frequency could be checked;
        /// the callers here check at most one.
        /// </summary>
        public void BaselineSetting(bool bBaseline1VCheck, bool bNoise100uVCheck, decimal dMainsNoiseAmp, bool b50Hz, bool b60Hz, bool b80Hz, bool b100Hz)
        {

            formSECG.Baseline1V.Checked = bBaseline1VCheck;
            formSECG.Noise100uV.Checked = bNoise100uVCheck;
            formSECG.MainsNoiseAmp.Value = dMainsNoiseAmp;
            formSECG.N50Hz.Checked = b50Hz;
            formSECG.N60Hz.Checked = b60Hz;
            formSECG.N80Hz.Checked = b80Hz;
            formSECG.N100Hz.Checked = b100Hz;
        }

        /// <summary>
        /// Amplitude and frequency are written before the enable box, so the box changes last,
        /// after its values are in place.
        /// </summary>
        public void DynamicTestSetting(bool bEnable, decimal dAmp, decimal dFreq)
        {

            formSECG.DynamicRAmp.Value = dAmp;
            formSECG.DynamicRFreq.Value = dFreq;
            formSECG.DynamicRangeTest.Checked = bEnable;
        }

        /// <summary>
        /// As with the dynamic test, the scan range and duration are written before the enable box
        /// is changed.
        /// </summary>
        public void FreqScan(bool bScanEnable, decimal dStartFreq, decimal dStopFreq, decimal dDuration)
        {

            formSECG.ScanStartFreq.Value = dStartFreq;
            formSECG.ScanStopFreq.Value = dStopFreq;
            formSECG.ScanDuration.Value = dDuration;
            formSECG.FreqScan1.Checked = bScanEnable;
        }

        /// <summary>
        /// Changes only the amplitude, leaving frequency and waveform as they are.
        /// </summary>
        public void AmplitudeChange(decimal decAmplitude)
        {
            formSECG.Amplitude.Value = decAmplitude;
        }

        /// <summary>
        /// Each display value checks one scale option on the main form: uV_PER_20MM checks Graph4,
        /// mm_PER_25V checks Graph10 and mm_PER_5MV checks Graph20. It then calls UpdateGraphScale
        /// directly, with the form as sender and null arguments. A value outside these three
        /// changes nothing.
        /// </summary>
        public void DisplayResChange(DISPLAY enumDisplaySetting)
        {
            switch (enumDisplaySetting)
            {
                case DISPLAY.uV_PER_20MM:
                    formSECG.Graph4.Checked = true;
                    formSECG.UpdateGraphScale(formSECG, null);
                    break;
                case DISPLAY.mm_PER_25V:
                    formSECG.Graph10.Checked = true;
                    formSECG.UpdateGraphScale(formSECG, null);
                    break;
                case DISPLAY.mm_PER_5MV:
                    formSECG.Graph20.Checked = true;
                    formSECG.UpdateGraphScale(formSECG, null);
                    break;
            }
        }

        #endregion

        #region IEC-2-25 Test

        /// <summary>
        /// Uses the variable DC offset from the 2-25 control and a sine of amplitude 1 at 10 Hz /
        /// 600 BPM on RA. The step, duration and start and end points read below are passed only to
        /// the dialog, together with the same offset and the mm_PER_5MV display.
        /// </summary>
        private void RUN_2_25_4_101()
        {
            this.set_to_initial_value();

            /////////////////////////////////////////////////////////////////

            int nDCOffset = uc2_25Procedure.Get4_101DCOffset();

            this.DCOffsetSetting(constbDCVariable_Checked, constbDCCommon_Unchecked, nDCOffset);
            //mode 10Hz, 600bpm
            this.SetParameter(1, 10, 600);
            //lead = RA
            this.SECGOutputLeadSelect(LEAD_E.RA);
            //ouput = sine
            this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

            int nStepmV = uc2_25Procedure.Get4_101_StepmV_Input();
            int nDurationSecond = uc2_25Procedure.Get4_101_DurationSecond_Input();
            int nStartPoint = uc2_25Procedure.Get4_101_Start_Point_Input();
            int nEndPoint = uc2_25Procedure.Get4_101_End_Point_Input();

            RunDlg2_25_4_101 instance = new RunDlg2_25_4_101(this, nDCOffset, DISPLAY.mm_PER_5MV, nStepmV, nDurationSecond, nStartPoint, nEndPoint);

            // The dialog keeps the main form's X and is pinned at Y 35; the Manual start position
            // is needed, otherwise the Location set here is ignored when the form is shown.
            Point p = formSECG.Location;
            p.Y = 35;
            instance.StartPosition = FormStartPosition.Manual;
            instance.Location = p;
            // ShowDialog blocks until the dialog closes, so the output-off and the reset below run
            // only afterwards.
            instance.ShowDialog();

            this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            this.set_to_initial_value();
        }

        /// <summary>
        /// Unlike the other procedures here, this one runs without a reset before or after, so any
        /// setting not written below carries over from earlier use.
        /// </summary>
        private void RUN_2_25_4_102_3_2()
        {
            LEAD_E eLead = uc2_25Procedure.Get4_102_3_2Lead();
            this.SECGOutputLeadSelect(eLead);
            int nCal = uc2_25Procedure.Get4_102_3_2Cal();
            DISPLAY enumDisplaySetting = DISPLAY.mm_PER_5MV;
            // The calibration code picks the special waveform and the display: 10000 gives
            // CAL10000 with mm_PER_5MV, 20000 gives CAL20000 with mm_PER_25V, and 50000 gives
            // CAL50000 with uV_PER_20MM. Any other value selects no waveform and keeps mm_PER_5MV.
            if (nCal == 10000)
            {
                // SpecialWaveformSetting also selects main-output entry 8; this is the only output
                // selection in this procedure before OFF below.
                this.SpecialWaveformSetting("CAL10000 (2mVpp)");
                enumDisplaySetting = DISPLAY.mm_PER_5MV;
            }
            else if (nCal == 20000)
            {
                this.SpecialWaveformSetting("CAL20000 (4mVpp)");
                enumDisplaySetting = DISPLAY.mm_PER_25V;
            }
            else if (nCal == 50000)
            {
                this.SpecialWaveformSetting("CAL50000 (10mVpp)");
                enumDisplaySetting = DISPLAY.uV_PER_20MM;
            }

            RunDlg2_25_4_102_3_2 instance = new RunDlg2_25_4_102_3_2(this, nCal, eLead, enumDisplaySetting);

            Point p = formSECG.Location;
            p.Y = 35;
            instance.StartPosition = FormStartPosition.Manual;
            instance.Location = p;
            instance.ShowDialog();
            this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

        }

        /// <summary>
        /// Writes a 300 offset with the variable box cleared, selects RA and keeps the output off;
        /// the dialog receives only this form.
        /// </summary>
        private void RUN_2_25_4_102_4()
        {
            this.set_to_initial_value();

            //setting
            this.DCOffsetSetting(constbDCVariable_Unchecked, constbDCCommon_Unchecked, 300);
            this.SECGOutputLeadSelect(LEAD_E.RA);
            this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            /////////////////////////////////////////////////////////////////

            RunDlg2_25_4_102_4 instance = new RunDlg2_25_4_102_4(this);

            Point p = formSECG.Location;
            p.Y = 35;
            instance.StartPosition = FormStartPosition.Manual;
            instance.Location = p;
            instance.ShowDialog();
            this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            this.set_to_initial_value();
        }

        private void RUN_2_25_4_103()
        {
            this.set_to_initial_value();

            int nDCOffset = uc2_25Procedure.Get4_103DCOffset();

            this.DCOffsetSetting(constbDCVariable_Unchecked, constbDCCommon_Unchecked, nDCOffset);
            LEAD_E eLead = uc2_25Procedure.Get4_103Lead();
            this.SECGOutputLeadSelect(eLead);

            double dFreq_Hz = uc2_25Procedure.Get4_103_Freq();

            // Amplitude 3 with FreqHz 1, while BPM comes from the control's frequency times 60,
            // truncated; for example, 0.5 Hz gives 30.
            this.SetParameter(3.0m, 1, (int)(dFreq_Hz * 60.0));
            // Input impedance is turned on only for a zero DC offset; any non-zero offset,
            // negative ones included, turns it off.
            bool bInputImpedance = nDCOffset == 0;
            this.InputImpedanceSetting(bInputImpedance);
            //ouput = sine
            this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

            RunDlg2_25_4_103 instance = new RunDlg2_25_4_103(this, dFreq_Hz, nDCOffset, eLead, bInputImpedance, DISPLAY.uV_PER_20MM);

            Point p = formSECG.Location;
            p.Y = 35;
            instance.StartPosition = FormStartPosition.Manual;
            instance.Location = p;
            instance.ShowDialog();

            this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            this.set_to_initial_value();

        }

        private void RUN_2_25_4_105_2()
        {
            this.set_to_initial_value();

            this.SECGOutputLeadSelect(LEAD_E.RA);
            this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

            //set baseline
            int nBaselineFreq = uc2_25Procedure.Get4_105_2BaselineFreq();

            // The baseline box is on, with mains amplitude 0.1. A value of 50 checks N50Hz, and
            // any other value, not only 60, checks N60Hz.
            if (nBaselineFreq == 50)
            {
                this.BaselineSetting(true, false, 0.1m, true, false, false, false);
            }
            else
            {
                this.BaselineSetting(true, false, 0.1m, false, true, false, false);
            }

            RunDlg2_25_4_105_2 instance = new RunDlg2_25_4_105_2(this, nBaselineFreq, DISPLAY.mm_PER_25V);

            Point p = formSECG.Location;
            p.Y = 35;
            instance.StartPosition = FormStartPosition.Manual;
            instance.Location = p;
            instance.ShowDialog();
            this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            this.set_to_initial_value();
        }

        private void RUN_2_25_4_106_2()
        {
            this.set_to_initial_value();

            LEAD_E eLead = uc2_25Procedure.Get4_106_2Lead();
            // RA, LA and LL are each paired with V1. Other leads go through the single-lead
            // selector, so Special clears every box and ALL checks all but RL.
            switch (eLead)
            {
                case LEAD_E.RA:
                    SECGOutputLeadSelect(true, false, false, true, false, false, false, false, false, false);
                    break;
                case LEAD_E.LA:
                    SECGOutputLeadSelect(false, true, false, true, false, false, false, false, false, false);
                    break;
                case LEAD_E.LL:
                    SECGOutputLeadSelect(false, false, true, true, false, false, false, false, false, false);
                    break;
                default:
                    this.SECGOutputLeadSelect(eLead);
                    break;
            }

            // Triangle at amplitude 2.5, 30 Hz and 1800 BPM (30 × 60).
            this.SetParameter(2.5m, 30, 1800);
            this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.TRIANGLE);

            RunDlg2_25_4_106_2 instance = new RunDlg2_25_4_106_2(this, eLead, DISPLAY.mm_PER_25V);

            Point p = formSECG.Location;
            p.Y = 35;
            instance.StartPosition = FormStartPosition.Manual;
            instance.Location = p;
            instance.ShowDialog();

            this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            this.set_to_initial_value();

        }

        private void RUN_2_25_4_107_1_1_1A()
        {
            this.set_to_initial_value();
            ////////////////////////////////////////
            LEAD_E eLead = uc2_25Procedure.Get4_107_1_1_1ALead();
            this.SECGOutputLeadSelect(eLead);
            bool bFreqScan = uc2_25Procedure.Get4_107_1_1_1AFreqScan();
            // Uses 0.67 Hz when scanning, otherwise 10 Hz. BPM rounds Hz × 60: 0.67 gives 40.2 +
            // 0.5 = 40.7, truncated to 40, and 10 gives 600.
            double freqHz = bFreqScan ? 0.67 : 10;
            this.SetParameter(1, (decimal)freqHz, (int)(freqHz * 60.0 + 0.5));
            bool bStepped = uc2_25Procedure.Get4_107_1_1_1AMindray();

            // The generator's own scan from 0.67 to 40 Hz over 10 runs only when scanning is
            // chosen without the stepped option. Stepped or non-scan runs select a fixed sine
            // instead, and no output is selected when scanning.
            if (bFreqScan && !bStepped)
            {
                this.FreqScan(true, 0.67m, 40m, 10m);

            }
            else
            {
                //ouput = sine
                this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);
            }


            // The mode letter is 'M' when stepped and 'A' otherwise. The B, C and D procedures
            // reuse this dialog class with their own letters, amplitudes and ranges.
            RunDlg2_25_4_107_1_1_1A instance =
                new RunDlg2_25_4_107_1_1_1A(this, eLead, bFreqScan, 1, 0.67, 40, bStepped ? 'M' : 'A', DISPLAY.mm_PER_25V);

            Point p = formSECG.Location;
            p.Y = 35;
            instance.StartPosition = FormStartPosition.Manual;
            instance.Location = p;
            instance.ShowDialog();
            this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            this.set_to_initial_value();
        }


        /// <summary>
        /// Reads the lead through the A getter, as C and D also do. Uses amplitude 0.5 at 10 Hz /
        /// 600 BPM with a 40 to 100 scan range. There is no stepped option here, so the scan runs
        /// whenever it is chosen.
        /// </summary>
        private void RUN_2_25_4_107_1_1_1B()
        {
            this.set_to_initial_value();
            ////////////////////////////////////////
            LEAD_E eLead = uc2_25Procedure.Get4_107_1_1_1ALead();
            this.SECGOutputLeadSelect(eLead);
            this.SetParameter(0.5m, 10, 600);
            bool bFreqScan = uc2_25Procedure.Get4_107_1_1_1BFreqScan();

            if (bFreqScan)
            {
                this.FreqScan(true, 40m, 100m, 10m);
            }
            else
            {
                //ouput = sine
                this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);
            }

            RunDlg2_25_4_107_1_1_1A instance =
                new RunDlg2_25_4_107_1_1_1A(this, eLead, bFreqScan, 0.5, 40, 100, 'B', DISPLAY.mm_PER_25V);

            Point p = formSECG.Location;
            p.Y = 35;
            instance.StartPosition = FormStartPosition.Manual;
            instance.Location = p;
            instance.ShowDialog();
            this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            this.set_to_initial_value();
        }

        /// <summary>
        /// Amplitude 0.25 at 10 Hz with a 100 to 150 scan range, passed to the shared dialog as
        /// mode 'C'.
        /// </summary>
        private void RUN_2_25_4_107_1_1_1C()
        {
            this.set_to_initial_value();

            ////////////////////////////////////////
            LEAD_E eLead = uc2_25Procedure.Get4_107_1_1_1ALead();
            this.SECGOutputLeadSelect(eLead);
            this.SetParameter(0.25M, 10, 600);
            bool bFreqScan = uc2_25Procedure.Get4_107_1_1_1CFreqScan();

            if (bFreqScan)
            {
                this.FreqScan(true, 100m, 150m, 10m);
            }
            else
            {
                //ouput = sine
                this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);
            }

            RunDlg2_25_4_107_1_1_1A instance =
                new RunDlg2_25_4_107_1_1_1A(this, eLead, bFreqScan, 0.25, 100, 150, 'C', DISPLAY.mm_PER_25V);

            Point p = formSECG.Location;
            p.Y = 35;
            instance.StartPosition = FormStartPosition.Manual;
            instance.Location = p;
            instance.ShowDialog();
            this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            this.set_to_initial_value();


        }

        /// <summary>
        /// Amplitude 0.5 at 10 Hz with a 150 to 500 scan range, passed to the shared dialog as mode
        /// 'D'.
        /// </summary>
        private void RUN_2_25_4_107_1_1_1D()
        {
            this.set_to_initial_value();
            ////////////////////////////////////////
            LEAD_E eLead = uc2_25Procedure.Get4_107_1_1_1ALead();
            this.SECGOutputLeadSelect(eLead);
            this.SetParameter(0.5m, 10, 600);
            bool bFreqScan = uc2_25Procedure.Get4_107_1_1_1DFreqScan();

            if (bFreqScan)
            {
                this.FreqScan(true, 150m, 500m, 10m);
            }
            else
            {
                //ouput = sine
                this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);
            }

            RunDlg2_25_4_107_1_1_1A instance =
                new RunDlg2_25_4_107_1_1_1A(this, eLead, bFreqScan, 0.5, 150, 500, 'D', DISPLAY.mm_PER_25V);

            Point p = formSECG.Location;
            p.Y = 35;
            instance.StartPosition = FormStartPosition.Manual;
            instance.Location = p;
            instance.ShowDialog();
            this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            this.set_to_initial_value();
        }

        /// <summary>
        /// Triangle pulse at amplitude 1.5 and 1 Hz / 60 BPM. The pulse width chosen on the control
        /// is written before the output is selected and is also handed to the dialog.
        /// </summary>
        private void RUN_2_25_4_107_1_1_1E()
        {
            this.set_to_initial_value();
            ////////////////////////////////////////
            LEAD_E eLead = uc2_25Procedure.Get4_107_1_1_1ELead();
            this.SECGOutputLeadSelect(eLead);
            this.SetParameter(1.5m, 1, 60);

            int nSelectPulseWidth = uc2_25Procedure.Get4_107_1_1_1EPulseWidth();
            this.PulseWidth(nSelectPulseWidth);
            this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.TRIANGLE_PULSE);

            RunDlg2_25_4_107_1_1_1E instance = new RunDlg2_25_4_107_1_1_1E(this, nSelectPulseWidth, eLead, DISPLAY.mm_PER_5MV);

            Point p = formSECG.Location;
            p.Y = 35;
            instance.StartPosition = FormStartPosition.Manual;
            instance.Location = p;
            instance.ShowDialog();
            this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            this.set_to_initial_value();

        }

        /// <summary>
        /// Rectangle pulse at amplitude 3 and 1 Hz / 60 BPM on the chosen lead.
        /// </summary>
        private void RUN_2_25_4_107_1_1_2()
        {
            this.set_to_initial_value();

            LEAD_E eLead = uc2_25Procedure.Get4_107_1_1_2Lead();
            this.SECGOutputLeadSelect(eLead);
            this.SetParameter(3m, 1, 60);
            this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.RECTANGLE_PULSE);
            RunDlg2_25_4_107_1_1_2 instance = new RunDlg2_25_4_107_1_1_2(this, eLead, DISPLAY.mm_PER_25V);

            Point p = formSECG.Location;
            p.Y = 35;
            instance.StartPosition = FormStartPosition.Manual;
            instance.Location = p;
            instance.ShowDialog();
            this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            this.set_to_initial_value();

        }

        private void RUN_2_25_4_107_2()
        {
            this.set_to_initial_value();

            //output square waveform
            this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SQUARE);

            int nDCOffset = uc2_25Procedure.Get4_107_2DCOffset();
            bool bCommonMode = uc2_25Procedure.Get4_107_2CommonMode();
            // The offset is written only when it is non-zero. A zero offset leaves the DC controls
            // as the reset left them, while the dialog still receives 0.
            if (nDCOffset != 0)
            {
                this.DCOffsetSetting(constbDCVariable_Unchecked,
                                    bCommonMode,
                                    nDCOffset);

            }
            LEAD_E eLead = uc2_25Procedure.Get4_107_2Lead();

            this.SECGOutputLeadSelect(eLead);

            decimal decAmplitude = uc2_25Procedure.Get4_107_2Amplitude();

            // Square wave at the control's amplitude, at 2 Hz / 120 BPM.
            this.SetParameter(decAmplitude, 2, 120);
            decimal decDynamicAmp = uc2_25Procedure.Get4_107_2DynamicRangeTest_mV();
            // The dynamic-range test is enabled at frequency 40 with the control's amplitude. The
            // selected percentage read next is only forwarded to the dialog.
            this.DynamicTestSetting(true, decDynamicAmp, 40);
            int selected_percent = uc2_25Procedure.Get4_107_2selected_percent();

            RunDlg2_25_4_107_2 instance = new RunDlg2_25_4_107_2(this, nDCOffset, bCommonMode, eLead, DISPLAY.uV_PER_20MM, decAmplitude, decDynamicAmp, selected_percent);
            Point p = formSECG.Location;
            p.Y = 35;
            instance.StartPosition = FormStartPosition.Manual;
            instance.Location = p;
            instance.ShowDialog();
            this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            this.set_to_initial_value();

        }


        /// <summary>
        /// Triangle at amplitude 0.5, 25 Hz / 1500 BPM on RA.
        /// </summary>
        private void RUN_2_25_4_108_3_2()
        {
            this.set_to_initial_value();
            this.SECGOutputLeadSelect(LEAD_E.RA);
            this.SetParameter(0.5m, 25m, 1500);
            // triangle pluse
            this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.TRIANGLE);

            RunDlg2_25_4_108_3_2 instance = new RunDlg2_25_4_108_3_2(this, DISPLAY.mm_PER_5MV);
            Point p = formSECG.Location;
            p.Y = 35;
            instance.StartPosition = FormStartPosition.Manual;
            instance.Location = p;
            instance.ShowDialog();
            this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            this.set_to_initial_value();
        }
        /// <summary>
        /// Triangle pulse on RA at amplitude 1 and 2 Hz / 120 BPM, with pulse width 50 set before
        /// the output is chosen.
        /// </summary>
        private void RUN_2_25_4_108_3_2_b()
        {
            this.set_to_initial_value();
            this.SECGOutputLeadSelect(LEAD_E.RA);
            this.SetParameter(1m, 2.0m, 120);
            this.PulseWidth(50);
            // triangle pluse
            this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.TRIANGLE_PULSE);

            RunDlg2_25_4_108_3_2_b instance = new RunDlg2_25_4_108_3_2_b(this, DISPLAY.mm_PER_5MV);
            Point p = formSECG.Location;
            p.Y = 35;
            instance.StartPosition = FormStartPosition.Manual;
            instance.Location = p;
            instance.ShowDialog();
            this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            this.set_to_initial_value();

        }

        private void RUN_2_25_4_109A()
        {
            this.set_to_initial_value();

            LEAD_E eLead = uc2_25Procedure.Get4_109ALead();
            this.SECGOutputLeadSelect(eLead);
            // Sine at amplitude 1 and 40 Hz / 2400 BPM on the chosen lead.
            this.SetParameter(1, 40, 2400);
            bool bVref = uc2_25Procedure.Is4_109A_Vref();

            // Without Vref, pacing is added: QRS 100, pacing amplitude 250, duration 2, T wave
            // 0.2, no overshoot, rate 100, and the sync box cleared.
            if (bVref == false)
            {
                this.PaceSetting(100, 250, 2, 0.2m, 0, 100, false);
            }
            //sine
            this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

            RunDlg2_25_4_109A instance = new RunDlg2_25_4_109A(this, eLead, bVref, DISPLAY.mm_PER_25V);
            Point p = formSECG.Location;
            p.Y = 35;
            instance.StartPosition = FormStartPosition.Manual;
            instance.Location = p;
            instance.ShowDialog();
            this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            this.set_to_initial_value();
        }



        private void RUN_2_25_4_109B()
        {
            this.set_to_initial_value();

            LEAD_E eLead = uc2_25Procedure.Get4_109BLead();
            this.SECGOutputLeadSelect(eLead);
            bool bVref = uc2_25Procedure.Is4_109B_Vref();
            // Amplitude is 2 for Vref and 0 otherwise, so the non-Vref run carries only the pacing
            // below. The frequency is 1.67 Hz with 100 BPM; 1.67 × 60 = 100.2.
            this.SetParameter(bVref ? 2 : 0, 1.67m, 100);

            if (bVref == false)
            {
                // Pacing amplitude 2 and duration 0.5 here, against 250 and 2 in RUN_2_25_4_109A;
                // the other pacing values match.
                this.PaceSetting(100, 2, 0.5m, 0.2m, 0, 100, false);
            }

            this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.RECTANGLE_PULSE);
            RunDlg2_25_4_109B instance = new RunDlg2_25_4_109B(this, eLead, bVref, DISPLAY.mm_PER_25V);
            Point p = formSECG.Location;
            p.Y = 35;
            instance.StartPosition = FormStartPosition.Manual;
            instance.Location = p;
            instance.ShowDialog();
            this.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            this.set_to_initial_value();
        }

        #endregion

    }
}
