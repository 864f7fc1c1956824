using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Scanner.Tests.Rig;

namespace Scanner.Tests
{
    public class FaultCodeTests
    {
        // A made-up key equal to the first part that the table returns, its entry and a format.
        private static readonly Dictionary<int, string> Texts = new Dictionary<int, string>
        {
            { 107397478, "01-33" }, { 107397505, "misfire" }, { 107395129, "{0}. {1}" },
        };

        /// <summary>
        /// Each entry is a request and its reply. Every frame's bytes sum to 0 mod 256:
        /// 72+05+71+01+17 = 100 hex. The third reply ends in 00 where 13 would be needed, so its
        /// checksum fails and it gives no code. The second reply carries no data after 71 02.
        /// </summary>
        private static readonly string[] Table =
        [
            "72 05 71 01 17 : " + Frame(0x72, 0, 0x71, 0x01, 0x01, 0x33),
            "72 05 71 02 16 : " + Frame(0x72, 0, 0x71, 0x02),
            "72 05 71 03 15 : 72 06 71 03 01 00",
        ];

        /// <summary>
        /// The cast throws if any list item is not a string.
        /// </summary>
        private static string[] Listed(ns0.Form0 form) => form.Get<ListBox>("listBox_0").Items.Cast<string>().ToArray();

        [Fact]
        public void Button4ListsAndDrawsAKnownCode()
        {
            using (var form = Build(Texts, Table))
            {
                form.Press("button_0");
                form.Press("button_4");
                Assert.Equal(new[] { "1. misfire" }, Listed(form));
                using (Bitmap bitmap = new Bitmap(100, 24))
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    ListBox list = form.Get<ListBox>("listBox_0");
                    // Index 0 draws the one listed code; the check only looks for some reddish
                    // pixel, not an exact color or place.
                    form.Call("listBox_0_DrawItem", list, new DrawItemEventArgs(graphics, list.Font, new Rectangle(0, 0, 100, 24), 0, DrawItemState.None, Color.Black, Color.White));
                    Assert.Contains(Enumerable.Range(0, 100).SelectMany(x => Enumerable.Range(0, 24).Select(y => bitmap.GetPixel(x, y))), pixel => pixel.R > 128 && pixel.G < 100);
                }
            }
        }

        [Fact]
        public void Button3ClearsReadsAgainAndReports()
        {
            using (var form = Build(Texts, Table))
            using (Timer timer = new Timer { Interval = 100 })
            {
                bool reported = false;
                // ShowDialog blocks Press, but its modal loop still runs this Timer's Tick on the
                // same thread, so the tick closes the box and lets Press return.
                timer.Tick += delegate
                {
                    // With no text for that id, the id itself is the box's title.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "107388043");
                    if (box != null)
                    {
                        reported = true;
                        box.Close();
                    }
                };
                form.Press("button_0");
                // A stale item shows that button_3 clears the list before listing again.
                form.Get<ListBox>("listBox_0").Items.Add("old");
                timer.Start();
                form.Press("button_3");
                Assert.True(reported);
                Assert.Equal(new[] { "1. misfire" }, Listed(form));
            }
        }

        [Fact]
        public void ListFaultCodesSkipsUnknownAndEmptyPartsListsRepeatsAndRenumbers()
        {
            using (var form = Build(Texts, null))
            {
                // "99" has no text and "" is empty, so both are skipped; the repeated "01-33" is
                // listed twice. Numbers count listed lines only, giving 1 and 2, not 1 and 4.
                form.Set("faultPart1", "01-33");
                form.Set("faultPart2", "99");
                form.Set("faultPart3", "");
                form.Set("faultPart4", "01-33");
                form.Call("ListFaultCodes");
                Assert.Equal(new[] { "1. misfire", "2. misfire" }, Listed(form));
                // After ClearList the numbering starts again at 1.
                form.Call("ClearList");
                form.Call("ListFaultCodes");
                Assert.Equal(new[] { "1. misfire", "2. misfire" }, Listed(form));
            }
        }
    }
}
