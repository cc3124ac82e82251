using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FFMpegWrapper.Models;
using Xunit;

namespace FFMpegWrapper.Tests
{
    public class ConvertFormTests
    {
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
                Assert.Equal(new[] { "flv", "apple", "psp", "h3gp", "l3gp", "mp4", "h264", "avi", "mp3" }, tags);
            }
        }

        [Fact]
        public void FormatFillsItsSizesAndQualitiesWithTheDefaultsChecked()
        {
            using (var form = new ConvertForm())
            {
                form.Show();
                TestSupport.Find<RadioButton>(form, "rdbFormat6").Checked = true;

                var sizes = VisibleButtons(form, "gbxResolutions");
                var resolutions = FormatStore.GetFormatResolutions("mp4");
                Assert.Equal(resolutions.Values.Select(r => r.ToString()), sizes.Select(b => b.Text));
                Assert.Equal(sizes[resolutions.DefaultIndex], sizes.Single(b => b.Checked));

                var qualityButtons = VisibleButtons(form, "gbxQualities");
                var qualities = FormatStore.GetFormatQualities("mp4");
                Assert.Equal(qualities.Values.Select(q => EnumUtils.GetDescription(q)), qualityButtons.Select(b => b.Text));
                Assert.Equal(qualityButtons[qualities.DefaultIndex], qualityButtons.Single(b => b.Checked));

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
            File.WriteAllText(clip.FullName, "");
            using (var form = new ConvertForm())
            {
                var source = TestSupport.Find<TextBox>(form, "txtSrcFile");
                var output = TestSupport.Find<TextBox>(form, "txtDestDir");
                var convert = TestSupport.Find<Button>(form, "btnConvert");
                var messages = TestSupport.Drive(form,
                    () => { source.Text = clip.FullName + ".missing"; output.Focus(); },
                    () => Assert.Equal("", source.Text),
                    () => { output.Focus(); output.Text = folder.FullName + "/missing"; source.Focus(); },
                    () => Assert.Equal("", output.Text),
                    () =>
                    {
                        source.Text = clip.FullName;
                        TestSupport.Find<RadioButton>(form, "rdbFormat6").Checked = true;
                        TestSupport.Find<RadioButton>(form, "rdbResolutionManual").Checked = true;
                        TestSupport.Find<TextBox>(form, "txtWidth").Text = "wide";
                        convert.PerformClick();
                    });
                Assert.Equal(new[] { "输入的视频源文件不存在", "选择的输出目录不存在", "指定的视频分辨率不正确" }, messages);
            }
            Assert.Single(folder.GetFiles());
        }
    }
}
