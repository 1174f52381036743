using System;
using System.Configuration;
using System.IO;
using System.Threading;

namespace ProcedureLib
{
    /// <summary>Program-wide settings and the language codes the eJet database uses.</summary>
    public static class general
    {
        /// <summary>
        /// Folder that downloaded EDF files are kept in, ending in a separator: the EDFStoragePath
        /// setting of the program's config file, taken from the program's folder when relative. The
        /// special-waveform window creates it when it first stores a record.
        /// </summary>
        public static string EDFStoragePath
        {
            get
            {
                string path = ConfigurationManager.AppSettings["EDFStoragePath"];
                if (string.IsNullOrEmpty(path))
                {
                    path = "EDF";
                }
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
                return path.EndsWith(Path.DirectorySeparatorChar.ToString()) ? path : path + Path.DirectorySeparatorChar;
            }
        }

        /// <summary>
        /// Language code of the UI culture as the eJet database stores it: "zh-CN" for simplified
        /// Chinese, "zh-TW" for traditional Chinese, "en" otherwise.
        /// </summary>
        public static string get_current_language_code_for_db()
        {
            string name = Thread.CurrentThread.CurrentUICulture.Name;
            if (name == "zh-Hans" || name == "zh-CN" || name == "zh-SG")
            {
                return "zh-CN";
            }
            if (name.StartsWith("zh"))
            {
                return "zh-TW";
            }
            return "en";
        }
    }

    public static class LanguageSet
    {
        /// <summary>Two-letter language code of the UI culture, e.g. "en" or "zh".</summary>
        public static string GetLang()
        {
            string lang = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
            return lang == "iv" ? "en" : lang;
        }
    }
}
