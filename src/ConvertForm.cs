/*
 * Drives a form that converts one source file into a chosen format. The user picks a file, an
 * output folder and a format, plus a resolution and a quality where the format offers them, and a
 * background worker runs the conversion. Picking a format asks FormatStore for that format's
 * resolution and quality lists and relabels the radio buttons. Each option is stored in its
 * button's Tag, so the selection handlers can copy it into _resolution and _quality.
 * btnConvert_Click checks the inputs in turn, builds an FFMpegWorker from the stored fields and
 * starts it; progress and completion events then drive the progress bar and restore the Convert
 * button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using FFMpegWrapper.Models;

namespace FFMpegWrapper
{
    public partial class ConvertForm : Form
    {
        /// <summary>
        /// Set by validateSrcFileInput. It is null until a name passes the existence check and goes
        /// back to null whenever a name fails.
        /// </summary>
        private FileInfo _inputFile;
        /// <summary>
        /// Null when the box is empty or names no existing folder. For an empty box,
        /// btnConvert_Click puts the source file's folder here instead.
        /// </summary>
        private DirectoryInfo _outputDir;
        /// <summary>
        /// Null while 自设大小 is checked or before any preset is picked; validateResolution then
        /// builds it from the width and height boxes.
        /// </summary>
        private Resolution _resolution;
        private Quality _quality;
        /// <summary>
        /// True from the start of a run until Cancel is clicked. Cancel only calls the worker while
        /// this is set.
        /// </summary>
        private bool encoding;
        /// <summary>
        /// A new worker is created for each conversion, and Cancel acts on the most recent one.
        /// </summary>
        private FFMpegWorker _worker;

        // 存储选用的视频输出格式
        private String _format = "";

        public ConvertForm()
        {
            // InitializeComponent must run first, because InitEventListeners walks the controls it
            // creates.
            InitializeComponent();
            InitEventListeners();
        }

        /// <summary>
        /// 初始化所有按钮的监听器
        /// </summary>
        private void InitEventListeners()
        {
            // Keyed by Name, so the buttons come out in name order, with rdbResolution1 to 4
            // before rdbResolutionManual. A repeated name would make Add throw.
            SortedList<string, RadioButton> btns = new SortedList<string, RadioButton>();

            // 遍历找出所有控制按钮
            foreach (Control c in Controls)
            {
                // Only the form itself and one level of group boxes are searched, so a radio
                // button nested deeper gets no handler.
                if (c is RadioButton) btns.Add(c.Name, (RadioButton)c);
                else if (c is GroupBox)
                    foreach (Control cc in c.Controls)
                        if (cc is RadioButton) btns.Add(cc.Name, (RadioButton)cc);
            }

            // 全部按钮的父组件置为当前窗体，修复在IE或FF中按钮不能响应监听的问题
            foreach (RadioButton b in btns.Values) b.Parent = this;

            // 按钮分类并绑定监听器
            foreach (RadioButton b in btns.Values)
            {
                if (b.Name.StartsWith("rdbFormat"))
                {
                    // Moving each button to the form and back removes it from its group and
                    // appends it again. Every group's Controls therefore ends up holding its radio
                    // buttons in name order, and formatChanged relies on that order when it hands
                    // out options by position.
                    b.Parent = gbxFormats;
                    b.CheckedChanged += new EventHandler(formatChanged);
                }
                else if (b.Name.StartsWith("rdbResolution"))
                {
                    b.Parent = gbxResolutions;
                    // The manual button gets onResolutionManual instead, since its Tag carries no
                    // Resolution.
                    if (!b.Name.Equals("rdbResolutionManual"))
                        b.CheckedChanged += new EventHandler(resolutionChanged);
                }
                else if (b.Name.StartsWith("rdbQuality"))
                {
                    b.Parent = gbxQualities;
                    b.CheckedChanged += new EventHandler(qualityChanged);
                }
            }

            // 设置“自设大小”按钮监听器
            rdbResolutionManual.CheckedChanged += new EventHandler(onResolutionManual);

            // 文本域监听器
            txtSrcFile.LostFocus += new EventHandler(OnSrcFileInputLostFocus);
            // This is the overload taking sender and e. The string overload does the actual
            // checking.
            txtDestDir.LostFocus += new EventHandler(validateDestDirInput);
            // Both size boxes start disabled, so these handlers only fire after formatChanged has
            // enabled them.
            txtWidth.GotFocus += new EventHandler(onTxtWidthGotFocus);
            txtHeight.GotFocus += new EventHandler(onTxtHeightGotFocus);

            // 初始化进度条
            prgConvert.Minimum = 0;
            // ProgressBar.Value throws outside Minimum..Maximum, so every percentage shown must
            // stay within 0 to 100.
            prgConvert.Maximum = 100;
        }

        /// <summary>
        /// “转换格式为”选用切换监听器
        /// </summary>
        private void formatChanged(object sender, EventArgs e)
        {
            // The Tag holds the format key set in the designer, such as "mp4", and FormatStore
            // looks options up by it.
            _format = (String)((RadioButton)sender).Tag;

            // 在组件上显示当前格式所支持的分辨率选项
            Resolutions reso = FormatStore.GetFormatResolutions(_format);
            List<Resolution> resolutions;
            int index = 0, i = 0;
            // A null answer from FormatStore is treated as an empty list, which hides every
            // resolution control below.
            if (reso == null) resolutions = new List<Resolution>();
            else { resolutions = reso.Values; index = reso.DefaultIndex; }
            Control.ControlCollection ctrls = gbxResolutions.Controls;
            // 设置“自设大小”文本域可见性
            if (resolutions.Count == 0)
            {
                rdbResolutionManual.Visible = false;
                txtWidth.Visible = false; txtHeight.Visible = false;
                lblX.Visible = false;
            }
            else
            {
                // Showing the manual option also enables the width and height boxes, even while
                // 自设大小 is unchecked.
                rdbResolutionManual.Visible = true; rdbResolutionManual.Enabled = true;
                txtWidth.Visible = true; txtWidth.Enabled = true;
                txtHeight.Visible = true; txtHeight.Enabled = true;
                lblX.Visible = true;
            }
            // 设置分辨率按钮文本
            foreach (Control c in ctrls)
            {
                // Buttons are filled in Controls order, which InitEventListeners made name order.
                // The text boxes and the label are skipped.
                if (c is RadioButton)
                {
                    RadioButton radioButton = (RadioButton)c;
                    if (!radioButton.Name.Equals("rdbResolutionManual"))
                    {
                        // Worked case: two resolutions with DefaultIndex 1 put resolutions[0] on
                        // rdbResolution1 and resolutions[1] on rdbResolution2, check
                        // rdbResolution2, and hide rdbResolution3 and 4. Entries beyond the four
                        // buttons are not shown. A DefaultIndex that lands on no shown button
                        // checks nothing and leaves _resolution as it was.
                        if (i < resolutions.Count)
                        {
                            // The Tag is set before Checked, so resolutionChanged, which setting
                            // Checked can raise, reads the new option.
                            radioButton.Tag = resolutions[i];
                            // _resolution is also set directly, because setting Checked on a
                            // button that is already checked raises no event.
                            if (i == index) { radioButton.Checked = true; _resolution = resolutions[i]; }
                            radioButton.Text = resolutions[i].ToString();
                            radioButton.Visible = true;
                            radioButton.Enabled = true;
                            i++;
                        }
                        else radioButton.Visible = false;
                    }
                }
            }

            // 在组件上显示当前格式所支持的视频/音频质量选项
            Qualities qly = FormatStore.GetFormatQualities(_format);
            index = 0; i = 0;
            List<Quality> qualities;
            // Same pattern as the resolutions, applied to the three quality buttons.
            if (qly == null) qualities = new List<Quality>();
            else { qualities = qly.Values; index = qly.DefaultIndex; }
            ctrls = gbxQualities.Controls;
            // 设置质量按钮文本
            foreach (Control c in ctrls)
            {
                if (c is RadioButton)
                {
                    RadioButton radioButton = (RadioButton)c;
                    if (i < qualities.Count)
                    {
                        radioButton.Tag = qualities[i];
                        // The label comes from the enum value's description rather than its name.
                        radioButton.Text = EnumUtils.GetDescription(qualities[i]);
                        if (i == index) { radioButton.Checked = true; _quality = qualities[i]; }
                        radioButton.Visible = true;
                        radioButton.Enabled = true;
                        i++;
                    }
                    else radioButton.Visible = false;
                }
            }
        }

        /// <summary>
        /// “视频分辨率”选用切换监听器
        /// </summary>
        private void resolutionChanged(object sender, EventArgs e)
        {
            // The Tag was placed here by formatChanged; the manual button never reaches this
            // handler.
            _resolution = (Resolution)((RadioButton)sender).Tag;
        }

        /// <summary>
        /// 视频/音频质量选用切换监听器
        /// </summary>
        private void qualityChanged(object sender, EventArgs e)
        {
            _quality = (Quality)((RadioButton)sender).Tag;
        }

        /// <summary>
        /// “视频分辨率-自设大小”选用按钮监听器
        /// </summary>
        private void onResolutionManual(object sender, EventArgs e)
        {
            if (rdbResolutionManual.Checked)
            {
                txtWidth.Enabled = true;
                txtHeight.Enabled = true;
                // Clearing the preset makes validateResolution read the size boxes instead.
                _resolution = null;
            }
            else { txtWidth.Enabled = false; txtHeight.Enabled = false; }
        }

        /// <summary>
        /// “视频分辨率-自设大小”文本域监听器
        /// </summary>
        private void onTxtWidthGotFocus(object sender, EventArgs e)
        {
            // Clicking into either size box selects 自设大小, which through onResolutionManual clears
            // the preset.
            rdbResolutionManual.Checked = true;
        }
        private void onTxtHeightGotFocus(object sender, EventArgs e)
        {
            rdbResolutionManual.Checked = true;
        }

        /// <summary>
        /// 验证输入的“视频源文件”
        /// </summary>
        private bool validateSrcFileInput(String fileName)
        {
            // An empty or malformed path makes the FileInfo constructor throw. That case is folded
            // into the same not-found message.
            try { _inputFile = new FileInfo(fileName); }
            catch (Exception) { _inputFile = null; }
            if (_inputFile == null || !_inputFile.Exists)
            {
                MessageBox.Show("输入的视频源文件不存在", "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Clearing and refocusing the box keeps a rejected name from reaching
                // btnConvert_Click.
                _inputFile = null; txtSrcFile.Text = ""; txtSrcFile.Focus();
                return false;
            }
            else { txtSrcFile.Text = fileName.Trim(); return true; }
        }

        /// <summary>
        /// 验证输入的“视频转换后文件所保存到的目录”
        /// </summary>
        private bool validateDestDirInput(String dirName)
        {
            // An empty string makes the DirectoryInfo constructor throw, which leaves _outputDir
            // null.
            try { _outputDir = new DirectoryInfo(dirName); }
            catch (Exception) { _outputDir = null; }
            // An empty name still returns true with _outputDir null. Only a non-empty name that
            // resolves to no existing folder is rejected.
            if (dirName.Length > 0 && (_outputDir == null || !_outputDir.Exists))
            {
                MessageBox.Show("选择的输出目录不存在", "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _outputDir = null; txtDestDir.Text = ""; txtDestDir.Focus();
                return false;
            }
            else { txtDestDir.Text = dirName.Trim(); return true; }
        }

        /// <summary>
        /// 验证指定的输出视频分辨率
        /// </summary>
        private bool validateResolution()
        {
            // Only a preset skips the parse; with 自设大小 the boxes are read on every run.
            if (_resolution != null && !rdbResolutionManual.Checked) return true;   // 系统选定的分辨率

            if (rdbResolutionManual.Checked)
            {
                try
                {
                    // Convert.ToInt16 accepts only -32768 to 32767. For example, "720" passes,
                    // "70000" throws OverflowException and "abc" throws FormatException; both
                    // errors are caught below.
                    int width = Convert.ToInt16(txtWidth.Text.Trim()), height = Convert.ToInt16(txtHeight.Text.Trim());
                    _resolution = new Resolution { TargetWidth = width, TargetHeight = height };
                    return true;
                }
                catch (Exception) 
                {
                    MessageBox.Show("指定的视频分辨率不正确", "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    _resolution = null; return false;
                }
            }
            else
            {
                // Reached when no preset is chosen and 自设大小 is unchecked.
                MessageBox.Show("请选择或指定的视频分辨率", "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }
        #region Event Listeners

        /// <summary>
        /// 输入的“视频源文件”文本框lose focus监听器
        /// </summary>
        private void OnSrcFileInputLostFocus(object sender, EventArgs e)
        {
            String fileName = txtSrcFile.Text.Trim();
            // An empty box is left alone, so tabbing past it raises no error box.
            if (fileName.Length > 0) validateSrcFileInput(txtSrcFile.Text);
        }

        /// <summary>
        /// 输入的“视频转换后文件所保存到的目录”文本框lose focus监听器
        /// </summary>
        private void validateDestDirInput(object sender, EventArgs e)
        {
            String dirName = txtDestDir.Text.Trim();
            if (dirName.Length > 0) validateDestDirInput(txtDestDir.Text);
        }

        /// <summary>
        /// 选择视频源文件按钮监听器
        /// </summary>
        private void btnChooseSrcFile_Click(object sender, EventArgs e)
        {
            // The dialog opens in the user's Documents folder. FilterIndex 1 selects the
            // video-extension filter rather than 所有文件.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            ofd.Filter = "视频文件(*.rm;*.rmvb;*.mkv;*.avi;*.tp;*.dat;*.pmp;*.mpg;*.mp4;*.vob;*.mov;*.m2v;*.wmv;*.asf;*.wm;*.wmp;*.ram;*.rp;*.mpeg;*.ts;*.mpeg4;*.divx;*.flv)|*.rm;*.rmvb;*.mkv;*.avi;*.tp;*.dat;*.pmp;*.mpg;*.mp4;*.vob;*.mov;*.m2v;*.wmv;*.asf;*.wm;*.wmp;*.ram;*.rp;*.mpeg;*.ts;*.mpeg4;*.divx;*.flv|所有文件 (*.*)|*.*";
            ofd.FilterIndex = 1;
            ofd.RestoreDirectory = true;
            // Closing the dialog without OK leaves the current source unchanged.
            if (ofd.ShowDialog() == DialogResult.OK) validateSrcFileInput(ofd.FileName);
            ofd.Dispose();
        }

        /// <summary>
        /// 选择视频转换后文件所保存到的目录按钮监听器
        /// </summary>
        private void btnChooseDestDir_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = "请选择转码后文件要保存到的目录";
            fbd.ShowNewFolderButton = true;
            fbd.RootFolder = Environment.SpecialFolder.Personal;
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                String dirName = fbd.SelectedPath;
                validateDestDirInput(dirName);
            }
            fbd.Dispose();
        }

        /// <summary>
        /// “取消”按钮监听器
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // When nothing is running, Cancel only resets the button and the bar.
            if (encoding)
            {
                encoding = false;
                _worker.CancelAsync();
            }
            btnConvert.Enabled = true;
            prgConvert.Value = 0;
        }

        /// <summary>
        /// “开始转换”按钮监听器
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            // 验证视频源文件
            if (!validateSrcFileInput(txtSrcFile.Text)) return;

            // 验证输出目录
            String outputDir = txtDestDir.Text.Trim();
            // validateSrcFileInput has just succeeded, so _inputFile is non-null here. An empty
            // destination means the output goes beside the source file.
            if (outputDir.Length == 0) _outputDir = _inputFile.Directory;
            else if (!validateDestDirInput(txtDestDir.Text)) return;

            // 验证选择的格式
            if (String.IsNullOrEmpty(_format))
            {
                MessageBox.Show("请选择视频转换格式", "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Audio-only formats, and formats with no resolution list, skip the resolution check.
            Resolutions reso = FormatStore.GetFormatResolutions(_format);
            // HasVideo comes from the format's resolution list. Without a list, the resolution
            // step is skipped and _resolution goes to the worker as it stands.
            bool hasVideo = reso != null && reso.HasVideo;
            if (hasVideo && !validateResolution()) return;

            // 设置进度条初始位置
            btnConvert.Enabled = false; encoding = true;
            prgConvert.Value = 0;

            // 启动视频转换子进程
            _worker = new FFMpegWorker(_inputFile, _outputDir, _format, _resolution, _quality);
            // Both handlers are attached before RunWorkerAsync starts the run.
            _worker.ProgressChanged += new ProgressChangedEventHandler(ShowEncodingProgress);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(EncodingFinished);
            _worker.RunWorkerAsync();
        }

        /// <summary>
        /// 显示视频转换进度的监听器
        /// </summary>
        private void ShowEncodingProgress(object sender, ProgressChangedEventArgs eventArgs)
        {
            // Copied straight to the bar, whose range was set to 0 to 100.
            prgConvert.Value = eventArgs.ProgressPercentage;
        }

        /// <summary>
        /// 视频转换完成的监听器
        /// </summary>
        private void EncodingFinished(object sender, RunWorkerCompletedEventArgs eventArgs)
        {
            // This also runs after a cancel or a failure; only a finished conversion shows the
            // completion message.
            if (eventArgs.Error != null) MessageBox.Show(eventArgs.Error.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else if (!eventArgs.Cancelled) MessageBox.Show("视频转码已经完成", "完成", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // The button and the bar are reset whatever the outcome.
            btnConvert.Enabled = true;
            prgConvert.Value = 0;
            // The folder opens whenever the box is checked, including after a cancel or an error.
            // _outputDir was set in btnConvert_Click before the run started.
            if (chkOpenDirOnFinish.Checked) System.Diagnostics.Process.Start("explorer.exe", _outputDir.FullName);
        }
        #endregion
    }
}
