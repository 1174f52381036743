/*
 * Configures an ECG signal generator for a series of pacing and display checks and walks the
 * operator through each one. RUN_2_27 is the entry point: it gates most rules on a licence, brings
 * formSECG forward, resets its defaults and dispatches to one RUN_ method per rule. Most RUN_
 * methods follow a fixed order: set_to_initial_value, read the operator's choices from
 * uc2_27Procedure, select the lead, call SetParameter and PaceSetting or BaselineSetting, enable
 * an output, block in a modal dialog placed over formSECG, then switch output OFF and reset again.
 * The two automatic runs hand formSECG to an AutocyclePacing dialog instead. REF_ methods open a
 * non-modal ShowSetting window with step-by-step instructions chosen by UI culture name.
 */
using System.Windows.Forms;
using System.Threading;
using eJetMicro2CSharp;
using ProcedureLib;
using AssistantLib;

namespace SingleChannelECG
{
    public partial class ProcedureForm : Form
    {
        /// <summary>
        /// Sets up a run with sine output and pacing. The lead, the pacing amplitude and the pacing
        /// duration come from uc2_27Procedure. The other values are fixed: 0, 0.15 and 90 for
        /// SetParameter, and 100, notch time 0.2, overshoot 0 and 90 bpm for PaceSetting. The
        /// dialog receives the same amplitude, duration and lead that were programmed.
        /// </summary>
        private void RUN_2_27_1_101_12()
        {
            // ( 1. ) Base setup:
            //          X Gain 25mm/s
            //          Y gain 10mm/mV
            //          Notch filter AC / 50Hz
            //          6.6 mV/s chart speed
            //          1.0 Static gain
            //          Gen 1 to paced lead with cable
            set_to_initial_value();

            // ( 2. ) Entering the lead wire setup:
            //          Select "U" button, and follow the window prompt.
            //          After that press "Close" button, will select which lead wire setup to output
            LEAD_E lead = uc2_27Procedure.Get1_101_12Lead();
            // The lead is routed before any parameter or pacing setting, so the later steps apply
            // to the lead the operator picked; the same lead is also handed to the dialog below.
            SECGOutputLeadSelect(lead);

            // ( 3. ) Entering the parameters setup:
            //          Select "U" button, and follow the window prompt.
            //          After that press "CLOSE" button, will setup the "SINE with One pulse"
            SetParameter(0, new decimal(0.15), 90);

            // ( 4. ) Adjustify values via Pacing Property
            double dPaceDuration = 0;
            // The ref argument receives the pacing duration. The return value is the amplitude
            // setting that PaceSetting takes.
            int nPaceAmplitude = uc2_27Procedure.Get1_101_12PacingAmp(ref dPaceDuration);
            // In every PaceSetting call in this class the arguments line up as: a first value (100
            // here, the QRS width in µs in later runs), amplitude, pulse duration, the value named
            // notch time elsewhere, overshoot, bpm and the measurement-enable flag. The cast from
            // double to decimal throws OverflowException if the duration is NaN, infinite or
            // beyond decimal's range.
            PaceSetting(100, nPaceAmplitude, (decimal)dPaceDuration, new decimal(0.2), 0, 90,true);
            // Output is enabled only after lead, parameters and pacing are programmed, so the
            // signal is already running with its final settings when the dialog opens.
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);
            RunDlg2_27_1_101_12 dlg = new RunDlg2_27_1_101_12(this, nPaceAmplitude, dPaceDuration, lead, DISPLAY.CENTER);
            // Point is a value type, so changing firstLoc moves only the dialog and not formSECG;
            // the dialog takes formSECG's X and sits at Y = 35.
            System.Drawing.Point firstLoc = formSECG.Location;
            firstLoc.Y = 35;
            // Without FormStartPosition.Manual the form ignores Location and picks its own start
            // position when shown.
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = firstLoc;
            // ShowDialog blocks here until the operator closes the dialog; the result is not
            // checked, so the shutdown below runs on OK and Cancel alike.
            dlg.ShowDialog();

            // Stops the output once the dialog has closed; set_to_initial_value then restores the
            // base setup so the next run starts from the same state.
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            set_to_initial_value();
        }

        /// <summary>
        /// Runs the paced-ECG check with one of several stimulus options on the RA lead. The option
        /// from uc2_27Procedure decides the SetParameter values, the rate, whether measurement is
        /// enabled, the notch time and whether a double-pacing box is ticked. Pulse duration,
        /// amplitude and overshoot come from uc2_27Procedure for every option.
        /// </summary>
        private void RUN_2_27_1_101_13()
        {
            // ( 1. ) Base setup:
            //          X Gain 25mm/s
            //          Y gain 10mm/mV
            //          Notch filter AC / 50Hz
            //          6.6 mV/s chart speed
            //          1.0 Static gain
            //          RA lead wire
            set_to_initial_value();

            // The RA lead is fixed for this run, unlike RUN_2_27_1_101_12 which asks the operator
            // for a lead.
            SECGOutputLeadSelect(LEAD_E.RA);

            // ( 2. ) Entering the parameters setup:
            //          First Select Option A, B, or C buttons
            //          Follow by dialog window prompt
            //          After these procedures, sinewave test signal will been setup. 
            OPT_2_27_1_101_13_E type = uc2_27Procedure.Get1_101_13Opt();

            // Both this flag and bpm keep their defaults for options A and B1; only the default
            // branch below changes them.
            bool bMeasEnable = true;	// if Epacemaker measurement enable
            int bpm = 60;
            // Worked cases: A gives SetParameter(1, 1, 60) at 60 bpm with measurement. B1 gives
            // SetParameter(0, 1, 60) at 60 bpm with measurement. Any other option, D1 and D2
            // included, gives SetParameter(1, 0.5, 30) at 80 bpm with measurement off.
            switch (type)
            {
                case OPT_2_27_1_101_13_E.A:
                    SetParameter(1, 1, 60);
                    break;
                case OPT_2_27_1_101_13_E.B1:
                    SetParameter(0, 1, 60);
                    break;
                default:
                    SetParameter(1, new decimal(0.5), 30);
                    bMeasEnable = false;
                    bpm = 80;
                    break;
            }

            // ( 3. ) Input parameter: Pacing duration (default 1ms), Amplitude (from 2 to 700mA), Overshoot
            //          Stimulus test signal: 8 levels over 2 - 700 mA constant current with 8 +/- 10% overshoot and pulse width 20, 40, 100, 200 usec
            //          Initial setting: 16 test pulses of 40 ms duration, amplitude of 10 mA each, and overshoot of 10%, 
            //          BPM 60, 150, 250
            double dPulseDuration = uc2_27Procedure.Get1_101_13PacingDuration();
            // Like the duration, amplitude and overshoot are read once here and passed both to
            // PaceSetting and to the dialog, so both see the same numbers.
            int nPulseAmplitude = uc2_27Procedure.Get1_101_13PacingAmp();
            int nOvershoot = uc2_27Procedure.Get1_101_13Overshoot();

            // 0.2 is the notch time for every option except B1, which clears it to 0 before
            // PaceSetting.
            decimal mNotchTime = new decimal(0.2);
            // Both branches make the same PaceSetting call, and only the notch time differs: it is
            // 0 for B1. For example, B1 at 60 bpm passes notch 0 with measurement enabled, while
            // option A passes 0.2.
            if(type == OPT_2_27_1_101_13_E.B1)
            {
                mNotchTime = 0;
                PaceSetting(100, nPulseAmplitude, (decimal)dPulseDuration, mNotchTime, nOvershoot, bpm,bMeasEnable);
            }
            else
            {
                PaceSetting(100, nPulseAmplitude, (decimal)dPulseDuration, mNotchTime, nOvershoot, bpm,bMeasEnable);
            }

            // Runs after PaceSetting. D1 ticks the 150 ms double-pacing box on formSECG and D2 the
            // 250 ms one; any other option leaves both boxes as they were after
            // set_to_initial_value.
            if (type == OPT_2_27_1_101_13_E.D1)
            {
                formSECG.PacingDouble150ms.Checked = true;
            }
            else if (type == OPT_2_27_1_101_13_E.D2)
            {
                formSECG.PacingDouble250ms.Checked = true;
            }

            // Uses the ECG_2_27 output, unlike the sine output of RUN_2_27_1_101_12.
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.ECG_2_27);
            // The dialog receives the option and the same three pacing values that were programmed
            // above.
            RunDlg2_27_1_101_13 dlg = new RunDlg2_27_1_101_13(this, type, nPulseAmplitude, dPulseDuration, nOvershoot, DISPLAY.CENTER);
            System.Drawing.Point firstLoc = formSECG.Location;
            firstLoc.Y = 35;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = firstLoc;

            // Blocks until the operator closes the dialog; the two calls after it turn the output
            // off and reset the settings whatever the dialog result.
            dlg.ShowDialog();
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            set_to_initial_value();
        }

        /// <summary>
        /// Hands the whole run to AutocyclePacing with the sequence name "R1_101_13_auto". No lead,
        /// parameter or output is set here, only the reset before and after.
        /// </summary>
        private void RUN_2_27_1_101_13_auto()
        {
            set_to_initial_value();
            AutocyclePacing dlg = new AutocyclePacing("R1_101_13_auto");
            // SECG is assigned before ShowDialog so the dialog has formSECG to work with once its
            // modal loop starts.
            dlg.SECG = formSECG;
            dlg.ShowDialog();
            // After a modal dialog closes, the form is hidden, not disposed; Close is then called
            // on it here before the reset.
            dlg.Close();
            set_to_initial_value();
        }

        /// <summary>
        /// Outputs a pacing-type ECG on RA. The amplitude comes in as SetParameter's first argument
        /// and the QRS width in µs as PaceSetting's first argument. The rest is fixed: 60 bpm,
        /// amplitude 0, duration 2, notch 0.2, no overshoot and measurement on.
        /// </summary>
        void RUN_2_27_1_101_14()
        {
            set_to_initial_value();

            // ( 1. ) Input parameter: Amplitude in cm, ECG QRS duration in us
            //          The pseudo-ECG shall be predominantly triangular
            //          The amplitude should be cm, and QRS duration should be 75, 100 and 150 us
            //          Initial example: 0.2 mV height and 16 ms width
            SECGOutputLeadSelect(LEAD_E.RA);   // select output RA lead

            // ampMM is cast to decimal for SetParameter, while the same double goes unchanged to
            // the dialog. With the example height of 0.2, SetParameter receives (0.2, 1, 60).
            double ampMM = uc2_27Procedure.Get1_101_14Amp();
            SetParameter((decimal)ampMM, 1, 60);
            int nQRS_us = uc2_27Procedure.Get1_101_14QRSDuration();
            // nQRS_us takes the first PaceSetting slot, where RUN_2_27_1_101_12 passes 100. For 75
            // µs the call is PaceSetting(75, 0, 2, 0.2, 0, 60, true).
            PaceSetting(nQRS_us, 0, new decimal(2), new decimal(0.2), 0, 60, true);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.ECG_2_27);
            // ( 2. ) Dlg9 
            RunDlg2_27_1_101_14 dlg = new RunDlg2_27_1_101_14(this, ampMM, nQRS_us, DISPLAY.BOTTOM);
            // Same placement as the other runs: formSECG's X with Y = 35, honoured because
            // StartPosition is Manual.
            System.Drawing.Point firstLoc = formSECG.Location;
            firstLoc.Y = 35;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = firstLoc;

            // Modal; output off and reset follow whatever the result.
            dlg.ShowDialog();
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            set_to_initial_value();
        }

        /// <summary>
        /// Like RUN_2_27_1_101_14, but the rate and the T-wave value come from uc2_27Procedure. The
        /// T-wave value takes PaceSetting's fourth slot. For the comment's example of 200 bpm, 0.2
        /// mm and 80 µs, the call is PaceSetting(80, 0, 2, 0.2, 0, 200, true).
        /// </summary>
        void RUN_2_27_1_101_15L()
        {
            set_to_initial_value();

            // ( 1. ) Input parameter: BPM, T-wave amplitude in mm, ECG QRS duration in us
            //          ECG check with T-wave positive and negative deflections relative to a triangular stimulus QRS morphology.
            //          BPM should be 30 - 300, T-wave amplitude should be 0.15 - 0.3 mm (default 0.2mm).
            //          and QRS duration should be 75 - 150 us (default 80).
            //          Initial example: 200 BPM, T-wave amplitude = 0.2mm and QRS duration = 80 us
            SECGOutputLeadSelect(LEAD_E.RA);   // select output RA lead
            // Never changed in this method, so the dialog always receives false for this flag from
            // here.
            bool bOver30s = false;

            int bpm = uc2_27Procedure.Get1_101_15L_BPM();
            SetParameter(1, 1, bpm);

            // t_mm is already a decimal, so it needs no cast; the same value goes to the dialog as
            // its last argument.
            decimal t_mm = uc2_27Procedure.Get1_101_15L_Twave(); // last as notch time 
            int qrs_us = uc2_27Procedure.Get1_101_15L_QRS();
            // bpm fills the sixth slot, so PaceSetting and SetParameter run at the same rate.
            PaceSetting(qrs_us, 0, new decimal(2), t_mm, 0, bpm, true);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.ECG_2_27);
            // ( 2. ) Dlg 10 
            RunDlg2_27_1_101_15L dlg = new RunDlg2_27_1_101_15L(this, bpm, qrs_us, bOver30s, DISPLAY.BOTTOM, t_mm);
            System.Drawing.Point firstLoc = formSECG.Location;
            firstLoc.Y = 35;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = firstLoc;

            dlg.ShowDialog();
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            set_to_initial_value();
        }

        /// <summary>
        /// Same pattern, with bpm and QRS width from uc2_27Procedure. bpm goes into SetParameter
        /// and the dialog, and PaceSetting receives 0 in the slot where RUN_2_27_1_101_15L passes
        /// the T-wave value.
        /// </summary>
        void RUN_2_27_1_101_15U()
        {
            set_to_initial_value();

            // ( 1. ) Input parameter: BPM, ECG QRS duration in us
            //          Simulate the high end of normal range. 
            //          BPM should be 150 - 300 (default 200), and QRS duration should be 75 - 150 us (default 80).
            //          Initial example: 300 BPM and QRS duration = 80 us
            SECGOutputLeadSelect(LEAD_E.RA);   // select output RA lead

            // For example, with 300 bpm SetParameter receives (1, 1, 300).
            int bpm = uc2_27Procedure.Get1_101_15U_BPM();
            SetParameter(1, 1, bpm);

            int qrs_us = uc2_27Procedure.Get1_101_15U_QRS();
            PaceSetting(qrs_us, 0, new decimal(2), 0, 0, 80,  true);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.ECG_2_27);
            // ( 2. ) Dlg 11 
            RunDlg2_27_1_101_15U dlg = new RunDlg2_27_1_101_15U(this, bpm, qrs_us, DISPLAY.BOTTOM);
            System.Drawing.Point firstLoc = formSECG.Location;
            firstLoc.Y = 35;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = firstLoc;

            dlg.ShowDialog();
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            set_to_initial_value();
        }

        /// <summary>
        /// Gathers only the interval and the adult flag and gives the run to AutocyclePacing under
        /// the "AHR" sequence. No lead, parameter or output is set here; the dialog is closed after
        /// its modal loop returns, and then the generator is reset.
        /// </summary>
        void RUN_2_27_1_101_15A()
        {
            set_to_initial_value();
            // ( 1. ) Input parameter: Interference level and adult or children
            //          ECG check with normal walking and running interference levels. 
            //          If an automated rhythm algorithm is used instead of a physician, 
            //          additional characteristics of the pseudo-ECG may be needed, 
            //          e.g. universal HR noise (typically 10 - 50 Hz) and HR offset on the 10mm/mV scale
            //          Initial example: Normal interference level and adult
            int interval_s = uc2_27Procedure.Get1_101_15A_Int();
            // The interval in seconds and the adult/child choice are passed unchanged to the "AHR"
            // sequence.
            bool bAdult = uc2_27Procedure.Get1_101_15A_if_adult_use();
            // ( 2. ) Dlg12
            AutocyclePacing dlg = new AutocyclePacing("AHR",interval_s, bAdult);
            // formSECG is attached before ShowDialog, as in RUN_2_27_1_101_13_auto.
            dlg.SECG = formSECG;
            dlg.ShowDialog();
            dlg.Close();
            set_to_initial_value();
        }

        /// <summary>
        /// Outputs a paced ECG on RA with R-wave amplitude, rate and QRS width from
        /// uc2_27Procedure. The amplitude in mV goes into SetParameter's first slot, and bpm goes
        /// into both SetParameter and PaceSetting. For the comment's example of 1.1 mV, 90 bpm and
        /// 80 µs, the calls are SetParameter(1.1, 1, 90) and PaceSetting(80, 0, 2, 0, 0, 90, true).
        /// </summary>
        void RUN_2_27_1_101_15N()
        {
            set_to_initial_value();

            // ( 1. ) Input parameter: R-wave amplitude in mm, BPM, ECG QRS duration in us
            //          ECG check with R-wave amplitude of 1.1mV and that HR shall be a single bradycardia (< 60 BPM) 
            //          and two different tachycardia rates (> 100 BPM) for 30 s at each rhythm
            //          BPM should be 30 - 75 (default 50) for bradycardia and 100 - 300 (default 200) for tachycardia. 
            //          R-wave amplitude should be 50% - 150% (default 1.1mV), and QRS duration should be 75 - 150 us (default 80).
            //          Initial example: 1.1 mV height, BPM = 90 and QRS duration = 80 us
            SECGOutputLeadSelect(LEAD_E.RA);   // select output RA lead

            double R_mV = uc2_27Procedure.Get1_101_15N_Amp();
            int bpm = uc2_27Procedure.Get1_101_15N_BPM();
            SetParameter((decimal)R_mV, 1, bpm);

            int qrs_us = uc2_27Procedure.Get1_101_15N_QRS();
            PaceSetting(qrs_us, 0, new decimal(2), 0, 0, bpm, true);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.ECG_2_27);
            // ( 2. ) Dlg 13 
            RunDlg2_27_1_101_15N dlg = new RunDlg2_27_1_101_15N(this, R_mV, bpm, qrs_us, DISPLAY.BOTTOM);
            System.Drawing.Point firstLoc = formSECG.Location;
            firstLoc.Y = 35;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = firstLoc;

            dlg.ShowDialog();
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            set_to_initial_value();
        }

        /// <summary>
        /// Outputs an ECG with a baseline sinusoid set through BaselineSetting instead of
        /// PaceSetting. The rate comes from uc2_27Procedure, and the T-wave amplitude on formSECG
        /// is forced to 0. The mains frequency picks which of two BaselineSetting flags is set, and
        /// it is also handed to the dialog.
        /// </summary>
        void RUN_2_27_1_101_15S()
        {
            set_to_initial_value();

            // ( 1. ) Input parameter: BPM, and Mains Frequency
            //          ECG check with high-frequency sinusoidal artefact. The high-frequency artefact 
            //          shall be a sinusoidal waveform with 5 Hz higher than mains power supply frequency 
            //          (50 Hz for 230 V mains frequency and 60 Hz for 100 V - 120 V mains frequency). 
            //          The amplitude shall be 1 mV. No notch filter shall be applied. BPM shall be 80.
            //          Initial example: 80 BPM and 50 Hz mains frequency
            SECGOutputLeadSelect(LEAD_E.RA);   // select output RA lead
            int bpm = uc2_27Procedure.Get1_101_15S_BPM();
            // Only the rate varies; the first two SetParameter values are fixed at 1. For the
            // comment's example of 80 bpm, the call is SetParameter(1, 1, 80).
            SetParameter(1, 1, bpm);

            // T wave Amp
            formSECG.TWaveAmp.Value = 0;

            // setup baseline:
            int mains = uc2_27Procedure.Get1_101_15S_mains_frequency_Hz();
            // Only exactly 50 takes the first branch; 60 or any other value falls to the second.
            // With 50 the fourth and fifth flags are true, false; with 60 they are false, true.
            // The 0.1 and the remaining flags are the same in both calls.
            if (50 == mains)
            {
                BaselineSetting(false, true, new decimal(0.1), true, false, false, false);
            }
            else
            {
                BaselineSetting(false, true, new decimal(0.1), false, true, false, false);
            }
            // Output is enabled only after the baseline flags and the T-wave amplitude are set.
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.ECG_2_27);
            // ( 2. ) Dlg 14
            RunDlg2_27_1_101_15S dlg = new RunDlg2_27_1_101_15S(this, bpm, DISPLAY.BOTTOM, mains);
            System.Drawing.Point firstLoc = formSECG.Location;
            firstLoc.Y = 35;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = firstLoc;

            dlg.ShowDialog();
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            set_to_initial_value();
        }

        /// <summary>
        /// Drives a sine or triangle wave on the chosen lead, with amplitude in cm and frequency in
        /// Hz from uc2_27Procedure, then picks the dialog display position from the amplitude. The
        /// frequency also gives the third SetParameter argument, scaled to per-minute.
        /// </summary>
        void RUN_2_27_1_101_16()
        {
            set_to_initial_value();

            // ( 1. ) Input parameter: Amplitude in cm, and frequency, 
            //          Select waveform button: "L" or "Triangle"
            LEAD_E lead = uc2_27Procedure.Get1_101_16Lead();
            // The lead comes from uc2_27Procedure here, unlike the runs above that fix RA.
            SECGOutputLeadSelect(lead);

            // select signal 1 - 5 via "SINE" or "TRIANGLE"
            double amp_cm = uc2_27Procedure.Get1_101_16Amp();
            double freqHz = uc2_27Procedure.Get1_101_16Freq();

            bool bTriangle = uc2_27Procedure.Is1_101_16_Triangle(); // else sine wave
            // The third argument is freqHz * 60 truncated toward zero by the int cast. For
            // example, 2 Hz gives 120, 0.67 Hz gives 40.2 and then 40, and anything below 1/60 Hz
            // gives 0.
            SetParameter((decimal)amp_cm, (decimal)freqHz, (int)(freqHz*60));
            // The triangle flag alone decides the output, and false means sine. SetParameter has
            // already run before the output is enabled.
            if (bTriangle) SECGMainOutputEnable(MAIN_OUTPUT_SELECT.TRIANGLE);
            else SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

            DISPLAY dptype = DISPLAY.BOTTOM;
            // Thresholds are in cm: below 2 gives BOTTOM, 2 up to under 4 gives CENTER, and 4 or
            // more gives TOP. For example, 1.5 cm gives BOTTOM, 3 cm CENTER and 4 cm TOP. The
            // chain covers every value, so it always replaces the BOTTOM assigned on the line
            // before.
            if (amp_cm < 2) dptype = DISPLAY.BOTTOM;
            else if (amp_cm < 4) dptype = DISPLAY.CENTER;
            else dptype = DISPLAY.TOP;

            // ( 2. ) Dlg15: 
            RunDlg2_27_1_101_16 dlg = new RunDlg2_27_1_101_16(this, amp_cm, freqHz, bTriangle, false, lead, dptype);
            // The fifth dialog argument is false here and true in RUN_2_27_1_101_16_TEST; apart
            // from where the amplitude is read, that flag is the only difference between the two
            // dialog calls.
            System.Drawing.Point firstLoc = formSECG.Location;
            firstLoc.Y = 35;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = firstLoc;

            dlg.ShowDialog();
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            set_to_initial_value();
        }

        /// <summary>
        /// Same flow as RUN_2_27_1_101_16, but amplitude and frequency are fixed at 1, so only the
        /// lead and the waveform come from uc2_27Procedure. A separate dialog type receives just
        /// the lead, waveform and display position.
        /// </summary>
        void RUN_2_27_1_101_16_AR()
        {
            // ( 1. ) Input parameter: NA due to using the fixed amplitude and frequency
            //          Select waveform button: "L" or "Triangle"
            set_to_initial_value();

            LEAD_E lead = uc2_27Procedure.Get1_101_16_ARLead();
            SECGOutputLeadSelect(lead);

            // fix: amplitude and frequency
            double amp_cm = 1;
            // With 1 Hz the third SetParameter argument is 60, so SetParameter receives (1, 1,
            // 60).
            double freqHz = 1;
            bool bTriangle = uc2_27Procedure.Is1_101_16_AR_Triangle(); // else sine wave
            SetParameter((decimal)amp_cm, (decimal)freqHz, (int)(freqHz * 60));
            if (bTriangle) SECGMainOutputEnable(MAIN_OUTPUT_SELECT.TRIANGLE);
            else SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

            DISPLAY dptype = DISPLAY.BOTTOM;
            // amp_cm is fixed at 1, which is below 2, so this chain always yields BOTTOM.
            if (amp_cm < 2) dptype = DISPLAY.BOTTOM;
            else if (amp_cm < 4) dptype = DISPLAY.CENTER;
            else dptype = DISPLAY.TOP;

            // ( 2. ) Dlg15E: Except the dlg15, this one will not show the range-of-amplitude 
            RunDlg2_27_1_101_16Tri dlg = new RunDlg2_27_1_101_16Tri(this, lead, bTriangle, dptype);
            System.Drawing.Point firstLoc = formSECG.Location;
            firstLoc.Y = 35;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = firstLoc;

            dlg.ShowDialog();
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            set_to_initial_value();
        }

        /// <summary>
        /// Test variant of RUN_2_27_1_101_16. The amplitude comes from a separate test value in
        /// uc2_27Procedure, and the dialog is opened with its test flag set. An OK result stores
        /// the amplitude the operator ended with back through Set1_101_16_TestAmp.
        /// </summary>
        void RUN_2_27_1_101_16_TEST()
        {
            set_to_initial_value();

            // ( 1. ) Input parameter: Amplitude in cm, and frequency, 
            //          Select waveform button: "L" or "Triangle"
            LEAD_E lead = uc2_27Procedure.Get1_101_16Lead();
            SECGOutputLeadSelect(lead);

            // select signal 1 - 5 via "SINE" or "TRIANGLE"
            double amp_cm = uc2_27Procedure.Get1_101_16_TestAmp();
            // Frequency, lead and waveform use the same getters as RUN_2_27_1_101_16, so this run
            // shares those choices with it.
            double freqHz = uc2_27Procedure.Get1_101_16Freq();

            bool bTriangle = uc2_27Procedure.Is1_101_16_Triangle(); // else sine wave
            // Same truncation as RUN_2_27_1_101_16; for example, 2 Hz gives 120.
            SetParameter((decimal)amp_cm, (decimal)freqHz, (int)(freqHz * 60));
            if (bTriangle) SECGMainOutputEnable(MAIN_OUTPUT_SELECT.TRIANGLE);
            else SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

            DISPLAY dptype = DISPLAY.BOTTOM;
            if (amp_cm < 2) dptype = DISPLAY.BOTTOM;
            else if (amp_cm < 4) dptype = DISPLAY.CENTER;
            else dptype = DISPLAY.TOP;

            // ( 2. ) Dlg15: (Test)
            RunDlg2_27_1_101_16 dlg = new RunDlg2_27_1_101_16(this, amp_cm, freqHz, bTriangle, true, lead, dptype);
            System.Drawing.Point firstLoc = formSECG.Location;
            firstLoc.Y = 35;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = firstLoc;

            // The result is kept because it decides below whether the dialog's amplitude is saved.
            DialogResult dr = dlg.ShowDialog();
            // Output is turned off and the generator reset before the amplitude is saved. The
            // dialog has closed but is not disposed, so its controls can still be read afterwards.
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            set_to_initial_value();

            // Only OK saves; Cancel or any other result leaves the stored test amplitude as it
            // was. numAmp.Value is a decimal and is cast to double for the setter.
            if (dr == DialogResult.OK)
            {
                uc2_27Procedure.Set1_101_16_TestAmp((double)dlg.numAmp.Value);
            }
        }

        /// <summary>
        /// Shows an ECG on the chosen lead at a fixed 80 bpm where only the T-wave value varies.
        /// That value goes into PaceSetting's fourth slot, with 100 first, amplitude 0, duration 2,
        /// no overshoot and measurement on. For a T-wave of 0.2 mm, the call is PaceSetting(100, 0,
        /// 2, 0.2, 0, 80, true).
        /// </summary>
        void RUN_2_27_1_101_17()
        {
            // ( 1. ) Input parameter: T-wave in mm
            set_to_initial_value();

            LEAD_E lead = uc2_27Procedure.Get1_101_17Lead();
            SECGOutputLeadSelect(lead);

            // fix: 80bpm, 1mm
            SetParameter(1, 1, 80);

            double t_mm = uc2_27Procedure.Get1_101_17TWave();
            // (decimal)t_mm throws OverflowException for NaN, infinity or values past decimal's
            // range. That happens before PaceSetting runs, leaving the lead and SetParameter
            // settings in place.
            PaceSetting(100, 0, new decimal(2), (decimal)t_mm, 0, 80, true);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.ECG_2_27);

            // ( 2. ) Dlg16
            RunDlg2_27_1_101_17 dlg = new RunDlg2_27_1_101_17(this, t_mm, lead, DISPLAY.BOTTOM);
            System.Drawing.Point firstLoc = formSECG.Location;
            firstLoc.Y = 35;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = firstLoc;

            dlg.ShowDialog();
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
            set_to_initial_value();
        }

        /// <summary>
        /// Entry point for every rule in this group. Without the IEC60601_2_27 licence, only
        /// R1_101_1 and R1_101_1_TEST run; any other rule opens the activation dialog and returns.
        /// With the licence, formSECG is restored if minimized, activated and reset with
        /// SECGResetDefault before the switch picks one run method.
        /// </summary>
        void RUN_2_27(RUN_2_27_E rule)
        {
            // Blocking needs both conditions: the licence check fails and the rule is neither
            // exception. Because && short-circuits, CheckoutLicence is called on every entry,
            // while the rule comparisons run only after a failed check.
            if (!AssistantLicence.CheckoutLicence(AssistantFeature_E.IEC60601_2_27)
                && rule != RUN_2_27_E.R1_101_1 && rule != RUN_2_27_E.R1_101_1_TEST)
            {
                AssistantActiveDlg dlg = new AssistantActiveDlg(false);
                DialogResult ret = dlg.ShowDialog();
                // Cancel closes this ProcedureForm; any other result leaves it open. Either way,
                // the method returns without running the rule.
                if (ret == DialogResult.Cancel)
                {
                    this.Close();
                }
                return;
            }
            // Restoring from Minimized before Activate makes formSECG visible; Normal and
            // Maximized windows are left as they are.
            if (formSECG.WindowState == FormWindowState.Minimized)
            {
                formSECG.WindowState = FormWindowState.Normal;
            }

            // Activate brings formSECG to the front before its settings are reset and the run
            // begins.
            formSECG.Activate();
            // SECGResetDefault runs before every dispatch, including a rule that only reaches the
            // default case.
            SECGResetDefault();
            switch (rule)
            {
                // ST is dispatched to RUN2_27_201_7_9_2_9_101b_4, and R1_101_15A_auto to
                // RUN_2_27_1_101_15A; the other cases call the method whose suffix matches the
                // rule.
                case RUN_2_27_E.ST:
                    RUN2_27_201_7_9_2_9_101b_4();
                    break;
                case RUN_2_27_E.R201_7_9_2_9_101b_5:
                    RUN2_27_201_7_9_2_9_101b_5();
                    break;
                case RUN_2_27_E.R201_7_9_2_9_101b_6:
                    RUN2_27_201_7_9_2_9_101b_6();
                    break;
                case RUN_2_27_E.R1_101_1:
                    RUN_2_27_1_101_1();
                    break;
                case RUN_2_27_E.R1_101_1_TEST:
                    RUN_2_27_1_101_1_TEST();
                    break;
                case RUN_2_27_E.R1_101_2:
                    RUN_2_27_1_101_2();
                    break;
                case RUN_2_27_E.R1_101_2_TEST:
                    RUN_2_27_1_101_2_TEST();
                    break;
                case RUN_2_27_E.R1_101_3:
                    RUN_2_27_1_101_3();
                    break;
                case RUN_2_27_E.R1_101_3_TEST:
                    RUN_2_27_1_101_3_TEST();
                    break;
                case RUN_2_27_E.R1_101_5:
                    RUN_2_27_1_101_5();
                    break;
                case RUN_2_27_E.R1_101_6A:
                    RUN_2_27_1_101_6A();
                    break;
                case RUN_2_27_E.R1_101_6B:
                    RUN_2_27_1_101_6B();
                    break;
                case RUN_2_27_E.R1_101_7:
                    RUN_2_27_1_101_7();
                    break;
                case RUN_2_27_E.R1_101_8A1:
                    RUN_2_27_1_101_8A1();
                    break;
                case RUN_2_27_E.R1_101_8A2:
                    RUN_2_27_1_101_8A2();
                    break;
                case RUN_2_27_E.R1_101_8B:
                    RUN_2_27_1_101_8B();
                    break;
                case RUN_2_27_E.R1_101_9:
                    RUN_2_27_1_101_9();
                    break;
                case RUN_2_27_E.R1_101_11:
                    RUN_2_27_1_101_11();
                    break;
                case RUN_2_27_E.R1_101_12:
                    RUN_2_27_1_101_12();
                    break;
                case RUN_2_27_E.R1_101_13:
                    RUN_2_27_1_101_13();
                    break;
                case RUN_2_27_E.R1_101_13_auto:
                    RUN_2_27_1_101_13_auto();
                    break;
                case RUN_2_27_E.R1_101_14:
                    RUN_2_27_1_101_14();
                    break;
                case RUN_2_27_E.R1_101_15L:
                    RUN_2_27_1_101_15L();
                    break;
                case RUN_2_27_E.R1_101_15U:
                    RUN_2_27_1_101_15U();
                    break;
                case RUN_2_27_E.R1_101_15A_auto:
                    RUN_2_27_1_101_15A();
                    break;
                case RUN_2_27_E.R1_101_15N:
                    RUN_2_27_1_101_15N();
                    break;
                case RUN_2_27_E.R1_101_15S:
                    RUN_2_27_1_101_15S();
                    break;
                case RUN_2_27_E.R1_101_16:
                    RUN_2_27_1_101_16();
                    break;
                case RUN_2_27_E.R1_101_16_TEST:
                    RUN_2_27_1_101_16_TEST();
                    break;
                case RUN_2_27_E.R1_101_16_AR:
                    RUN_2_27_1_101_16_AR();
                    break;
                case RUN_2_27_E.R1_101_17:
                    RUN_2_27_1_101_17();
                    break;
                // A rule with no case does nothing beyond the restore, activation and reset above.
                default:
                    break;
            }
        }

        /// <summary>
        /// Opens the instruction window for 201.12.1.101.1. The text box sizes and positions come
        /// from the shared two-line layout fields, and the title and steps are chosen by the exact
        /// UI culture name. The window is shown non-modally and returned to the caller.
        /// </summary>
        private ShowSetting REF_2_27_1_101_1()
        {
            ShowSetting showForm = new ShowSetting(this);

            // Size and location come from fields shared by the REF_ methods, so all these windows
            // lay out their two text boxes the same way.
            showForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            showForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;

            showForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            showForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            // The match is on the exact name, so only cultures named "zh-Hans" or "zh-Hant" get
            // Chinese text. A specific culture such as "zh-CN" or "zh-TW" has a different Name and
            // falls through to English.
            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                showForm.tboxSECGConfigTitle.Text = "201.12.1.101.1 信号重建的准确度\r\n";
                showForm.tboxSECGConfig.Text = "    0) ECG设定为10mm/mV及25mm/s " + 
                                          "\r\n    1) 输入满格电压为 Vfull mm 则 Vtest= 0.1 x Vfull当导联线输出电压 " +
                                          "\r\n    2) 选择RA当导联线输出 " +
                                          "\r\n    3) 输出三角波(Vtest mV, 2Hz)，然后测量 Vpp 为 Vreal mm " +
                                          "\r\n    4) Vp-v = 0.1 * (Vfull - (Vreal - Vfull)) mV " +
                                          "\r\n    5) 输出三角波(Vp-v mV, 2Hz)，然后测量Vpp及查看是否通过 " +
                                          "\r\n    6) 输出三角波(0.5Vp-v mV, 2Hz)，然后测量Vpp及查看是否通过 " +
                                          "\r\n    7) 输出三角波(0.2Vp-v mV, 2Hz)，然后测量Vpp及查看是否通过 " +
                                          "\r\n    8) 输出三角波(0.1Vp-v mV, 2Hz)，然后测量Vpp及查看是否通过 " +
                                          "\r\n    9) 输出正弦波(2 mV, 20Hz)，然后测量Vpp及查看是否通过 " +
                                          "\r\n    10) 改变2)中的RA导联线至LA/LL/V1-V6，重复 3)至 10)";

            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                showForm.tboxSECGConfigTitle.Text = "201.12.1.101.1 信號重建的準確度\r\n";
                showForm.tboxSECGConfig.Text = "    0) ECG設定為10mm/mV及25mm/s " +
                                          "\r\n    1) 輸入滿格電壓為Vfull mm 則 Vtest= 0.1 x Vfull當導聯線輸出電壓 " +
                                          "\r\n    2) 選擇RA當導聯線輸出 " +
                                          "\r\n    3) 輸出三角波(Vtest mV, 2Hz)，然後測量 Vpp 為 Vreal mm " +
                                          "\r\n    4) Vp-v = 0.1 * (Vfull - (Vreal - Vfull)) mV " +
                                          "\r\n    5) 輸出三角波(Vp-v mV, 2Hz)，然後測量Vpp及查看是否通過 " +
                                          "\r\n    6) 輸出三角波(0.5Vp-v mV, 2Hz)，然後測量Vpp及查看是否通過 " +
                                          "\r\n    7) 輸出三角波(0.2Vp-v mV, 2Hz)，然後測量Vpp及查看是否通過 " +
                                          "\r\n    8) 輸出三角波(0.1Vp-v mV, 2Hz)，然後測量Vpp及查看是否通過 " +
                                          "\r\n    9) 輸出正弦波(2 mV, 20Hz)，然後測量Vpp及查看是否通過 " +
                                          "\r\n    10) 改變2)中的RA導聯線至LA/LL/V1-V6，重複 3)至 10)";
            }
            else
            {
                // The English steps run to 11 lines, and only this branch enlarges the window.
                showForm.tboxSECGConfigTitle.Text = "201.12.1.101.1 Accuracy of signal reproduction\r\n";
                showForm.tboxSECGConfig.Text = "  1) Setup ECG to 10mm/mV and 25mm/s " +
                                          "\r\n  2) Input display 100% full scale in mm as R (e.g. 40mm) " +
                                          "\r\n  3) Output 2Hz Triangle wave, (0.1 * R) mV (e.g. 4 mV) to RA " +
                                          "\r\n  4) Push “Test” button, adjust “Amplitude” until lead II display 100% full scale R mm " +
                                          "\r\n  5) The 100% full scale peak to valley amplitude is A mV. Push “Run” button " +
                                          "\r\n  6) Output 2Hz Triangle wave, A mV to do 100% amplitude test. " +
                                          "\r\n  7) Output 2Hz Triangle wave, 0.5A, measure amplitude in mm, confirm within 0.2R of expected 0.5R " +
                                          "\r\n  8) Output 2Hz Triangle wave, 0.2A, measure amplitude in mm, confirm within 0.2R of expected 0.2R " +
                                          "\r\n  9) Output 2Hz Triangle wave, 0.1A, measure amplitude in mm, confirm within 0.2R of expected 0.1R " +
                                          "\r\n 10) Output Sine Wave (2mV, 20Hz), measure actual display, confirm within 16 – 24mm " +
                                          "\r\n 11) Repeat for all leads (LA, LL, V1 to V6 if available)\r\n";

                // Height 420 replaces the height set from m_sTestSeq2LineContentSize above, and
                // the form grows 50 pixels wider; the Chinese branches keep the shared layout
                // size.
                showForm.tboxSECGConfig.Height = 420;    // over-ride the default size
                showForm.Width += 50;
            }
            // Show is non-modal, so this returns at once while the window stays open; the returned
            // form lets the caller keep hold of it.
            showForm.Show();
            return showForm;
        }

        /// <summary>
        /// Same layout and culture selection as REF_2_27_1_101_1, for 201.12.1.101.2. Unlike that
        /// method, no branch changes the size, so every language uses the shared layout fields.
        /// </summary>
        private ShowSetting REF_2_27_1_101_2()
        {
            ShowSetting showForm = new ShowSetting(this);

            showForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            showForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;

            showForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            showForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            // Same exact-name test as REF_2_27_1_101_1; culture names other than these two get the
            // English steps.
            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                showForm.tboxSECGConfigTitle.Text = "201.12.1.101.2 输入动态范围及差动偏移电压\r\n";
                showForm.tboxSECGConfig.Text = "    0) ECG设定为10mm/mV及25mm/s " +
                                          "\r\n    1) 输入满格电压为Vfull mm则Vp-v= 0.1 x Vfull x 0.8当导联线输出电压 " +
                                          "\r\n    2) 选择RA当导联线输出 " +
                                          "\r\n    3) 输出三角波(Vp-v mV, 16Hz)，然后测量Vpp为参考电压Vref " +
                                          "\r\n    4) 设定直流偏压为300 mV，然后测量Vpp及查看是否通过 " +
                                          "\r\n    5) 设定直流偏压为 -300 mV，然后测量Vpp及查看是否通过 " +
                                          "\r\n    6) 改变2)中的RA导联线至LA/LL/V1-V6，重复 3)至 5)";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                showForm.tboxSECGConfigTitle.Text = "201.12.1.101.2 輸入動態範圍及差動偏移電壓\r\n";
                showForm.tboxSECGConfig.Text = "    0) ECG設定為10mm/mV及25mm/s " +
                                          "\r\n    1) 輸入滿格電壓為Vfull mm則Vp-v= 0.1 x Vfull x 0.8當導聯線輸出電壓 " +
                                          "\r\n    2) 選擇RA當導聯線輸出 " +
                                          "\r\n    3) 輸出三角波(Vp-v mV, 16Hz)，然後測量Vpp為參考電壓Vref " +
                                          "\r\n    4) 設定直流偏壓為300 mV，然後測量Vpp及查看是否通過 " +
                                          "\r\n    5) 設定直流偏壓為 -300 mV，然後測量Vpp及查看是否通過 " +
                                          "\r\n    6) 改變2)中的RA導聯線至LA/LL/V1-V6，重複 3)至 5)";
            }
            else
            {
                showForm.tboxSECGConfigTitle.Text = "201.12.1.101.2 Input dynamic range and differential offset voltage\r\n";
                showForm.tboxSECGConfig.Text = "    1) Setup ECG to 10mm/mV and 25mm/s. " +
                                        "\r\n    2) Input display 100% full scale in mm as R (e.g. 40mm)." +
                                        "\r\n    3) Select “Triangle” or “Sine” wave. " +
                                        "\r\n    4) Output 16Hz Triangle or sine, (0.1 * 0.8R) mV (e.g. 3.2 mV) to RA." +
                                        "\r\n    5) Push “Test” button, adjust “Amplitude” until lead II display 80% full scale R mm " +
                                        "\r\n    6) The 80% full scale peak to valley amplitude is Aref mV. " +
                                        "\r\n    7) Set +300 mV DC offset, measure lead II amplitude A, confirm A within ±10% of Aref. " +
                                        "\r\n    8) Set -300 mV DC offset, measure lead II amplitude A, confirm A within ±10% of Aref. " +
                                        "\r\n    9) Repeat for all leads (LA/LL/V1 to V6 if available).";
            }
            // Shown non-modally and returned, as in REF_2_27_1_101_1.
            showForm.Show();
            return showForm;
        }

        /// <summary>
        /// Instruction window for 201.12.1.101.3, built the same way; every language keeps the size
        /// taken from the shared layout fields.
        /// </summary>
        private ShowSetting REF_2_27_1_101_3()
        {
            ShowSetting showForm = new ShowSetting(this);

            showForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            showForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;

            showForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            showForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                showForm.tboxSECGConfigTitle.Text = "201.12.1.101.3 输入阻抗\r\n";
                showForm.tboxSECGConfig.Text = "    0) ECG设定为10mm/mV及25mm/s " + 
                                         "\r\n    1) 输入满格电压为Vfull mm则Vp-v= 0.1 x Vfull x 0.8当导联线输出电压 " +
                                         "\r\n    2) 选择正弦波输出 (Vp-v mV, 0.67 Hz) " +
                                         "\r\n    3) 选择RA,LA,LL,V1,V2,V3,V4,V5,V6当导联线输出及测量Vref " +
                                         "\r\n    4) 加入620KΩ / 4.7nF阻抗 " +
                                         "\r\n    5) 设定直流偏压为300 mV，然后测量Vpp " +
                                         "\r\n    6) 设定直流偏压为 -300 mV，然后测量Vpp " +
                                         "\r\n    7) 选择正弦波输出 (Vp-v mV, 40 Hz) " +
                                         "\r\n    8) 重复步骤 3)至步骤 6)";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                showForm.tboxSECGConfigTitle.Text = "201.12.1.101.3 輸入阻抗\r\n";
                showForm.tboxSECGConfig.Text = "    0) ECG設定為10mm/mV及25mm/s " +
                                          "\r\n    1) 輸入滿格電壓為Vfull mm則Vp-v= 0.1 x Vfull x 0.8當導聯線輸出電壓 " +
                                          "\r\n    2) 選擇正弦波輸出 (Vp-v mV, 0.67 Hz) " +
                                          "\r\n    3) 選擇RA,LA,LL,V1,V2,V3,V4,V5,V6當導聯線輸出及測量Vref " +
                                          "\r\n    4) 加入620KΩ / 4.7nF阻抗 " +
                                          "\r\n    5) 設定直流偏壓為300 mV，然後測量Vpp " +
                                          "\r\n    6) 設定直流偏壓為 -300 mV，然後測量Vpp" +
                                          "\r\n    7) 選擇正弦波輸出 (Vp-v mV, 40 Hz) " +
                                          "\r\n    8) 重複步驟 3)至步驟 6)";
            }
            else
            {
                showForm.tboxSECGConfigTitle.Text = "201.12.1.101.3 Input impedance\r\n";
                showForm.tboxSECGConfig.Text = "    1) Setup ECG to 10mm/mV and 25mm/s." +
                                        "\r\n    2) This test is sensitive to noise, please check of set up grounding and shielding of cable, AC filter, if available should be turn on " +
                                        "\r\n    3) Input display 100% full scale in mm as R (e.g. 40mm). " +
                                        "\r\n    4) Output 0.67Hz sine, (0.1 * 0.8R) mV (e.g. 3.2 mV) to RA " +
                                        "\r\n    5) Push “Test” button, adjust “Amplitude” until lead II display 80% full scale R mm " +
                                        "\r\n    6) The 80% full scale peak to valley amplitude is Aref mV. " +
                                        "\r\n    7) Set 620KΩ and +300 mV DC offset, measure lead II amplitude A, confirm A within ±10% of Aref " +
                                        "\r\n    8) Set 620KΩ and -300 mV DC offset, measure lead II amplitude A, confirm A within ±10% of Aref " +
                                        "\r\n    9) Repeat for all leads (LA/LL/V1 to V6 if available) " +
                                        "\r\n   10) Change output sine wave frequency to 40Hz " + 
                                        "\r\n   11) Repeat 4) to 9) "; 
            }
            showForm.Show();
            return showForm;
        }

        /// <summary>
        /// Instruction window for 201.12.1.101.5 with the same layout fields and culture selection;
        /// here the title strings carry no trailing line break, unlike the other REF_ methods.
        /// </summary>
        private ShowSetting REF_2_27_1_101_5()
        {
            ShowSetting showForm = new ShowSetting(this);

            showForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            showForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;

            showForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            showForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            // Any culture name other than "zh-Hans" or "zh-Hant" gets the English text.
            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                showForm.tboxSECGConfigTitle.Text = "201.12.1.101.5 多通道串扰";
                showForm.tboxSECGConfig.Text = "    1) 选择RA,LA,LL,V1,V2,V3,V4,V5,V6当导联线输出 " +
                                          "\r\n    2) 选择三角波输出 (2.5 mV, 30 Hz) " +
                                          "\r\n    3) 测量导联 I, II, III 的Vpp，" +
                                          "及除了所选的V导联外的所有导联的Vpp \r\n";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                showForm.tboxSECGConfigTitle.Text = "201.12.1.101.5 多通道串擾";
                showForm.tboxSECGConfig.Text = "    1) 選擇RA,LA,LL,V1,V2,V3,V4,V5,V6當導聯線輸出" +
                                          "\r\n    2) 選擇三角波輸出 (2.5 mV, 30 Hz) " + 
                                          "\r\n    3) 測量導聯 I, II, III 的Vpp，" +
                                          "及除了所選的V導聯外的所有導聯的Vpp \r\n";
            }
            else
            {
                showForm.tboxSECGConfigTitle.Text = "201.12.1.101.5 Multichannel crosstalk";
                showForm.tboxSECGConfig.Text = "    1) Select LL+V1,RA+V1,LA+V1,V1,V2,V3,V4,V5 or V6 as the output lead wire. " +
                                        "\r\n    2) Select triangle wave(2.5 mV , 30 Hz) as the output. " +
                                        "\r\n    3) Measure amplitude A (mm) of Lead I, III, II, and all leads except the selected " +
                                        " \r\n         output V lead, A should be <1.25mm.";
            }
            showForm.Show();
            return showForm;
        }
    }
}
