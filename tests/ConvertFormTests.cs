/*
 * Drives ConvertForm through TestSupport. Each test builds a form, sets controls found by name,
 * clicks btnConvert, and then checks the message box texts that TestSupport.Drive collects and the
 * files written. The format radio buttons rdbFormat1 to rdbFormat9 are picked by number, and each
 * one's Tag is its format key: 6 is mp4, 7 is h264, 8 is avi and 9 is mp3. Tests that encode first
 * call UseStubs and make a clip in a fresh temp folder. RecordOpenedFolders puts a script named
 * explorer.exe on PATH to see whether the output folder gets opened.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FFMpegWrapper.Models;
using FFMpegWrapper.Properties;
using Xunit;

namespace FFMpegWrapper.Tests
{
    public class ConvertFormTests
    {
        /// <summary>
        /// Returns the visible radio buttons of the named group box, without the manual-size
        /// option, sorted by control name. The tests compare this order with the order FormatStore
        /// gives, so they rely on the names sorting the same way.
        /// </summary>
        private static RadioButton[] VisibleButtons(ConvertForm form, string groupBox)
        {
            return TestSupport.Find<GroupBox>(form, groupBox).Controls.OfType<RadioButton>()
                .Where(b => b.Visible && b.Name != "rdbResolutionManual").OrderBy(b => b.Name).ToArray();
        }

        [Fact]
        public void WindowOffersTheNineFormats()
        {
            using (var form = new ConvertForm())
            {
                var tags = Enumerable.Range(1, 9)
                    .Select(i => (string)TestSupport.Find<RadioButton>(form, "rdbFormat" + i).Tag);
                // The tags are listed in the order of the buttons' number suffixes.
                Assert.Equal(new[] { "flv", "apple", "psp", "h3gp", "l3gp", "mp4", "h264", "avi", "mp3" }, tags);
            }
        }

        [Fact]
        public void FormatFillsItsSizesAndQualitiesWithTheDefaultsChecked()
        {
            using (var form = new ConvertForm())
            {
                // The form is shown first because a control's Visible reads false while its form
                // is hidden, which would make VisibleButtons return nothing.
                form.Show();
                TestSupport.Find<RadioButton>(form, "rdbFormat6").Checked = true;

                var sizes = VisibleButtons(form, "gbxResolutions");
                var resolutions = FormatStore.GetFormatResolutions("mp4");
                // Each size button's text is its Resolution's ToString, in store order, and only
                // the button at DefaultIndex is checked.
                Assert.Equal(resolutions.Values.Select(r => r.ToString()), sizes.Select(b => b.Text));
                Assert.Equal(sizes[resolutions.DefaultIndex], sizes.Single(b => b.Checked));

                var qualityButtons = VisibleButtons(form, "gbxQualities");
                var qualities = FormatStore.GetFormatQualities("mp4");
                // Quality buttons show each enum value's description rather than its name.
                Assert.Equal(qualities.Values.Select(q => EnumUtils.GetDescription(q)), qualityButtons.Select(b => b.Text));
                Assert.Equal(qualityButtons[qualities.DefaultIndex], qualityButtons.Single(b => b.Checked));

                // Switching to mp3 hides every size choice, the manual option and its width box.
                TestSupport.Find<RadioButton>(form, "rdbFormat9").Checked = true;
                Assert.Empty(VisibleButtons(form, "gbxResolutions"));
                Assert.False(TestSupport.Find<RadioButton>(form, "rdbResolutionManual").Visible);
                Assert.False(TestSupport.Find<TextBox>(form, "txtWidth").Visible);
            }
        }

        [Fact]
        public void BadInputsAreRefusedWithAMessage()
        {
            TestSupport.UseStubs();
            var folder = TestSupport.NewFolder();
            var clip = new FileInfo(Path.Combine(folder.FullName, "clip.avi"));
            // An empty file is enough, because the source check only needs the path to exist and
            // the last step is refused on its size; the final assert shows no output appears
            // beside it.
            File.WriteAllText(clip.FullName, "");
            using (var form = new ConvertForm())
            {
                var source = TestSupport.Find<TextBox>(form, "txtSrcFile");
                var output = TestSupport.Find<TextBox>(form, "txtDestDir");
                var convert = TestSupport.Find<Button>(form, "btnConvert");
                // Moving focus away from a text box triggers its check, and a missing file or
                // folder empties the box and shows a message. Drive closes and records each
                // message box before starting the next step, so the assertion steps see the state
                // left after it.
                var messages = TestSupport.Drive(form,
                    () => { source.Text = clip.FullName + ".missing"; output.Focus(); },
                    () => Assert.Equal("", source.Text),
                    () => { output.Focus(); output.Text = folder.FullName + "/missing"; source.Focus(); },
                    () => Assert.Equal("", output.Text),
                    () =>
                    {
                        // The source and the mp4 format are valid here, so the only fault left is
                        // the non-numeric manual width, which is refused when Convert is clicked.
                        source.Text = clip.FullName;
                        TestSupport.Find<RadioButton>(form, "rdbFormat6").Checked = true;
                        TestSupport.Find<RadioButton>(form, "rdbResolutionManual").Checked = true;
                        TestSupport.Find<TextBox>(form, "txtWidth").Text = "wide";
                        convert.PerformClick();
                    });
                // In order, the three texts say that the source file does not exist, that the
                // output folder does not exist and that the resolution is not correct.
                Assert.Equal(new[] { "输入的视频源文件不存在", "选择的输出目录不存在", "指定的视频分辨率不正确" }, messages);
            }
            // Only the empty clip remains in the folder, so no conversion wrote anything.
            Assert.Single(folder.GetFiles());
        }
    
        /// <summary>
        /// Puts an explorer.exe of the test's own first on PATH, recording the folders it is given.
        /// </summary>
        private static FileInfo RecordOpenedFolders(DirectoryInfo folder)
        {
            var bin = folder.CreateSubdirectory("bin");
            var record = new FileInfo(Path.Combine(folder.FullName, "opened.txt"));
            var explorer = Path.Combine(bin.FullName, "explorer.exe");
            // The script appends its first argument and a newline to opened.txt, so the record
            // file exists only if something launched explorer.exe.
            File.WriteAllText(explorer, "#!/bin/sh\necho \"$1\" >> \"" + record.FullName + "\"\n");
            // The execute bit is needed because File.WriteAllText creates a plain, non-executable
            // file.
            TestSupport.Run("chmod", "+x \"" + explorer + "\"");
            // The bin folder goes before the rest of PATH, joined with the Unix colon separator,
            // so this script is found first; the change holds for the rest of the test process.
            Environment.SetEnvironmentVariable("PATH", bin.FullName + ":" + Environment.GetEnvironmentVariable("PATH"));
            return record;
        }

        [Fact]
        public void ConvertWritesTheFileAndHonoursASecondManualSize()
        {
            TestSupport.UseStubs();
            var folder = TestSupport.NewFolder();
            // MakeClip always writes clip.avi, which gives the clip_ prefix of the expected output
            // names.
            var clip = TestSupport.MakeClip(folder, 640, 360, 4);
            var output = folder.CreateSubdirectory("out");
            var opened = RecordOpenedFolders(folder);
            using (var form = new ConvertForm())
            {
                var convert = TestSupport.Find<Button>(form, "btnConvert");
                var width = TestSupport.Find<TextBox>(form, "txtWidth");
                var height = TestSupport.Find<TextBox>(form, "txtHeight");
                var messages = TestSupport.Drive(form,
                    () =>
                    {
                        TestSupport.Find<TextBox>(form, "txtSrcFile").Text = clip.FullName;
                        TestSupport.Find<TextBox>(form, "txtDestDir").Text = output.FullName;
                        // Unchecked so that finishing does not open the folder, which the last
                        // assert confirms by finding no record file.
                        TestSupport.Find<CheckBox>(form, "chkOpenDirOnFinish").Checked = false;
                        TestSupport.Find<RadioButton>(form, "rdbFormat8").Checked = true;
                        TestSupport.Find<RadioButton>(form, "rdbResolutionManual").Checked = true;
                        width.Text = "320"; height.Text = "180";
                        convert.PerformClick();
                    },
                    () => { width.Text = "160"; height.Text = "90"; convert.PerformClick(); });
                // 视频转码已经完成 means the conversion has finished, and one is expected per run.
                Assert.Equal(new[] { "视频转码已经完成", "视频转码已经完成" }, messages);
            }
            // Names follow source_format_WxH_quality.ext with the typed size. Medium is the
            // quality the form leaves checked for avi, since the test never picks one.
            Assert.True(File.Exists(Path.Combine(output.FullName, "clip_avi_320x180_Medium.avi")));
            Assert.True(File.Exists(Path.Combine(output.FullName, "clip_avi_160x90_Medium.avi")));
            Assert.False(opened.Exists);
        }

        [Fact]
        public void FailureAndCancelShowNoCompletionMessage()
        {
            TestSupport.UseStubs();
            var folder = TestSupport.NewFolder();
            // Seventy-five seconds keeps the encoder busy long enough for the cancel to land
            // mid-run.
            var clip = TestSupport.MakeClip(folder, 640, 360, 75);
            using (var form = new ConvertForm())
            {
                var convert = TestSupport.Find<Button>(form, "btnConvert");
                BackgroundWorker worker = null;
                var messages = TestSupport.Drive(form,
                    () =>
                    {
                        TestSupport.Find<TextBox>(form, "txtSrcFile").Text = clip.FullName;
                        TestSupport.Find<CheckBox>(form, "chkOpenDirOnFinish").Checked = false;
                        TestSupport.Find<RadioButton>(form, "rdbFormat7").Checked = true;
                        // Pointing the ffmpeg setting at a path with no program makes this first
                        // conversion fail, and that failure gives the one expected message.
                        Settings.Default["ffmpeg"] = "stubs/missing-encoder";
                        convert.PerformClick();
                    },
                    () =>
                    {
                        Settings.Default["ffmpeg"] = "stubs/ffmpeg";
                        convert.PerformClick();
                        // The private _worker field is read after the click. Progress events are
                        // posted to the UI thread and only arrive after this step returns, so the
                        // handler added next misses none of them.
                        worker = (BackgroundWorker)typeof(ConvertForm).GetField("_worker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                        // Cancel is clicked only while Convert is disabled, that is while the run
                        // is going, so progress events after the cancel do nothing.
                        worker.ProgressChanged += (sender, e) => { if (!convert.Enabled) TestSupport.Find<Button>(form, "btnCancel").PerformClick(); };
                    },
                    () => { while (worker.IsBusy) { Application.DoEvents(); Thread.Sleep(50); } });
                // Only the failure message from the first step is expected; the cancelled run must
                // show nothing, least of all the completion text.
                Assert.Single(messages);
                Assert.NotEqual("视频转码已经完成", messages[0]);
            }
        }

        [Fact]
        public void OutputFolderOpensWhenDone()
        {
            TestSupport.UseStubs();
            var folder = TestSupport.NewFolder();
            var clip = TestSupport.MakeClip(folder, 320, 240, 2);
            var opened = RecordOpenedFolders(folder);
            using (var form = new ConvertForm())
            {
                // No output folder is given, so the mp3 is written beside the clip.
                // chkOpenDirOnFinish is left as the form sets it, and the folder is expected to
                // open.
                TestSupport.Drive(form, () =>
                {
                    TestSupport.Find<TextBox>(form, "txtSrcFile").Text = clip.FullName;
                    TestSupport.Find<RadioButton>(form, "rdbFormat9").Checked = true;
                    TestSupport.Find<Button>(form, "btnConvert").PerformClick();
                });
            }
            Assert.True(File.Exists(Path.Combine(folder.FullName, "clip_mp3.mp3")));
            // explorer.exe runs as its own process and may write after the form closes, so the
            // record is polled up to 50 times at 100 ms, five seconds in all.
            for (var i = 0; i < 50 && !File.Exists(opened.FullName); i++) System.Threading.Thread.Sleep(100);
            // The script must have been called once, with the output folder as its argument.
            Assert.Equal(folder.FullName + "\n", File.ReadAllText(opened.FullName));
        }
    }
}
