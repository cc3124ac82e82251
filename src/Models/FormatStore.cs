/*
 * Builds a fixed catalogue of output presets keyed by short format names and answers lookups
 * against it. The static constructor fills one dictionary once: for each key it creates a
 * FormatSettings from a Qualities list and a Resolutions list, then registers one EncodingSetting
 * per quality with addSetting. The public lookups only read that dictionary and return null when
 * the key is absent. No member of this class changes the dictionary afterwards, so callers see the
 * same entries for the life of the process.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace FFMpegWrapper.Models
{
    public class FormatStore
    {
        /// <summary>
        /// Runs once, before the first use of any static member. Dictionary.Add throws on a
        /// repeated key, so adding a second entry under an existing name makes this constructor
        /// fail, and every later use of FormatStore then throws TypeInitializationException. Each
        /// block below keeps its Qualities list in step with its addSetting calls: every quality
        /// listed gets exactly one setting, and a new quality needs both.
        /// </summary>
        static FormatStore()
        {
            // Reused for each format in turn; every block assigns a fresh instance before
            // registering into it, so settings never carry over between formats.
            FormatSettings settings;

            //flv
            formats = new Dictionary<string, FormatSettings>();

            // flv offers High and Medium, and two frame sizes, 480x320 then 320x240.
            settings = new FormatSettings(new Qualities(new Quality[]{Quality.High,Quality.Medium},0), new Resolutions(new Resolution[] { new Resolution { TargetWidth = 480, TargetHeight = 320 }, new Resolution { TargetWidth = 320, TargetHeight = 240 } }, 0));

            // Stereo MP3 audio at 64k and 22050 Hz with 15 frames per second, the same in both
            // qualities.
            settings.addSetting(Quality.High, new EncodingSetting 
                { 
                    Suffix = "flv", Format = "flv",
                    VCodec = "flv", VBitRate = "600k",
                    ACodec = "libmp3lame", AChannel = "2", ABitRate = "64k", ASampleRate = "22050", FrameRate = "15" });
             
           
            // Differs from High only in video bit rate, 450k against 600k.
            settings.addSetting(Quality.Medium, 
                new EncodingSetting 
                { 
                    Suffix = "flv", Format = "flv",
                    VCodec = "flv", VBitRate = "450k",
                    ACodec = "libmp3lame", AChannel = "2", ABitRate = "64k", ASampleRate = "22050", FrameRate = "15" });

            // Registered under "flv", the name callers pass to the lookups; keys compare
            // case-sensitively, so "FLV" is not found.
            formats.Add("flv", settings);

            //apple
            settings = new FormatSettings(new Qualities(new Quality[] { Quality.High, Quality.Medium }, 0), new Resolutions(new Resolution[] { new Resolution { TargetWidth = 640, TargetHeight = 480 }, new Resolution { TargetWidth = 480, TargetHeight = 320 }, new Resolution { TargetWidth = 320, TargetHeight = 240 } }, 1));
            // Files get the mp4 suffix while Format is "ipod", so Suffix and Format are separate
            // values and neither can be derived from the other. This format has three frame sizes,
            // 640x480 down to 320x240.
            settings.addSetting(Quality.High, new EncodingSetting 
                { Suffix = "mp4", Format = "ipod",
                VCodec = "mpeg4", VBitRate = "600k", 
                ACodec = "libfaac", AChannel = "2", ABitRate = "64k", ASampleRate = "24000", FrameRate = "15" });
             
            settings.addSetting(Quality.Medium, new EncodingSetting 
                { 
                    Suffix = "mp4", Format = "ipod",
                    VCodec = "mpeg4", VBitRate = "450k", 
                    ACodec = "libfaac", AChannel = "2", ABitRate = "64k", ASampleRate = "24000", FrameRate = "15" });
            
            formats.Add("apple",settings);

            //psp
            settings = new FormatSettings(new Qualities(new Quality[]{Quality.High,Quality.Medium},0), new Resolutions(new Resolution[] { new Resolution { TargetWidth = 480, TargetHeight = 272 } }, 0));

            // One frame size only, 480x272, at 29.97 frames per second. Others carries a long set
            // of raw libx264 tuning switches, identical in both qualities.
            settings.addSetting(Quality.High, 
            new EncodingSetting 
            { 
                Suffix = "mp4",Format = "psp",
                VCodec = "libx264", VBitRate = "600k",
                ACodec = "libfaac", AChannel = "2", ABitRate = "96k" ,ASampleRate="48000",FrameRate="29.97",
                Others = "-flags +loop -cmp +chroma -partitions +parti4x4+partp8x8+partb8x8 -me_method umh -subq 6 -trellis 1 -refs 2 -bf 1 -coder 1 -me_range 16 -g 300 -keyint_min 25 -sc_threshold 40 -i_qfactor 0.71  -maxrate 4M -bufsize 4M -qcomp 0.6 -qmin 10 -qmax 51 -qdiff 4 -level 21 -threads 0" 
            });

            // Lowers video to 450k and audio to 64k, against 600k and 96k for High.
            settings.addSetting(Quality.Medium, 
            new EncodingSetting 
            { 
                Suffix = "mp4", Format = "psp",
                VCodec = "libx264", VBitRate = "450k",
                ACodec = "libfaac", AChannel = "2", ABitRate = "64k", ASampleRate = "48000", FrameRate = "29.97",
                Others = "-flags +loop -cmp +chroma -partitions +parti4x4+partp8x8+partb8x8 -me_method umh -subq 6 -trellis 1 -refs 2 -bf 1 -coder 1 -me_range 16 -g 300 -keyint_min 25 -sc_threshold 40 -i_qfactor 0.71  -maxrate 4M -bufsize 4M -qcomp 0.6 -qmin 10 -qmax 51 -qdiff 4 -level 21 -threads 0" 
            });

            formats.Add("psp", settings);

            //3gp
            settings = new FormatSettings(new Qualities(new Quality[]{Quality.High,Quality.Medium},0),new Resolutions(new Resolution []{
                new Resolution{ TargetWidth=352,TargetHeight=288},
            new Resolution{ TargetWidth=320,TargetHeight=240},
            new Resolution{ TargetWidth=240,TargetHeight=192},
            new Resolution{ TargetWidth=176,TargetHeight=144}},0));

            // Four frame sizes from 352x288 down to 176x144; MPEG-4 video at 550k for High and
            // 400k for Medium, with stereo AAC at 48000 Hz.
            settings.addSetting(Quality.High, 
            new EncodingSetting 
            { 
                Suffix = "3gp",Format = "3gp",
                VCodec = "mpeg4", VBitRate = "550k",
                ACodec = "libfaac", AChannel = "2", ABitRate = "64k", ASampleRate = "48000", FrameRate = "25" 
            });

            settings.addSetting(Quality.Medium, 
            new EncodingSetting 
            { 
                Suffix = "3gp",Format = "3gp",
                VCodec = "mpeg4", VBitRate = "400k",
                ACodec = "libfaac", AChannel = "2", ABitRate = "64k", ASampleRate = "48000", FrameRate = "25" 
            });

            // The key is "h3gp" although Format is "3gp"; lookups must use the key, not the Format
            // value.
            formats.Add("h3gp", settings);

            //l3gp
            settings = new FormatSettings(new Qualities(new Quality[] { Quality.Medium }, 0), new Resolutions(new Resolution[] { 
                new Resolution { TargetWidth = 176, TargetHeight = 144 },
                new Resolution { TargetWidth = 128, TargetHeight = 96 } }, 0));
            // Only Medium is registered here, so no setting exists for High or Low. H.263 video at
            // 300k with mono AMR-NB audio at 12.2k and 8000 Hz.
            settings.addSetting(Quality.Medium,
                new EncodingSetting
                {
                    Suffix = "3gp",Format = "3gp",
                    VCodec = "h263", VBitRate = "300k",
                    ACodec = "libopencore_amrnb", AChannel = "1", ABitRate = "12.2k", ASampleRate = "8000", FrameRate = "15"
                });
            formats.Add("l3gp", settings);

            //mp4
            settings = new FormatSettings(new Qualities(new Quality[] { Quality.High, Quality.Medium, Quality.Low }, 1), new Resolutions(new Resolution[] { new Resolution { TargetWidth = 640, TargetHeight = 480 }, new Resolution { TargetWidth = 480, TargetHeight = 320 }, new Resolution { TargetWidth = 320, TargetHeight = 240 }, new Resolution { TargetWidth = 240, TargetHeight = 192 } }, 1));

            // Three qualities whose video bit rates step down by 150k, 600k, 450k and 300k; audio
            // and frame rate stay the same across all three.
            settings.addSetting(Quality.High, new EncodingSetting
            {
                Suffix = "mp4",
                Format = "mp4",
                VCodec = "mpeg4",
                VBitRate = "600k",
                ACodec = "libfaac",
                AChannel = "2",
                ABitRate = "64k",
                ASampleRate = "24000",
                FrameRate = "15"
            });

            settings.addSetting(Quality.Medium, new EncodingSetting
            {
                Suffix = "mp4",
                Format = "mp4",
                VCodec = "mpeg4",
                VBitRate = "450k",
                ACodec = "libfaac",
                AChannel = "2",
                ABitRate = "64k",
                ASampleRate = "24000",
                FrameRate = "15"
            });

            // Lowest rung of the ladder, 300k video.
            settings.addSetting(Quality.Low, new EncodingSetting
            {
                Suffix = "mp4",
                Format = "mp4",
                VCodec = "mpeg4",
                VBitRate = "300k",
                ACodec = "libfaac",
                AChannel = "2",
                ABitRate = "64k",
                ASampleRate = "24000",
                FrameRate = "15"
            });

            formats.Add("mp4", settings);

            //h264
            settings = new FormatSettings(new Qualities(new Quality[] { Quality.High, Quality.Medium, Quality.Low }, 1), new Resolutions(new Resolution[] { new Resolution { TargetWidth = 640, TargetHeight = 480 }, new Resolution { TargetWidth = 480, TargetHeight = 320 }, new Resolution { TargetWidth = 320, TargetHeight = 240 }, new Resolution { TargetWidth = 240, TargetHeight = 192 } }, 1));
            // Same bit rate ladder and Format as mp4 but with libx264 and 44100 Hz audio; each
            // quality picks a different preset file through -fpre, slow for High, medium for
            // Medium, fast for Low. The preset paths are relative, so the files must be reachable
            // from the encoder's working directory, and the leading and trailing spaces keep the
            // switches apart from neighbouring text if the string is concatenated.
            settings.addSetting(Quality.High, new EncodingSetting
            {
                Suffix = "mp4",
                Format = "mp4",
                VCodec = "libx264",
                VBitRate = "600k",
                ACodec = "libfaac",
                AChannel = "2",
                ABitRate = "64k",
                ASampleRate = "44100",
                FrameRate = "15",
                Others = " -fpre presets/libx264-slow.ffpreset -threads 0 "
            });

            settings.addSetting(Quality.Medium, new EncodingSetting
            {
                Suffix = "mp4",
                Format = "mp4",
                VCodec = "libx264",
                VBitRate = "450k",
                ACodec = "libfaac",
                AChannel = "2",
                ABitRate = "64k",
                ASampleRate = "44100",
                FrameRate = "15",
                Others = " -fpre presets/libx264-medium.ffpreset -threads 0 "
            });

            settings.addSetting(Quality.Low, new EncodingSetting
            {
                Suffix = "mp4",
                Format = "mp4",
                VCodec = "libx264",
                VBitRate = "300k",
                ACodec = "libfaac",
                AChannel = "2",
                ABitRate = "64k",
                ASampleRate = "44100",
                FrameRate = "15",
                Others = " -fpre presets/libx264-fast.ffpreset -threads 0 "
            });

            formats.Add("h264", settings);

            //avi
            settings = new FormatSettings(new Qualities(new Quality[] { Quality.High, Quality.Medium, Quality.Low },1), new Resolutions(new Resolution[] { new Resolution { TargetWidth = 640, TargetHeight = 480 }, new Resolution { TargetWidth = 480, TargetHeight = 320 }, new Resolution { TargetWidth = 320, TargetHeight = 240 }, new Resolution { TargetWidth = 240, TargetHeight = 192 } }, 1));
            // AVI with MPEG-4 video and stereo MP3 audio at 24000 Hz, on the same 600k, 450k, 300k
            // ladder as mp4.
            settings.addSetting(Quality.High, new EncodingSetting { Suffix = "avi", Format = "avi",
            VCodec = "mpeg4", VBitRate = "600k",
            ACodec = "libmp3lame", AChannel = "2", ABitRate = "64k", ASampleRate = "24000", FrameRate = "15" });

            settings.addSetting(Quality.Medium, new EncodingSetting { Suffix = "avi", Format = "avi",
            VCodec = "mpeg4", VBitRate = "450k",
            ACodec = "libmp3lame", AChannel = "2", ABitRate = "64k", ASampleRate = "24000", FrameRate = "15" });
            
            settings.addSetting(Quality.Low, new EncodingSetting { Suffix = "avi", Format = "avi",
            VCodec = "mpeg4", VBitRate = "300k",
            ACodec = "libmp3lame", AChannel = "2", ABitRate = "64k", ASampleRate = "24000", FrameRate = "15" });

            formats.Add("avi", settings);

            //mp3
            settings = new FormatSettings(new Qualities(new Quality[] { Quality.High }, 0), new Resolutions(new Resolution[] { }, 0, false));
            // Audio-only preset and the only entry with HasVideo false; VCodec, VBitRate and
            // FrameRate stay null, and Others passes -vn, the ffmpeg switch that drops the video
            // stream. Its Resolutions is built from an empty array with an extra false argument,
            // and only High is offered.
            settings.addSetting(Quality.High, new EncodingSetting
            {
                HasVideo=false,
                Suffix = "mp3",
                Format = "mp3",
                ACodec = "libmp3lame",
                AChannel = "2",
                ABitRate = "128k",
                ASampleRate = "44100",
                Others = " -vn "
            });
            formats.Add("mp3",settings);



            //yyt
            settings = new FormatSettings(new Qualities(new Quality[] { Quality.High, Quality.Medium, Quality.Low }, 1), new Resolutions(new Resolution[] { new Resolution { TargetWidth = 752, TargetHeight = 424 } }, 0));
            // Writes files with the flv suffix while Format is mp4, at a single 752x424 size and
            // 25 frames per second.
            settings.addSetting(Quality.High, new EncodingSetting
            {
                Suffix = "flv",
                Format = "mp4",
                VCodec = "libx264",
                VBitRate = "880k",
                ACodec = "libfaac",
                AChannel = "2",
                ABitRate = "64k",
                ASampleRate = "44100",
                FrameRate = "25",
                Others = " -fpre presets/libx264-slow.ffpreset -threads 0 "
            });

            // Medium and Low share the same 680k video bit rate; they differ only in preset, slow
            // here and medium for Low.
            settings.addSetting(Quality.Medium, new EncodingSetting
            {
                Suffix = "flv",
                Format = "mp4",
                VCodec = "libx264",
                VBitRate = "680k",
                ACodec = "libfaac",
                AChannel = "2",
                ABitRate = "64k",
                ASampleRate = "44100",
                FrameRate = "25",
                Others = " -fpre presets/libx264-slow.ffpreset -threads 0 "
            });

            settings.addSetting(Quality.Low, new EncodingSetting
            {
                Suffix = "flv",
                Format = "mp4",
                VCodec = "libx264",
                VBitRate = "680k",
                ACodec = "libfaac",
                AChannel = "2",
                ABitRate = "64k",
                ASampleRate = "44100",
                FrameRate = "25",
                Others = " -fpre presets/libx264-medium.ffpreset -threads 0 "
            });
            formats.Add("yyt",settings);
        }

        /// <summary>
        /// Filled only by the static constructor; readonly stops reassigning the reference, not
        /// changes to the dictionary's contents.
        /// </summary>
        private static readonly IDictionary<string, FormatSettings> formats;

        /// <summary>
        /// Returns the dictionary's own key collection, the names accepted by the other lookups; it
        /// cannot be modified through this collection, and Dictionary does not promise any order
        /// for it.
        /// </summary>
        public static ICollection<string> GetFormats()
        {
            return formats.Keys;
        }

        /// <summary>
        /// Returns null for an unknown name instead of throwing, while a null name makes
        /// ContainsKey throw ArgumentNullException; matching is case-sensitive.
        /// </summary>
        public static Qualities GetFormatQualities(string format)
        {
            if (!formats.ContainsKey(format))
                return null;
            var f = formats[format];
            return f.Qualities;
        }

        /// <summary>
        /// Same lookup rules as GetFormatQualities; for mp3 this returns the Resolutions built from
        /// an empty array.
        /// </summary>
        public static Resolutions GetFormatResolutions(string format)
        {
            if (!formats.ContainsKey(format))
                return null;
            var f = formats[format];
            return f.Resolutions;
        }

        /// <summary>
        /// Chains two lookups: the name selects a FormatSettings, then its getSetting picks the
        /// entry for the quality. Example: ("mp4", Quality.Low) goes to the mp4 FormatSettings,
        /// where the 300k mpeg4 setting was registered for Low; an unknown name returns null before
        /// the quality is looked at.
        /// </summary>
        public static EncodingSetting getSetting(string format, Quality quality)
        {
            if (!formats.ContainsKey(format))
                return null;
            var f = formats[format];
            if (f == null)
                return null;
            return f.getSetting(quality);
        }

    }
}
