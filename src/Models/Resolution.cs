/*
 * Describes a target frame size that prints as "W x H" and can be parsed back from text split on a
 * lowercase 'x'.
 */
using System;

namespace FFMpegWrapper.Models
{
    public class Resolution
    {
        public int TargetWidth { get; set; }

        public int TargetHeight { get; set; }

        public override string ToString()
        {
            return TargetWidth + " x " + TargetHeight;
        }

        /// <summary>
        /// Null, empty, or text without exactly one lowercase 'x' gives 0 x 0. "640 x 480" parses
        /// because Convert.ToInt32 accepts surrounding spaces, while non-numeric parts throw
        /// FormatException.
        /// </summary>
        public static Resolution FromString(string resolutionString)
        {
            if (string.IsNullOrEmpty(resolutionString))
            {
                return new Resolution();
            }

            string[] tokens = resolutionString.Split('x');
            if (tokens.Length != 2)
            {
                return new Resolution();
            }

            int w = Convert.ToInt32(tokens[0]);
            int h = Convert.ToInt32(tokens[1]);

            return new Resolution
                       {
                           TargetWidth = w,
                           TargetHeight = h
                       };
        }
    }
}
