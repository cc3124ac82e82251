/*
 * Three encoding quality levels, each carrying a display description attribute.
 */
using System.ComponentModel;

namespace FFMpegWrapper.Models
{
    public enum Quality
    {
        [Description("极高质量")]
        High,
        [Description("普通质量")]
        Medium,
        [Description("较低质量")]
        Low
    }
}
