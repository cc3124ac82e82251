/*
 * Transcodes one input file by running an external ffmpeg process as a BackgroundWorker. The
 * constructor stores the input, output folder, format, optional target size and quality, and wires
 * StartEncoding to DoWork. StartEncoding looks up the encoding setting for format and quality and
 * reads the source's media info. It then builds one argument line (input, optional -s size, codec
 * flags, quoted output path) and hands it to LaunchEncodingProcess. That method reads ffmpeg's
 * stderr, turns each time= value into a percentage of the duration for ReportProgress, and kills
 * the process on cancellation. StartEncoding may also be called directly on the caller's thread.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Diagnostics;
using FFMpegWrapper.Models;
using System.IO;
using System.Windows.Forms;
using FFMpegWrapper.Exceptions;

namespace FFMpegWrapper
{
    class FFMpegWorker : BackgroundWorker
    {
        /// <summary>
        /// Fallback duration used when media info gives none; it only scales the progress
        /// percentage, against the time= values ffmpeg prints.
        /// </summary>
        private const int DEFAULT_DURATION = 240;
        /// <summary>
        /// Fallback frame size used when media info reports a width or height of 0, such as for
        /// audio-only input; it feeds the size calculation.
        /// </summary>
        private const int DEFAULT_INPUT_VIDEO_WIDTH = 752;
        private const int DEFAULT_INPUT_VIDEO_HEIGHT = 423;

        /// <summary>
        /// Captures the digits and dots after "time=" in a stderr line, e.g. "... time=12.50
        /// bitrate=..." yields "12.50".
        /// </summary>
        private static readonly Regex TimePattern = new Regex("^.+time=([\\d\\.]+).+$");

        private readonly string format;
        private readonly FileInfo inputFile;
        private readonly DirectoryInfo outputDirectory;
        private readonly Quality quality;
        /// <summary>
        /// Both target sizes stay 0 when no resolution is given.
        /// </summary>
        private readonly int targetHeight;
        private readonly int targetWidth;

        public FFMpegWorker(FileInfo inputFile, DirectoryInfo outputDirectory,
                            string format, Resolution resolution, Quality quality
            )
        {
            // Both flags must be on, or CancelAsync and ReportProgress throw
            // InvalidOperationException.
            WorkerSupportsCancellation = true;
            DoWork += StartEncoding;
            WorkerReportsProgress = true;
            this.inputFile = inputFile;
            this.outputDirectory = outputDirectory;
            this.format = format;
            if (null != resolution)
            {
                targetWidth = resolution.TargetWidth;
                targetHeight = resolution.TargetHeight;
            }
            this.quality = quality;
        }

        public void StartEncoding(object sender, DoWorkEventArgs e)
        {
            //loading settings
            var setting = FormatStore.getSetting(format, quality);
            // Thrown inside DoWork this surfaces as RunWorkerCompleted's Error; on a direct call
            // it reaches the caller.
            if (null == setting)
            {
                throw new UnsupportedFormatException("不支持的格式或分辨率: ["
                                                     + format + ": " + targetWidth
                                                     + "x" + targetHeight + ", "
                                                     + quality);
            }

            var mediaInfo = fetchMediaInfo(inputFile);
            var duration = mediaInfo.Duration;
            // Keeps the progress divisor positive.
            if (duration <= 0)
            {
                duration = DEFAULT_DURATION;
            }

            //begin to encode
            var cmdLineParam = new StringBuilder();
            //-y: force to replace existing file -i: input ffmpeg params
            cmdLineParam.Append("-y -i \"").Append(inputFile.FullName).Append("\" ");
            // Only video settings get a frame size.
            if (setting.HasVideo)
            {
                /*  如果分辨率的长宽比与原始视频一致，直接用目标长宽即可。
                 *  如果分辨率的长宽比与原始视频不一致，需要缩放
                 *  再处理后才可以得到正确的视频分辨率，还需要考虑加padding。
                 *  缩放方式：将原始视频的长和宽按照1：1的比例投射到边框范围内，
                 *  考虑到像素必须为偶数的情况处理之。
                 */
                AppendPaddingIfNeeded(mediaInfo, targetWidth, targetHeight, cmdLineParam);
            }
            AppendCmdLineParams(setting, cmdLineParam);

            var inputFileName=inputFile.Name;
            var extension = inputFile.Extension;
            // Strips the extension, e.g. "clip.avi" with ".avi" gives "clip".
            var fileNameWithoutExtension = inputFileName.Substring(0, inputFileName.Length-extension.Length);
            string outputFileName;
            if (setting.HasVideo)
            {
                // Quality prints its enum name, e.g. "clip_mp4_640x360_High." followed by the
                // setting's suffix.
                outputFileName = fileNameWithoutExtension + "_" + format + "_"
                                 + targetWidth + "x" + targetHeight
                                 + "_" + quality + "."
                                 + setting.Suffix;
            }
            else
            {
                // Audio output drops size and quality, e.g. "clip_mp3." followed by the suffix.
                outputFileName = fileNameWithoutExtension + "_" + format + "." + setting.Suffix;
            }
            if (!outputDirectory.Exists)
            {
                outputDirectory.Create();
            }
			// Quoting keeps paths with spaces as one argument; the output must come last so every
			// earlier option applies to it.
			cmdLineParam.Append(" \"").Append(outputDirectory.FullName)
				.Append(Path.DirectorySeparatorChar).Append(outputFileName).Append("\"");//append the target file and its  path
            LaunchEncodingProcess(duration, cmdLineParam.ToString());
            // Lets RunWorkerCompleted see Cancelled after the encoder was killed.
            if (CancellationPending) e.Cancel = true;
        }

        /// <summary>
        /// Never returns null, and never returns a zero width or height, so the size ratios in
        /// AppendPaddingIfNeeded cannot divide by zero.
        /// </summary>
        private static MediaInfo fetchMediaInfo(FileInfo file)
        {
            var mediaInfo = MediaInfoUtils.GetMediaInfo(file);
            if (null == mediaInfo)
            {
                mediaInfo = new MediaInfo();
            }

            //不存在视频流则使用默认视频分辨率
            if (0 == mediaInfo.Width)
            {
                mediaInfo.Width = DEFAULT_INPUT_VIDEO_WIDTH;
            }
            if (0 == mediaInfo.Height)
            {
                mediaInfo.Height = DEFAULT_INPUT_VIDEO_HEIGHT;
            }
            return mediaInfo;
        }

        private void LaunchEncodingProcess(int duration, string arguments)
        {
            var encodeProgress = new Process();
            encodeProgress.StartInfo.FileName = Properties.Settings.Default.ffmpeg; //ffmpeg path
            encodeProgress.StartInfo.WorkingDirectory = Properties.Settings.Default.ffmpeg_path;
            encodeProgress.StartInfo.Arguments = arguments;
            // Stream redirection requires UseShellExecute to be false.
            encodeProgress.StartInfo.UseShellExecute = false;
            encodeProgress.StartInfo.CreateNoWindow = true;
            encodeProgress.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            encodeProgress.StartInfo.RedirectStandardError = true; //FFMpeg progress streams in Error
            encodeProgress.Start();
            var readLine = string.Empty;
            try
            {
                // Runs until stderr ends, which happens when ffmpeg exits or is killed.
                while ((readLine = encodeProgress.StandardError.ReadLine()) != null)
                {
                    // Cancellation is only noticed when a new line arrives.
                    if (CancellationPending)
                    {
                        encodeProgress.Kill();
                        break;
                    }
                    if (string.IsNullOrEmpty(readLine))
                    {
                        continue;
                    }
                    var m = TimePattern.Match(readLine);
                    if (!m.Success)
                    {
                        continue;
                    }
                    // The cast truncates and 1 is added, e.g. time=12.7 gives 13; with duration
                    // 240 that reports 13*100/240 = 5%. InvariantCulture keeps "." as the decimal
                    // point in any locale.
                    var current = (int) Convert.ToSingle(m.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture) + 1;
                    // Clamping keeps the reported progress at or below 100.
                    if (current > duration)
                    {
                        current = duration;
                    }
                    int progress = (current*100/duration);
                    ReportProgress(progress);
                }
                encodeProgress.Close();
            }
            catch (Exception)
            {
                // A failure after a cancel, such as killing an encoder that has just exited, ends
                // as the cancel; any other reaches RunWorkerCompleted's Error.
                encodeProgress.Close();
                if (!CancellationPending) throw;
            }
        }

        /// <summary>
        /// Appends only an -s size that fits the source's aspect ratio inside the target box.
        /// needsPad only decides whether the height-fit branch is tried. Example: a 1280x720 source
        /// into 640x640 fails the first test (1137 is not below 640). It passes the second (360
        /// &lt; 640), giving -s 640x360. When both ratios already match, neither branch runs and
        /// the target size is used unchanged.
        /// </summary>
        private static void AppendPaddingIfNeeded(MediaInfo mediaInfo,
            int targetWidth, int targetHeight, StringBuilder cmdLineParam)
        {
            bool needsPad = false;
            var finalWidth = targetWidth;
            var finalHeight = targetHeight;
            // Width-limited case, in integer math, e.g. a 720x1280 source into 640x360 gives
            // 720*360/1280 = 202 < 640, so the result is -s 202x360.
            if (targetWidth > mediaInfo.Width*targetHeight/mediaInfo.Height)
            {
                finalWidth = roundToEvenNumber(1.0*mediaInfo.Width*targetHeight/mediaInfo.Height);
                finalHeight = roundToEvenNumber(targetHeight);
                var paddingOfWidth = (targetWidth - finalWidth)/2;
                if (paddingOfWidth > 0)
                {
                    needsPad = true;
                }
            }
            if (!needsPad && (targetHeight > mediaInfo.Height*targetWidth/mediaInfo.Width))
            {
                finalWidth = roundToEvenNumber(targetWidth);
                finalHeight = roundToEvenNumber(1.0*mediaInfo.Height*targetWidth/mediaInfo.Width);
                var paddingOfHeight = (targetHeight - finalHeight)/2;
                if (paddingOfHeight > 0)
                {
                    needsPad = true;
                }
            }
            cmdLineParam.Append(" -s ").Append(finalWidth)
                .Append("x").Append(finalHeight);
        }

        /// <summary>
        /// Each non-null field adds its ffmpeg flag in this fixed order, after any -s and before
        /// the output path. The video bitrate is given both as -b and as the -bt tolerance. Others
        /// is appended raw.
        /// </summary>
        private static void AppendCmdLineParams(EncodingSetting setting, StringBuilder cmdLineParam)
        {
            if (null != setting.Format)
            {
                cmdLineParam.Append(" -f ").Append(setting.Format);
            }
            if (null != setting.VCodec)
            {
                cmdLineParam.Append(" -vcodec ").Append(setting.VCodec);
            }
            if (null != setting.VBitRate)
            {
                cmdLineParam.Append(" -b ").Append(setting.VBitRate);
                cmdLineParam.Append(" -bt ").Append(setting.VBitRate);
            }
            if (null != setting.ACodec)
            {
                cmdLineParam.Append(" -acodec ").Append(setting.ACodec);
            }
            if (null != setting.ASampleRate)
            {
                cmdLineParam.Append(" -ar ").Append(setting.ASampleRate);
            }
            if (null != setting.ABitRate)
            {
                cmdLineParam.Append(" -ab ").Append(setting.ABitRate);
            }
            if (null != setting.AChannel)
            {
                cmdLineParam.Append(" -ac ").Append(setting.AChannel);
            }
            if (null != setting.FrameRate)
            {
                cmdLineParam.Append(" -r ").Append(setting.FrameRate);
            }
            if (null != setting.Others)
            {
                cmdLineParam.Append(" ").Append(setting.Others);
            }
        }

        /// <summary>
        /// Math.Round rounds halves to even, e.g. 202.5 gives 101.25, then 101 and 202; 203 gives
        /// 101.5, then 102 and 204.
        /// </summary>
        private static int roundToEvenNumber(double number)
        {
            return ((int) Math.Round(number*1.0/2))*2;
        }

        /// <summary>
        /// An odd input rounds to a neighbouring even value, e.g. 361 gives 180.5, then 180 and
        /// 360; 363 gives 181.5, then 182 and 364.
        /// </summary>
        private static int roundToEvenNumber(int number)
        {
            return ((int) Math.Round(number*1.0/2))*2;
        }
    }
}
