/*
 * Wraps native functions from SytazoAsr.dll for decoder setup, recording and audio device queries,
 * and builds a list of device names by asking the library for a count and then for one name per
 * index.
 */
using System.Runtime.InteropServices;
using System.Collections.Generic;


namespace Sytazo.Asr
{
    public static class AsrService
    {
        /// <summary>
        /// Every import here marshals string arguments and string returns as ANSI text.
        /// </summary>
        [DllImport("SytazoAsr.dll", CharSet = CharSet.Ansi)]
        public static extern int InitDecoder(string configPath);

        [DllImport("SytazoAsr.dll", CharSet = CharSet.Ansi)]
        public static extern int GetDefaultDeviceIndex();

        [DllImport("SytazoAsr.dll", CharSet = CharSet.Ansi)]
        public static extern int StartRecord(int index, int channels, bool isDefaultDevice);

        [DllImport("SytazoAsr.dll", CharSet = CharSet.Ansi)]
        public static extern void StopRecord();

        [DllImport("SytazoAsr.dll", CharSet = CharSet.Ansi)]
        private static extern string GetAudioDeviceName(int index);

        [DllImport("SytazoAsr.dll", CharSet = CharSet.Ansi)]
        private static extern int GetAudioDeivceCount();

        [DllImport("SytazoAsr.dll", CharSet = CharSet.Ansi)]
        public static extern void SetResultCallback(ResultCallback callback);

        public static List<string> GetAllAudioDeviceNames() {

            List<string> devices = new List<string>();
            
            int count = GetAudioDeivceCount();

            // A zero or negative count returns the empty list without asking for any name.
            if (count < 1)
            {
                return devices; 
            }

            // For a count of 3, names are fetched for indexes 0, 1 and 2, in that order.
            for (int i = 0; i < count; ++i)
            {
                devices.Add(GetAudioDeviceName(i));
            }

            return devices;
        }
    }
}
