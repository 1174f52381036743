/*
 * Builds the IEC 60601-2-25 assistant panel as a WPF control. The constructor lays out one
 * bordered row per clause, in call order, each holding its inputs and then Ref and Run buttons.
 * The buttons raise OnRefTrigger or OnRunTrigger with that row's clause value. The public getters
 * read the current inputs at any time after construction through PanelRows, so they never throw:
 * text is parsed and clamped, and combo boxes give their selected item.
 */
using System.Windows.Controls;

namespace ProcedureLib
{
    /// <summary>
    /// IEC 60601-2-25 panel of the assistant: one row per clause with its inputs, a Ref button
    /// (instruction window) and a Run button; ProcedureForm reads the inputs through the getters.
    /// </summary>
    public class uc2_25 : UserControl
    {
        /// <summary>
        /// Both events use this delegate, so a row's Ref and Run buttons pass the same RUN_2_25_E
        /// value; the eRule_ names are aliases of the RUN_ names.
        /// </summary>
        public delegate void RunTrigger2_25(RUN_2_25_E rule);
        /// <summary>
        /// With no subscriber, the ?.Invoke in Add makes a click do nothing.
        /// </summary>
        public event RunTrigger2_25 OnRunTrigger;
        public event RunTrigger2_25 OnRefTrigger;

        /// <summary>
        /// The column that PanelRows.Column puts inside a ScrollViewer and sets as this control's
        /// Content; every Add appends a row to it.
        /// </summary>
        private readonly StackPanel m_Rows;
        /// <summary>
        /// Parsed with the invariant culture and NumberStyles.Float, which has no thousands
        /// separator, so "1,5" fails and the getter returns its default.
        /// </summary>
        private readonly TextBox tb101Start, tb101End, tb101Step, tb101Duration;
        private readonly ComboBox cb102_3_2Lead, cb102_3_2Cal;
        private readonly ComboBox cb103Lead, cb103DCOffset, cb103Freq;
        private readonly ComboBox cb105_2Baseline;
        private readonly ComboBox cb106_2Lead;
        private readonly ComboBox cb107_1_1_1Lead;
        /// <summary>
        /// Read with PanelRows.On, which is true only when IsChecked is true.
        /// </summary>
        private readonly CheckBox ck107_1_1_1AScan, ck107_1_1_1AStepped, ck107_1_1_1BScan, ck107_1_1_1CScan, ck107_1_1_1DScan;
        private readonly ComboBox cb107_1_1_1ELead, cb107_1_1_1EPulse;
        private readonly ComboBox cb107_1_1_2Lead;
        private readonly ComboBox cb107_2Lead, cb107_2DCOffset, cb107_2Gain, cb107_2Percent;
        private readonly CheckBox ck107_2Common;
        private readonly ComboBox cb109ALead, cb109BLead;
        private readonly CheckBox ck109AVref, ck109BVref;

        /// <summary>
        /// Each readonly field is assigned inside the argument list of its Add call, so every
        /// control exists once the constructor returns.
        /// </summary>
        public uc2_25()
        {
            // This must run before the first Add, because Add writes into m_Rows.
            m_Rows = PanelRows.Column(this);
            Add("201.12.4.101 Indication of inoperable electrocardiograph", RUN_2_25_E.RUN_2_25_4_101,
                "DC offset start (mV)", tb101Start = PanelRows.Text("300"),
                "end (mV)", tb101End = PanelRows.Text("1000"),
                "step (mV)", tb101Step = PanelRows.Text("100"),
                "every (s)", tb101Duration = PanelRows.Text("10"));
            Add("201.12.4.102.3.2 Goldberger and Wilson leads", RUN_2_25_E.RUN_2_25_4_102_3_2,
                "Lead", cb102_3_2Lead = PanelRows.LeadCombo(LEAD_E.RA),
                "Calibration", cb102_3_2Cal = PanelRows.Combo(0, "10000", "20000", "50000"));
            // A clause with no inputs gets a row with only its title and the two buttons.
            Add("201.12.4.102.4 Recovery time (300 mV DC on RA)", RUN_2_25_E.RUN_2_25_4_102_4);
            Add("201.12.4.103 Input impedance", RUN_2_25_E.RUN_2_25_4_103,
                "Lead", cb103Lead = PanelRows.LeadCombo(LEAD_E.RA),
                "Sine 3 mV (Hz)", cb103Freq = PanelRows.Combo(0, "0.67", "40"),
                "DC offset (mV)", cb103DCOffset = PanelRows.Combo(0, "0", "300", "-300"));
            Add("201.12.4.105.2 Overload tolerance", RUN_2_25_E.RUN_2_25_4_105_2,
                "Baseline reset (Hz)", cb105_2Baseline = PanelRows.Combo(0, "50", "60"));
            // The item index is read as a LEAD_E value: index 0 "RA+V1" becomes RA (0), and index
            // 3 "V1" becomes V1 (3), so the items must stay in this order.
            Add("201.12.4.106.2 Channel crosstalk", RUN_2_25_E.RUN_2_25_4_106_2,
                "Lead", cb106_2Lead = PanelRows.Combo(0, "RA+V1", "LA+V1", "LL+V1", "V1", "V2", "V3", "V4", "V5", "V6"));
            // Methods B to D have no lead box of their own; Get4_107_1_1_1ALead returns the lead
            // chosen in this one combo.
            Add("201.12.4.107.1.1.1 High frequency response method A (1 mV, 0.67 - 40 Hz)", RUN_2_25_E.RUN_2_25_4_107_1_1_1A,
                "Lead (A to D)", cb107_1_1_1Lead = PanelRows.LeadCombo(LEAD_E.LA),
                ck107_1_1_1AScan = PanelRows.Check("Frequency scan"),
                ck107_1_1_1AStepped = PanelRows.Check("Manual frequency steps"));
            Add("201.12.4.107.1.1.1 High frequency response method B (0.5 mV, 40 - 100 Hz)", RUN_2_25_E.RUN_2_25_4_107_1_1_1B,
                ck107_1_1_1BScan = PanelRows.Check("Frequency scan"));
            Add("201.12.4.107.1.1.1 High frequency response method C (0.25 mV, 100 - 150 Hz)", RUN_2_25_E.RUN_2_25_4_107_1_1_1C,
                ck107_1_1_1CScan = PanelRows.Check("Frequency scan"));
            Add("201.12.4.107.1.1.1 High frequency response method D (0.5 mV, 150 - 500 Hz)", RUN_2_25_E.RUN_2_25_4_107_1_1_1D,
                ck107_1_1_1DScan = PanelRows.Check("Frequency scan"));
            Add("201.12.4.107.1.1.1 High frequency response method E (triangle pulse 1.5 mV, 1 Hz)", RUN_2_25_E.RUN_2_25_4_107_1_1_1E,
                "Lead", cb107_1_1_1ELead = PanelRows.LeadCombo(LEAD_E.LA),
                "Pulse width (ms)", cb107_1_1_1EPulse = PanelRows.Combo(0, "200", "20"));
            Add("201.12.4.107.1.1.2 Low frequency (impulse) response", RUN_2_25_E.RUN_2_25_4_107_1_1_2,
                "Lead", cb107_1_1_2Lead = PanelRows.LeadCombo(LEAD_E.LA));
            // The gain combo starts at index 1, "5" mm/mV; the other three start at their first
            // item.
            Add("201.12.4.107.2 Linearity and dynamic range", RUN_2_25_E.RUN_2_25_4_107_2,
                "Lead", cb107_2Lead = PanelRows.LeadCombo(LEAD_E.RA),
                "Minimum gain A (mm/mV)", cb107_2Gain = PanelRows.Combo(1, "2.5", "5", "10", "20"),
                "Recording width (%)", cb107_2Percent = PanelRows.Combo(0, "0", "50", "75", "100"),
                "DC offset (mV)", cb107_2DCOffset = PanelRows.Combo(0, "0", "300", "-300"),
                ck107_2Common = PanelRows.Check("Common mode to RL/N"));
            Add("201.12.4.108.3.2 Recording speed - method a)", RUN_2_25_E.RUN_2_25_4_108_3_2);
            Add("201.12.4.108.3.2 Recording speed - method b)", RUN_2_25_E.RUN_2_25_4_108_3_2_b);
            Add("201.12.4.109 Use with cardiac pacemakers (test 1)", RUN_2_25_E.RUN_2_25_4_109A,
                "Lead", cb109ALead = PanelRows.LeadCombo(LEAD_E.RA),
                ck109AVref = PanelRows.Check("Vref (no pacing)"));
            Add("201.12.4.109 Use with cardiac pacemakers (test 2)", RUN_2_25_E.RUN_2_25_4_109B,
                "Lead", cb109BLead = PanelRows.LeadCombo(LEAD_E.RA),
                ck109BVref = PanelRows.Check("Vref (2 mV, no pacing)"));
        }

        /// <summary>
        /// Each call captures its own rule in the two lambdas, so every row's buttons raise only
        /// that row's clause.
        /// </summary>
        private void Add(string clause, RUN_2_25_E rule, params object[] inputs)
        {
            WrapPanel line = PanelRows.Row(m_Rows, clause, inputs);
            PanelRows.Button(line, "Ref", () => OnRefTrigger?.Invoke(rule));
            PanelRows.Button(line, "Run", () => OnRunTrigger?.Invoke(rule));
        }

        /// <summary>The offset set before the 4.101 dialog opens: the start of its steps.</summary>
        public int Get4_101DCOffset() { return Get4_101_Start_Point_Input(); }
        /// <summary>
        /// Clamping happens before rounding: "5000" gives 1000, "abc" gives the fallback 300, and
        /// "-12.6" gives -13.
        /// </summary>
        public int Get4_101_Start_Point_Input() { return PanelRows.Int(tb101Start, 300, -1000, 1000); }
        public int Get4_101_End_Point_Input() { return PanelRows.Int(tb101End, 1000, -1000, 1000); }
        /// <summary>
        /// Because the range starts at 1, "0.4" is first clamped to 1 and an entry of 0 also gives
        /// 1.
        /// </summary>
        public int Get4_101_StepmV_Input() { return PanelRows.Int(tb101Step, 100, 1, 2000); }
        public int Get4_101_DurationSecond_Input() { return PanelRows.Int(tb101Duration, 10, 1, 3600); }

        public LEAD_E Get4_102_3_2Lead() { return PanelRows.Lead(cb102_3_2Lead); }
        /// <summary>
        /// PanelRows.Int parses the selected item's text, so "20000" returns 20000; a SelectedIndex
        /// of -1 is read as item 0.
        /// </summary>
        public int Get4_102_3_2Cal() { return PanelRows.Int(cb102_3_2Cal); }

        public int Get4_103DCOffset() { return PanelRows.Int(cb103DCOffset); }
        public LEAD_E Get4_103Lead() { return PanelRows.Lead(cb103Lead); }
        /// <summary>
        /// Returns the item as a double, so 0.67 or 40, parsed with the invariant culture.
        /// </summary>
        public double Get4_103_Freq() { return PanelRows.Num(cb103Freq); }

        public int Get4_105_2BaselineFreq() { return PanelRows.Int(cb105_2Baseline); }

        /// <summary>RA, LA and LL stand for RA+V1, LA+V1 and LL+V1.</summary>
        public LEAD_E Get4_106_2Lead() { return PanelRows.Lead(cb106_2Lead); }

        public LEAD_E Get4_107_1_1_1ALead() { return PanelRows.Lead(cb107_1_1_1Lead); }
        public bool Get4_107_1_1_1AFreqScan() { return PanelRows.On(ck107_1_1_1AScan); }
        /// <summary>Method A with the frequencies stepped by hand instead of swept.</summary>
        public bool Get4_107_1_1_1AMindray() { return PanelRows.On(ck107_1_1_1AStepped); }
        public bool Get4_107_1_1_1BFreqScan() { return PanelRows.On(ck107_1_1_1BScan); }
        public bool Get4_107_1_1_1CFreqScan() { return PanelRows.On(ck107_1_1_1CScan); }
        public bool Get4_107_1_1_1DFreqScan() { return PanelRows.On(ck107_1_1_1DScan); }
        public LEAD_E Get4_107_1_1_1ELead() { return PanelRows.Lead(cb107_1_1_1ELead); }
        public int Get4_107_1_1_1EPulseWidth() { return PanelRows.Int(cb107_1_1_1EPulse); }

        public LEAD_E Get4_107_1_1_2Lead() { return PanelRows.Lead(cb107_1_1_2Lead); }

        /// <summary>
        /// These items hold the signed offsets 0, 300 and -300 mV.
        /// </summary>
        public int Get4_107_2DCOffset() { return PanelRows.Int(cb107_2DCOffset); }
        public bool Get4_107_2CommonMode() { return PanelRows.On(ck107_2Common); }
        public LEAD_E Get4_107_2Lead() { return PanelRows.Lead(cb107_2Lead); }
        public int Get4_107_2selected_percent() { return PanelRows.Int(cb107_2Percent); }

        /// <summary>Square wave of the recording width: 0, or width/10 - 10/A mV (A the gain).</summary>
        public decimal Get4_107_2Amplitude()
        {
            int percent = Get4_107_2selected_percent();
            // Worked examples: 50 % at gain "5" gives 5 - 2 = 3 mV, 100 % at 2.5 gives 10 - 4 = 6
            // mV, and 75 % at 20 gives 7.5 - 0.5 = 7 mV.
            return percent == 0 ? 0 : percent / 10m - 10m / (decimal)PanelRows.Num(cb107_2Gain);
        }

        /// <summary>Dynamic range test amplitude A/10 mV, as the instructions give it.</summary>
        public decimal Get4_107_2DynamicRangeTest_mV() { return (decimal)PanelRows.Num(cb107_2Gain) / 10m; }

        /// <summary>
        /// Tests 1 and 2 each have their own lead combo and Vref check box, so each can be set
        /// independently.
        /// </summary>
        public LEAD_E Get4_109ALead() { return PanelRows.Lead(cb109ALead); }
        public bool Is4_109A_Vref() { return PanelRows.On(ck109AVref); }
        public LEAD_E Get4_109BLead() { return PanelRows.Lead(cb109BLead); }
        public bool Is4_109B_Vref() { return PanelRows.On(ck109BVref); }
    }
}
