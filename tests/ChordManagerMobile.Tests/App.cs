using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

namespace ChordManagerMobile.Tests
{
    /// <summary>
    /// The program started once for all tests as a user starts it (Program.Main on its own UI thread):
    /// MainForm keeps its lists in static fields, so a second one can't be made in this process.
    /// </summary>
    public class App : IDisposable
    {
        /// <summary>
        /// The file sits next to the program's assembly, where the program under test reads and
        /// writes it.
        /// </summary>
        public static readonly string ConfigPath = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "config.cm");
        public readonly Thread UiThread;
        public MainForm Form;

        public App()
        {
            // black, white, selected and pushed key colours that the start must read
            File.WriteAllText(ConfigPath, "10\n20\n30\n250\n240\n230\n128\n128\n128\n0\n128\n0\n");
            // Runs the real entry point on a thread of its own so the test thread stays free to
            // drive it.
            UiThread = new Thread(() => typeof(MainForm).Assembly.EntryPoint.Invoke(null, null));
            // WinForms needs a single-threaded apartment on the thread that runs the message loop.
            UiThread.SetApartmentState(ApartmentState.STA);
            UiThread.Start();
            // Form is set inside the condition, so it is ready once the wait ends.
            WaitFor(() => (Form = Application.OpenForms.OfType<MainForm>().FirstOrDefault()) != null);
            WaitFor(() => On(() => Form.Visible));
        }

        public void WaitFor(Func<bool> done)
        {
            // Polls for at most 300 × 100 ms, about 30 s.
            for (int i = 0; i < 300 && !done(); i++) Thread.Sleep(100);
            // Checks once more so that a timeout fails the test rather than passing silently.
            Assert.True(done());
        }

        /// <summary>
        /// Blocks until the UI thread has run f; controls must only be touched there.
        /// </summary>
        public T On<T>(Func<T> f) { return (T)Form.Invoke(f); }
        public void On(Action a) { Form.Invoke(a); }

        /// <summary>
        /// Searches nested containers too; a missing name throws instead of returning null.
        /// </summary>
        public T Get<T>(string name) where T : Control { return (T)Form.Controls.Find(name, true)[0]; }
        public string Text(string name) { return On(() => Get<Control>(name).Text); }
        public void Click(string button) { On(() => Get<Button>(button).PerformClick()); }
        public void Check(string box, bool on) { On(() => Get<CheckBox>(box).CheckState = on ? CheckState.Checked : CheckState.Unchecked); }
        /// <summary>
        /// Walks MenuItems by index from the main menu: Menu(0, 1) is the second item under the
        /// first top menu.
        /// </summary>
        public MenuItem Menu(params int[] path) { return path.Aggregate((System.Windows.Forms.Menu)Form.Menu, (m, i) => m.MenuItems[i]) as MenuItem; }

        /// <summary>Raises a mouse event ("Down", "Move", "Up") on the keyboard at a key given as "C1", "A#1", "D#2".</summary>
        public void Mouse(string what, MouseButtons button, string key)
        {
            Point p = KeyPoint(key);
            // The protected OnMouse* methods raise the event without real mouse input.
            MethodInfo raise = typeof(Control).GetMethod("OnMouse" + what, BindingFlags.NonPublic | BindingFlags.Instance);
            On(() => raise.Invoke(Get<PictureBox>("PianoBox"), new object[] { new MouseEventArgs(button, 1, p.X, p.Y, 0) }));
        }

        public void Press(string key)
        {
            Mouse("Down", MouseButtons.Left, key);
            Mouse("Up", MouseButtons.Left, key);
        }

        /// <summary>A point inside the key's visible part: keys are 28 px wide with a 1 px border, black ones 16 x 76 across the joins; the point on a black key lies over the white key on its left too.</summary>
        public static Point KeyPoint(string key)
        {
            int white = "CDEFGAB".IndexOf(key[0]) + 7 * (key[key.Length - 1] - '1');
            // "C#1": white 0, so (24, 40), high enough to hit the black key. "E1": white 2, so
            // (72, 110), below the 76 px black keys.
            return key[1] == '#' ? new Point(29 * (white + 1) - 5, 40) : new Point(29 * white + 14, 110);
        }

        public void AssertKeys(Color color, params string[] keys)
        {
            foreach (string key in keys)
            {
                Point p = KeyPoint(key);
                // Compares ARGB values because Color equality also compares known-colour names.
                Assert.True(color.ToArgb() == On(() => ((Bitmap)Get<PictureBox>("PianoBox").Image).GetPixel(p.X, p.Y)).ToArgb(), key + " is not drawn " + color);
            }
        }

        /// <summary>Runs act on the UI thread, closes the modal box that it opens and returns the box's caption.</summary>
        public string CloseBox(Action act)
        {
            string caption = null;
            On(() =>
            {
                // A Forms timer ticks on the UI thread, so it still runs while act blocks in the
                // box's modal loop.
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    // Any open form other than MainForm is taken to be the box.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != Form);
                    // Retries on the next tick until the box is open.
                    if (box == null) return;
                    timer.Stop();
                    caption = box.Text;
                    box.Close();
                };
                timer.Start();
                act();
                // If no box ever opened, caption stays null.
                timer.Dispose();
            });
            return caption;
        }

        public void Dispose()
        {
            // BeginInvoke does not wait for the close. It is skipped once the program has already
            // exited, since the form is then disposed.
            if (UiThread.IsAlive) Form.BeginInvoke(new Action(Form.Close));
            // The wait is limited so that a hung UI thread cannot block the test run.
            UiThread.Join(10000);
        }
    }

    /// <summary>Runs the tests in the order of their names, so that the jobs go in their numbers' order and 終了 comes last.</summary>
    public class ByName : ITestCaseOrderer
    {
        public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase
        {
            // Ordinal order: "Job1_LoadConfig" comes before "Job1_Start", but "Job10" would sort
            // before "Job2".
            return testCases.OrderBy(t => t.TestMethod.Method.Name, StringComparer.Ordinal);
        }
    }
}
