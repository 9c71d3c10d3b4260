/*
 * Tests the screen saver form and the entry point, with the settings registry key, the local clock
 * and the message loop all under the tests' control. Every test builds one form for the first
 * screen, waits for its timer to light the letters, and reads the result from label texts and
 * colours. The tests share the current user's registry key and the TZ environment variable, so
 * they run one after another. Each test clears the key, and Dispose puts back the earlier values
 * and time zone.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Wortuhr.Tests
{
    public class ScreenSaverFormTests : IDisposable
    {
        /// <summary>
        /// Settings key under the current user. Tests write it, and the constructor and Dispose
        /// delete it.
        /// </summary>
        const string KeyPath = "SOFTWARE\\Wortuhr";
        /// <summary>
        /// The expected letter grid: twelve rows of twelve letters, read row by row in label order.
        /// </summary>
        const string Grid = "ESLWARISTOXE" + "GLEICHSXKURZ" + "GERADEHGENAU" + "DREIVIERTELQ" + "ZEHNVZWANZIG" + "NACHVHALBVOR"
            + "DREINSIEBENT" + "ELFÜNFJZWÖLF" + "VIERZWEIACHT" + "MNEUNGSECHSY" + "ZEHNFUHRAVOR" + "NACHTSMITTAG";

        /// <summary>
        /// Stays null when the key did not exist. Dispose then leaves it deleted instead of
        /// recreating it empty.
        /// </summary>
        readonly Dictionary<string, object> savedValues;
        readonly string savedTz = Environment.GetEnvironmentVariable("TZ");
        readonly string tzFile = Path.GetTempFileName();
        ScreenSaverForm form;

        // Each test starts without the settings key; the user's values are put back afterwards.
        public ScreenSaverFormTests()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                // The null-conditional covers a missing key, which yields no dictionary.
                savedValues = key?.GetValueNames().ToDictionary(name => name, name => key.GetValue(name));
            }
            // False means a missing key is not an error.
            Registry.CurrentUser.DeleteSubKeyTree(KeyPath, false);
        }

        public void Dispose()
        {
            form?.Dispose();
            Environment.SetEnvironmentVariable("TZ", savedTz);
            // Without clearing, later tests would keep using the time zone cached from an earlier
            // TZ value.
            TimeZoneInfo.ClearCachedData();
            File.Delete(tzFile);
            // The key is removed first, so values written by a test do not survive next to the
            // restored ones.
            Registry.CurrentUser.DeleteSubKeyTree(KeyPath, false);
            if (savedValues != null)
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
                {
                    foreach (var value in savedValues) key.SetValue(value.Key, value.Value);
                }
            }
        }

        /// <summary>
        /// Kept in the field so Dispose frees it even when an assertion fails.
        /// </summary>
        ScreenSaverForm ShowForm()
        {
            form = new ScreenSaverForm(0);
            form.Show();
            return form;
        }

        // Points the local time at hour:minute through a TZif file with one fixed offset (see shared/NOTES.md).
        void SetClock(int hour, int minute)
        {
            // Near the end of a minute, waits into the next one. Otherwise the form could read a
            // clock that has already moved on a minute.
            if (DateTime.UtcNow.Second >= 50) Thread.Sleep((61 - DateTime.UtcNow.Second) * 1000);
            DateTime utc = DateTime.UtcNow;
            // Minutes from UTC to the wanted time, folded into -720..719. The +2160 keeps C#'s
            // signed remainder non-negative. Example: wanted 01:05 (65) at 23:00 UTC (1380) gives
            // -1315, then 845, then 845 - 720 = 125 minutes.
            int offset = ((hour * 60 + minute - utc.Hour * 60 - utc.Minute) % 1440 + 2160) % 1440 - 720;
            byte[] tzif = new byte[54];
            Ascii("TZif").CopyTo(tzif, 0);
            tzif[39] = 1;
            tzif[43] = 4;
            // The offset is written in seconds with its bytes reversed.
            BitConverter.GetBytes(offset * 60).Reverse().ToArray().CopyTo(tzif, 44);
            Ascii("XST").CopyTo(tzif, 50);
            File.WriteAllBytes(tzFile, tzif);
            Environment.SetEnvironmentVariable("TZ", tzFile);
            TimeZoneInfo.ClearCachedData();
        }

        static byte[] Ascii(string text) => System.Text.Encoding.ASCII.GetBytes(text);

        // Pumps messages until the form's own timer has lit the letters once.
        static void WaitForTick(ScreenSaverForm form)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Stops once the first label has the active colour, or after 10 seconds. A timeout is
            // not reported here; the assertions that follow fail instead.
            while (form.lbls[0].ForeColor != form.buchstabenfarbe_aktiv && watch.ElapsedMilliseconds < 10000)
            {
                // The form's timer fires only while this thread handles messages.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Joins the lit letters in grid order, so an expected phrase compares once its spaces are
        /// removed.
        /// </summary>
        static string LitLetters(ScreenSaverForm form) =>
            string.Concat(form.lbls.Where(l => l.ForeColor == form.buchstabenfarbe_aktiv).Select(l => l.Text));

        /// <summary>
        /// Calls the protected event method through reflection, in place of real keyboard or mouse
        /// input.
        /// </summary>
        static void Raise(Control control, string method, EventArgs e) =>
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });

        [Fact]
        public void SettingsAndPreviewShowNothing()
        {
            foreach (string[] args in new[] { new[] { "/p", "1234" }, new[] { "/C:1234" } })
            {
                // Main returns before Application.Run for these arguments, so the thread ends. If
                // it showed forms, the message loop would block and Join would time out.
                Thread main = new Thread(() => typeof(ScreenSaverForm).Assembly.EntryPoint.Invoke(null, new object[] { args }));
                main.Start();
                Assert.True(main.Join(10000));
            }
            Assert.Empty(Application.OpenForms.Cast<Form>());
        }

        [Fact]
        public void LoadFillsTheFirstScreenWithTheGrid()
        {
            ShowForm();
            Assert.Equal(Grid, string.Concat(form.lbls.Select(l => l.Text)));
            Assert.All(form.lbls, l => Assert.Same(form, l.Parent));
            // Twelve distinct tops and lefts confirm a 12 by 12 layout.
            Assert.Equal(12, form.lbls.Select(l => l.Top).Distinct().Count());
            Assert.Equal(12, form.lbls.Select(l => l.Left).Distinct().Count());
            Assert.Equal(Screen.AllScreens[0].Bounds, form.Bounds);
        }

        /// <summary>
        /// Cases cover an exact hour, times shortly before and after a quarter, and the hour words
        /// around midnight.
        /// </summary>
        [Theory]
        [InlineData(14, 0, "ES IST GENAU ZWEI UHR")]
        [InlineData(14, 47, "ES WAR GERADE VIERTEL VOR DREI")]
        [InlineData(14, 8, "ES IST GLEICH ZEHN NACH ZWEI")]
        [InlineData(14, 25, "ES IST GLEICH HALB DREI")]
        [InlineData(1, 5, "ES IST KURZ NACH EINS")]
        [InlineData(23, 30, "ES IST GENAU HALB ZWÖLF")]
        public void TimerLightsTheTimeInWords(int hour, int minute, string words)
        {
            SetClock(hour, minute);
            WaitForTick(ShowForm());
            Assert.Equal(words.Replace(" ", ""), LitLetters(form));
        }

        [Fact]
        public void NewMinuteRunsTheAnimationOnce()
        {
            SetClock(14, 0);
            bool red = false;
            ShowForm();
            // Records whether any label ever turns red while the first minute is shown.
            foreach (Label label in form.lbls) label.ForeColorChanged += (s, e) => red |= label.ForeColor == Color.Red;
            WaitForTick(form);
            Assert.True(red);
            Assert.Equal("ESISTGENAUZWEIUHR", LitLetters(form));
            red = false;
            // Calls the timer handler directly in the same minute. No red must appear, so the
            // animation runs only on a new minute.
            typeof(ScreenSaverForm).GetMethod("t1_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            Assert.False(red);
            Assert.Equal("ESISTGENAUZWEIUHR", LitLetters(form));
        }

        [Theory]
        [InlineData(20, 20)]
        [InlineData(0, 30)]
        [InlineData(60, 30)]
        public void SettingsComeFromTheRegistry(int size, int shownSize)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue("Buchstabengroesse", size);
                key.SetValue("Schriftart", "DejaVu Serif");
                // Colours are read as 0xBBGGRR: 0x0000FF shows as red and 0xFF0000 as blue.
                key.SetValue("BuchstabenfarbeAktiv", 0x0000FF);
                key.SetValue("Buchstabenfarbe", 0x00FF00);
                key.SetValue("Hintergrundfarbe", 0xFF0000);
            }
            WaitForTick(ShowForm());
            Assert.Equal(Color.Blue.ToArgb(), form.BackColor.ToArgb());
            Assert.Equal("DejaVu Serif", form.lbls[0].Font.Name);
            Assert.Equal(shownSize, form.lbls[0].Font.Size);
            Assert.Equal(Color.Red.ToArgb(), form.lbls[0].ForeColor.ToArgb());
            // The label at index 2 is never lit, so it shows the inactive colour.
            Assert.Equal(Color.Lime.ToArgb(), form.lbls[2].ForeColor.ToArgb());
        }

        [Fact]
        public void NoSettingsKeyGivesTheDefaults()
        {
            WaitForTick(ShowForm());
            Assert.Equal(Color.Black.ToArgb(), form.BackColor.ToArgb());
            // Built through FontFamily, so any name the system substitutes for Arial still
            // matches.
            Assert.Equal(new FontFamily("Arial").Name, form.lbls[0].Font.Name);
            Assert.Equal(30, form.lbls[0].Font.Size);
            Assert.Equal(Color.White.ToArgb(), form.lbls[0].ForeColor.ToArgb());
            Assert.Equal(Color.FromArgb(64, 62, 113).ToArgb(), form.lbls[2].ForeColor.ToArgb());
        }

        [Fact]
        public void KeyPressCloses()
        {
            ShowForm();
            Raise(form, "OnKeyDown", new KeyEventArgs(Keys.Space));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void SecondMouseEventAtAnotherPlaceCloses()
        {
            ShowForm();
            // The first event uses the real pointer position. Only a second event 5 pixels away
            // counts as movement and closes the form.
            Point pointer = form.PointToClient(Cursor.Position);
            Raise(form, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, pointer.X, pointer.Y, 0));
            Assert.False(form.IsDisposed);
            Raise(form, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, pointer.X + 5, pointer.Y, 0));
            Assert.True(form.IsDisposed);
        }
    }
}
