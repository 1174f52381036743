using System;
using System.IO;

namespace ProcedureLib
{
    /// <summary>Helpers shared by the forms.</summary>
    public static class Utils
    {
        /// <summary>Non-empty lines of an embedded resource of the program, e.g. "SingleChannelECG.SpecialWaveFormsList.txt".</summary>
        public static string[] LoadRescFileLines(string resourceName)
        {
            Stream stream = typeof(Utils).Assembly.GetManifestResourceStream(resourceName);
            if (stream == null)
            {
                throw new FileNotFoundException("Embedded resource not found", resourceName);
            }
            using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            }
        }
    }
}
