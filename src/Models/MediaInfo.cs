/*
 * Plain holder for a media file's duration, frame size, bit rate and display ratio.
 */
namespace FFMpegWrapper.Models
{
    public class MediaInfo
    {
        public int Duration { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public int BitRate { get; set; }

        public string DisplayRatio { get; set; }
    }
}
