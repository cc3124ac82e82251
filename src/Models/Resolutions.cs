/*
 * Holds a list of Resolution values, the index of the default entry and a HasVideo flag. The
 * sequence passed in is copied into a new list, but Values hands out that list itself, so changes
 * made through it are kept.
 */
using System.Collections.Generic;

namespace FFMpegWrapper.Models
{
    public class Resolutions
    {
        private readonly List<Resolution> values;
        private readonly int defaultIndex;
        /// <summary>
        /// Defaults to true, so the two-argument constructor always describes a video source; only
        /// the three-argument one can set it false.
        /// </summary>
        private readonly bool hasVideo = true;

        public Resolutions(IEnumerable<Resolution> qualities, int defaultIndex)
        {
            this.defaultIndex = defaultIndex;
            values = new List<Resolution>(qualities);
        }

        public Resolutions(
            IEnumerable<Resolution> qualities,
            int defaultIndex,
            bool hasVideo)
        {
            this.defaultIndex = defaultIndex;
            values = new List<Resolution>(qualities);
            this.hasVideo = hasVideo;
        }

        public List<Resolution> Values
        {
            get { return values; }
        }

        public int DefaultIndex
        {
            get { return defaultIndex; }
        }

        public bool HasVideo
        {
            get { return hasVideo; }
        }
    }
}
