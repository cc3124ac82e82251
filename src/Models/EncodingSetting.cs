/*
 * Holds one output preset with every value kept as text, such as "600k" or "22050", plus flags for
 * producing video and audio. Both flags start true; the other values stay null unless set.
 */
namespace FFMpegWrapper.Models
{
	public class EncodingSetting
	{
        private bool _hasVideo = true;
        public bool HasVideo
        {
            get { return _hasVideo; }
            set { _hasVideo = value; }
        }

        private bool _hasAudio = true;
        public bool HasAudio
        {
            get { return _hasAudio; }
            set { _hasAudio = value; }
        }

        public string Suffix { get; set; }

        public string Format { get; set; }

        public string VCodec { get; set; }

        public string VBitRate { get; set; }

        public string ACodec { get; set; }

        public string AChannel { get; set; }

        public string ABitRate { get; set; }

        public string ASampleRate { get; set; }

        public string FrameRate { get; set; }

        /// <summary>
        /// Extra raw options as a single string; FormatStore fills it with ffmpeg switches.
        /// </summary>
        public string Others { get; set; }
	}
}
