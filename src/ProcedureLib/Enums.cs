namespace ProcedureLib
{
    /// <summary>
    /// Simulator output leads and the ECG leads measured on the device under test. The RA..V6
    /// names and the Lead_ names are the same values: the run dialogs read them under the
    /// second name. A run on lead I, II or III drives RA, LA or LL; 4.109 B's lead II drives RA.
    /// </summary>
    public enum LEAD_E
    {
        RA, LA, LL, V1, V2, V3, V4, V5, V6, RL,
        LEAD_I = RA, LEAD_II = LA, LEAD_III = LL,
        ALL = 13, Special,

        Lead_RA = RA, Lead_LA = LA, Lead_LL = LL,
        Lead_V1 = V1, Lead_V2 = V2, Lead_V3 = V3, Lead_V4 = V4, Lead_V5 = V5, Lead_V6 = V6,
        _II = RA,
    }

    /// <summary>
    /// Display settings handed to the run dialogs. The three scales of the main window's graph
    /// go by three names each: mm_PER_5MV/Display_20/RESOLUTION20 is Graph20,
    /// mm_PER_25V/Display_10/RESOLUTION10 is Graph10 and uV_PER_20MM/Display_4/RESOLUTION4 is
    /// Graph4. The other values tell a dialog which gain, trace position or reading to show.
    /// </summary>
    public enum DISPLAY
    {
        mm_PER_5MV, mm_PER_25V, uV_PER_20MM,
        DISPLAY_FULL_GAIN, DISPLAY_HALF_GAIN, DISPLAY_NO2V,
        TOP, CENTER, BOTTOM,
        VPP, AVP, PACING,
        CHANNEL_HEIGHT_02_MV, CHANNEL_HEIGHT_04_MV, CHANNEL_HEIGHT_10_MV,

        Display_20 = mm_PER_5MV, RESOLUTION20 = mm_PER_5MV,
        Display_10 = mm_PER_25V, RESOLUTION10 = mm_PER_25V,
        Display_4 = uV_PER_20MM, RESOLUTION4 = uV_PER_20MM,
    }

    /// <summary>
    /// The main window's output buttons: each value is the index into SingleChannelECG.MainOutput.
    /// Index 8 (after ECG_2_27) is the special-waveform output.
    /// </summary>
    public enum MAIN_OUTPUT_SELECT
    {
        OFF = 0,
        SINE = 1,
        TRIANGLE = 2,
        SQUARE = 3,
        RECTANGLE = 4,
        RECTANGLE_PULSE = 5,
        TRIANGLE_PULSE = 6,
        ECG_2_27 = 7,
    }

    public enum IEC_STANDARD_E
    {
        IEC_2_25, IEC_2_27, IEC_2_47,
    }

    /// <summary>
    /// IEC 60601-2-25 clauses. The Run button of a clause passes RUN_2_25_4_x and its Ref button
    /// eRule_2_25_4_x: both are the same value.
    /// </summary>
    public enum RUN_2_25_E
    {
        RUN_2_25_4_101, RUN_2_25_4_102_3_2, RUN_2_25_4_102_4, RUN_2_25_4_103, RUN_2_25_4_105_2,
        RUN_2_25_4_106_2, RUN_2_25_4_107_1_1_1A, RUN_2_25_4_107_1_1_1B, RUN_2_25_4_107_1_1_1C,
        RUN_2_25_4_107_1_1_1D, RUN_2_25_4_107_1_1_1E, RUN_2_25_4_107_1_1_2, RUN_2_25_4_107_2,
        RUN_2_25_4_108_3_2, RUN_2_25_4_108_3_2_b, RUN_2_25_4_109A, RUN_2_25_4_109B,

        eRule_2_25_4_101 = RUN_2_25_4_101,
        eRule_2_25_4_102_3_2 = RUN_2_25_4_102_3_2,
        eRule_2_25_4_102_4 = RUN_2_25_4_102_4,
        eRule_2_25_4_103 = RUN_2_25_4_103,
        eRule_2_25_4_105_2 = RUN_2_25_4_105_2,
        eRule_2_25_4_106_2 = RUN_2_25_4_106_2,
        eRule_2_25_4_107_1_1_1A = RUN_2_25_4_107_1_1_1A,
        eRule_2_25_4_107_1_1_1B = RUN_2_25_4_107_1_1_1B,
        eRule_2_25_4_107_1_1_1C = RUN_2_25_4_107_1_1_1C,
        eRule_2_25_4_107_1_1_1D = RUN_2_25_4_107_1_1_1D,
        eRule_2_25_4_107_1_1_1E = RUN_2_25_4_107_1_1_1E,
        eRule_2_25_4_107_1_1_2 = RUN_2_25_4_107_1_1_2,
        eRule_2_25_4_107_2 = RUN_2_25_4_107_2,
        eRule_2_25_4_108_3_2 = RUN_2_25_4_108_3_2,
        eRule_2_25_4_108_3_2_b = RUN_2_25_4_108_3_2_b,
        eRule_2_25_4_109A = RUN_2_25_4_109A,
        eRule_2_25_4_109B = RUN_2_25_4_109B,
    }

    /// <summary>
    /// IEC 60601-2-27 clauses. RUN_2_27 reads the Run values (R1_101_x, ST, R201_...) and REF_2_27
    /// the Ref values: CHANNEL_2_27_n is the clause numbered n here, CHANNEL_4B_1..3 are the
    /// 201.7.9.2.9.101 b) 4, 5 and 6 clauses.
    /// </summary>
    public enum RUN_2_27_E
    {
        R1_101_1 = 3, R1_101_1_TEST = 4,
        R1_101_2 = 5, R1_101_2_TEST = 6,
        R1_101_3 = 7, R1_101_3_TEST = 8,
        R1_101_5 = 9, R1_101_6A = 10, R1_101_6B = 11, R1_101_7 = 12,
        R1_101_8A1 = 13, R1_101_8A2 = 14, R1_101_8B = 15, R1_101_9 = 16,
        R1_101_11 = 17, R1_101_12 = 18, R1_101_13 = 19, R1_101_13_auto = 20,
        R1_101_14 = 21, R1_101_15L = 22, R1_101_15U = 23, R1_101_15A_auto = 24,
        R1_101_15N = 25, R1_101_15S = 26, R1_101_16 = 27, R1_101_16_TEST = 28,
        R1_101_16_AR = 29, R1_101_17 = 30,
        ST = 31, R201_7_9_2_9_101b_5 = 32, R201_7_9_2_9_101b_6 = 33,

        CHANNEL_2_27_3 = R1_101_1, CHANNEL_2_27_5 = R1_101_2, CHANNEL_2_27_7 = R1_101_3,
        CHANNEL_2_27_9 = R1_101_5, CHANNEL_2_27_10 = R1_101_6A, CHANNEL_2_27_11 = R1_101_6B,
        CHANNEL_2_27_12 = R1_101_7, CHANNEL_2_27_13 = R1_101_8A1, CHANNEL_2_27_14 = R1_101_8A2,
        CHANNEL_2_27_15 = R1_101_8B, CHANNEL_2_27_16 = R1_101_9, CHANNEL_2_27_17 = R1_101_11,
        CHANNEL_2_27_18 = R1_101_12, CHANNEL_2_27_19 = R1_101_13, CHANNEL_2_27_21 = R1_101_14,
        CHANNEL_2_27_22 = R1_101_15L, CHANNEL_2_27_23 = R1_101_15U, CHANNEL_2_27_24 = R1_101_15A_auto,
        CHANNEL_2_27_25 = R1_101_15N, CHANNEL_2_27_26 = R1_101_15S, CHANNEL_2_27_27 = R1_101_16,
        CHANNEL_2_27_29 = R1_101_16_AR, CHANNEL_2_27_30 = R1_101_17,
        CHANNEL_4B_1 = ST, CHANNEL_4B_2 = R201_7_9_2_9_101b_5, CHANNEL_4B_3 = R201_7_9_2_9_101b_6,
    }

    /// <summary>
    /// IEC 60601-2-47 clauses: RUN_2_47 reads the _1_6_4_x names, REF_2_47 the RULE_x names of the
    /// same values.
    /// </summary>
    public enum RUN_2_47_E
    {
        _1_6_4_101, _1_6_4_101_D, _1_6_4_102, _1_6_4_104, _1_6_4_104_Gain_stability, _1_6_4_107,
        _1_6_4_108A, _1_6_4_108B, _1_6_4_108C, _1_6_4_109A, _1_6_4_109B, _1_6_4_112,

        RULE_101 = _1_6_4_101,
        RULE_101D = _1_6_4_101_D,
        RULE_102 = _1_6_4_102,
        RULE_104 = _1_6_4_104,
        RULE_104_GAIN_STABILITY = _1_6_4_104_Gain_stability,
        RULE_107 = _1_6_4_107,
        RULE_108A = _1_6_4_108A,
        RULE_108B = _1_6_4_108B,
        RULE_108C = _1_6_4_108C,
        RULE_109A = _1_6_4_109A,
        RULE_109B = _1_6_4_109B,
        RULE_112 = _1_6_4_112,
    }

    /// <summary>
    /// Steps of 201.12.1.101.13 (rejection of pacemaker pulses): A ECG with pacing, B1 the same
    /// at 0 mV, C free-running pacing at 80 BPM over a 30 BPM ECG, D1/D2 C with the 150/250 ms
    /// double pulse.
    /// </summary>
    public enum OPT_2_27_1_101_13_E
    {
        A, B1, C, D1, D2,
    }

    /// <summary>
    /// 201.12.4.4.102 input dynamic range: pure sine, or sine on a +300 mV (PVMA) or -300 mV
    /// (NVMA) DC offset.
    /// </summary>
    public enum OPT_2_47_4_102_E
    {
        PURE, PVMA, NVMA,
    }
}
