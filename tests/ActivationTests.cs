using System.IO;
using Xunit;
using static Scanner.Tests.Rig;

namespace Scanner.Tests
{
    public class ActivationTests
    {
        [Fact]
        public void Method20RefusesWrongAndEmptyKeys()
        {
            using (var form = Build(null, null))
            {
                form.Set("string_6", "made-up machine");
                // An empty key must be refused as well as a wrong one.
                Assert.False((bool)form.Call("method_20", "wrong"));
                Assert.False((bool)form.Call("method_20", ""));
            }
        }

        [Fact]
        public void StoredTextReadsBack()
        {
            // A fresh random folder keeps one run from reading another run's stored text.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            using (var form = Build(null, null))
            {
                // string_7 sends the stored text into that folder.
                form.Set("string_7", Path.Combine(folder, "key"));
                form.Call("method_19", "stored");
                Assert.Equal("stored", form.Call("method_18"));
            }
        }
    }
}
