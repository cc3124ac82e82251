/*
 * Holds one format's encoding settings keyed by quality, along with the qualities and resolutions
 * offered for it. addSetting uses Dictionary.Add, so adding a quality twice throws
 * ArgumentException. getSetting returns null for a quality with no entry instead of throwing.
 */
namespace FFMpegWrapper.Models
{
    public class FormatSettings
    {
        private readonly System.Collections.Generic.IDictionary<Quality,EncodingSetting> settingMap;
        private readonly Qualities _qualities;
        private readonly Resolutions _resolutions;

        public FormatSettings(Qualities qualities,Resolutions resolutions)
        {
            settingMap=new System.Collections.Generic.Dictionary<Quality, EncodingSetting>();
            _qualities = qualities;
            _resolutions = resolutions;
        }

        public Qualities Qualities
        {
            get { return _qualities; }
        }

        public Resolutions Resolutions
        {
            get { return _resolutions; }
        }

        public void addSetting(Quality quality,EncodingSetting value)
        {
            settingMap.Add(quality,value);
        }

        public EncodingSetting getSetting(Quality quality)
        {
            if(!settingMap.ContainsKey(quality))
            {
                return null;
            }
            return settingMap[quality];
        }

    }

}
