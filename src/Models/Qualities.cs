/*
 * Holds a list of Quality values together with the index of the default entry. The constructor
 * copies the given sequence, and DefaultIndex is stored without checking it against the list's
 * size.
 */
using System.Collections.Generic;

namespace FFMpegWrapper.Models
{
    public class Qualities
    {
        private readonly List<Quality> values;
        private readonly int defaultIndex;

        public Qualities(IEnumerable<Quality> qualities, int defaultIndex)
        {
            this.defaultIndex = defaultIndex;
            values = new List<Quality>(qualities);
        }

        public List<Quality> Values
        {
            get { return values; }
        }

        public int DefaultIndex
        {
            get { return defaultIndex; }
        }
    }
}
