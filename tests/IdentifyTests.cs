using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static Scanner.Tests.Rig;

namespace Scanner.Tests
{
    public class IdentifyTests
    {
        /// <summary>
        /// Frames end in a checksum that makes the byte sum 0 mod 256: 72+05+00+F0 = 167 hex, and
        /// 67+99 = 100 hex.
        /// </summary>
        private static readonly string Probe = "72 05 00 F0 99 : " + Frame(0x72, 0, 0x00, 0xF0, 0x01);
        private static readonly string Identifier = "72 07 72 00 00 05 10 : " + Frame(0x72, 0, 0x72, 0, 0, 0x01, 0xAB, 0x00, 0x10, 0xFF);
        private static readonly string FallbackProbe = "7E 06 01 01 00 7A : " + Frame(0x7E, 0, 0x01, 0x01, 0x00);
        /// <summary>
        /// The reply's last bytes 00 2A give 42 in decimal for label_0.
        /// </summary>
        private static readonly string Version = "7D 06 01 01 03 78 : " + Frame(0x7D, 0, 0x01, 0x01, 0x03, 0x00, 0x2A);

        [Fact]
        public void Button0ShowsVersionIdentifierAndMatchingModel()
        {
            // The image path must name a file that loads, so a real 1 by 1 PNG is written there.
            string picture = Path.GetTempFileName();
            new Bitmap(1, 1).Save(picture, ImageFormat.Png);
            Dictionary<int, string> texts = new Dictionary<int, string>
            {
                { 107394959, "D" },
                { 107394954, "01-AB-00-10-FF" },
                { 107394969, picture },
                { 107394948, "model" },
                { 107394895, "engine" },
            };
            using (var form = Build(texts, Probe, Identifier, Version))
            {
                form.Press("button_0");
                Assert.Equal("42", form.Label("label_0"));
                // label_1 is the identifier reply's data bytes in hex joined by dashes, even with
                // no texts loaded.
                Assert.Equal("01-AB-00-10-FF", form.Label("label_1"));
                Assert.NotNull(form.Get<PictureBox>("pictureBox_0").Image);
                Assert.Equal("model", form.Label("label_4"));
                Assert.Equal("engine", form.Label("label_3"));
            }
        }

        /// <summary>
        /// The bytes 72 06 00 F0 01 98 sum to 201 hex, which is 01 mod 256, so that reply fails the
        /// check; null stands for no device at all.
        /// </summary>
        [Theory]
        [InlineData("72 05 00 F0 99 : 72 06 00 F0 01 98")]
        [InlineData(null)]
        public void BadChecksumOrNoDeviceChangesNothing(string probe)
        {
            using (var form = Build(null, probe == null ? null : new[] { probe, Identifier, Version }))
            {
                form.Press("button_0");
                Assert.Empty(form.Label("label_0"));
                Assert.Empty(form.Label("label_1"));
                Assert.Null(form.Get<PictureBox>("pictureBox_0").Image);
            }
        }

        // Without the probe's reply, the fallback probe's frame is sent whole to read the ECU.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void UnknownIdentifierTakesTheLastBranchAndItsPlaceholder(bool fallback)
        {
            using (var form = Build(null, fallback ? FallbackProbe : Probe, Identifier))
            {
                form.Press("button_0");
                Assert.Equal("01-AB-00-10-FF", form.Label("label_1"));
                Assert.NotNull(form.Get<PictureBox>("pictureBox_0").Image);
                // With no texts, label_4 shows the text id itself in place of a model name, and a
                // picture is still set.
                Assert.Equal("107397030", form.Label("label_4"));
            }
        }
    }
}
