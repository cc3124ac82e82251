namespace FFMpegWrapper
{
    partial class ConvertForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtDestDir = new System.Windows.Forms.TextBox();
            this.btnChooseDestDir = new System.Windows.Forms.Button();
            this.gbxFormats = new System.Windows.Forms.GroupBox();
            this.rdbFormat3 = new System.Windows.Forms.RadioButton();
            this.rdbFormat9 = new System.Windows.Forms.RadioButton();
            this.rdbFormat8 = new System.Windows.Forms.RadioButton();
            this.rdbFormat7 = new System.Windows.Forms.RadioButton();
            this.rdbFormat6 = new System.Windows.Forms.RadioButton();
            this.rdbFormat5 = new System.Windows.Forms.RadioButton();
            this.rdbFormat4 = new System.Windows.Forms.RadioButton();
            this.rdbFormat2 = new System.Windows.Forms.RadioButton();
            this.rdbFormat1 = new System.Windows.Forms.RadioButton();
            this.gbxResolutions = new System.Windows.Forms.GroupBox();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.lblX = new System.Windows.Forms.Label();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.rdbResolution4 = new System.Windows.Forms.RadioButton();
            this.rdbResolutionManual = new System.Windows.Forms.RadioButton();
            this.rdbResolution3 = new System.Windows.Forms.RadioButton();
            this.rdbResolution2 = new System.Windows.Forms.RadioButton();
            this.rdbResolution1 = new System.Windows.Forms.RadioButton();
            this.gbxQualities = new System.Windows.Forms.GroupBox();
            this.rdbQuality3 = new System.Windows.Forms.RadioButton();
            this.rdbQuality2 = new System.Windows.Forms.RadioButton();
            this.rdbQuality1 = new System.Windows.Forms.RadioButton();
            this.btnConvert = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkOpenDirOnFinish = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSrcFile = new System.Windows.Forms.TextBox();
            this.btnChooseSrcFile = new System.Windows.Forms.Button();
            this.prgConvert = new System.Windows.Forms.ProgressBar();
            this.gbxFormats.SuspendLayout();
            this.gbxResolutions.SuspendLayout();
            this.gbxQualities.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(20, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "文件保存至";
            // 
            // txtDestDir
            // 
            this.txtDestDir.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDestDir.Location = new System.Drawing.Point(96, 37);
            this.txtDestDir.Name = "txtDestDir";
            this.txtDestDir.Size = new System.Drawing.Size(184, 22);
            this.txtDestDir.TabIndex = 1;
            // 
            // btnChooseDestDir
            // 
            this.btnChooseDestDir.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChooseDestDir.Location = new System.Drawing.Point(286, 36);
            this.btnChooseDestDir.Name = "btnChooseDestDir";
            this.btnChooseDestDir.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.btnChooseDestDir.Size = new System.Drawing.Size(97, 24);
            this.btnChooseDestDir.TabIndex = 2;
            this.btnChooseDestDir.Text = "选择目录";
            this.btnChooseDestDir.UseVisualStyleBackColor = true;
            this.btnChooseDestDir.Click += new System.EventHandler(this.btnChooseDestDir_Click);
            // 
            // gbxFormats
            // 
            this.gbxFormats.Controls.Add(this.rdbFormat3);
            this.gbxFormats.Controls.Add(this.rdbFormat9);
            this.gbxFormats.Controls.Add(this.rdbFormat8);
            this.gbxFormats.Controls.Add(this.rdbFormat7);
            this.gbxFormats.Controls.Add(this.rdbFormat6);
            this.gbxFormats.Controls.Add(this.rdbFormat5);
            this.gbxFormats.Controls.Add(this.rdbFormat4);
            this.gbxFormats.Controls.Add(this.rdbFormat2);
            this.gbxFormats.Controls.Add(this.rdbFormat1);
            this.gbxFormats.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxFormats.Location = new System.Drawing.Point(14, 67);
            this.gbxFormats.Name = "gbxFormats";
            this.gbxFormats.Size = new System.Drawing.Size(368, 260);
            this.gbxFormats.TabIndex = 3;
            this.gbxFormats.TabStop = false;
            this.gbxFormats.Text = "转换格式为";
            // 
            // rdbFormat3
            // 
            this.rdbFormat3.AutoSize = true;
            this.rdbFormat3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbFormat3.Location = new System.Drawing.Point(23, 75);
            this.rdbFormat3.Name = "rdbFormat3";
            this.rdbFormat3.Size = new System.Drawing.Size(205, 18);
            this.rdbFormat3.TabIndex = 2;
            this.rdbFormat3.TabStop = true;
            this.rdbFormat3.Tag = "psp";
            this.rdbFormat3.Text = "PSP              (SONY PSP 专用)";
            this.rdbFormat3.UseVisualStyleBackColor = true;
            // 
            // rdbFormat9
            // 
            this.rdbFormat9.AutoSize = true;
            this.rdbFormat9.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbFormat9.Location = new System.Drawing.Point(23, 231);
            this.rdbFormat9.Name = "rdbFormat9";
            this.rdbFormat9.Size = new System.Drawing.Size(199, 18);
            this.rdbFormat9.TabIndex = 8;
            this.rdbFormat9.TabStop = true;
            this.rdbFormat9.Tag = "mp3";
            this.rdbFormat9.Text = "MP3             (纯音频MP3格式)";
            this.rdbFormat9.UseVisualStyleBackColor = true;
            // 
            // rdbFormat8
            // 
            this.rdbFormat8.AutoSize = true;
            this.rdbFormat8.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbFormat8.Location = new System.Drawing.Point(23, 205);
            this.rdbFormat8.Name = "rdbFormat8";
            this.rdbFormat8.Size = new System.Drawing.Size(164, 18);
            this.rdbFormat8.TabIndex = 7;
            this.rdbFormat8.TabStop = true;
            this.rdbFormat8.Tag = "avi";
            this.rdbFormat8.Text = "AVI              (AVI格式）";
            this.rdbFormat8.UseVisualStyleBackColor = true;
            // 
            // rdbFormat7
            // 
            this.rdbFormat7.AutoSize = true;
            this.rdbFormat7.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbFormat7.Location = new System.Drawing.Point(23, 179);
            this.rdbFormat7.Name = "rdbFormat7";
            this.rdbFormat7.Size = new System.Drawing.Size(186, 18);
            this.rdbFormat7.TabIndex = 6;
            this.rdbFormat7.TabStop = true;
            this.rdbFormat7.Tag = "h264";
            this.rdbFormat7.Text = "H264           (高清MP4格式)";
            this.rdbFormat7.UseVisualStyleBackColor = true;
            // 
            // rdbFormat6
            // 
            this.rdbFormat6.AutoSize = true;
            this.rdbFormat6.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbFormat6.Location = new System.Drawing.Point(23, 153);
            this.rdbFormat6.Name = "rdbFormat6";
            this.rdbFormat6.Size = new System.Drawing.Size(269, 18);
            this.rdbFormat6.TabIndex = 5;
            this.rdbFormat6.TabStop = true;
            this.rdbFormat6.Tag = "mp4";
            this.rdbFormat6.Text = "MP4             (适用于大部分手持多媒体设备)";
            this.rdbFormat6.UseVisualStyleBackColor = true;
            // 
            // rdbFormat5
            // 
            this.rdbFormat5.AutoSize = true;
            this.rdbFormat5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbFormat5.Location = new System.Drawing.Point(23, 127);
            this.rdbFormat5.Name = "rdbFormat5";
            this.rdbFormat5.Size = new System.Drawing.Size(255, 18);
            this.rdbFormat5.TabIndex = 4;
            this.rdbFormat5.TabStop = true;
            this.rdbFormat5.Tag = "l3gp";
            this.rdbFormat5.Text = "普通3GP       (适用于H263和AMR的手机)";
            this.rdbFormat5.UseVisualStyleBackColor = true;
            // 
            // rdbFormat4
            // 
            this.rdbFormat4.AutoSize = true;
            this.rdbFormat4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbFormat4.Location = new System.Drawing.Point(23, 101);
            this.rdbFormat4.Name = "rdbFormat4";
            this.rdbFormat4.Size = new System.Drawing.Size(312, 18);
            this.rdbFormat4.TabIndex = 3;
            this.rdbFormat4.TabStop = true;
            this.rdbFormat4.Tag = "h3gp";
            this.rdbFormat4.Text = "高清3GP       (适用于MPEG4及AAC的高清视频手机)";
            this.rdbFormat4.UseVisualStyleBackColor = true;
            // 
            // rdbFormat2
            // 
            this.rdbFormat2.AutoSize = true;
            this.rdbFormat2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbFormat2.Location = new System.Drawing.Point(23, 49);
            this.rdbFormat2.Name = "rdbFormat2";
            this.rdbFormat2.Size = new System.Drawing.Size(256, 18);
            this.rdbFormat2.TabIndex = 1;
            this.rdbFormat2.TabStop = true;
            this.rdbFormat2.Tag = "apple";
            this.rdbFormat2.Text = "iPod/iPhone (Apple iPod/iPhone 专用)";
            this.rdbFormat2.UseVisualStyleBackColor = true;
            // 
            // rdbFormat1
            // 
            this.rdbFormat1.AutoSize = true;
            this.rdbFormat1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbFormat1.Location = new System.Drawing.Point(23, 23);
            this.rdbFormat1.Name = "rdbFormat1";
            this.rdbFormat1.Size = new System.Drawing.Size(261, 18);
            this.rdbFormat1.TabIndex = 0;
            this.rdbFormat1.TabStop = true;
            this.rdbFormat1.Tag = "flv";
            this.rdbFormat1.Text = "FLV              (Adobe Flash Player 专用)";
            this.rdbFormat1.UseVisualStyleBackColor = true;
            // 
            // gbxResolutions
            // 
            this.gbxResolutions.Controls.Add(this.txtHeight);
            this.gbxResolutions.Controls.Add(this.lblX);
            this.gbxResolutions.Controls.Add(this.txtWidth);
            this.gbxResolutions.Controls.Add(this.rdbResolution4);
            this.gbxResolutions.Controls.Add(this.rdbResolutionManual);
            this.gbxResolutions.Controls.Add(this.rdbResolution3);
            this.gbxResolutions.Controls.Add(this.rdbResolution2);
            this.gbxResolutions.Controls.Add(this.rdbResolution1);
            this.gbxResolutions.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxResolutions.Location = new System.Drawing.Point(14, 333);
            this.gbxResolutions.Name = "gbxResolutions";
            this.gbxResolutions.Size = new System.Drawing.Size(367, 104);
            this.gbxResolutions.TabIndex = 4;
            this.gbxResolutions.TabStop = false;
            this.gbxResolutions.Text = "视频分辨率";
            // 
            // txtHeight
            // 
            this.txtHeight.Enabled = false;
            this.txtHeight.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHeight.Location = new System.Drawing.Point(202, 74);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(58, 22);
            this.txtHeight.TabIndex = 26;
            this.txtHeight.Text = "240";
            this.txtHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblX
            // 
            this.lblX.AutoSize = true;
            this.lblX.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblX.Location = new System.Drawing.Point(181, 77);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(13, 14);
            this.lblX.TabIndex = 8;
            this.lblX.Text = "x";
            // 
            // txtWidth
            // 
            this.txtWidth.Enabled = false;
            this.txtWidth.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWidth.Location = new System.Drawing.Point(119, 74);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(58, 22);
            this.txtWidth.TabIndex = 25;
            this.txtWidth.Text = "320";
            this.txtWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rdbResolution4
            // 
            this.rdbResolution4.AutoSize = true;
            this.rdbResolution4.Enabled = false;
            this.rdbResolution4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbResolution4.Location = new System.Drawing.Point(185, 49);
            this.rdbResolution4.Name = "rdbResolution4";
            this.rdbResolution4.Size = new System.Drawing.Size(81, 18);
            this.rdbResolution4.TabIndex = 23;
            this.rdbResolution4.TabStop = true;
            this.rdbResolution4.Text = "240 x 160";
            this.rdbResolution4.UseVisualStyleBackColor = true;
            // 
            // rdbResolutionManual
            // 
            this.rdbResolutionManual.AutoSize = true;
            this.rdbResolutionManual.Enabled = false;
            this.rdbResolutionManual.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbResolutionManual.Location = new System.Drawing.Point(23, 75);
            this.rdbResolutionManual.Name = "rdbResolutionManual";
            this.rdbResolutionManual.Size = new System.Drawing.Size(73, 18);
            this.rdbResolutionManual.TabIndex = 24;
            this.rdbResolutionManual.TabStop = true;
            this.rdbResolutionManual.Text = "自设大小";
            this.rdbResolutionManual.UseVisualStyleBackColor = true;
            // 
            // rdbResolution3
            // 
            this.rdbResolution3.AutoSize = true;
            this.rdbResolution3.Enabled = false;
            this.rdbResolution3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbResolution3.Location = new System.Drawing.Point(23, 49);
            this.rdbResolution3.Name = "rdbResolution3";
            this.rdbResolution3.Size = new System.Drawing.Size(81, 18);
            this.rdbResolution3.TabIndex = 22;
            this.rdbResolution3.TabStop = true;
            this.rdbResolution3.Text = "320 x 240";
            this.rdbResolution3.UseVisualStyleBackColor = true;
            // 
            // rdbResolution2
            // 
            this.rdbResolution2.AutoSize = true;
            this.rdbResolution2.Enabled = false;
            this.rdbResolution2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbResolution2.Location = new System.Drawing.Point(185, 23);
            this.rdbResolution2.Name = "rdbResolution2";
            this.rdbResolution2.Size = new System.Drawing.Size(81, 18);
            this.rdbResolution2.TabIndex = 21;
            this.rdbResolution2.TabStop = true;
            this.rdbResolution2.Text = "480 x 320";
            this.rdbResolution2.UseVisualStyleBackColor = true;
            // 
            // rdbResolution1
            // 
            this.rdbResolution1.AutoSize = true;
            this.rdbResolution1.Enabled = false;
            this.rdbResolution1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbResolution1.Location = new System.Drawing.Point(23, 23);
            this.rdbResolution1.Name = "rdbResolution1";
            this.rdbResolution1.Size = new System.Drawing.Size(81, 18);
            this.rdbResolution1.TabIndex = 20;
            this.rdbResolution1.TabStop = true;
            this.rdbResolution1.Text = "640 x 480";
            this.rdbResolution1.UseVisualStyleBackColor = true;
            // 
            // gbxQualities
            // 
            this.gbxQualities.Controls.Add(this.rdbQuality3);
            this.gbxQualities.Controls.Add(this.rdbQuality2);
            this.gbxQualities.Controls.Add(this.rdbQuality1);
            this.gbxQualities.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxQualities.Location = new System.Drawing.Point(16, 443);
            this.gbxQualities.Name = "gbxQualities";
            this.gbxQualities.Size = new System.Drawing.Size(366, 49);
            this.gbxQualities.TabIndex = 5;
            this.gbxQualities.TabStop = false;
            this.gbxQualities.Text = "视频/音频质量";
            // 
            // rdbQuality3
            // 
            this.rdbQuality3.AutoSize = true;
            this.rdbQuality3.Enabled = false;
            this.rdbQuality3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbQuality3.Location = new System.Drawing.Point(241, 22);
            this.rdbQuality3.Name = "rdbQuality3";
            this.rdbQuality3.Size = new System.Drawing.Size(73, 18);
            this.rdbQuality3.TabIndex = 32;
            this.rdbQuality3.TabStop = true;
            this.rdbQuality3.Text = "较低质量";
            this.rdbQuality3.UseVisualStyleBackColor = true;
            // 
            // rdbQuality2
            // 
            this.rdbQuality2.AutoSize = true;
            this.rdbQuality2.Enabled = false;
            this.rdbQuality2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbQuality2.Location = new System.Drawing.Point(135, 22);
            this.rdbQuality2.Name = "rdbQuality2";
            this.rdbQuality2.Size = new System.Drawing.Size(73, 18);
            this.rdbQuality2.TabIndex = 31;
            this.rdbQuality2.TabStop = true;
            this.rdbQuality2.Text = "普通质量";
            this.rdbQuality2.UseVisualStyleBackColor = true;
            // 
            // rdbQuality1
            // 
            this.rdbQuality1.AutoSize = true;
            this.rdbQuality1.Enabled = false;
            this.rdbQuality1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbQuality1.Location = new System.Drawing.Point(23, 22);
            this.rdbQuality1.Name = "rdbQuality1";
            this.rdbQuality1.Size = new System.Drawing.Size(73, 18);
            this.rdbQuality1.TabIndex = 30;
            this.rdbQuality1.TabStop = true;
            this.rdbQuality1.Text = "极高质量";
            this.rdbQuality1.UseVisualStyleBackColor = true;
            // 
            // btnConvert
            // 
            this.btnConvert.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConvert.Location = new System.Drawing.Point(200, 545);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.btnConvert.Size = new System.Drawing.Size(101, 24);
            this.btnConvert.TabIndex = 33;
            this.btnConvert.Text = "开始转换";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(307, 545);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.btnCancel.Size = new System.Drawing.Size(74, 24);
            this.btnCancel.TabIndex = 34;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkOpenDirOnFinish
            // 
            this.chkOpenDirOnFinish.AutoSize = true;
            this.chkOpenDirOnFinish.Checked = true;
            this.chkOpenDirOnFinish.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOpenDirOnFinish.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkOpenDirOnFinish.Location = new System.Drawing.Point(38, 498);
            this.chkOpenDirOnFinish.Name = "chkOpenDirOnFinish";
            this.chkOpenDirOnFinish.Size = new System.Drawing.Size(134, 18);
            this.chkOpenDirOnFinish.TabIndex = 7;
            this.chkOpenDirOnFinish.Text = "完成后打开所在目录";
            this.chkOpenDirOnFinish.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(20, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 14);
            this.label2.TabIndex = 0;
            this.label2.Text = "源文件选取";
            // 
            // txtSrcFile
            // 
            this.txtSrcFile.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSrcFile.Location = new System.Drawing.Point(96, 9);
            this.txtSrcFile.Name = "txtSrcFile";
            this.txtSrcFile.Size = new System.Drawing.Size(184, 22);
            this.txtSrcFile.TabIndex = 1;
            // 
            // btnChooseSrcFile
            // 
            this.btnChooseSrcFile.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChooseSrcFile.Location = new System.Drawing.Point(286, 8);
            this.btnChooseSrcFile.Name = "btnChooseSrcFile";
            this.btnChooseSrcFile.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.btnChooseSrcFile.Size = new System.Drawing.Size(97, 24);
            this.btnChooseSrcFile.TabIndex = 2;
            this.btnChooseSrcFile.Text = "选择文件";
            this.btnChooseSrcFile.UseVisualStyleBackColor = true;
            this.btnChooseSrcFile.Click += new System.EventHandler(this.btnChooseSrcFile_Click);
            // 
            // prgConvert
            // 
            this.prgConvert.Location = new System.Drawing.Point(16, 522);
            this.prgConvert.Name = "prgConvert";
            this.prgConvert.Size = new System.Drawing.Size(365, 10);
            this.prgConvert.TabIndex = 8;
            // 
            // ConvertForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 579);
            this.Controls.Add(this.prgConvert);
            this.Controls.Add(this.chkOpenDirOnFinish);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.gbxQualities);
            this.Controls.Add(this.gbxResolutions);
            this.Controls.Add(this.gbxFormats);
            this.Controls.Add(this.btnChooseSrcFile);
            this.Controls.Add(this.btnChooseDestDir);
            this.Controls.Add(this.txtSrcFile);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDestDir);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "ConvertForm";
            this.Text = "晨星高清MV格式转换";
            this.gbxFormats.ResumeLayout(false);
            this.gbxFormats.PerformLayout();
            this.gbxResolutions.ResumeLayout(false);
            this.gbxResolutions.PerformLayout();
            this.gbxQualities.ResumeLayout(false);
            this.gbxQualities.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDestDir;
        private System.Windows.Forms.Button btnChooseDestDir;
        private System.Windows.Forms.GroupBox gbxFormats;
        private System.Windows.Forms.RadioButton rdbFormat8;
        private System.Windows.Forms.RadioButton rdbFormat7;
        private System.Windows.Forms.RadioButton rdbFormat6;
        private System.Windows.Forms.RadioButton rdbFormat4;
        private System.Windows.Forms.RadioButton rdbFormat2;
        private System.Windows.Forms.RadioButton rdbFormat1;
        private System.Windows.Forms.GroupBox gbxResolutions;
        private System.Windows.Forms.RadioButton rdbFormat5;
        private System.Windows.Forms.RadioButton rdbFormat3;
        private System.Windows.Forms.RadioButton rdbFormat9;
        private System.Windows.Forms.TextBox txtHeight;
        private System.Windows.Forms.Label lblX;
        private System.Windows.Forms.TextBox txtWidth;
        private System.Windows.Forms.RadioButton rdbResolution4;
        private System.Windows.Forms.RadioButton rdbResolution3;
        private System.Windows.Forms.RadioButton rdbResolution2;
        private System.Windows.Forms.RadioButton rdbResolution1;
        private System.Windows.Forms.GroupBox gbxQualities;
        private System.Windows.Forms.RadioButton rdbQuality3;
        private System.Windows.Forms.RadioButton rdbQuality2;
        private System.Windows.Forms.RadioButton rdbQuality1;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkOpenDirOnFinish;
        private System.Windows.Forms.RadioButton rdbResolutionManual;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSrcFile;
        private System.Windows.Forms.Button btnChooseSrcFile;
        private System.Windows.Forms.ProgressBar prgConvert;
    }
}
