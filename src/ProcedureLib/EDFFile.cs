using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace ProcedureLib
{
    /// <summary>
    /// Reader for EDF (European Data Format) files: a 256-byte fixed header, 256 header bytes per
    /// signal, then the data records, each holding every signal's samples in turn as 16-bit
    /// little-endian integers.
    /// </summary>
    public class EDFFile
    {
        public EDFHeader Header { get; private set; }
        private byte[] m_Bytes;

        public void readFile(string path)
        {
            byte[] bytes = File.ReadAllBytes(path);
            Header = new EDFHeader(bytes);
            m_Bytes = bytes;
        }

        /// <summary>
        /// All samples of the signal in its physical unit, the digital values scaled linearly so
        /// that digital min/max give physical min/max.
        /// </summary>
        public List<float> retrieveSignalSampleValues(EDFSignal signal)
        {
            List<float> values = new List<float>(signal.NumberOfSamplesPerDataRecord * Header.NumberOfDataRecords);
            double gain = (signal.PhysicalMaximum - signal.PhysicalMinimum) / (signal.DigitalMaximum - signal.DigitalMinimum);
            for (int record = 0; record < Header.NumberOfDataRecords; record++)
            {
                int pos = Header.HeaderBytes + (record * Header.RecordBytes) + signal.Offset;
                for (int i = 0; i < signal.NumberOfSamplesPerDataRecord; i++, pos += 2)
                {
                    short digital = (short)(m_Bytes[pos] | (m_Bytes[pos + 1] << 8));
                    values.Add((float)(signal.PhysicalMinimum + ((digital - signal.DigitalMinimum) * gain)));
                }
            }
            return values;
        }
    }

    /// <summary>The fixed header and the signal headers of an EDF file.</summary>
    public class EDFHeader
    {
        // Widths of the per-signal fields: label, transducer, physical dimension, physical min,
        // physical max, digital min, digital max, prefiltering, samples per record, reserved. Each
        // field is stored for all signals in one block before the next field's block.
        private static readonly int[] s_FieldWidths = { 16, 80, 8, 8, 8, 8, 8, 80, 8, 32 };

        public List<EDFSignal> Signals { get; } = new List<EDFSignal>();
        public double DurationOfDataRecordInSeconds { get; }
        internal int HeaderBytes { get; }
        internal int NumberOfDataRecords { get; }
        internal int RecordBytes { get; }

        internal EDFHeader(byte[] bytes)
        {
            if ((bytes.Length < 256) || (Text(bytes, 0, 8) != "0"))
            {
                throw new InvalidDataException("Not an EDF file (the version field must be 0).");
            }
            HeaderBytes = (int)Number(bytes, 184, 8, "header bytes");
            int records = (int)Number(bytes, 236, 8, "number of data records");
            DurationOfDataRecordInSeconds = Number(bytes, 244, 8, "duration of a data record");
            int ns = (int)Number(bytes, 252, 4, "number of signals");
            if ((ns < 0) || (HeaderBytes != 256 + (ns * 256)) || (bytes.Length < HeaderBytes))
            {
                throw new InvalidDataException("EDF header size does not match its number of signals.");
            }

            int[] block = new int[s_FieldWidths.Length];
            for (int f = 1; f < block.Length; f++)
            {
                block[f] = block[f - 1] + (ns * s_FieldWidths[f - 1]);
            }
            for (int s = 0; s < ns; s++)
            {
                Func<int, string, double> field = (f, name) => Number(bytes, 256 + block[f] + (s * s_FieldWidths[f]), s_FieldWidths[f], name);
                EDFSignal signal = new EDFSignal
                {
                    Label = Text(bytes, 256 + (s * 16), 16),
                    PhysicalMinimum = field(3, "physical minimum"),
                    PhysicalMaximum = field(4, "physical maximum"),
                    DigitalMinimum = field(5, "digital minimum"),
                    DigitalMaximum = field(6, "digital maximum"),
                    NumberOfSamplesPerDataRecord = (int)field(8, "samples per data record"),
                    Offset = RecordBytes
                };
                if (signal.DigitalMaximum <= signal.DigitalMinimum)
                {
                    throw new InvalidDataException("EDF signal " + signal.Label + ": digital maximum must exceed digital minimum.");
                }
                RecordBytes += 2 * signal.NumberOfSamplesPerDataRecord;
                Signals.Add(signal);
            }

            // -1 (unknown while recording) or a count beyond the end of the file: use the
            // complete records the file holds.
            int complete = (RecordBytes > 0) ? (bytes.Length - HeaderBytes) / RecordBytes : 0;
            NumberOfDataRecords = ((records < 0) || (records > complete)) ? complete : records;
        }

        private static string Text(byte[] bytes, int offset, int width)
        {
            return Encoding.ASCII.GetString(bytes, offset, width).Trim();
        }

        private static double Number(byte[] bytes, int offset, int width, string name)
        {
            string text = Text(bytes, offset, width);
            double value;
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                throw new InvalidDataException("EDF header field '" + name + "' is not a number: '" + text + "'");
            }
            return value;
        }
    }

    /// <summary>One signal (channel) of an EDF file.</summary>
    public class EDFSignal
    {
        public string Label { get; internal set; }
        public int NumberOfSamplesPerDataRecord { get; internal set; }
        internal double PhysicalMinimum, PhysicalMaximum, DigitalMinimum, DigitalMaximum;
        /// <summary>Byte offset of this signal's samples within a data record.</summary>
        internal int Offset;

        public override string ToString()
        {
            return Label;
        }
    }
}
