/*
 * Runs FFMpegWorker directly, without a form, and checks output names, sizes fitted to the source
 * aspect, progress reports and cancellation, plus the media info parsing in MediaInfoUtils. Each
 * test calls UseStubs and makes a clip in a fresh temp folder. The Convert helper calls
 * StartEncoding on the test thread, so its progress list is complete when it returns.
 */
using System.Collections.Generic;
using System.IO;
using FFMpegWrapper.Models;
using FFMpegWrapper.Properties;
using Xunit;

namespace FFMpegWrapper.Tests
{
    public class FFMpegWorkerTests
    {
        /// <summary>
        /// Runs the worker to the end on this thread, as Program.cli does, and returns its progress.
        /// </summary>
        private static List<int> Convert(FileInfo clip, DirectoryInfo output, string format, Resolution resolution, Quality quality)
        {
            var worker = new FFMpegWorker(clip, output, format, resolution, quality);
            var progress = new List<int>();
            // Every reported percentage is kept, and the tests check that the last one is 100.
            worker.ProgressChanged += (sender, e) => progress.Add(e.ProgressPercentage);
            worker.StartEncoding(worker, null);
            return progress;
        }

        [Fact]
        public void VideoIsNamedAndFittedToTheSourceAspect()
        {
            TestSupport.UseStubs();
            var folder = TestSupport.NewFolder();
            var wide = TestSupport.MakeClip(folder, 640, 360, 6);
            // The out folder is not created here, yet the output is then read from inside it.
            var output = new DirectoryInfo(Path.Combine(folder.FullName, "out"));

            // 640x360 is 16:9. Fitting it into 640x480 keeps the width and gives 640 × 9 / 16 =
            // 360 for the height, while the file name keeps the requested 640x480.
            var progress = Convert(wide, output, "mp4", new Resolution { TargetWidth = 640, TargetHeight = 480 }, Quality.Medium);
            Assert.Equal(100, progress[progress.Count - 1]);
            var info = MediaInfoUtils.GetMediaInfo(new FileInfo(Path.Combine(output.FullName, "clip_mp4_640x480_Medium.mp4")));
            Assert.Equal(640, info.Width);
            Assert.Equal(360, info.Height);

            // MakeClip reuses the name clip.avi, so this 4:3 clip replaces the first one.
            var square = TestSupport.MakeClip(folder, 320, 240, 2);
            // Into 480x320 the height limits the size: 320 × 4 / 3 = 426.67, which is cut down to
            // 426.
            Convert(square, output, "avi", new Resolution { TargetWidth = 480, TargetHeight = 320 }, Quality.Low);
            info = MediaInfoUtils.GetMediaInfo(new FileInfo(Path.Combine(output.FullName, "clip_avi_480x320_Low.avi")));
            Assert.Equal(426, info.Width);
            Assert.Equal(320, info.Height);
        }

        [Fact]
        public void Mp3HasNoSizeInItsName()
        {
            TestSupport.UseStubs();
            var folder = TestSupport.NewFolder();
            var clip = TestSupport.MakeClip(folder, 320, 240, 3);

            // No resolution is passed for mp3, and the name drops both size and quality.
            var progress = Convert(clip, folder, "mp3", null, Quality.High);
            Assert.Equal(100, progress[progress.Count - 1]);
            Assert.True(File.Exists(Path.Combine(folder.FullName, "clip_mp3.mp3")));
        }

        [Fact]
        public void CancelStopsTheEncoder()
        {
            TestSupport.UseStubs();
            var folder = TestSupport.NewFolder();
            var clip = TestSupport.MakeClip(folder, 640, 360, 75);
            var worker = new FFMpegWorker(clip, folder, "h264", new Resolution { TargetWidth = 640, TargetHeight = 480 }, Quality.High);
            var progress = new List<int>();
            // CancelAsync is called on the first progress report, so the run must end before it
            // reaches 100.
            worker.ProgressChanged += (sender, e) => { progress.Add(e.ProgressPercentage); worker.CancelAsync(); };

            worker.StartEncoding(worker, new System.ComponentModel.DoWorkEventArgs(null));
            Assert.NotEmpty(progress);
            Assert.True(progress[progress.Count - 1] < 100);
        }

        [Fact]
        public void ProbeReadsDurationSizeAndRatio()
        {
            TestSupport.UseStubs();
            var folder = TestSupport.NewFolder();
            var info = MediaInfoUtils.GetMediaInfo(TestSupport.MakeClip(folder, 640, 360, 75));
            // 75 seconds matches the length MakeClip was given.
            Assert.Equal(75, info.Duration);
            Assert.Equal(640, info.Width);
            Assert.Equal(360, info.Height);
            Assert.Equal("16:9", info.DisplayRatio);
            Assert.True(info.BitRate > 0);

            Assert.Null(MediaInfoUtils.GetMediaInfo(new FileInfo(Path.Combine(folder.FullName, "missing.avi"))));

            // A bit rate with a decimal part, as the inspection tool writes for some streams.
            var probe = Path.Combine(folder.FullName, "probe");
            // Here 1mn 15s is 75 seconds, and the bit rate uses a space as a thousands separator.
            File.WriteAllText(probe, "#!/bin/sh\nprintf 'Video\\nDuration : 1mn 15s\\nWidth : 640 pixels\\nHeight : 360 pixels\\nBit rate : 1 234.5 Kbps\\n'\n");
            TestSupport.Run("chmod", "+x \"" + probe + "\"");
            Settings.Default["mediainfo"] = probe;
            // The script itself is passed as the media file because the path must exist. The space
            // and the .5 are dropped, which leaves 1234.
            Assert.Equal(1234, MediaInfoUtils.GetMediaInfo(new FileInfo(probe)).BitRate);
        }
    }
}
