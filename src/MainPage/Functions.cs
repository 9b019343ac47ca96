using System;
using System.IO;
using System.Threading;
using HidSharp;

namespace MainPage
{
    internal class Functions
    {
        /// <summary>
        /// Sends data as one feature report to the interface. Windows takes a feature report only at
        /// the interface's full feature-report length, so data is copied into a zeroed buffer of
        /// that length first. Returns false when the interface can't be opened or the write fails.
        /// </summary>
        internal static bool SetFeature(byte[] data, object device)
        {
            HidDevice hid = (HidDevice) device;
            HidStream stream;
            if (!hid.TryOpen(out stream))
                return false;
            using (stream)
            {
                byte[] buffer = new byte[hid.GetMaxFeatureReportLength()];
                Array.Copy(data, buffer, Math.Min(data.Length, buffer.Length));
                try
                {
                    stream.SetFeature(buffer);
                    return true;
                }
                catch (IOException)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Reads a feature report of the given length, with the report id in byte 0. When the
        /// interface can't be opened or the read fails, the buffer comes back with the id followed
        /// by zeros.
        /// </summary>
        internal static byte[] GetFeature(byte reportId, object device, int length)
        {
            byte[] buffer = new byte[length];
            buffer[0] = reportId;
            HidStream stream;
            if (((HidDevice) device).TryOpen(out stream))
            {
                using (stream)
                {
                    try
                    {
                        stream.GetFeature(buffer);
                    }
                    catch (IOException)
                    {
                    }
                }
            }
            return buffer;
        }

        /// <summary>
        /// Blocks the calling thread for the given number of milliseconds.
        /// </summary>
        internal static void DelayTime(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }
    }
}
