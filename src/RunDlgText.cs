using System.Threading;
using System.Windows.Forms;

namespace SingleChannelECG
{
    /// <summary>
    /// Texts of the run dialogs in the UI languages the instruction windows use. As there, only
    /// the exact culture names "zh-Hans" and "zh-Hant" select Chinese; every other culture reads
    /// English.
    /// </summary>
    internal static class RunDlgText
    {
        /// <summary>English caption of the dialogs' designers, simplified and traditional Chinese.</summary>
        private static readonly string[,] s_Captions =
        {
            { "Setting", "参数设定", "參數設定" },
            { "Pass Criterion", "通过准则", "通過準則" },
            { "Display", "显示", "顯示" },
            { "Finish", "结束", "結束" },
            { "OK", "确定", "確定" },
            { "Amplitude (mV)", "振幅 (mV)", "振幅 (mV)" },
            { "DC Offset (mV)", "直流偏压 (mV)", "直流偏壓 (mV)" },
            { "Frequency (Hz)", "频率 (Hz)", "頻率 (Hz)" },
            { "Waveform", "波形", "波形" },
            { "Seconds", "秒", "秒" },
            { "Stop", "停止", "停止" },
        };

        /// <summary>0 for English, 1 for simplified and 2 for traditional Chinese.</summary>
        private static int Language
        {
            get
            {
                string name = Thread.CurrentThread.CurrentUICulture.Name;
                return name == "zh-Hans" ? 1 : name == "zh-Hant" ? 2 : 0;
            }
        }

        /// <summary>The text of the UI language.</summary>
        public static string Pick(string strEnglish, string strHans, string strHant)
        {
            switch (Language)
            {
                case 1: return strHans;
                case 2: return strHant;
                default: return strEnglish;
            }
        }

        /// <summary>
        /// Puts the UI language's caption on every control under p_Parent whose designer text is
        /// one of the shared English captions.
        /// </summary>
        public static void Translate(Control p_Parent)
        {
            int nLanguage = Language;
            if (nLanguage == 0)
                return;
            foreach (Control control in p_Parent.Controls)
            {
                for (int i = 0; i < s_Captions.GetLength(0); i++)
                {
                    if (control.Text == s_Captions[i, 0])
                    {
                        control.Text = s_Captions[i, nLanguage];
                        break;
                    }
                }
                Translate(control);
            }
        }
    }
}
