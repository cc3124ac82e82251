/*
 * Carries a progress report: a current position, its upper bound, and an optional message.
 */
namespace FFMpegWrapper
{
    class EncodingProgressArgs
    {
        public EncodingProgressArgs(int current, int upperBound, string message)
        {
            this.Current = current;
            this.UpperBound = upperBound;
            this.Message = message;
        }

        /// <summary>
        /// Leaves Message null, so handlers must allow for a missing message.
        /// </summary>
        public EncodingProgressArgs(int current, int upperBound)
        {
            this.Current = current;
            this.UpperBound = upperBound;
        }

        public int Current { get; private set; }
        public int UpperBound { get; private set; }

        public string Message { get; private set; }
    }
}
