// Stand-in for the vendor's type code name table: it names only the type codes
// of the simulated modules in ICPDAS_USBIO.cs (codes of our own, not the vendor's).
using System;

namespace ICPDAS
{
    public class ICPDAS_TypeCode
    {
        // One row per supported type code; Min/Max is the engineering range of an AI code.
        internal sealed class Entry
        {
            public readonly byte Code;
            public readonly string Name;
            public readonly bool IsAI;
            public readonly float Min;
            public readonly float Max;

            public Entry(byte code, string name, bool isAI, float min, float max)
            {
                Code = code;
                Name = name;
                IsAI = isAI;
                Min = min;
                Max = max;
            }
        }

        // The one table both classes use.
        internal static readonly Entry[] Table =
        {
            new Entry(0x10, "-10 V ~ +10 V", true, -10f, 10f),
            new Entry(0x11, "-5 V ~ +5 V", true, -5f, 5f),
            new Entry(0x12, "0 V ~ +10 V", true, 0f, 10f),
            new Entry(0x13, "+4 mA ~ +20 mA", true, 4f, 20f),
            new Entry(0x50, "Up Counter", false, 0f, 0f),
            new Entry(0x51, "Frequency", false, 0f, 0f),
            new Entry(0x52, "Up/Down Counter", false, 0f, 0f),
        };

        internal static Entry Find(int code)
        {
            return Array.Find(Table, e => e.Code == code);
        }

        public string this[int code]
        {
            get
            {
                Entry e = Find(code);
                return e != null ? e.Name : "Unknown type (0x" + code.ToString("X2") + ")";
            }
        }
    }
}
