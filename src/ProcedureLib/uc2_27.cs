/*
 * Builds a WPF panel of IEC 60601-2-27 test rows, each holding its inputs, if any, plus buttons
 * that raise OnRunTrigger or OnRefTrigger with the row's RUN_2_27_E value. The constructor creates
 * every control through PanelRows and keeps it in a readonly field. The public getters later read
 * those fields back, turning selections and text into leads, numbers, enum options or waveform
 * names. For 101.1, 101.2, 101.3 and 101.16 a Test button also raises OnRunTrigger, and the
 * matching Set method writes an amplitude into the same text box that the Run getter reads.
 */
using System.Windows.Controls;

namespace ProcedureLib
{
    /// <summary>
    /// IEC 60601-2-27 panel of the assistant: one row per clause with its inputs, a Ref button
    /// (instruction window) and Run buttons; ProcedureForm reads the inputs through the getters
    /// and writes back the amplitude found in a Test run.
    /// </summary>
    public class uc2_27 : UserControl
    {
        /// <summary>
        /// Handlers receive only the rule value, so that value alone must tell them which row and
        /// which button was pressed.
        /// </summary>
        public delegate void RunTrigger2_27(RUN_2_27_E rule);
        /// <summary>
        /// Raised by the Run, Test and Auto buttons. Test and Auto are told apart from Run only by
        /// their own enum values, such as R1_101_1_TEST or R1_101_13_auto.
        /// </summary>
        public event RunTrigger2_27 OnRunTrigger;
        /// <summary>
        /// Raised only by the Ref buttons, one per row, each carrying the same rule value as that
        /// row's Run button.
        /// </summary>
        public event RunTrigger2_27 OnRefTrigger;

        /// <summary>101 b) 4 waveforms (irregular rhythms A1 to A4), 101 b) 6 ones (tachycardias B1, B2).</summary>
        private static readonly string[] s_Waveforms101b4 = { "AAMI 3A / IEC A1", "AAMI 3B - IEC A2", "AAMI 3C - IEC A3", "AAMI 3D - IEC A4" };
        /// <summary>
        /// Both waveform arrays fill their combos and are indexed again by the getters, so the
        /// combo index and the array position always point to the same text.
        /// </summary>
        private static readonly string[] s_Waveforms101b6 =
        {
            "AAMI 4A - IEC B1", "AAMI 4A - IEC B1 x2", "AAMI 4A - IEC B1 /2",
            "AAMI 4B - IEC B2", "AAMI 4B - IEC B2 x2", "AAMI 4B - IEC B2 /2",
        };
        /// <summary>101.5 leads: the limb leads go out together with V1.</summary>
        private static readonly LEAD_E[] s_Leads101_5 =
        {
            LEAD_E.LEAD_I, LEAD_E.LEAD_II, LEAD_E.LEAD_III,
            LEAD_E.V1, LEAD_E.V2, LEAD_E.V3, LEAD_E.V4, LEAD_E.V5, LEAD_E.V6,
        };

        /// <summary>
        /// The column that holds every row. Add passes it to PanelRows.Row, so it must exist before
        /// the first Add call.
        /// </summary>
        private readonly StackPanel m_Rows;
        /// <summary>
        /// All inputs are readonly and are assigned inside the Add argument lists, which is allowed
        /// because that happens in the constructor.
        /// </summary>
        private readonly ComboBox cb101_1Lead, cb101_1Step;
        private readonly TextBox tb101_1Amp;
        private readonly ComboBox cb101_2Lead, cb101_2Wave, cb101_2DCOffset;
        private readonly TextBox tb101_2Amp;
        private readonly ComboBox cb101_3Lead, cb101_3Freq, cb101_3DCOffset;
        private readonly TextBox tb101_3Amp;
        private readonly ComboBox cb101_5Lead, cb101_6AGain, cb101_6BMinute, cb101_8A1Freq, cb101_8A2Pulse, cb101_9Lead;
        private readonly ComboBox cb101_11Lead, cb101_11Baseline;
        private readonly TextBox tb101_11Duration;
        private readonly ComboBox cb101_12Lead, cb101_12Amp, cb101_12Duration;
        private readonly ComboBox cb101_13Opt, cb101_13Amp, cb101_13Duration, cb101_13Overshoot;
        private readonly ComboBox cb101_14Amp, cb101_14QRS;
        private readonly ComboBox cb101_15LBPM, cb101_15LTwave, cb101_15LQRS;
        private readonly TextBox tb101_15UBPM;
        private readonly ComboBox cb101_15UQRS, cb101_15AInterval, cb101_15AUse;
        private readonly ComboBox cb101_15NAmp, cb101_15NBPM, cb101_15NQRS, cb101_15SBPM, cb101_15SMains;
        private readonly ComboBox cb101_16Lead, cb101_16Wave;
        private readonly TextBox tb101_16Amp, tb101_16Freq;
        private readonly ComboBox cb101_16ARLead, cb101_16ARWave, cb101_17Lead;
        private readonly TextBox tb101_17TWave;
        private readonly ComboBox cb101b4Waveform, cb101b5Range, cb101b6Waveform;

        public uc2_27()
        {
            // This runs first, because each Add below needs m_Rows to attach its row.
            m_Rows = PanelRows.Column(this);
            // The returned row is kept so that Test can add a further button to it. The inputs are
            // passed as label and control pairs.
            WrapPanel line = Add("201.12.1.101.1 Accuracy of signal reproduction (triangle 2 Hz)", RUN_2_27_E.R1_101_1,
                "Lead", cb101_1Lead = PanelRows.LeadCombo(LEAD_E.RA),
                "100% amplitude A (mV)", tb101_1Amp = PanelRows.Text("4"),
                "Output", cb101_1Step = PanelRows.Combo(0, "100% A", "50% A", "20% A", "10% A", "Sine 2 mV, 20 Hz"));
            // Called after Add, so the Test button is added after Ref and Run on the same row.
            Test(line, RUN_2_27_E.R1_101_1_TEST);
            line = Add("201.12.1.101.2 Input dynamic range and differential offset voltage (16 Hz)", RUN_2_27_E.R1_101_2,
                "Lead", cb101_2Lead = PanelRows.LeadCombo(LEAD_E.RA),
                "Waveform", cb101_2Wave = PanelRows.Combo(0, "Triangle", "Rectangle"),
                "80% amplitude Aref (mV)", tb101_2Amp = PanelRows.Text("3.2"),
                "DC offset (mV)", cb101_2DCOffset = PanelRows.Combo(0, "0", "300", "-300"));
            Test(line, RUN_2_27_E.R1_101_2_TEST);
            line = Add("201.12.1.101.3 Input impedance (sine)", RUN_2_27_E.R1_101_3,
                "Lead", cb101_3Lead = PanelRows.LeadCombo(LEAD_E.RA),
                "80% amplitude Aref (mV)", tb101_3Amp = PanelRows.Text("3.2"),
                "Frequency (Hz)", cb101_3Freq = PanelRows.Combo(0, "0.67", "40"),
                "DC offset (mV)", cb101_3DCOffset = PanelRows.Combo(0, "0", "300", "-300"));
            Test(line, RUN_2_27_E.R1_101_3_TEST);
            // These nine items are in the same order as s_Leads101_5. Get1_101_5Lead maps an index
            // through that array, so an item added here needs a matching array entry.
            Add("201.12.1.101.5 Multichannel crosstalk (triangle 2.5 mV, 30 Hz)", RUN_2_27_E.R1_101_5,
                "Lead", cb101_5Lead = PanelRows.Combo(0, "RA+V1", "LA+V1", "LL+V1", "V1", "V2", "V3", "V4", "V5", "V6"));
            Add("201.12.1.101.5 Gain control (sine 10/A mV, 10 Hz)", RUN_2_27_E.R1_101_6A,
                "Gain A (mm/mV)", cb101_6AGain = PanelRows.Combo(2, "2.5", "5", "10", "20", "40"));
            Add("201.12.1.101.5 Gain stability (sine 1 mV, 10 Hz)", RUN_2_27_E.R1_101_6B,
                "Test time (min)", cb101_6BMinute = PanelRows.Combo(3, "1", "5", "30", "60"));
            // This row has no inputs, only Ref and Run.
            Add("201.12.1.101.7 Sweep speed (triangle 0.5 mV, 25 Hz)", RUN_2_27_E.R1_101_7);
            Add("201.12.1.101.8 Frequency response - method A (sine 1 mV)", RUN_2_27_E.R1_101_8A1,
                "Frequency (Hz)", cb101_8A1Freq = PanelRows.Combo(0, "5", "0.67", "40"));
            Add("201.12.1.101.8 Frequency response - method B (triangle pulse 2 mV, 1 Hz)", RUN_2_27_E.R1_101_8A2,
                "Pulse width (ms)", cb101_8A2Pulse = PanelRows.Combo(0, "200", "20"));
            Add("201.12.1.101.8 Impulse response (rectangular pulse 3 mV, 100 ms)", RUN_2_27_E.R1_101_8B);
            Add("201.12.1.101.9 Gain indicator (sine 1 mV, 25 Hz)", RUN_2_27_E.R1_101_9,
                "Lead", cb101_9Lead = PanelRows.LeadCombo(LEAD_E.RA));
            Add("201.12.1.101.11 Baseline reset (sine 1 mV, 10 Hz)", RUN_2_27_E.R1_101_11,
                "Lead", cb101_11Lead = PanelRows.LeadCombo(LEAD_E.RA),
                "Baseline reset (Hz)", cb101_11Baseline = PanelRows.Combo(0, "50", "60"),
                "for (s)", tb101_11Duration = PanelRows.Text("3"));
            Add("201.12.1.101.12 Pacemaker pulse display capability", RUN_2_27_E.R1_101_12,
                "Lead", cb101_12Lead = PanelRows.LeadCombo(LEAD_E.RA),
                "Pacing amplitude (mV)", cb101_12Amp = PanelRows.Combo(0, "700", "2"),
                "Pacing duration (ms)", cb101_12Duration = PanelRows.Combo(0, "2", "0.5"));
            line = Add("201.12.1.101.13 Rejection of pacemaker pulses", RUN_2_27_E.R1_101_13,
                "Step", cb101_13Opt = PanelRows.Combo(0, "A: ECG 1 mV, 60 BPM", "B1: ECG 0 mV", "C: ECG 30 BPM, pacing 80 BPM",
                    "D1: C, double pulse 150 ms", "D2: C, double pulse 250 ms"),
                "Pacing amplitude (mV)", cb101_13Amp = PanelRows.Combo(0, "2", "-2", "100", "-100", "300", "-300", "500", "-500", "700", "-700"),
                "Pacing duration (ms)", cb101_13Duration = PanelRows.Combo(0, "2", "0.1"),
                "Overshoot (ms)", cb101_13Overshoot = PanelRows.Combo(0, "0", "4", "10", "20", "50", "100"));
            // This row gets an Auto button but no Test. It raises R1_101_13_auto through
            // OnRunTrigger, the same event Run uses.
            PanelRows.Button(line, "Auto", () => OnRunTrigger?.Invoke(RUN_2_27_E.R1_101_13_auto));
            Add("201.12.1.101.14 Synchronizing pulse for cardioversion", RUN_2_27_E.R1_101_14,
                "Amplitude (mV)", cb101_14Amp = PanelRows.Combo(0, "0.5", "2", "5"),
                "QRS duration (ms)", cb101_14QRS = PanelRows.Combo(1, "40", "70", "100", "120"));
            Add("201.12.1.101.15 Heart rate range - low limit", RUN_2_27_E.R1_101_15L,
                "BPM", cb101_15LBPM = PanelRows.Combo(0, "10", "20", "29", "30"),
                "T wave (mV)", cb101_15LTwave = PanelRows.Combo(0, "0", "0.1", "0.2", "0.3"),
                "QRS duration (ms)", cb101_15LQRS = PanelRows.Combo(1, "40", "70", "120"));
            Add("201.12.1.101.15 Heart rate range - upper limit", RUN_2_27_E.R1_101_15U,
                "BPM", tb101_15UBPM = PanelRows.Text("300"),
                "QRS duration (ms)", cb101_15UQRS = PanelRows.Combo(1, "40", "70", "120"));
            // The row's own rule is the auto value, so its Run button starts the automatic heart
            // rate sequence.
            Add("201.12.1.101.15 Heart rate accuracy (auto heart rate testing)", RUN_2_27_E.R1_101_15A_auto,
                "Interval (s)", cb101_15AInterval = PanelRows.Combo(5, "5", "10", "15", "20", "25", "30", "35", "40", "45", "50", "55", "60"),
                "Use", cb101_15AUse = PanelRows.Combo(0, "Adult", "Neonatal/paediatric"));
            Add("201.12.1.101.15 Shall not count heart rate", RUN_2_27_E.R1_101_15N,
                "Amplitude (mV)", cb101_15NAmp = PanelRows.Combo(0, "0.15", "1"),
                "BPM", cb101_15NBPM = PanelRows.Combo(0, "30", "60", "120", "180", "200"),
                "QRS duration (ms)", cb101_15NQRS = PanelRows.Combo(1, "10", "70", "100", "120"));
            Add("201.12.1.101.15 Mains frequency noise 0.1 mV", RUN_2_27_E.R1_101_15S,
                "BPM", cb101_15SBPM = PanelRows.Combo(0, "30", "60", "120", "180"),
                "Mains (Hz)", cb101_15SMains = PanelRows.Combo(0, "50", "60"));
            line = Add("201.12.1.101.16 Channel height", RUN_2_27_E.R1_101_16,
                "Lead", cb101_16Lead = PanelRows.LeadCombo(LEAD_E.RA),
                "Waveform", cb101_16Wave = PanelRows.Combo(0, "Triangle", "Sine"),
                "Amplitude (mV)", tb101_16Amp = PanelRows.Text("4"),
                "Frequency (Hz)", tb101_16Freq = PanelRows.Text("10"));
            Test(line, RUN_2_27_E.R1_101_16_TEST);
            Add("201.12.1.101.16 Aspect ratio (1 mV, 1 Hz)", RUN_2_27_E.R1_101_16_AR,
                "Lead", cb101_16ARLead = PanelRows.LeadCombo(LEAD_E.RA),
                "Waveform", cb101_16ARWave = PanelRows.Combo(0, "Triangle", "Sine"));
            Add("201.12.1.101.17 Tall T-wave rejection capability", RUN_2_27_E.R1_101_17,
                "Lead", cb101_17Lead = PanelRows.LeadCombo(LEAD_E.LA),
                "T wave X (mV)", tb101_17TWave = PanelRows.Text("0.5"));
            // The row is filled from s_Waveforms101b4, which the getter below indexes with the
            // selected position.
            Add("201.7.9.2.9.101 b) 4) Heart rate meter accuracy and response to irregular rhythm", RUN_2_27_E.ST,
                "Waveform", cb101b4Waveform = PanelRows.Combo(0, s_Waveforms101b4));
            // The getter reads this combo by its selected text, not by index.
            Add("201.7.9.2.9.101 b) 5) Response time of heart rate meter to change in heart rate", RUN_2_27_E.R201_7_9_2_9_101b_5,
                "Change (BPM)", cb101b5Range = PanelRows.Combo(0, "80-120", "80-40"));
            Add("201.7.9.2.9.101 b) 6) Time to alarm for tachycardia", RUN_2_27_E.R201_7_9_2_9_101b_6,
                "Waveform", cb101b6Waveform = PanelRows.Combo(0, s_Waveforms101b6));
        }

        /// <summary>Ref and Run both pass rule: each CHANNEL_ value is the same value as its run's.</summary>
        private WrapPanel Add(string clause, RUN_2_27_E rule, params object[] inputs)
        {
            // PanelRows.Row receives the clause title and the label/control pairs for the row.
            WrapPanel line = PanelRows.Row(m_Rows, clause, inputs);
            // Each lambda captures this call's rule, so every row's buttons keep their own value.
            // The null-conditional invoke means a click with no subscriber does nothing.
            PanelRows.Button(line, "Ref", () => OnRefTrigger?.Invoke(rule));
            PanelRows.Button(line, "Run", () => OnRunTrigger?.Invoke(rule));
            return line;
        }

        /// <summary>
        /// Adds a button that raises OnRunTrigger with a separate _TEST rule.
        /// </summary>
        private void Test(WrapPanel line, RUN_2_27_E rule)
        {
            PanelRows.Button(line, "Test", () => OnRunTrigger?.Invoke(rule));
        }

        private static double Amp(TextBox box, double fallback)
        {
            // Reads the box through PanelRows.Num with the caller's fallback and the bounds 0 and
            // 10 mV. These bounds are shared by the amplitude boxes of 101.1, 101.2, 101.3 and
            // 101.16.
            return PanelRows.Num(box, fallback, 0, 10);
        }

        public LEAD_E Get1_101_1Lead() { return PanelRows.Lead(cb101_1Lead); }
        /// <summary>
        /// The fallback of 4 equals the box's initial text "4".
        /// </summary>
        public double Get1_101_TestAmp() { return Amp(tb101_1Amp, 4); }
        /// <summary>
        /// Writes the amplitude found in a Test run into tb101_1Amp. The next Get1_101_1Amp
        /// multiplies that value, not the one typed earlier.
        /// </summary>
        public void Set1_101_TestAmp(double amp) { PanelRows.Set(tb101_1Amp, amp); }

        /// <summary>
        /// The chosen share of A as a 2 Hz triangle (Hz = 2), or -2 for the 2 mV, 20 Hz sine
        /// (Hz = 20).
        /// </summary>
        public double Get1_101_1Amp(ref int Hz)
        {
            // This position indexes the five items of cb101_1Step in order.
            int step = PanelRows.Index(cb101_1Step);
            // Index 4 is the last item, the 20 Hz sine, which uses neither A nor the factor table.
            if (step == 4)
            {
                Hz = 20;
                return -2;
            }
            Hz = 2;
            // The factors follow the combo order 100%, 50%, 20%, 10%. For example, with A = 4 and
            // "20% A" (index 2) selected, the result is 4 × 0.2 = 0.8 mV at Hz = 2.
            return Get1_101_TestAmp() * new[] { 1, 0.5, 0.2, 0.1 }[step];
        }

        public LEAD_E Get1_101_2Lead() { return PanelRows.Lead(cb101_2Lead); }
        /// <summary>
        /// Index 0 is "Triangle", so any other selection counts as rectangle.
        /// </summary>
        public bool Is1_102_Triangle() { return PanelRows.Index(cb101_2Wave) == 0; }
        public int Get1_101_2DCOffset() { return PanelRows.Int(cb101_2DCOffset); }
        public double Get1_101_2Amp() { return Amp(tb101_2Amp, 3.2); }
        /// <summary>
        /// The Test getter and the Run getter read the same box, so a value stored by
        /// Set1_102_TestAmp is what the next Run uses. The 101.3 and 101.16 getters below pair the
        /// same way.
        /// </summary>
        public double Get1_102_TestAmp() { return Get1_101_2Amp(); }
        public void Set1_102_TestAmp(double amp) { PanelRows.Set(tb101_2Amp, amp); }

        public LEAD_E Get1_101_3Lead() { return PanelRows.Lead(cb101_3Lead); }
        public int Get1_101_3DCOffset() { return PanelRows.Int(cb101_3DCOffset); }
        public double Get1_101_3_Freq() { return PanelRows.Num(cb101_3Freq); }
        public double Get1_101_3Amp() { return Amp(tb101_3Amp, 3.2); }
        public double Get1_103_TestAmp() { return Get1_101_3Amp(); }
        public void Set1_103_TestAmp(double amp) { PanelRows.Set(tb101_3Amp, amp); }

        /// <summary>
        /// Index 0 ("RA+V1") gives LEAD_I, 1 gives LEAD_II, 2 gives LEAD_III, and 3 to 8 give V1 to
        /// V6.
        /// </summary>
        public LEAD_E Get1_101_5Lead() { return s_Leads101_5[PanelRows.Index(cb101_5Lead)]; }

        /// <summary>Gain A of 101.5 gain control: the run outputs 10/A mV.</summary>
        public decimal Gain1_101_6A { get { return (decimal)PanelRows.Num(cb101_6AGain); } }
        public int Get1_101_6BMinute() { return PanelRows.Int(cb101_6BMinute); }
        public double Get1_101_8A1Freq() { return PanelRows.Num(cb101_8A1Freq); }
        public int Get1_101_8A2Pulse() { return PanelRows.Int(cb101_8A2Pulse); }
        public LEAD_E Get1_101_9Lead() { return PanelRows.Lead(cb101_9Lead); }

        public LEAD_E Get1_101_11Lead() { return PanelRows.Lead(cb101_11Lead); }
        public int Get1_101_11BaselineFreq() { return PanelRows.Int(cb101_11Baseline); }
        /// <summary>
        /// The fallback of 3 matches the initial text. Bounds of 1 to 60 s are passed.
        /// </summary>
        public float Get1_101_11Duration() { return (float)PanelRows.Num(tb101_11Duration, 3, 1, 60); }

        public LEAD_E Get1_101_12Lead() { return PanelRows.Lead(cb101_12Lead); }

        /// <summary>Returns the pacing amplitude (mV) and puts the pacing duration (ms) in duration.</summary>
        public int Get1_101_12PacingAmp(ref double duration)
        {
            // The duration is written into the caller's variable before the amplitude is returned.
            // For example, selecting "0.5" gives duration 0.5.
            duration = PanelRows.Num(cb101_12Duration);
            return PanelRows.Int(cb101_12Amp);
        }

        /// <summary>
        /// The combo index is cast straight to the enum, so the five step items must stay in the
        /// enum's order.
        /// </summary>
        public OPT_2_27_1_101_13_E Get1_101_13Opt() { return (OPT_2_27_1_101_13_E)PanelRows.Index(cb101_13Opt); }
        public double Get1_101_13PacingDuration() { return PanelRows.Num(cb101_13Duration); }
        public int Get1_101_13PacingAmp() { return PanelRows.Int(cb101_13Amp); }
        public int Get1_101_13Overshoot() { return PanelRows.Int(cb101_13Overshoot); }

        public double Get1_101_14Amp() { return PanelRows.Num(cb101_14Amp); }
        public int Get1_101_14QRSDuration() { return PanelRows.Int(cb101_14QRS); }

        public int Get1_101_15L_BPM() { return PanelRows.Int(cb101_15LBPM); }
        public decimal Get1_101_15L_Twave() { return (decimal)PanelRows.Num(cb101_15LTwave); }
        public int Get1_101_15L_QRS() { return PanelRows.Int(cb101_15LQRS); }
        /// <summary>
        /// The fallback of 300 matches the initial text. Bounds of 30 to 350 BPM are passed.
        /// </summary>
        public int Get1_101_15U_BPM() { return PanelRows.Int(tb101_15UBPM, 300, 30, 350); }
        public int Get1_101_15U_QRS() { return PanelRows.Int(cb101_15UQRS); }
        /// <summary>Seconds each auto heart rate combination is held.</summary>
        public int Get1_101_15A_Int() { return PanelRows.Int(cb101_15AInterval); }
        /// <summary>
        /// Index 0 is "Adult". The neonatal/paediatric item gives false.
        /// </summary>
        public bool Get1_101_15A_if_adult_use() { return PanelRows.Index(cb101_15AUse) == 0; }
        public double Get1_101_15N_Amp() { return PanelRows.Num(cb101_15NAmp); }
        public int Get1_101_15N_BPM() { return PanelRows.Int(cb101_15NBPM); }
        public int Get1_101_15N_QRS() { return PanelRows.Int(cb101_15NQRS); }
        public int Get1_101_15S_BPM() { return PanelRows.Int(cb101_15SBPM); }
        public int Get1_101_15S_mains_frequency_Hz() { return PanelRows.Int(cb101_15SMains); }

        public LEAD_E Get1_101_16Lead() { return PanelRows.Lead(cb101_16Lead); }
        public bool Is1_101_16_Triangle() { return PanelRows.Index(cb101_16Wave) == 0; }
        public double Get1_101_16Amp() { return Amp(tb101_16Amp, 4); }
        /// <summary>
        /// The fallback of 10 matches the initial text. Bounds of 1 to 40 Hz are passed.
        /// </summary>
        public double Get1_101_16Freq() { return PanelRows.Num(tb101_16Freq, 10, 1, 40); }
        public double Get1_101_16_TestAmp() { return Get1_101_16Amp(); }
        public void Set1_101_16_TestAmp(double amp) { PanelRows.Set(tb101_16Amp, amp); }
        public LEAD_E Get1_101_16_ARLead() { return PanelRows.Lead(cb101_16ARLead); }
        public bool Is1_101_16_AR_Triangle() { return PanelRows.Index(cb101_16ARWave) == 0; }

        public LEAD_E Get1_101_17Lead() { return PanelRows.Lead(cb101_17Lead); }
        /// <summary>
        /// The fallback of 0.5 mV matches the initial text. Bounds of 0 to 2 mV are passed.
        /// </summary>
        public double Get1_101_17TWave() { return PanelRows.Num(tb101_17TWave, 0.5, 0, 2); }

        /// <summary>
        /// Returns the waveform name text, not its index.
        /// </summary>
        public string return_select_special_waveform_7_9_2_9_101b_4_special_wave_form() { return s_Waveforms101b4[PanelRows.Index(cb101b4Waveform)]; }
        /// <summary>The rate change of 101 b) 5 as "from-to" in BPM: "80-120" or "80-40".</summary>
        public string return_select_201_7_9_2_9_101b_5_BPM_range() { return (string)cb101b5Range.SelectedItem ?? "80-120"; }
        /// <summary>
        /// Picks one of the six tachycardia names. The "x2" and "/2" items are separate entries, so
        /// they return their own strings.
        /// </summary>
        public string return_select_special_waveform_7_9_2_9_101b_6_special_wave_form() { return s_Waveforms101b6[PanelRows.Index(cb101b6Waveform)]; }
    }
}
