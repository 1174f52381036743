/*
 * Builds a WPF panel of IEC 60601-2-47 test rows. Each row holds its label/control inputs plus a
 * Ref and a Run button, which raise OnRefTrigger or OnRunTrigger with the row's RUN_2_47_E value.
 * Unlike the 2-27 panel, Add returns nothing, so no row gets a Test or Auto button. The controls
 * are created once in the constructor and stored in readonly fields. The getters convert their
 * current selection into a lead, a number, an int or an OPT_2_47_4_102_E option.
 */
using System.Windows.Controls;

namespace ProcedureLib
{
    /// <summary>
    /// IEC 60601-2-47 panel of the assistant: one row per clause with its inputs, a Ref button
    /// (instruction window) and a Run button; ProcedureForm reads the inputs through the getters.
    /// </summary>
    public class uc2_47 : UserControl
    {
        /// <summary>
        /// Handlers tell rows apart only by the RUN_2_47_E value.
        /// </summary>
        public delegate void RunTrigger2_47(RUN_2_47_E rule);
        /// <summary>
        /// Raised by every row's Run button.
        /// </summary>
        public event RunTrigger2_47 OnRunTrigger;
        /// <summary>
        /// Raised by every row's Ref button, with the same value as that row's Run.
        /// </summary>
        public event RunTrigger2_47 OnRefTrigger;

        /// <summary>
        /// The column every row is added to. It is created first in the constructor.
        /// </summary>
        private readonly StackPanel m_Rows;
        private readonly ComboBox cb101Lead, cb101Amp, cb101DCOffset;
        private readonly ComboBox cb101DLead, cb101DAmp, cb101DDCOffset;
        private readonly ComboBox cb102Lead, cb102Opt;
        private readonly ComboBox cb104Lead, cb104StabilityLead, cb107Lead, cb108ALead;
        private readonly ComboBox cb108BLead, cb108BFreq, cb108CLead, cb108CPulse;
        private readonly ComboBox cb109ALead, cb109BAmp, cb109BDuration, cb112Lead;

        public uc2_47()
        {
            // This must come before the Add calls, because each call attaches its row to m_Rows.
            m_Rows = PanelRows.Column(this);
            // Each control is assigned to its readonly field inside the argument list, with its
            // label passed just before it.
            Add("201.12.4.4.101 Linearity and dynamic range - analog (triangle 10.4 Hz)", RUN_2_47_E._1_6_4_101,
                "Lead", cb101Lead = PanelRows.LeadCombo(LEAD_E.RA),
                "Amplitude (mV)", cb101Amp = PanelRows.Combo(0, "0.5", "1", "2", "6"),
                "DC offset (mV)", cb101DCOffset = PanelRows.Combo(0, "0", "300", "-300"));
            Add("201.12.4.4.101 Linearity and dynamic range - digital (triangle 6.25 Hz)", RUN_2_47_E._1_6_4_101_D,
                "Lead", cb101DLead = PanelRows.LeadCombo(LEAD_E.RA),
                "Amplitude (mV)", cb101DAmp = PanelRows.Combo(0, "0.5", "1", "2", "10"),
                "DC offset (mV)", cb101DDCOffset = PanelRows.Combo(0, "0", "300", "-300"));
            Add("201.12.4.4.102 Input impedance (sine 5 mV, 10 Hz)", RUN_2_47_E._1_6_4_102,
                "Lead", cb102Lead = PanelRows.LeadCombo(LEAD_E.RA),
                "Case", cb102Opt = PanelRows.Combo(0, "PURE (no DC offset)", "PVMA (+300 mV)", "NVMA (-300 mV)"));
            Add("201.12.4.4.104 Gain accuracy (sine 2 mV, 5 Hz)", RUN_2_47_E._1_6_4_104,
                "Lead", cb104Lead = PanelRows.LeadCombo(LEAD_E.RA));
            Add("201.12.4.4.105 Gain stability (sine 2 mV, 5 Hz)", RUN_2_47_E._1_6_4_104_Gain_stability,
                "Lead", cb104StabilityLead = PanelRows.LeadCombo(LEAD_E.RA));
            Add("201.12.4.4.107 Multichannel crosstalk (sine 4 mV, 10 Hz)", RUN_2_47_E._1_6_4_107,
                "Lead", cb107Lead = PanelRows.LeadCombo(LEAD_E.LL));
            Add("201.12.4.4.108 Frequency response - method A (rectangular pulse 3 mV, 0.05 Hz)", RUN_2_47_E._1_6_4_108A,
                "Lead", cb108ALead = PanelRows.LeadCombo(LEAD_E.RA));
            Add("201.12.4.4.108 Frequency response - method B (sine 2 mV)", RUN_2_47_E._1_6_4_108B,
                "Lead", cb108BLead = PanelRows.LeadCombo(LEAD_E.RA),
                "Frequency (Hz)", cb108BFreq = PanelRows.Combo(4, "0.05", "0.67", "1", "2", "5", "10", "20", "40", "55"));
            Add("201.12.4.4.108 Frequency response - method C (triangle pulse 1.5 mV, 1 Hz)", RUN_2_47_E._1_6_4_108C,
                "Lead", cb108CLead = PanelRows.LeadCombo(LEAD_E.RA),
                "Pulse width (ms)", cb108CPulse = PanelRows.Combo(0, "200", "40"));
            Add("201.12.4.4.109 Pacemaker pulses - not affected (200 mV, 1 ms)", RUN_2_47_E._1_6_4_109A,
                "Lead", cb109ALead = PanelRows.LeadCombo(LEAD_E.RA));
            // This row has no lead selector.
            Add("201.12.4.4.109 Pacemaker pulses - visible recording (lead II)", RUN_2_47_E._1_6_4_109B,
                "Pacing amplitude (mV)", cb109BAmp = PanelRows.Combo(0, "2", "200", "20"),
                "Pacing duration (ms)", cb109BDuration = PanelRows.Combo(0, "2", "0.1"));
            Add("201.12.4.4.112 Temporal alignment (rectangular pulse 1 mV, 200 ms)", RUN_2_47_E._1_6_4_112,
                "Lead", cb112Lead = PanelRows.LeadCombo(LEAD_E.RA));
        }

        /// <summary>Ref and Run both pass rule: each RULE_ value is the same value as its run's.</summary>
        private void Add(string clause, RUN_2_47_E rule, params object[] inputs)
        {
            WrapPanel line = PanelRows.Row(m_Rows, clause, inputs);
            // The lambdas capture this call's rule, so each row's buttons keep their own value. A
            // click with no subscriber does nothing.
            PanelRows.Button(line, "Ref", () => OnRefTrigger?.Invoke(rule));
            PanelRows.Button(line, "Run", () => OnRunTrigger?.Invoke(rule));
        }

        public LEAD_E Get4_101Lead() { return PanelRows.Lead(cb101Lead); }
        public double Get4_101Amplitude() { return PanelRows.Num(cb101Amp); }
        public int Get4_101DCOffset() { return PanelRows.Int(cb101DCOffset); }
        public LEAD_E Get4_101_D_Lead() { return PanelRows.Lead(cb101DLead); }
        public double Get4_101_D_Amplitude() { return PanelRows.Num(cb101DAmp); }
        public int Get4_101_D_DCOffset() { return PanelRows.Int(cb101DDCOffset); }

        public LEAD_E Get4_102Lead() { return PanelRows.Lead(cb102Lead); }
        /// <summary>
        /// The index is cast to the enum, so the three case items must stay in the enum's order.
        /// </summary>
        public OPT_2_47_4_102_E Get4_102Opt() { return (OPT_2_47_4_102_E)PanelRows.Index(cb102Opt); }

        public LEAD_E Get4_104Lead() { return PanelRows.Lead(cb104Lead); }
        public LEAD_E Get4_104Lead_Gain_stability() { return PanelRows.Lead(cb104StabilityLead); }
        public LEAD_E Get4_107Lead() { return PanelRows.Lead(cb107Lead); }
        public LEAD_E Get4_108ALead() { return PanelRows.Lead(cb108ALead); }
        public LEAD_E Get4_108BLead() { return PanelRows.Lead(cb108BLead); }
        public double Get4_108BFreq() { return PanelRows.Num(cb108BFreq); }
        public LEAD_E Get4_108CLead() { return PanelRows.Lead(cb108CLead); }
        /// <summary>
        /// Returns the selected pulse width as an int, 200 or 40.
        /// </summary>
        public int Get4_108CPulse() { return PanelRows.Int(cb108CPulse); }
        public LEAD_E Get4_109ALead() { return PanelRows.Lead(cb109ALead); }
        public int Get4_109BPacingAmp() { return PanelRows.Int(cb109BAmp); }
        /// <summary>
        /// Reads the duration combo of the 109 visible-recording row. The 109 not-affected row has
        /// no duration input.
        /// </summary>
        public double Get4_109PacingDuration() { return PanelRows.Num(cb109BDuration); }
        public LEAD_E Get4_112Lead() { return PanelRows.Lead(cb112Lead); }
    }
}
