/*
 * Runs an external media-inspection program on one file and turns its text report into a MediaInfo
 * object. GetMediaInfo starts the program named in settings with the file path as its only
 * argument, and each report line is passed to a new MediaInfoContainer through the process's
 * OutputDataReceived event. The container fills its fields as matching lines arrive, and Output
 * reads them once the process has exited. The result is null unless a video section with a
 * duration, width, height and bit rate was found.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FFMpegWrapper.Models;
using FFMpegWrapper.Properties;

namespace FFMpegWrapper
{
    public class MediaInfoUtils
    {
        /// <summary>
        /// Blocks until the program exits, then returns the parsed values or null.
        /// </summary>
        public static MediaInfo GetMediaInfo(FileInfo inputFile)
        {
            // The path is wrapped in double quotes so that a path with spaces reaches the program
            // as one argument. Redirecting standard output to read it line by line requires
            // UseShellExecute to be false.
            var proc = new Process
                           {
                               StartInfo =
                                   {
                                       FileName = Settings.Default.mediainfo,
                                       WorkingDirectory = Settings.Default.mediainfo_path,
                                       Arguments = "\"" + inputFile.FullName + "\"",
                                       UseShellExecute = false,
                                       RedirectStandardOutput = true
                                   }
                           };

            var outputHandler = new MediaInfoContainer();

            proc.OutputDataReceived += outputHandler.OutputHandler;

            proc.Start();
            proc.BeginOutputReadLine();
            // The parameterless WaitForExit also waits for the asynchronous output reads to reach
            // end of stream, so every line has been handled before Output reads the fields.
            proc.WaitForExit();
            proc.Close();

            return outputHandler.Output();
        }

        #region Nested type: MediaInfoContainer

        /// <summary>
        /// Holds the parsing state for one run. Each value has a has-flag, so only the first
        /// matching line sets it. No value is taken until a line that is just "Video" has been
        /// seen, which skips matching lines in sections before it.
        /// </summary>
        private class MediaInfoContainer
        {
            /// <summary>
            /// Matches lines like "Duration : 1mn 30s". A duration written in any other form never
            /// matches, which leaves the duration missing and makes Output return null.
            /// </summary>
            private static readonly Regex DurationPattern =
                new Regex(
                    @"^\s*Duration\s*:\s*([\d]+)mn\s+([\d]+)s\s*$",
                    RegexOptions.IgnoreCase);

            private static readonly Regex WidthPattern =
                new Regex(
                    @"^\s*Width\s*:\s*([\d]+)\s*pixels\s*$",
                    RegexOptions.IgnoreCase);

            private static readonly Regex HeightPattern =
                new Regex(
                    @"^\s*Height\s*:\s*([\d]+)\s*pixels\s*$",
                    RegexOptions.IgnoreCase);

            /// <summary>
            /// Captures digits, spaces and dots, so a grouped value like "1 200 Kbps" still
            /// matches.
            /// </summary>
            private static readonly Regex BitRatePattern =
                new Regex(
                    @"^\s*Bit rate\s*:\s*([\d\s\.]+)\s*Kbps\s*$",
                    RegexOptions.IgnoreCase);

            /// <summary>
            /// Captures either a colon form such as "16:9" or a plain decimal such as "1.778".
            /// Unlike the other patterns, this one is case-sensitive.
            /// </summary>
            private static readonly Regex DisplayRatioPattern =
                new Regex(
                    @"^\s*Display aspect ratio\s*:\s*([\d:\.\s]+)\s*$");

            private static readonly Regex VideoSectionPattern =
                new Regex(
                    @"^\s*Video\s*$");

            private int bitRate;
            private int duration;
            /// <summary>
            /// Starts as "4:3", so a video with no ratio line, or with one that cannot be read,
            /// still reports "4:3".
            /// </summary>
            private string displayRatio = "4:3";
            private bool hasBitRate;
            private bool hasDuration;
            private bool hasHeight;
            private bool hasVideo;
            private bool hasWidth;
            private bool hasDisplayRatio;
            private int height;
            private int width;

            public void OutputHandler(object sendingProcess, DataReceivedEventArgs outLine)
            {
                // The event also fires with null Data when the stream ends. Blank lines are
                // skipped as well.
                if (String.IsNullOrEmpty(outLine.Data))
                {
                    return;
                }

                string line = outLine.Data;

                //hasVideo
                if (!hasVideo)
                {
                    // Once set, hasVideo stays true. The same line is then also tried against the
                    // value patterns below.
                    Match m = VideoSectionPattern.Match(line);
                    if (m.Success)
                    {
                        hasVideo = true;
                    }
                }

                //duration
                if (hasVideo && !hasDuration)
                {
                    Match m = DurationPattern.Match(line);
                    if (m.Success)
                    {
                        string minutesText = m.Groups[1].Value;
                        string secondsText = m.Groups[2].Value;

                        // Example: "1mn 30s" gives 1*60 + 30 = 90 seconds.
                        duration = Convert.ToInt32(minutesText)*60 + Convert.ToInt32(secondsText);
                        hasDuration = true;
                    }
                }

                //width
                if (hasVideo && !hasWidth)
                {
                    Match m = WidthPattern.Match(line);
                    if (m.Success)
                    {
                        width = Convert.ToInt32(m.Groups[1].Value);
                        hasWidth = true;
                    }
                }

                //height
                if (hasVideo && !hasHeight)
                {
                    Match m = HeightPattern.Match(line);
                    if (m.Success)
                    {
                        height = Convert.ToInt32(m.Groups[1].Value);
                        hasHeight = true;
                    }
                }

                //bitrate
                if (hasVideo && !hasBitRate)
                {
                    Match m = BitRatePattern.Match(line);
                    if (m.Success)
                    {
                        // "1 200" becomes 1200. A decimal value such as "1 234.5" is cut to 1234.
                        string value = m.Groups[1].Value.Replace(" ", "");
                        bitRate = (int) Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
                        hasBitRate = true;
                    }
                }

                //displayratio
                if (hasVideo && !hasDisplayRatio)
                {
                    Match m = DisplayRatioPattern.Match(line);
                    if (m.Success)
                    {
                        string displayRatioString = m.Groups[1].Value;
                        if (displayRatioString.Contains(":"))
                        {
                            string[] tokens = displayRatioString.Split(':');
                            // Text with more than one colon splits into more than two tokens and
                            // falls back to "4:3".
                            if (tokens.Length != 2)
                            {
                                displayRatio = "4:3";
                            }
                            else
                            {
                                try
                                {
                                    // A decimal part such as "1.85:1" makes Convert.ToInt32 throw,
                                    // so that form falls back to "4:3" through the catch.
                                    int x = Convert.ToInt32(tokens[0].Trim());
                                    int y = Convert.ToInt32(tokens[1].Trim());
                                    if (y == 0)
                                    {
                                        displayRatio = "4:3";
                                    }
                                    else
                                    {
                                        // Example: "16:9" gives 16/9 ≈ 1.7778, which
                                        // CalculateRatio maps to "16:9".
                                        double ratioDouble = ((1.0*x)/y);
                                        displayRatio = CalculateRatio(ratioDouble);
                                    }
                                }
                                catch (Exception)
                                {
                                    displayRatio = "4:3";
                                }
                            }
                        }
                        else
                        {
                            try
                            {
                                // The invariant culture makes the dot the decimal separator
                                // whatever the machine's locale.
                                var ratioDouble = Convert.ToDouble(displayRatioString, System.Globalization.CultureInfo.InvariantCulture);
                                displayRatio = CalculateRatio(ratioDouble);
                            }
                            catch (Exception)
                            {
                                displayRatio = "4:3";
                            }
                        }

                        // This flag is set even after a fallback, so a later ratio line in the
                        // section cannot replace the value.
                        hasDisplayRatio = true;
                    }
                }
            }

            /// <summary>
            /// Snaps any ratio to the nearer of 4:3 (1.333) and 16:9 (1.778), clamping values
            /// outside that span. The switch point is about 1.5555: 1.5 gives "4:3" (0.167 vs 0.278
            /// away), 1.6 gives "16:9" (0.267 vs 0.178), and an exact tie goes to "16:9".
            /// </summary>
            private static string CalculateRatio(double ratioDouble)
            {
                if (ratioDouble<=1.333)
                {
                    return "4:3";
                }
                if (ratioDouble>=1.778)
                {
                    return "16:9";
                }
                return ratioDouble-1.333 < 1.778-ratioDouble ? "4:3" : "16:9";
            }

            /// <summary>
            /// Call this only after the process has exited. A missing display ratio does not block
            /// a result; it keeps its default instead.
            /// </summary>
            public MediaInfo Output()
            {
                if (!hasVideo)
                {
                    return null;
                }

                if (hasDuration && hasWidth && hasHeight && hasBitRate)
                {
                    return new MediaInfo
                               {
                                   Duration = duration,
                                   Width = width,
                                   Height = height,
                                   BitRate = bitRate,
                                   DisplayRatio = displayRatio
                               };
                }
                return null;
            }
        }

        #endregion
    }
}
