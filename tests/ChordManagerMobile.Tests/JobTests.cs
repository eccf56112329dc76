/*
 * Runs the jobs against the one program held by the App fixture, in ordinal name order set by
 * ByName, so each test starts from the state the earlier ones left: the config file, check boxes,
 * marked keys and settings. Controls are driven and read through App on the UI thread. Results are
 * checked in three ways: the LogText text, the config file's lines, and pixel colours taken at
 * KeyPoint positions on PianoBox. Job6 closes the program, and its name sorts after every other
 * test here.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ChordManagerMobile.Helper;
using Xunit;

namespace ChordManagerMobile.Tests
{
    [TestCaseOrderer("ChordManagerMobile.Tests.ByName", "ChordManagerMobile.Tests")]
    public class JobTests : IClassFixture<App>
    {
        /// <summary>
        /// These are the colours App writes to the config before start: black, white, selected and
        /// pushed, as R G B.
        /// </summary>
        static readonly Color Black = Color.FromArgb(10, 20, 30), White = Color.FromArgb(250, 240, 230);
        static readonly Color Selected = Color.FromArgb(128, 128, 128), Pushed = Color.FromArgb(0, 128, 0);
        readonly App app;

        public JobTests(App app) { this.app = app; }

        [Fact]
        public void Job1_LoadConfig_WritesTheDefaultsWhenConfigIsMissing()
        {
            // The running form read its colours at start, so deleting the file here leaves the
            // keys in the App colours that the next test checks.
            File.Delete(App.ConfigPath);
            Assert.Equal(new[] { Color.Black, Color.White, Color.Gray, Color.Green }.Select(c => c.ToArgb()), FileHelper.LoadConfig().Select(c => c.ToArgb()));
            // Twelve numbers, one per line, with R G B for black, white, selected and pushed in
            // that order.
            Assert.Equal("0 0 0 255 255 255 128 128 128 0 128 0", string.Join(" ", File.ReadAllLines(App.ConfigPath)));
        }

        [Fact]
        public void Job1_Start_LoadsTheSoundsAndDrawsTheKeysInTheConfigColours()
        {
            // WaitFor polls up to 300 times at 100 ms, which gives sound loading about 30 seconds.
            app.WaitFor(() => app.Text("LogText") == "ロード完了！");
            Assert.Equal("こーどマネージャ 1.0", app.On(() => app.Form.Text));
            Assert.Equal(new[] { "プログラム", "終了" }, app.Form.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
            Assert.Equal(new[] { "こーど", "環境設定" }, app.Get<TabControl>("MainTab").TabPages.Cast<TabPage>().Select(t => t.Text.Trim()));
            // KeyPoint gives C1 as (14, 110) on its lower white part and C#1 as (24, 40) across
            // the C1/D1 join.
            app.AssertKeys(White, "C1", "B1", "C2", "B2");
            app.AssertKeys(Black, "C#1", "A#1", "C#2", "A#2");
        }

        [Fact]
        public void Job2_ChordLookup_ShowsTheChordAndMarksItsKeys()
        {
            // The type box is unchecked again after the click so later tests begin with no chord
            // type; the lookup itself leaves chkBox_Multi checked.
            app.Check("chkBox_7", true);
            app.Click("btn_C");
            app.Check("chkBox_7", false);
            Assert.Equal("C7 (C E G A#)\r\nCセブンス", app.Text("LogText"));
            Assert.True(app.On(() => app.Get<CheckBox>("chkBox_Multi").Checked));
            app.AssertKeys(Selected, "C1", "E1", "G1", "A#1");
            app.AssertKeys(White, "D1", "C2");
        }

        [Fact]
        public void Job2_ChordTypes_AreExclusive_NoneIsMajor_NotesRunIntoTheSecondOctave()
        {
            // Checking M7 clears 7, so the expected chord is BM7 alone.
            app.Check("chkBox_7", true);
            app.Check("chkBox_M7", true);
            Assert.False(app.On(() => app.Get<CheckBox>("chkBox_7").Checked));
            app.Click("btn_B");
            Assert.StartsWith("BM7 (B D# F# A#)\r\n", app.Text("LogText"));
            // B1 is the last white key of the first octave, so the notes above it are marked in
            // octave 2 while D#1 and F#1 stay black.
            app.AssertKeys(Selected, "B1", "D#2", "F#2", "A#2");
            app.AssertKeys(Black, "D#1", "F#1");

            app.Check("chkBox_M7", false);
            // With no type checked the lookup gives the plain major triad.
            app.Click("btn_C");
            Assert.Equal("C (C E G)\r\nC", app.Text("LogText"));
        }

        [Fact]
        public void Job3_SingleKeyPlay_PressAndDragPlayTheKeyUnderTheMouse()
        {
            // In single mode the pushed colour follows the drag and the key returns to white on
            // Up.
            app.Check("chkBox_Multi", false);
            app.Mouse("Down", MouseButtons.Left, "D1");
            app.AssertKeys(Pushed, "D1");
            app.Mouse("Move", MouseButtons.Left, "E1");
            app.AssertKeys(Pushed, "E1");
            app.AssertKeys(White, "D1");
            app.Mouse("Up", MouseButtons.Left, "E1");
            app.AssertKeys(White, "D1", "E1");
        }

        [Fact]
        public void Job3_BlackKeyTakesTheClickOverTheWhiteKey_RightClickLeavesTheKey()
        {
            app.Check("chkBox_Multi", false);
            // (24, 40) also lies over C1's area, and the black key takes the click while C1 and D1
            // stay white.
            app.Mouse("Down", MouseButtons.Left, "C#1");
            app.AssertKeys(Pushed, "C#1");
            app.AssertKeys(White, "C1", "D1");
            app.Mouse("Move", MouseButtons.Left, "C#1");
            app.AssertKeys(White, "C1");
            app.Mouse("Up", MouseButtons.Left, "C#1");
            app.AssertKeys(Black, "C#1");

            // In multi mode a left press marks E1, and right clicks neither unmark E1 nor mark F1;
            // btn_Clear resets the marks for the next test.
            app.Check("chkBox_Multi", true);
            app.Press("E1");
            app.Mouse("Down", MouseButtons.Right, "E1");
            app.Mouse("Down", MouseButtons.Right, "F1");
            app.AssertKeys(Selected, "E1");
            app.AssertKeys(White, "F1");
            app.Click("btn_Clear");
        }

        [Fact]
        public void Job4_MultiKeyPlay_MarksPlaysAndClearsTheKeys()
        {
            app.Check("chkBox_Multi", true);
            // Dragging from E1 to F1 marks both, pressing G1 twice leaves it unmarked, and the C#1
            // press marks C#1.
            app.Press("C1");
            app.Mouse("Down", MouseButtons.Left, "E1");
            app.Mouse("Move", MouseButtons.Left, "F1");
            app.Mouse("Up", MouseButtons.Left, "F1");
            app.Press("G1");
            app.Press("G1");
            app.Mouse("Down", MouseButtons.Left, "C#1");
            app.Mouse("Move", MouseButtons.Left, "C#1");
            app.Mouse("Up", MouseButtons.Left, "C#1");
            app.AssertKeys(Selected, "C#1");
            app.AssertKeys(Selected, "C1", "E1", "F1");
            app.AssertKeys(White, "D1", "G1");

            // Playing keeps the marks; only btn_Clear removes them.
            app.Click("btn_Play");
            app.AssertKeys(Selected, "C1", "E1", "F1");
            app.Click("btn_Clear");
            app.AssertKeys(White, "C1", "E1", "F1");

            // Switching multi mode off clears a mark made in it.
            app.Press("C1");
            app.Check("chkBox_Multi", false);
            app.AssertKeys(White, "C1");
        }

        [Fact]
        public void Job5_KeyColours_ApplyCancelAndDefault()
        {
            // The first item under プログラム opens the settings tab at index 1; trackbar changes show
            // at once in the preview box.
            app.On(() => app.Menu(0, 0).PerformClick());
            Assert.Equal(1, app.On(() => app.Get<TabControl>("MainTab").SelectedIndex));
            app.On(() =>
            {
                app.Get<TrackBar>("trb_WhiteR").Value = 200;
                app.Get<TrackBar>("trb_WhiteG").Value = 210;
                app.Get<TrackBar>("trb_WhiteB").Value = 220;
            });
            Color white = Color.FromArgb(200, 210, 220);
            Assert.Equal(white.ToArgb(), app.On(() => app.Get<PictureBox>("picture_White").BackColor).ToArgb());
            app.Click("btn_Ok");
            // Only white changes in the saved line: black, selected and pushed are the form's
            // values from start, not the defaults Job1 wrote.
            Assert.Equal("10 20 30 200 210 220 128 128 128 0 128 0", string.Join(" ", File.ReadAllLines(App.ConfigPath)));
            Assert.Equal(white.ToArgb(), FileHelper.LoadConfig()[1].ToArgb());
            app.AssertKeys(white, "C1", "B2");

            app.On(() => app.Get<TrackBar>("trb_WhiteR").Value = 5);
            // Cancel puts the trackbars back to the last applied values.
            app.Click("btn_Cancel");
            Assert.Equal(200, app.On(() => app.Get<TrackBar>("trb_WhiteR").Value));

            app.Click("btn_Default");
            Assert.Equal(new[] { 0, 255, 128, 128 }, app.On(() => new[] { "trb_BlackR", "trb_WhiteR", "trb_CheckR", "trb_PushG" }.Select(t => app.Get<TrackBar>(t).Value).ToArray()));
        }

        [Fact]
        public void Job5_UnwritableConfig_SaveFailsAndApplyShowsTheErrorBox()
        {
            File.Delete(App.ConfigPath);
            // A directory at the config path makes writing fail; the finally block removes it so
            // the path is free again.
            Directory.CreateDirectory(App.ConfigPath);
            try
            {
                Assert.False(FileHelper.SaveConfig(Color.Black, Color.White, Color.Gray, Color.Green));
                // CloseBox's timer closes the modal error box so PerformClick can return.
                Assert.Equal("エラー", app.CloseBox(() => app.Get<Button>("btn_Ok").PerformClick()));
            }
            finally
            {
                Directory.Delete(App.ConfigPath);
            }
        }

        [Fact]
        public void Job6_Menu_VersionBoxThenExitClosesTheProgram()
        {
            Assert.Equal("バージョン情報", app.CloseBox(() => app.Menu(0, 1).PerformClick()));
            // The exit is queued with BeginInvoke because it ends the UI thread, so the test
            // thread does not wait on it and Join then checks the thread has stopped.
            app.Form.BeginInvoke(new System.Action(() => app.Menu(1).PerformClick()));
            Assert.True(app.UiThread.Join(10000));
            Assert.True(app.Form.IsDisposed);
        }
    }
}
