/*
 * Tests AsrService using temp files whose lines the decoder loads as device names, checking
 * listing and callback delivery of recorded results.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Sytazo.Asr
{
    public class AsrServiceTests
    {
        static string Write(params string[] lines)
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, lines);
            return path;
        }

        [Fact]
        public void ListsDevices()
        {
            AsrService.InitDecoder(Write("mic", "line"));
            Assert.Equal(new[] { "mic", "line" }, AsrService.GetAllAudioDeviceNames());
            Assert.Equal(0, AsrService.GetDefaultDeviceIndex());
            AsrService.InitDecoder(Write());
            Assert.Empty(AsrService.GetAllAudioDeviceNames());
        }

        [Fact]
        public void RecordsIntoCallback()
        {
            var results = new List<string>();
            ResultCallback callback = results.Add;
            AsrService.SetResultCallback(callback);
            // The outer file's only line is the inner file's path, so device 0 names a file whose
            // lines, hello and bye, arrive as results.
            AsrService.InitDecoder(Write(Write("hello", "bye")));
            // Index 1 is past the single device, so StartRecord returns -1.
            Assert.Equal(-1, AsrService.StartRecord(1, 1, false));
            AsrService.StartRecord(0, 1, false);
            AsrService.StopRecord();
            Assert.Equal(new[] { "hello", "bye" }, results);
            System.GC.KeepAlive(callback);
        }
    }
}
