namespace SA_A1_FileConverter.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RTSetting_TShort_Lp {
            get {
                return ((bool)(this["RTSetting_TShort_Lp"]));
            }
            set {
                this["RTSetting_TShort_Lp"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RTSetting_TShort_Leq {
            get {
                return ((bool)(this["RTSetting_TShort_Leq"]));
            }
            set {
                this["RTSetting_TShort_Leq"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RTSetting_TShort_Lmax {
            get {
                return ((bool)(this["RTSetting_TShort_Lmax"]));
            }
            set {
                this["RTSetting_TShort_Lmax"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RTSetting_TShort_Lmin {
            get {
                return ((bool)(this["RTSetting_TShort_Lmin"]));
            }
            set {
                this["RTSetting_TShort_Lmin"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RTSetting_TShort_Lpeak {
            get {
                return ((bool)(this["RTSetting_TShort_Lpeak"]));
            }
            set {
                this["RTSetting_TShort_Lpeak"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RTSetting_TLong_Leq {
            get {
                return ((bool)(this["RTSetting_TLong_Leq"]));
            }
            set {
                this["RTSetting_TLong_Leq"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RTSetting_TLong_LE {
            get {
                return ((bool)(this["RTSetting_TLong_LE"]));
            }
            set {
                this["RTSetting_TLong_LE"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RTSetting_TLong_Lmax {
            get {
                return ((bool)(this["RTSetting_TLong_Lmax"]));
            }
            set {
                this["RTSetting_TLong_Lmax"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RTSetting_TLong_Lmin {
            get {
                return ((bool)(this["RTSetting_TLong_Lmin"]));
            }
            set {
                this["RTSetting_TLong_Lmin"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RTSetting_TLong_Lpeak {
            get {
                return ((bool)(this["RTSetting_TLong_Lpeak"]));
            }
            set {
                this["RTSetting_TLong_Lpeak"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RTSetting_TLong_LN {
            get {
                return ((bool)(this["RTSetting_TLong_LN"]));
            }
            set {
                this["RTSetting_TLong_LN"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RTSetting_Octave1Band_Lower {
            get {
                return ((int)(this["RTSetting_Octave1Band_Lower"]));
            }
            set {
                this["RTSetting_Octave1Band_Lower"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("15")]
        public int RTSetting_Octave1Band_Upper {
            get {
                return ((int)(this["RTSetting_Octave1Band_Upper"]));
            }
            set {
                this["RTSetting_Octave1Band_Upper"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RTSetting_Octave3Band_Lower {
            get {
                return ((int)(this["RTSetting_Octave3Band_Lower"]));
            }
            set {
                this["RTSetting_Octave3Band_Lower"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("47")]
        public int RTSetting_Octave3Band_Upper {
            get {
                return ((int)(this["RTSetting_Octave3Band_Upper"]));
            }
            set {
                this["RTSetting_Octave3Band_Upper"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FTSetting_Unit {
            get {
                return ((int)(this["FTSetting_Unit"]));
            }
            set {
                this["FTSetting_Unit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FTSetting_dB {
            get {
                return ((bool)(this["FTSetting_dB"]));
            }
            set {
                this["FTSetting_dB"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FTSetting_PSD {
            get {
                return ((bool)(this["FTSetting_PSD"]));
            }
            set {
                this["FTSetting_PSD"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FTSetting_AmplitudeType {
            get {
                return ((int)(this["FTSetting_AmplitudeType"]));
            }
            set {
                this["FTSetting_AmplitudeType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FTSetting_Dimension {
            get {
                return ((int)(this["FTSetting_Dimension"]));
            }
            set {
                this["FTSetting_Dimension"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FTDebug {
            get {
                return ((bool)(this["FTDebug"]));
            }
            set {
                this["FTDebug"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool VAVMOutputForMeasSettings {
            get {
                return ((bool)(this["VAVMOutputForMeasSettings"]));
            }
            set {
                this["VAVMOutputForMeasSettings"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool VAVMAccOutput {
            get {
                return ((bool)(this["VAVMAccOutput"]));
            }
            set {
                this["VAVMAccOutput"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int VAVMAccRmsEq {
            get {
                return ((int)(this["VAVMAccRmsEq"]));
            }
            set {
                this["VAVMAccRmsEq"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int VAVMAccUnit {
            get {
                return ((int)(this["VAVMAccUnit"]));
            }
            set {
                this["VAVMAccUnit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool VAVMVelOutput {
            get {
                return ((bool)(this["VAVMVelOutput"]));
            }
            set {
                this["VAVMVelOutput"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int VAVMVelRmsEq {
            get {
                return ((int)(this["VAVMVelRmsEq"]));
            }
            set {
                this["VAVMVelRmsEq"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int VAVMVelUnit {
            get {
                return ((int)(this["VAVMVelUnit"]));
            }
            set {
                this["VAVMVelUnit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool VAVMDispOutput {
            get {
                return ((bool)(this["VAVMDispOutput"]));
            }
            set {
                this["VAVMDispOutput"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int VAVMDispRmsEq {
            get {
                return ((int)(this["VAVMDispRmsEq"]));
            }
            set {
                this["VAVMDispRmsEq"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int VAVMDispUnit {
            get {
                return ((int)(this["VAVMDispUnit"]));
            }
            set {
                this["VAVMDispUnit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool VAVMConvertCheck {
            get {
                return ((bool)(this["VAVMConvertCheck"]));
            }
            set {
                this["VAVMConvertCheck"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool VAFTOutputForMeasSettings {
            get {
                return ((bool)(this["VAFTOutputForMeasSettings"]));
            }
            set {
                this["VAFTOutputForMeasSettings"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool VAFTUnitDb {
            get {
                return ((bool)(this["VAFTUnitDb"]));
            }
            set {
                this["VAFTUnitDb"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool VAFT0HzEnabled {
            get {
                return ((bool)(this["VAFT0HzEnabled"]));
            }
            set {
                this["VAFT0HzEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int VAFTAccRmsEq {
            get {
                return ((int)(this["VAFTAccRmsEq"]));
            }
            set {
                this["VAFTAccRmsEq"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int VAFTAccUnit {
            get {
                return ((int)(this["VAFTAccUnit"]));
            }
            set {
                this["VAFTAccUnit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int VAFTVelRmsEq {
            get {
                return ((int)(this["VAFTVelRmsEq"]));
            }
            set {
                this["VAFTVelRmsEq"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int VAFTVelUnit {
            get {
                return ((int)(this["VAFTVelUnit"]));
            }
            set {
                this["VAFTVelUnit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int VAFTDispRmsEq {
            get {
                return ((int)(this["VAFTDispRmsEq"]));
            }
            set {
                this["VAFTDispRmsEq"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int VAFTDispUnit {
            get {
                return ((int)(this["VAFTDispUnit"]));
            }
            set {
                this["VAFTDispUnit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("yyyy/MM/dd")]
        public string OutputSetting_OutputFileDate {
            get {
                return ((string)(this["OutputSetting_OutputFileDate"]));
            }
            set {
                this["OutputSetting_OutputFileDate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(",")]
        public string OutputSetting_OutputFileFormatDelimiter {
            get {
                return ((string)(this["OutputSetting_OutputFileFormatDelimiter"]));
            }
            set {
                this["OutputSetting_OutputFileFormatDelimiter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".")]
        public string OutputSetting_OutputFileFormatDecimalDelimiter {
            get {
                return ((string)(this["OutputSetting_OutputFileFormatDecimalDelimiter"]));
            }
            set {
                this["OutputSetting_OutputFileFormatDecimalDelimiter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("csv")]
        public string OutputSetting_OutputFileFormatExtension {
            get {
                return ((string)(this["OutputSetting_OutputFileFormatExtension"]));
            }
            set {
                this["OutputSetting_OutputFileFormatExtension"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection FormDataOutputPathHistory {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["FormDataOutputPathHistory"]));
            }
            set {
                this["FormDataOutputPathHistory"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int AppOutputPathHistoryNum {
            get {
                return ((int)(this["AppOutputPathHistoryNum"]));
            }
            set {
                this["AppOutputPathHistoryNum"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AppLastSaveFolder {
            get {
                return ((string)(this["AppLastSaveFolder"]));
            }
            set {
                this["AppLastSaveFolder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AppLastSelectProjectFolder {
            get {
                return ((string)(this["AppLastSelectProjectFolder"]));
            }
            set {
                this["AppLastSelectProjectFolder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FormDataSelectConvertPathDefaultFolder {
            get {
                return ((string)(this["FormDataSelectConvertPathDefaultFolder"]));
            }
            set {
                this["FormDataSelectConvertPathDefaultFolder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9")]
        public short AppFontSize {
            get {
                return ((short)(this["AppFontSize"]));
            }
            set {
                this["AppFontSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("system")]
        public string ApplicationLanguage {
            get {
                return ((string)(this["ApplicationLanguage"]));
            }
            set {
                this["ApplicationLanguage"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RtFtSetting_SelectedTab {
            get {
                return ((int)(this["RtFtSetting_SelectedTab"]));
            }
            set {
                this["RtFtSetting_SelectedTab"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BGWorkerCancelFlag {
            get {
                return ((bool)(this["BGWorkerCancelFlag"]));
            }
            set {
                this["BGWorkerCancelFlag"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MessageBox_SettingIsChecked_NotDisply {
            get {
                return ((bool)(this["MessageBox_SettingIsChecked_NotDisply"]));
            }
            set {
                this["MessageBox_SettingIsChecked_NotDisply"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MessageBox_ConvertCheckFileExists_NotDisply {
            get {
                return ((bool)(this["MessageBox_ConvertCheckFileExists_NotDisply"]));
            }
            set {
                this["MessageBox_ConvertCheckFileExists_NotDisply"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MessageBox_ConvertCheckFileExists_Result {
            get {
                return ((int)(this["MessageBox_ConvertCheckFileExists_Result"]));
            }
            set {
                this["MessageBox_ConvertCheckFileExists_Result"] = value;
            }
        }
    }
}
