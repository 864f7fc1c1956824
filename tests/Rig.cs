using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ns0;
using Xunit;

// One device handle and one FTD2XX_ECU serve the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Scanner.Tests
{
    /// <summary>
    /// Builds a Form0 as Program does, writes the stand-in ECU's reply table and reaches the
    /// form's private parts.
    /// </summary>
    internal static class Rig
    {
        /// <summary>A frame with its length byte and checksum filled in, as hex.</summary>
        internal static string Frame(params int[] bytes)
        {
            bytes[1] = bytes.Length + 1;
            return string.Join(" ", bytes.Append(-bytes.Sum() & 0xFF).Select(b => b.ToString("X2")));
        }

        /// <summary>
        /// Writes the reply table, or unsets FTD2XX_ECU for none, and builds the form. The texts
        /// are the test's own made-up ones for the ids it reads; every other id reads as its number.
        /// </summary>
        internal static Form0 Build(Dictionary<int, string> texts, params string[] table)
        {
            string path = null;
            if (table != null)
            {
                path = Path.GetTempFileName();
                File.WriteAllLines(path, table);
            }
            Environment.SetEnvironmentVariable("FTD2XX_ECU", path);
            Form0 form = new Form0();
            if (texts != null)
            {
                form.getString_0 = id => texts.TryGetValue(id, out string text) ? text : id.ToString();
            }
            return form;
        }

        internal static T Get<T>(this Form0 form, string name) =>
            (T)typeof(Form0).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        internal static void Set(this Form0 form, string name, object value) =>
            typeof(Form0).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);

        internal static object Call(this Form0 form, string name, params object[] args) =>
            typeof(Form0).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

        internal static string Label(this Form0 form, string label) => form.Get<Label>(label).Text;

        // PerformClick does nothing on a form that is not shown, so the click is raised directly.
        internal static void Press(this Form0 form, string button) =>
            typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.Get<Button>(button), new object[] { EventArgs.Empty });

        internal static void WaitFor(Func<bool> condition)
        {
            DateTime deadline = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                Assert.True(DateTime.Now < deadline, "timed out");
                Thread.Sleep(20);
            }
        }
    }
}
