namespace FFMpegWrapper.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"F:\Software\Multimedia\ffmpeg\FFmpeg-svn-23591\ffmpeg.exe")]
        public string ffmpeg {
            get {
                return ((string)(this["ffmpeg"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"F:\Software\Multimedia\MediaInfo\CLI\mediainfo.exe")]
        public string mediainfo {
            get {
                return ((string)(this["mediainfo"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"F:\Software\Multimedia\ffmpeg\FFmpeg-svn-23591")]
        public string ffmpeg_path {
            get {
                return ((string)(this["ffmpeg_path"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"F:\Software\Multimedia\MediaInfo\CLI")]
        public string mediainfo_path {
            get {
                return ((string)(this["mediainfo_path"]));
            }
        }
    }
}
