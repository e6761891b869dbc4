namespace SA_A1_FileConverter.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SA_A1_FileConverter.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   ApplicationTitle に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ApplicationTitle {
            get {
                return ResourceManager.GetString("ApplicationTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AppVersionForm_CopyrightLabel に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AppVersionForm_CopyrightLabel {
            get {
                return ResourceManager.GetString("AppVersionForm_CopyrightLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AppVersionForm_Title に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AppVersionForm_Title {
            get {
                return ResourceManager.GetString("AppVersionForm_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AppVersionForm_VersionLabelText に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AppVersionForm_VersionLabelText {
            get {
                return ResourceManager.GetString("AppVersionForm_VersionLabelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ButtonName_AllInitialize に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonName_AllInitialize {
            get {
                return ResourceManager.GetString("ButtonName_AllInitialize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ButtonName_Cancel に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonName_Cancel {
            get {
                return ResourceManager.GetString("ButtonName_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ButtonName_Convert に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonName_Convert {
            get {
                return ResourceManager.GetString("ButtonName_Convert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ButtonName_Initialize に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonName_Initialize {
            get {
                return ResourceManager.GetString("ButtonName_Initialize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ButtonName_ListDelete に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonName_ListDelete {
            get {
                return ResourceManager.GetString("ButtonName_ListDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ButtonName_OK に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonName_OK {
            get {
                return ResourceManager.GetString("ButtonName_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ButtonName_OpenSaveFolder に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonName_OpenSaveFolder {
            get {
                return ResourceManager.GetString("ButtonName_OpenSaveFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ButtonName_Reference に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonName_Reference {
            get {
                return ResourceManager.GetString("ButtonName_Reference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ButtonName_SelectFile に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonName_SelectFile {
            get {
                return ResourceManager.GetString("ButtonName_SelectFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ButtonName_SelectFolder に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonName_SelectFolder {
            get {
                return ResourceManager.GetString("ButtonName_SelectFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ComboBox_AmplitudeTypeItemAmplitude に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ComboBox_AmplitudeTypeItemAmplitude {
            get {
                return ResourceManager.GetString("ComboBox_AmplitudeTypeItemAmplitude", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ComboBox_AmplitudeTypeItemPower に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ComboBox_AmplitudeTypeItemPower {
            get {
                return ResourceManager.GetString("ComboBox_AmplitudeTypeItemPower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ComboBox_DimensionItemPeak に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ComboBox_DimensionItemPeak {
            get {
                return ResourceManager.GetString("ComboBox_DimensionItemPeak", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ComboBox_DimensionItemRMS に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ComboBox_DimensionItemRMS {
            get {
                return ResourceManager.GetString("ComboBox_DimensionItemRMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ComboBox_UnitItmeEU に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ComboBox_UnitItmeEU {
            get {
                return ResourceManager.GetString("ComboBox_UnitItmeEU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ComboBox_UnitItmeV に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ComboBox_UnitItmeV {
            get {
                return ResourceManager.GetString("ComboBox_UnitItmeV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DataType_Coherence に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DataType_Coherence {
            get {
                return ResourceManager.GetString("DataType_Coherence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DataType_CrossSpectrum に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DataType_CrossSpectrum {
            get {
                return ResourceManager.GetString("DataType_CrossSpectrum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DataType_PowerSpectrum に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DataType_PowerSpectrum {
            get {
                return ResourceManager.GetString("DataType_PowerSpectrum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DataType_ReCalc に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DataType_ReCalc {
            get {
                return ResourceManager.GetString("DataType_ReCalc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DataType_Tlong に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DataType_Tlong {
            get {
                return ResourceManager.GetString("DataType_Tlong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DataType_TransferFunction に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DataType_TransferFunction {
            get {
                return ResourceManager.GetString("DataType_TransferFunction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DataType_Tshort に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DataType_Tshort {
            get {
                return ResourceManager.GetString("DataType_Tshort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DialogMessage_SelectFolder に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DialogMessage_SelectFolder {
            get {
                return ResourceManager.GetString("DialogMessage_SelectFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DialogOption_SelectFileFilter に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DialogOption_SelectFileFilter {
            get {
                return ResourceManager.GetString("DialogOption_SelectFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DialogTitle_SelectFile に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DialogTitle_SelectFile {
            get {
                return ResourceManager.GetString("DialogTitle_SelectFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMessage_CanNotReadPathTheLongLength に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_CanNotReadPathTheLongLength {
            get {
                return ResourceManager.GetString("ErrorMessage_CanNotReadPathTheLongLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMessage_CanNotWriteSaveFolder に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_CanNotWriteSaveFolder {
            get {
                return ResourceManager.GetString("ErrorMessage_CanNotWriteSaveFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMessage_ConversionMemoryIsNoLongerCod に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_ConversionMemoryIsNoLongerCod {
            get {
                return ResourceManager.GetString("ErrorMessage_ConversionMemoryIsNoLongerCod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMessage_ConvertFileBroken に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_ConvertFileBroken {
            get {
                return ResourceManager.GetString("ErrorMessage_ConvertFileBroken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMessage_ConvertFileListViewLimit に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_ConvertFileListViewLimit {
            get {
                return ResourceManager.GetString("ErrorMessage_ConvertFileListViewLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMessage_ConvertFileOverLimit に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_ConvertFileOverLimit {
            get {
                return ResourceManager.GetString("ErrorMessage_ConvertFileOverLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMessage_FileExists に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_FileExists {
            get {
                return ResourceManager.GetString("ErrorMessage_FileExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMessage_FileWriteError に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_FileWriteError {
            get {
                return ResourceManager.GetString("ErrorMessage_FileWriteError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMessage_FolderExists に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_FolderExists {
            get {
                return ResourceManager.GetString("ErrorMessage_FolderExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMessage_ListViewDragDropNoEffectiveFile に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_ListViewDragDropNoEffectiveFile {
            get {
                return ResourceManager.GetString("ErrorMessage_ListViewDragDropNoEffectiveFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMessage_NotSelectedConvertFile に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_NotSelectedConvertFile {
            get {
                return ResourceManager.GetString("ErrorMessage_NotSelectedConvertFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMessage_NotSelectedSaveFolder に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_NotSelectedSaveFolder {
            get {
                return ResourceManager.GetString("ErrorMessage_NotSelectedSaveFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMessage_OpenSaveFolderEmpty に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_OpenSaveFolderEmpty {
            get {
                return ResourceManager.GetString("ErrorMessage_OpenSaveFolderEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMessage_OpenSaveFolderNotExists に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_OpenSaveFolderNotExists {
            get {
                return ResourceManager.GetString("ErrorMessage_OpenSaveFolderNotExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMessage_OpenSaveFolderPathExists に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_OpenSaveFolderPathExists {
            get {
                return ResourceManager.GetString("ErrorMessage_OpenSaveFolderPathExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMessage_RTSettingOctave1BandLower に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_RTSettingOctave1BandLower {
            get {
                return ResourceManager.GetString("ErrorMessage_RTSettingOctave1BandLower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMessage_RTSettingOctave1BandUpper に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_RTSettingOctave1BandUpper {
            get {
                return ResourceManager.GetString("ErrorMessage_RTSettingOctave1BandUpper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMessage_RTSettingOctave3BandLower に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_RTSettingOctave3BandLower {
            get {
                return ResourceManager.GetString("ErrorMessage_RTSettingOctave3BandLower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMessage_RTSettingOctave3BandUpper に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_RTSettingOctave3BandUpper {
            get {
                return ResourceManager.GetString("ErrorMessage_RTSettingOctave3BandUpper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMessage_SaveFolderCanNotChoose に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_SaveFolderCanNotChoose {
            get {
                return ResourceManager.GetString("ErrorMessage_SaveFolderCanNotChoose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMessage_SaveFolderDragDropFile に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_SaveFolderDragDropFile {
            get {
                return ResourceManager.GetString("ErrorMessage_SaveFolderDragDropFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMessage_SaveFolderDragDropInvalidFolder に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_SaveFolderDragDropInvalidFolder {
            get {
                return ResourceManager.GetString("ErrorMessage_SaveFolderDragDropInvalidFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMessage_SaveFolderExists に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_SaveFolderExists {
            get {
                return ResourceManager.GetString("ErrorMessage_SaveFolderExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMessage_SaveFolderIsNull に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_SaveFolderIsNull {
            get {
                return ResourceManager.GetString("ErrorMessage_SaveFolderIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMessage_SaveFolderNameLimitLength に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_SaveFolderNameLimitLength {
            get {
                return ResourceManager.GetString("ErrorMessage_SaveFolderNameLimitLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMessage_SaveFolderNoMemory に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_SaveFolderNoMemory {
            get {
                return ResourceManager.GetString("ErrorMessage_SaveFolderNoMemory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMessage_SaveFolderSelectedSystemFolder に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_SaveFolderSelectedSystemFolder {
            get {
                return ResourceManager.GetString("ErrorMessage_SaveFolderSelectedSystemFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorMessage_writeError に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_writeError {
            get {
                return ResourceManager.GetString("ErrorMessage_writeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Label_FileList に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_FileList {
            get {
                return ResourceManager.GetString("Label_FileList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Lower: に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_Lower {
            get {
                return ResourceManager.GetString("Label_Lower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Label_SaveFolder に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_SaveFolder {
            get {
                return ResourceManager.GetString("Label_SaveFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Label_Unit に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_Unit {
            get {
                return ResourceManager.GetString("Label_Unit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Upper: に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_Upper {
            get {
                return ResourceManager.GetString("Label_Upper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ListView_AllCheckBoxLabel に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ListView_AllCheckBoxLabel {
            get {
                return ResourceManager.GetString("ListView_AllCheckBoxLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ListView_NoItemMessage に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ListView_NoItemMessage {
            get {
                return ResourceManager.GetString("ListView_NoItemMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ListViewColumnItem_AmpUnit に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ListViewColumnItem_AmpUnit {
            get {
                return ResourceManager.GetString("ListViewColumnItem_AmpUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ListViewColumnItem_AppType に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ListViewColumnItem_AppType {
            get {
                return ResourceManager.GetString("ListViewColumnItem_AppType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ListViewColumnItem_Chennel に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ListViewColumnItem_Chennel {
            get {
                return ResourceManager.GetString("ListViewColumnItem_Chennel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ListViewColumnItem_DataType に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ListViewColumnItem_DataType {
            get {
                return ResourceManager.GetString("ListViewColumnItem_DataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ListViewColumnItem_FileName に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ListViewColumnItem_FileName {
            get {
                return ResourceManager.GetString("ListViewColumnItem_FileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ListViewColumnItem_Progress に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ListViewColumnItem_Progress {
            get {
                return ResourceManager.GetString("ListViewColumnItem_Progress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ListViewColumnItem_Project に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ListViewColumnItem_Project {
            get {
                return ResourceManager.GetString("ListViewColumnItem_Project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ListViewColumnItem_StartDate に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ListViewColumnItem_StartDate {
            get {
                return ResourceManager.GetString("ListViewColumnItem_StartDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ListViewStatus_ConvertComplete に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ListViewStatus_ConvertComplete {
            get {
                return ResourceManager.GetString("ListViewStatus_ConvertComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ListViewStatus_ConvertError に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ListViewStatus_ConvertError {
            get {
                return ResourceManager.GetString("ListViewStatus_ConvertError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ListViewStatus_ConvertRunning に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ListViewStatus_ConvertRunning {
            get {
                return ResourceManager.GetString("ListViewStatus_ConvertRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MessageBoxCheckBoxText_ConvertFileOverWrite に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxCheckBoxText_ConvertFileOverWrite {
            get {
                return ResourceManager.GetString("MessageBoxCheckBoxText_ConvertFileOverWrite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MessageBoxCheckBoxText_DontShowAgain に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxCheckBoxText_DontShowAgain {
            get {
                return ResourceManager.GetString("MessageBoxCheckBoxText_DontShowAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MessageBoxCheckBoxText_SettingIsChecked に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxCheckBoxText_SettingIsChecked {
            get {
                return ResourceManager.GetString("MessageBoxCheckBoxText_SettingIsChecked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MessageBoxForm_ButtonText_Cancel に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxForm_ButtonText_Cancel {
            get {
                return ResourceManager.GetString("MessageBoxForm_ButtonText_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MessageBoxForm_ButtonText_No に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxForm_ButtonText_No {
            get {
                return ResourceManager.GetString("MessageBoxForm_ButtonText_No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MessageBoxForm_ButtonText_OK に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxForm_ButtonText_OK {
            get {
                return ResourceManager.GetString("MessageBoxForm_ButtonText_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MessageBoxForm_ButtonText_Skip に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxForm_ButtonText_Skip {
            get {
                return ResourceManager.GetString("MessageBoxForm_ButtonText_Skip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MessageBoxForm_ButtonText_Yes に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxForm_ButtonText_Yes {
            get {
                return ResourceManager.GetString("MessageBoxForm_ButtonText_Yes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MessageBoxText_ConvertFileOverWrite に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxText_ConvertFileOverWrite {
            get {
                return ResourceManager.GetString("MessageBoxText_ConvertFileOverWrite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MessageBoxText_ConvertFileVaVm に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxText_ConvertFileVaVm {
            get {
                return ResourceManager.GetString("MessageBoxText_ConvertFileVaVm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MessageBoxText_ExecutionFileConvertCancel に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxText_ExecutionFileConvertCancel {
            get {
                return ResourceManager.GetString("MessageBoxText_ExecutionFileConvertCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MessageBoxText_ExecutionFileConvertComplete に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxText_ExecutionFileConvertComplete {
            get {
                return ResourceManager.GetString("MessageBoxText_ExecutionFileConvertComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MessageBoxText_ExecutionFileConvertCompleteAndError に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxText_ExecutionFileConvertCompleteAndError {
            get {
                return ResourceManager.GetString("MessageBoxText_ExecutionFileConvertCompleteAndError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MessageBoxText_InitAllSetting に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxText_InitAllSetting {
            get {
                return ResourceManager.GetString("MessageBoxText_InitAllSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MessageBoxText_InitFTSetting に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxText_InitFTSetting {
            get {
                return ResourceManager.GetString("MessageBoxText_InitFTSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MessageBoxText_InitOutputFileSetting に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxText_InitOutputFileSetting {
            get {
                return ResourceManager.GetString("MessageBoxText_InitOutputFileSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MessageBoxText_InitRTSetting に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxText_InitRTSetting {
            get {
                return ResourceManager.GetString("MessageBoxText_InitRTSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MessageBoxText_InitSaveFolderHistory に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxText_InitSaveFolderHistory {
            get {
                return ResourceManager.GetString("MessageBoxText_InitSaveFolderHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MessageBoxText_InitVAFTSetting に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxText_InitVAFTSetting {
            get {
                return ResourceManager.GetString("MessageBoxText_InitVAFTSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MessageBoxText_InitVAVMSetting に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxText_InitVAVMSetting {
            get {
                return ResourceManager.GetString("MessageBoxText_InitVAVMSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MessageBoxText_SettingIsChecked に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxText_SettingIsChecked {
            get {
                return ResourceManager.GetString("MessageBoxText_SettingIsChecked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MessageBoxTitle_CheckInformation に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxTitle_CheckInformation {
            get {
                return ResourceManager.GetString("MessageBoxTitle_CheckInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MessageBoxTitle_ConvertFileOverWrite に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxTitle_ConvertFileOverWrite {
            get {
                return ResourceManager.GetString("MessageBoxTitle_ConvertFileOverWrite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MessageBoxTitle_ConvertFileVaVm に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxTitle_ConvertFileVaVm {
            get {
                return ResourceManager.GetString("MessageBoxTitle_ConvertFileVaVm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MessageBoxTitle_Error に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxTitle_Error {
            get {
                return ResourceManager.GetString("MessageBoxTitle_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MessageBoxTitle_ExecutionFileConvertCancel に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxTitle_ExecutionFileConvertCancel {
            get {
                return ResourceManager.GetString("MessageBoxTitle_ExecutionFileConvertCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MessageBoxTitle_ExecutionFileConvertComplete に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxTitle_ExecutionFileConvertComplete {
            get {
                return ResourceManager.GetString("MessageBoxTitle_ExecutionFileConvertComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MessageBoxTitle_ExecutionFileConvertCompleteAndError に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxTitle_ExecutionFileConvertCompleteAndError {
            get {
                return ResourceManager.GetString("MessageBoxTitle_ExecutionFileConvertCompleteAndError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MessageBoxTitle_Information に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxTitle_Information {
            get {
                return ResourceManager.GetString("MessageBoxTitle_Information", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MessageBoxTitle_SettingIsChecked に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxTitle_SettingIsChecked {
            get {
                return ResourceManager.GetString("MessageBoxTitle_SettingIsChecked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap drameza {
            get {
                object obj = ResourceManager.GetObject("drameza", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap drameza_127 {
            get {
                object obj = ResourceManager.GetObject("drameza_127", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   SettingDateFormatItme_Type1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingDateFormatItme_Type1 {
            get {
                return ResourceManager.GetString("SettingDateFormatItme_Type1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingDateFormatItme_Type2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingDateFormatItme_Type2 {
            get {
                return ResourceManager.GetString("SettingDateFormatItme_Type2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingDateFormatItme_Type3 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingDateFormatItme_Type3 {
            get {
                return ResourceManager.GetString("SettingDateFormatItme_Type3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingDateFormatItmeLabel_Type1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingDateFormatItmeLabel_Type1 {
            get {
                return ResourceManager.GetString("SettingDateFormatItmeLabel_Type1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingDateFormatItmeLabel_Type2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingDateFormatItmeLabel_Type2 {
            get {
                return ResourceManager.GetString("SettingDateFormatItmeLabel_Type2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingDateFormatItmeLabel_Type3 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingDateFormatItmeLabel_Type3 {
            get {
                return ResourceManager.GetString("SettingDateFormatItmeLabel_Type3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingFileFormatItme_CSV に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingFileFormatItme_CSV {
            get {
                return ResourceManager.GetString("SettingFileFormatItme_CSV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingFileFormatItme_TSV_Comma に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingFileFormatItme_TSV_Comma {
            get {
                return ResourceManager.GetString("SettingFileFormatItme_TSV_Comma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingFileFormatItme_TSV_Dot に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingFileFormatItme_TSV_Dot {
            get {
                return ResourceManager.GetString("SettingFileFormatItme_TSV_Dot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingFileFormatItmeLabel_CSV に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingFileFormatItmeLabel_CSV {
            get {
                return ResourceManager.GetString("SettingFileFormatItmeLabel_CSV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingFileFormatItmeLabel_TSV_Comma に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingFileFormatItmeLabel_TSV_Comma {
            get {
                return ResourceManager.GetString("SettingFileFormatItmeLabel_TSV_Comma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingFileFormatItmeLabel_TSV_Dot に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingFileFormatItmeLabel_TSV_Dot {
            get {
                return ResourceManager.GetString("SettingFileFormatItmeLabel_TSV_Dot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingFormGroupName_DateFormat に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingFormGroupName_DateFormat {
            get {
                return ResourceManager.GetString("SettingFormGroupName_DateFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingFormGroupName_FileFormat に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingFormGroupName_FileFormat {
            get {
                return ResourceManager.GetString("SettingFormGroupName_FileFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingFormTabTitle_Initialize に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingFormTabTitle_Initialize {
            get {
                return ResourceManager.GetString("SettingFormTabTitle_Initialize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingFormTabTitle_Output に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingFormTabTitle_Output {
            get {
                return ResourceManager.GetString("SettingFormTabTitle_Output", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingFormTitle に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingFormTitle {
            get {
                return ResourceManager.GetString("SettingFormTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingInitializeLabel_FT に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingInitializeLabel_FT {
            get {
                return ResourceManager.GetString("SettingInitializeLabel_FT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingInitializeLabel_Output に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingInitializeLabel_Output {
            get {
                return ResourceManager.GetString("SettingInitializeLabel_Output", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingInitializeLabel_RT に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingInitializeLabel_RT {
            get {
                return ResourceManager.GetString("SettingInitializeLabel_RT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingInitializeLabel_SaveFolder に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingInitializeLabel_SaveFolder {
            get {
                return ResourceManager.GetString("SettingInitializeLabel_SaveFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingInitializeLabel_VAFFT に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingInitializeLabel_VAFFT {
            get {
                return ResourceManager.GetString("SettingInitializeLabel_VAFFT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingInitializeLabel_VAVM に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingInitializeLabel_VAVM {
            get {
                return ResourceManager.GetString("SettingInitializeLabel_VAVM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabGroupName_0HzEnabled に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabGroupName_0HzEnabled {
            get {
                return ResourceManager.GetString("SettingTabGroupName_0HzEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabGroupName_Acceleration に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabGroupName_Acceleration {
            get {
                return ResourceManager.GetString("SettingTabGroupName_Acceleration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabGroupName_BandRange に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabGroupName_BandRange {
            get {
                return ResourceManager.GetString("SettingTabGroupName_BandRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabGroupName_Dimension に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabGroupName_Dimension {
            get {
                return ResourceManager.GetString("SettingTabGroupName_Dimension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabGroupName_Displacement に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabGroupName_Displacement {
            get {
                return ResourceManager.GetString("SettingTabGroupName_Displacement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabGroupName_OutputDisplayUnit に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabGroupName_OutputDisplayUnit {
            get {
                return ResourceManager.GetString("SettingTabGroupName_OutputDisplayUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabGroupName_PowerSpectrumSetting に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabGroupName_PowerSpectrumSetting {
            get {
                return ResourceManager.GetString("SettingTabGroupName_PowerSpectrumSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabGroupName_Tlong に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabGroupName_Tlong {
            get {
                return ResourceManager.GetString("SettingTabGroupName_Tlong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabGroupName_Tshort に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabGroupName_Tshort {
            get {
                return ResourceManager.GetString("SettingTabGroupName_Tshort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabGroupName_Unit に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabGroupName_Unit {
            get {
                return ResourceManager.GetString("SettingTabGroupName_Unit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabGroupName_Velocity に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabGroupName_Velocity {
            get {
                return ResourceManager.GetString("SettingTabGroupName_Velocity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabGroupName_V に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabGroupName_Velocity1 {
            get {
                return ResourceManager.GetString("SettingTabGroupName_Velocity1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabSubItem_0HzEnabled に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabSubItem_0HzEnabled {
            get {
                return ResourceManager.GetString("SettingTabSubItem_0HzEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabSubItem_dB に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabSubItem_dB {
            get {
                return ResourceManager.GetString("SettingTabSubItem_dB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [{0}]の設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabSubItem_IndividualSetting {
            get {
                return ResourceManager.GetString("SettingTabSubItem_IndividualSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabSubItem_LE に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabSubItem_LE {
            get {
                return ResourceManager.GetString("SettingTabSubItem_LE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabSubItem_Leq に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabSubItem_Leq {
            get {
                return ResourceManager.GetString("SettingTabSubItem_Leq", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabSubItem_Lmax に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabSubItem_Lmax {
            get {
                return ResourceManager.GetString("SettingTabSubItem_Lmax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabSubItem_Lmin に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabSubItem_Lmin {
            get {
                return ResourceManager.GetString("SettingTabSubItem_Lmin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabSubItem_LN に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabSubItem_LN {
            get {
                return ResourceManager.GetString("SettingTabSubItem_LN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabSubItem_Lp に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabSubItem_Lp {
            get {
                return ResourceManager.GetString("SettingTabSubItem_Lp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabSubItem_Lpeak に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabSubItem_Lpeak {
            get {
                return ResourceManager.GetString("SettingTabSubItem_Lpeak", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabSubItem_MeasurementSetting に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabSubItem_MeasurementSetting {
            get {
                return ResourceManager.GetString("SettingTabSubItem_MeasurementSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabSubItem_Oct1Band に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabSubItem_Oct1Band {
            get {
                return ResourceManager.GetString("SettingTabSubItem_Oct1Band", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabSubItem_Oct3Band に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabSubItem_Oct3Band {
            get {
                return ResourceManager.GetString("SettingTabSubItem_Oct3Band", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabSubItem_PowerAmplitude に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabSubItem_PowerAmplitude {
            get {
                return ResourceManager.GetString("SettingTabSubItem_PowerAmplitude", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabSubItem_PSD に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabSubItem_PSD {
            get {
                return ResourceManager.GetString("SettingTabSubItem_PSD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabSubItem_RmsEq に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabSubItem_RmsEq {
            get {
                return ResourceManager.GetString("SettingTabSubItem_RmsEq", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabSubItem_Save に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabSubItem_Save {
            get {
                return ResourceManager.GetString("SettingTabSubItem_Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabSubItem_Unit に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabSubItem_Unit {
            get {
                return ResourceManager.GetString("SettingTabSubItem_Unit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabTitle_FT に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabTitle_FT {
            get {
                return ResourceManager.GetString("SettingTabTitle_FT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabTitle_RT に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabTitle_RT {
            get {
                return ResourceManager.GetString("SettingTabTitle_RT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabTitle_VAFFT に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabTitle_VAFFT {
            get {
                return ResourceManager.GetString("SettingTabTitle_VAFFT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SettingTabTitle_VAVM に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingTabTitle_VAVM {
            get {
                return ResourceManager.GetString("SettingTabTitle_VAVM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   StatusLabelMessage_ExecutionFileConvert に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StatusLabelMessage_ExecutionFileConvert {
            get {
                return ResourceManager.GetString("StatusLabelMessage_ExecutionFileConvert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   StatusLabelMessage_ExecutionFileReading に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StatusLabelMessage_ExecutionFileReading {
            get {
                return ResourceManager.GetString("StatusLabelMessage_ExecutionFileReading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Text_FileName に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Text_FileName {
            get {
                return ResourceManager.GetString("Text_FileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TopMenuItem_File に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TopMenuItem_File {
            get {
                return ResourceManager.GetString("TopMenuItem_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TopMenuItem_Help に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TopMenuItem_Help {
            get {
                return ResourceManager.GetString("TopMenuItem_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TopMenuItem_Tool に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TopMenuItem_Tool {
            get {
                return ResourceManager.GetString("TopMenuItem_Tool", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TopMenuSubItem_ApplicationExit に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TopMenuSubItem_ApplicationExit {
            get {
                return ResourceManager.GetString("TopMenuSubItem_ApplicationExit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TopMenuSubItem_ConvertFile に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TopMenuSubItem_ConvertFile {
            get {
                return ResourceManager.GetString("TopMenuSubItem_ConvertFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TopMenuSubItem_FontSizeBig に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TopMenuSubItem_FontSizeBig {
            get {
                return ResourceManager.GetString("TopMenuSubItem_FontSizeBig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TopMenuSubItem_FontSizeSettings に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TopMenuSubItem_FontSizeSettings {
            get {
                return ResourceManager.GetString("TopMenuSubItem_FontSizeSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TopMenuSubItem_FontSizeSmall に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TopMenuSubItem_FontSizeSmall {
            get {
                return ResourceManager.GetString("TopMenuSubItem_FontSizeSmall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TopMenuSubItem_ListDelete に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TopMenuSubItem_ListDelete {
            get {
                return ResourceManager.GetString("TopMenuSubItem_ListDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TopMenuSubItem_OpenSaveFolder に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TopMenuSubItem_OpenSaveFolder {
            get {
                return ResourceManager.GetString("TopMenuSubItem_OpenSaveFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TopMenuSubItem_SaveFolder に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TopMenuSubItem_SaveFolder {
            get {
                return ResourceManager.GetString("TopMenuSubItem_SaveFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TopMenuSubItem_SelectFile に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TopMenuSubItem_SelectFile {
            get {
                return ResourceManager.GetString("TopMenuSubItem_SelectFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TopMenuSubItem_SelectFolder に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TopMenuSubItem_SelectFolder {
            get {
                return ResourceManager.GetString("TopMenuSubItem_SelectFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TopMenuSubItem_SelectSaveFolder に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TopMenuSubItem_SelectSaveFolder {
            get {
                return ResourceManager.GetString("TopMenuSubItem_SelectSaveFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TopMenuSubItem_Settings に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TopMenuSubItem_Settings {
            get {
                return ResourceManager.GetString("TopMenuSubItem_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TopMenuSubItem_Version に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TopMenuSubItem_Version {
            get {
                return ResourceManager.GetString("TopMenuSubItem_Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap すべて選択 {
            get {
                object obj = ResourceManager.GetObject("すべて選択", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap すべて選択_ {
            get {
                object obj = ResourceManager.GetObject("すべて選択_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap フォルダ開く2_ {
            get {
                object obj = ResourceManager.GetObject("フォルダ開く2_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap 変換ボタン {
            get {
                object obj = ResourceManager.GetObject("変換ボタン", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap 変換ボタン2 {
            get {
                object obj = ResourceManager.GetObject("変換ボタン2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap 変換ボタン3 {
            get {
                object obj = ResourceManager.GetObject("変換ボタン3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap 変換ボタン4 {
            get {
                object obj = ResourceManager.GetObject("変換ボタン4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap 変換ボタン4_ {
            get {
                object obj = ResourceManager.GetObject("変換ボタン4_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap 変換ボタン7_透過 {
            get {
                object obj = ResourceManager.GetObject("変換ボタン7_透過", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap 選択2_ {
            get {
                object obj = ResourceManager.GetObject("選択2_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap 選択3_ {
            get {
                object obj = ResourceManager.GetObject("選択3_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap 選択解除_ {
            get {
                object obj = ResourceManager.GetObject("選択解除_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
