// Stand-in for the vendor's USB I/O module library: a simulated module, no hardware.
// Device ID 1043 is an 8-channel analog input module, 1108 an 8-channel counter module and
// 1104 a 4-channel counter module.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;

namespace ICPDAS
{
    public class ICPDAS_USBIO : IDisposable
    {
        public delegate void BulkValueFinishCallback();

        private const int ERR_NONE = 0;
        private const int ERR_NOT_OPEN = 1;
        private const int ERR_ALREADY_OPEN = 2;
        private const int ERR_NO_DEVICE = 3;
        private const int ERR_NOT_SUPPORTED = 4;
        private const int ERR_ARGUMENT = 5;

        private const byte IO_DO = 0x01;
        private const byte IO_DI = 0x02;
        private const byte IO_AO = 0x04;
        private const byte IO_AI = 0x08;
        private const byte IO_PO = 0x10;
        private const byte IO_PI = 0x20;

        private const ushort DEV_AI = 1043;
        private const ushort DEV_PI = 1108;
        private const ushort DEV_PI4 = 1104;
        private const int NICKNAME_MAX = 32;

        // Settings of every module opened so far, per (device ID, board ID), for the life of the process.
        private static readonly Dictionary<int, Module> s_Modules = new Dictionary<int, Module>();
        private static readonly Stopwatch s_Clock = Stopwatch.StartNew();

        private Module m_Module;

        private sealed class Module
        {
            public readonly byte Mask, AITotal, PITotal;
            public readonly ushort FwVer;
            public readonly string DefaultName;
            public byte UserBoardID;

            public string NickName;
            public uint WDTTimeout;

            public byte FilterRejection, WireDetect, CJCEnable;
            public float CJCOffset;
            public readonly byte[] AIResolution;
            public byte[] AIType, AIEnable;
            public float[] AIOffset;

            public byte[] PIType, PITrigger, PILPFEnable;
            public ushort[] PILPFWidth;
            public double[] PIStart;    // clock seconds at which each counter was last zero

            public Module(ushort deviceID, byte boardID)
            {
                bool ai = deviceID == DEV_AI;
                Mask = ai ? IO_AI : IO_PI;
                FwVer = (ushort)(ai ? 105 : 102);
                AITotal = (byte)(ai ? 8 : 0);
                PITotal = (byte)(ai ? 0 : deviceID == DEV_PI4 ? 4 : 8);
                DefaultName = ai ? "Simulated AI module" : "Simulated PI module";
                UserBoardID = boardID;
                AIResolution = Enumerable.Repeat((byte)16, AITotal).ToArray();
                PIStart = new double[PITotal];
                LoadDefault();
                ClearCount(0, PITotal);
            }

            // Channel masks are packed 8 channels a byte, the last byte partly used.
            public void LoadDefault()
            {
                NickName = DefaultName;
                WDTTimeout = 0;
                FilterRejection = WireDetect = CJCEnable = 0;
                CJCOffset = 0;
                AIType = Enumerable.Repeat((byte)0x10, AITotal).ToArray();
                AIOffset = new float[AITotal];
                AIEnable = Enumerable.Repeat((byte)0xFF, (AITotal + 7) >> 3).ToArray();
                PIType = Enumerable.Repeat((byte)0x50, PITotal).ToArray();
                PITrigger = Enumerable.Repeat((byte)1, PITotal).ToArray();
                PILPFEnable = new byte[(PITotal + 7) >> 3];
                PILPFWidth = Enumerable.Repeat((ushort)1, PITotal).ToArray();
            }

            public void ClearCount(int first, int count)
            {
                double now = Now();
                for (int i = first; i < first + count; i++)
                {
                    PIStart[i] = now;
                }
            }

            // Count of a channel at clock time t: 10 * (ch + 1) counts a second.
            public uint Count(int ch, double t)
            {
                double n = (t - PIStart[ch]) * 10 * (ch + 1);
                return n > 0 ? (uint)n : 0;
            }
        }

        public ICPDAS_USBIO()
        {
        }

        private static double Now()
        {
            return s_Clock.Elapsed.TotalSeconds;
        }

        // ---- Device ----

        public static bool SUPPORT_DO(byte mask) { return (mask & IO_DO) != 0; }
        public static bool SUPPORT_DI(byte mask) { return (mask & IO_DI) != 0; }
        public static bool SUPPORT_AO(byte mask) { return (mask & IO_AO) != 0; }
        public static bool SUPPORT_AI(byte mask) { return (mask & IO_AI) != 0; }
        public static bool SUPPORT_PO(byte mask) { return (mask & IO_PO) != 0; }
        public static bool SUPPORT_PI(byte mask) { return (mask & IO_PI) != 0; }

        // The simulated module answers at once, so there is no timeout to keep.
        public int SetCommTimeout(uint ms)
        {
            return ERR_NONE;
        }

        public int OpenDevice(ushort deviceID, byte boardID)
        {
            if (m_Module != null)
            {
                return ERR_ALREADY_OPEN;
            }
            if (deviceID != DEV_AI && deviceID != DEV_PI && deviceID != DEV_PI4)
            {
                return ERR_NO_DEVICE;
            }
            lock (s_Modules)
            {
                int key = (deviceID << 8) | boardID;
                Module m;
                if (!s_Modules.TryGetValue(key, out m))
                {
                    s_Modules[key] = m = new Module(deviceID, boardID);
                }
                m_Module = m;
            }
            return ERR_NONE;
        }

        public int CloseDevice()
        {
            if (m_Module == null)
            {
                return ERR_NOT_OPEN;
            }
            m_Module = null;
            return ERR_NONE;
        }

        public void Dispose()
        {
            CloseDevice();
        }

        // Checks the module is open and has the I/O kind asked for (0: any), then runs body under its lock.
        private int Run(byte need, Func<Module, int> body)
        {
            Module m = m_Module;
            if (m == null)
            {
                return ERR_NOT_OPEN;
            }
            if (need != 0 && (m.Mask & need) == 0)
            {
                return ERR_NOT_SUPPORTED;
            }
            lock (m)
            {
                return body(m);
            }
        }

        private int Get<T>(byte need, Func<Module, T> get, ref T value)
        {
            T v = default(T);
            int err = Run(need, m => { v = get(m); return ERR_NONE; });
            if (err == ERR_NONE)
            {
                value = v;
            }
            return err;
        }

        private int Set(byte need, Action<Module> set)
        {
            return Run(need, m => { set(m); return ERR_NONE; });
        }

        private static int CopyOut<T>(T[] from, T[] to)
        {
            if (to == null || to.Length < from.Length)
            {
                return ERR_ARGUMENT;
            }
            Array.Copy(from, to, from.Length);
            return ERR_NONE;
        }

        // Copies the caller's values into the module only if every one passes the check.
        private static int CopyIn<T>(T[] from, T[] to, Predicate<T> valid)
        {
            if (from == null || from.Length < to.Length)
            {
                return ERR_ARGUMENT;
            }
            for (int i = 0; i < to.Length; i++)
            {
                if (valid != null && !valid(from[i]))
                {
                    return ERR_ARGUMENT;
                }
            }
            Array.Copy(from, to, to.Length);
            return ERR_NONE;
        }

        private static bool IsType(byte code, bool ai)
        {
            ICPDAS_TypeCode.Entry e = ICPDAS_TypeCode.Find(code);
            return e != null && e.IsAI == ai;
        }

        private static byte[] SupportTypes(bool ai)
        {
            return Array.ConvertAll(Array.FindAll(ICPDAS_TypeCode.Table, e => e.IsAI == ai), e => e.Code);
        }

        public int GetSupportIOMask(ref byte mask) { return Get(0, m => m.Mask, ref mask); }
        public int LoadDefault() { return Set(0, m => m.LoadDefault()); }

        // ---- Information ----

        public int GetFwVer(ref ushort version) { return Get(0, m => m.FwVer, ref version); }
        public int GetDeviceNickName(ref byte[] data) { return Get(0, m => Encoding.ASCII.GetBytes(m.NickName), ref data); }

        public int SetDeviceNickName(string name)
        {
            return Run(0, m =>
            {
                if (name == null || name.Length > NICKNAME_MAX)
                {
                    return ERR_ARGUMENT;
                }
                m.NickName = name;
                return ERR_NONE;
            });
        }

        public int GetSoftWDTTimeout(ref uint ms) { return Get(0, m => m.WDTTimeout, ref ms); }
        public int SetSoftWDTTimeout(uint ms) { return Set(0, m => m.WDTTimeout = ms); }
        public int SetUserDefinedBoardID(byte id) { return Set(0, m => m.UserBoardID = id); }

        // ---- Analog input ----

        public int GetAITotal(ref byte total) { return Get(IO_AI, m => m.AITotal, ref total); }
        public int AI_GetFilterRejection(ref byte value) { return Get(IO_AI, m => m.FilterRejection, ref value); }
        public int AI_SetFilterRejection(byte value) { return Set(IO_AI, m => m.FilterRejection = value); }
        public int AI_GetWireDetectEnable(ref byte value) { return Get(IO_AI, m => m.WireDetect, ref value); }
        public int AI_SetWireDetectEnable(byte value) { return Set(IO_AI, m => m.WireDetect = value); }
        public int AI_GetCJCEnable(ref byte value) { return Get(IO_AI, m => m.CJCEnable, ref value); }
        public int AI_SetCJCEnable(byte value) { return Set(IO_AI, m => m.CJCEnable = value); }
        public int AI_GetCJCOffset(ref float value) { return Get(IO_AI, m => m.CJCOffset, ref value); }
        public int AI_SetCJCOffset(float value) { return Set(IO_AI, m => m.CJCOffset = value); }

        public int AI_GetTypeCode(byte[] codes) { return Run(IO_AI, m => CopyOut(m.AIType, codes)); }
        public int AI_SetTypeCode(byte[] codes) { return Run(IO_AI, m => CopyIn(codes, m.AIType, c => IsType(c, true))); }
        public int AI_GetChCJCOffset(float[] offsets) { return Run(IO_AI, m => CopyOut(m.AIOffset, offsets)); }
        public int AI_SetChCJCOffset(float[] offsets) { return Run(IO_AI, m => CopyIn(offsets, m.AIOffset, null)); }
        public int AI_GetChEnable(byte[] mask) { return Run(IO_AI, m => CopyOut(m.AIEnable, mask)); }
        public int AI_SetChEnable(byte[] mask) { return Run(IO_AI, m => CopyIn(mask, m.AIEnable, null)); }

        public int AI_GetResolution(byte[] bits) { return Run(IO_AI, m => CopyOut(m.AIResolution, bits)); }
        public int AI_GetTotalSupportType(ref byte total) { return Get(IO_AI, m => (byte)SupportTypes(true).Length, ref total); }
        public int AI_GetSupportTypeCode(byte[] codes) { return Run(IO_AI, m => CopyOut(SupportTypes(true), codes)); }

        public int AI_ReadValue(float[] values)
        {
            return ReadChannels(IO_AI, values, (m, i, t) =>
            {
                ICPDAS_TypeCode.Entry type = ICPDAS_TypeCode.Find(m.AIType[i]);
                return (float)(type.Min + (type.Max - type.Min) * AIFraction(i, t));
            });
        }

        // The same reading as raw 16-bit counts over the type's range.
        public int AI_ReadValue(uint[] values)
        {
            return ReadChannels(IO_AI, values, (m, i, t) => (uint)Math.Round(AIFraction(i, t) * 65535));
        }

        // Where an AI reading sits in its type's range (0..1) at clock time t: a 10 s sine wave.
        private static double AIFraction(int ch, double t)
        {
            return 0.5 + 0.5 * Math.Sin(2 * Math.PI * t / 10 + ch);
        }

        // Fills one value per AI or PI channel, all read at the same clock time.
        private int ReadChannels<T>(byte need, T[] values, Func<Module, int, double, T> read)
        {
            double t = Now();
            return Run(need, m =>
            {
                int total = need == IO_AI ? m.AITotal : m.PITotal;
                if (values == null || values.Length < total)
                {
                    return ERR_ARGUMENT;
                }
                for (int i = 0; i < total; i++)
                {
                    values[i] = read(m, i, t);
                }
                return ERR_NONE;
            });
        }

        // ---- Pulse input (counters) ----

        public int GetPITotal(ref byte total) { return Get(IO_PI, m => m.PITotal, ref total); }
        public int PI_GetTypeCode(byte[] codes) { return Run(IO_PI, m => CopyOut(m.PIType, codes)); }
        public int PI_SetTypeCode(byte[] codes) { return Run(IO_PI, m => CopyIn(codes, m.PIType, c => IsType(c, false))); }
        public int PI_GetTriggerMode(byte[] modes) { return Run(IO_PI, m => CopyOut(m.PITrigger, modes)); }
        public int PI_SetTriggerMode(byte[] modes) { return Run(IO_PI, m => CopyIn(modes, m.PITrigger, v => v <= 2)); }
        public int PI_GetLPFilterEnable(byte[] mask) { return Run(IO_PI, m => CopyOut(m.PILPFEnable, mask)); }
        public int PI_SetLPFilterEnable(byte[] mask) { return Run(IO_PI, m => CopyIn(mask, m.PILPFEnable, null)); }
        public int PI_GetLPFilterWidth(ushort[] widths) { return Run(IO_PI, m => CopyOut(m.PILPFWidth, widths)); }
        public int PI_SetLPFilterWidth(ushort[] widths) { return Run(IO_PI, m => CopyIn(widths, m.PILPFWidth, null)); }

        public int PI_GetTotalSupportType(ref byte total) { return Get(IO_PI, m => (byte)SupportTypes(false).Length, ref total); }
        public int PI_GetSupportTypeCode(byte[] codes) { return Run(IO_PI, m => CopyOut(SupportTypes(false), codes)); }

        public int PI_ReadValue(uint[] values) { return ReadChannels(IO_PI, values, (m, i, t) => m.Count(i, t)); }

        public int PI_ClearChCount(byte ch)
        {
            return Run(IO_PI, m =>
            {
                if (ch >= m.PITotal)
                {
                    return ERR_ARGUMENT;
                }
                m.ClearCount(ch, 1);
                return ERR_NONE;
            });
        }

        public int PI_ClearAllChCount() { return Set(IO_PI, m => m.ClearCount(0, m.PITotal)); }

        // Logs totalCh counters from startCh on a worker thread: record r is the count at t0 + r / sampleRateHz,
        // written once that time is reached; the callback runs when the log width has passed.
        public int PI_ReadBulkValue(byte startCh, byte totalCh, uint logWidthMs, float sampleRateHz,
            uint recordCount, uint[,] buffer, BulkValueFinishCallback callback)
        {
            Module module = null;
            int err = Run(IO_PI, m =>
            {
                if (totalCh == 0 || startCh + totalCh > m.PITotal || !(sampleRateHz > 0) || buffer == null
                    || buffer.GetLength(0) < totalCh || buffer.GetLength(1) < recordCount)
                {
                    return ERR_ARGUMENT;
                }
                module = m;
                return ERR_NONE;
            });
            if (err != ERR_NONE)
            {
                return err;
            }

            double t0 = Now();
            Thread worker = new Thread(() =>
            {
                for (uint r = 0; r < recordCount; r++)
                {
                    double due = t0 + r / (double)sampleRateHz;
                    WaitUntil(due);
                    lock (module)
                    {
                        for (int c = 0; c < totalCh; c++)
                        {
                            buffer[c, r] = module.Count(startCh + c, due);
                        }
                    }
                }
                WaitUntil(t0 + logWidthMs / 1000.0);
                if (callback != null)
                {
                    callback();
                }
            });
            worker.IsBackground = true;
            worker.Start();
            return ERR_NONE;
        }

        // Sleeps only while the clock is behind the given time.
        private static void WaitUntil(double t)
        {
            double ahead = t - Now();
            if (ahead > 0)
            {
                Thread.Sleep((int)Math.Ceiling(ahead * 1000));
            }
        }
    }
}
