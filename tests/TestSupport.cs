using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FFMpegWrapper.Properties;
using Xunit;

// The window tests share WinForms' message loop, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FFMpegWrapper.Tests
{
    static class TestSupport
    {
        public static readonly string RepoRoot = FindRepoRoot();

        private static string FindRepoRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs")))
            {
                dir = dir.Parent;
            }
            return dir.FullName;
        }

        /// <summary>
        /// Points the settings at the stand-ins, from the repo root, as the program's App.config does.
        /// </summary>
        public static void UseStubs()
        {
            Directory.SetCurrentDirectory(RepoRoot);
            Settings.Default["ffmpeg"] = "stubs/ffmpeg";
            Settings.Default["ffmpeg_path"] = "stubs";
            Settings.Default["mediainfo"] = "stubs/mediainfo";
            Settings.Default["mediainfo_path"] = "stubs";
        }

        public static DirectoryInfo NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ffmpegwrapper-" + Guid.NewGuid().ToString("N")));
        }

        /// <summary>
        /// Makes a test clip with a picture of the given size and a tone, as an mpeg4 avi.
        /// </summary>
        public static FileInfo MakeClip(DirectoryInfo folder, int width, int height, int seconds)
        {
            var clip = new FileInfo(Path.Combine(folder.FullName, "clip.avi"));
            Run("/usr/bin/ffmpeg", "-v error -y -f lavfi -i testsrc=size=" + width + "x" + height
                + ":rate=25 -f lavfi -i sine=frequency=440 -t " + seconds + " \"" + clip.FullName + "\"");
            return clip;
        }

        public static string Run(string program, string arguments)
        {
            var process = Process.Start(new ProcessStartInfo(program, arguments)
            {
                UseShellExecute = false,
                RedirectStandardError = true
            });
            var error = process.StandardError.ReadToEndAsync();
            var exited = process.WaitForExit(120000);
            if (!exited) process.Kill();
            Assert.True(exited && process.ExitCode == 0, program + " " + arguments + ": " + error.Result);
            return error.Result;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Shows the form and runs each step once the one before has ended (the convert button is
        /// enabled again and no message box is open), then closes it. Message boxes are closed as
        /// they open; their texts are returned.
        /// </summary>
        public static List<string> Drive(ConvertForm form, params Action[] steps)
        {
            var messages = new List<string>();
            var convert = Find<Button>(form, "btnConvert");
            var next = 0;
            var busy = false;
            Exception failure = null;
            var deadline = DateTime.Now.AddMinutes(3);
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                var others = Application.OpenForms.Cast<Form>().Where(f => f != form).ToList();
                foreach (var other in others)
                {
                    // Mono's message box keeps its text in this field; its caption is the form's Text.
                    var text = other.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    messages.Add(text == null ? other.Text : (string)text.GetValue(other));
                    other.Close();
                }
                if (others.Count > 0 || busy || !convert.Enabled)
                {
                    if (DateTime.Now > deadline) form.Close();
                    return;
                }
                if (next == steps.Length)
                {
                    timer.Stop();
                    form.Close();
                    return;
                }
                var step = steps[next++];
                busy = true;
                form.BeginInvoke((Action)(() =>
                {
                    try { step(); }
                    catch (Exception ex) { failure = failure ?? ex; }
                    finally { busy = false; }
                }));
            };
            form.Shown += (sender, e) => timer.Start();
            Application.Run(form);
            timer.Dispose();
            if (failure != null) throw new Exception("a step failed", failure);
            Assert.True(next == steps.Length && DateTime.Now <= deadline, "the form did not run all its steps in time");
            return messages;
        }
    }
}
