/*
 * Entry point. It hides the console window, then either converts the file named by the first
 * argument to mp3 on the console, or starts the ConvertForm window.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace FFMpegWrapper
{
    class Program
    {
        const int SW_HIDE = 0;
        const int SW_SHOW = 5;

        [DllImport("user32.dll")]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {

            //隐藏命令窗口
            System.String fileName = "file:///";
            fileName += System.Reflection.Assembly.GetExecutingAssembly().Location;
            fileName = fileName.Replace('\\', '/');
            Console.WriteLine(fileName);

            // Looks for a top-level window titled with the assembly path, first as a file URL with
            // forward slashes, then as the plain path; the window is hidden only if one is found.
            IntPtr parent = FindWindow(null, fileName);
            if (parent == IntPtr.Zero)
            {
                fileName = System.Reflection.Assembly.GetExecutingAssembly().Location;
                Console.WriteLine(fileName);
                parent = FindWindow(null, fileName);
            }
            if (parent != IntPtr.Zero)
                ShowWindow(parent, SW_HIDE);

            //convert the given file to mp3 without the ui
            if (args.Length > 0) { cli(args); return; }

            //startup the ui
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ConvertForm());
        }

        /// <summary>
        /// Converts the file args[0] to mp3 beside it with no resolution, printing its progress;
        /// args must hold at least one item.
        /// </summary>
        static void cli(string[] args)
        {
            var input=args[0];
            var inputFile = new System.IO.FileInfo(input);
            var worker = new FFMpegWorker(inputFile, inputFile.Directory, "mp3", null, Models.Quality.High);
            // The worker already reports a percentage, so 100 is the upper bound, and
            // ShowEncodingProgress gives back the same value, e.g. 37*100/100 = 37.
            worker.ProgressChanged += (sender, e) => ShowEncodingProgress(sender, new EncodingProgressArgs(e.ProgressPercentage, 100));
            // Runs synchronously on this thread instead of through RunWorkerAsync, so the call
            // returns when ffmpeg exits. e is null, which is only touched if cancellation is
            // pending, and nothing here requests it.
            worker.StartEncoding(worker, null);
        }

        private static void ShowEncodingProgress(object sender, EncodingProgressArgs eventArgs)
        {
            int current = eventArgs.Current;
            int upperBound = eventArgs.UpperBound;
            int progress = current * 100 / upperBound;
            // Progress goes to stderr as lines such as "37%".
            Console.Error.WriteLine("" + progress + "%");
        }

    }
}
