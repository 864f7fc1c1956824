using System.Collections.Generic;
using System.Threading;
using Xunit;
using static Scanner.Tests.Rig;

namespace Scanner.Tests
{
    public class LiveDataTests
    {
        // Made-up formats that show the bare value, for the ids the checks read.
        private static readonly Dictionary<int, string> Formats = new Dictionary<int, string>
        {
            { 107388722, "{0}" }, { 107388673, "{0}" }, { 107388748, "{0}" },
        };

        /// <summary>
        /// Builds a poll for one parameter and its reply. Data starts at index 4, after 72, a
        /// second byte, 71 and the parameter, so decoders index the whole frame.
        /// </summary>
        private static string Poll(int parameter, params int[] data)
        {
            int[] reply = new int[4 + data.Length];
            reply[0] = 0x72;
            reply[2] = 0x71;
            reply[3] = parameter;
            data.CopyTo(reply, 4);
            return Frame(0x72, 0, 0x71, parameter) + " : " + Frame(reply);
        }

        [Fact]
        public void Button1FollowsTheRepliesAndButton2StopsIt()
        {
            // Two-byte values are high byte first: 03 20 is 800 for label_271, and 00 11, 00 13,
            // 00 16 and 00 D1 give 17, 19, 22 and 209. In the D1 reply, index 5 is D1 = 209 for
            // speed, index 6 is 64 for 1.25, and index 16 is 120 for temperature, 120 - 40 = 80.
            string[] table =
            [
                Poll(0x20, 2),
                Poll(0x17, 1),
                Poll(0x10, 0x03, 0x20),
                Poll(0x11, 0, 0x11),
                Poll(0x13, 0, 0x13),
                Poll(0x16, 0, 0x16),
                Poll(0xD1, 0, 0xD1, 64, 0, 0, 0, 0, 0, 0, 0, 0, 0, 120),
            ];
            using (var form = Build(Formats, table))
            {
                form.Press("button_0");
                form.Press("button_1");
                WaitFor(() => form.Label("label_271") == "800" && form.Label("label_170") == "17" && form.Label("label_81") == "19"
                    && form.Label("label_121") == "22" && form.Label("label_225") == "209" && form.Label("label_248") == "107388776"
                    && form.Label("label_279").StartsWith("72-"));
                // After the stop, 200 ms lets a pass in flight end. The label is then overwritten,
                // and 300 ms more would bring back "800" if polling still ran.
                form.Press("button_2");
                Thread.Sleep(200);
                form.Get<System.Windows.Forms.Label>("label_271").Text = "stopped";
                Thread.Sleep(300);
                Assert.Equal("stopped", form.Label("label_271"));
                // DecodeD1 decodes the last frame of a pass.
                Assert.Equal(209.0, form.Get<double>("speed"));
                Assert.Equal(1.25, form.Get<double>("double_2"));
                Assert.Equal(80.0, form.Get<double>("temperature"));
            }
        }

        [Theory]
        [InlineData(2, 1, 1, "107388776", "107388803", "107388798", "107388776")]
        [InlineData(1, 0, 0, "107388803", "107388776", "107388757", "107388803")]
        [InlineData(0, 2, 4, "107388803", "107388803", "107397031", "107388803")]
        [InlineData(0, 1, 5, "107388803", "107388803", "107388798", "107388776")]
        [InlineData(0, 0, 2, "107388803", "107388803", "107388757", "107397031")]
        public void Decode20Branches(int mode, int state, int flags, string label248, string label181, string label138, string label236)
        {
            // Only bytes 4, 5 and 13 vary. With no texts loaded, each label shows a text id, and
            // label_254 always matches label_248.
            byte[] data = new byte[16];
            data[4] = (byte)mode;
            data[5] = (byte)state;
            data[13] = (byte)flags;
            using (var form = Build(null, null))
            {
                form.Call("Decode20", data);
                Assert.Equal(label248, form.Label("label_248"));
                Assert.Equal(label248, form.Label("label_254"));
                Assert.Equal(label181, form.Label("label_181"));
                Assert.Equal(label138, form.Label("label_138"));
                Assert.Equal(label236, form.Label("label_236"));
            }
        }

        [Fact]
        public void Decode10ReadsTheFallbackBytesAfter255()
        {
            byte[] data = new byte[20];
            data[8] = 128;
            data[9] = 120;
            data[12] = 64;
            data[13] = 100;
            using (var form = Build(Formats, null))
            {
                form.Call("Decode10", data);
                // Bytes 12 and 13 give the values: 100 - 40 = 60, and 64 * 5 / 256 = 1.25.
                Assert.Equal(60.0, form.Get<double>("temperature"));
                Assert.Equal("1.25", form.Label("label_265"));
                // With both at 255 the decoder falls back to bytes 8 and 9: 120 - 40 = 80, and 128
                // * 5 / 256 = 2.5.
                data[12] = 255;
                data[13] = 255;
                form.Call("Decode10", data);
                Assert.Equal(80.0, form.Get<double>("temperature"));
                Assert.Equal("2.5", form.Label("label_265"));
            }
        }

        [Fact]
        public void DecodeD1Layout()
        {
            // Offsets: 5 is speed, 6 gives 64 for 1.25, 16 gives 120 - 40 = 80, 23 gives 123 / 10
            // = 12.3, and 27 gives 0x50 = 80, so advance is 80 - 64 = 16.
            byte[] data = new byte[28];
            data[5] = 7;
            data[6] = 64;
            data[16] = 120;
            data[23] = 123;
            data[25] = 200;
            data[27] = 0x50;
            using (var form = Build(Formats, null))
            {
                form.Call("DecodeD1", data);
                Assert.Equal(7.0, form.Get<double>("speed"));
                Assert.Equal(1.25, form.Get<double>("double_2"));
                Assert.Equal(12.3, form.Get<double>("double_3"));
                Assert.Equal(16.0, form.Get<double>("advance"));
                Assert.Equal(80.0, form.Get<double>("temperature"));
                Assert.Equal("1", form.Label("label_280"));
            }
        }

        [Fact]
        public void ShortReplyReadsAsZeros()
        {
            using (var form = Build(null, null))
            {
                // This frame ends before any data. Missing bytes read as 0, so only the offsets
                // remain: 0 - 64 = -64 and 0 - 40 = -40.
                form.Call("Decode10", new byte[] { 0x72, 0x04, 0x71, 0x10 });
                Assert.Equal(0.0, form.Get<double>("speed"));
                Assert.Equal(0.0, form.Get<double>("double_3"));
                Assert.Equal(-64.0, form.Get<double>("advance"));
                Assert.Equal(-40.0, form.Get<double>("temperature"));
            }
        }
    }
}
