namespace SupervisionTool.ConfigFiles
{
    /// <summary>データリスト クラス</summary>
    public static class MainDataList
    {
        #region 定数・変数

        /// <summary>メイン保存情報</summary>
        public static SupervisionToolData SupervisionData = new SupervisionToolData();

        /// <summary>メイン保存情報（Readonly）</summary>
        public static SupervisionReadOnly SupervisionReadOnly = new SupervisionReadOnly();

        /// <summary>システム設定情報</summary>
        public static SystemSettingData SystemData = new SystemSettingData();

        /// <summary>環境設定定情報</summary>
        public static ConfigurationData ConfigData = new ConfigurationData();

        /// <summary>対象端末情報のファイルのリスト</summary>
        public static System.Collections.Generic.List<string> TerminalFileList = new System.Collections.Generic.List<string>();

        /// <summary>対象端末情報のリスト</summary>
        public static System.Collections.Generic.SortedDictionary<string, TerminalDataList> TerminalList =
            new System.Collections.Generic.SortedDictionary<string, TerminalDataList>();

        /// <summary>情報取得結果：回線</summary>
        public static System.Collections.Generic.SortedDictionary<string, TerminalDataList> LineAllTerminalList =
            new System.Collections.Generic.SortedDictionary<string, TerminalDataList>();

        /// <summary>情報取得結果：障害</summary>
        public static System.Collections.Generic.SortedDictionary<string, TerminalDataList> TroubleAllTerminalList =
            new System.Collections.Generic.SortedDictionary<string, TerminalDataList>();

        /// <summary>(変更した)対象端末情報のリスト（一時保存用）</summary>
        public static System.Collections.Generic.SortedDictionary<string, TerminalDataList> TemporaryTerminalList =
            new System.Collections.Generic.SortedDictionary<string, TerminalDataList>();

        /// <summary>片方向監視処理の対象データの情報 [回線]</summary>
        public static System.Collections.Generic.SortedDictionary<string, TerminalDataList> ManualLineTerminalList =
            new System.Collections.Generic.SortedDictionary<string, TerminalDataList>();

        /// <summary>片方向監視処理の対象データの情報 [障害]</summary>
        public static System.Collections.Generic.SortedDictionary<string, TerminalDataList> ManualTroubleTerminalList =
            new System.Collections.Generic.SortedDictionary<string, TerminalDataList>();

        /// <summary>
        /// ヘッダースタイルディクショナリ
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, ListHeaderStyle> HeaderStyles =
            new System.Collections.Generic.Dictionary<string, ListHeaderStyle>();

        /// <summary>
        /// ヘッダー表示ディクショナリ
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, ListHeaderData> HeaderCaptions =
            new System.Collections.Generic.Dictionary<string, ListHeaderData>();

        /// <summary>
        /// 選択されたメニュー保持
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, string> SelectMenu = new System.Collections.Generic.Dictionary<string, string>();

        /// <summary>
        /// メニュー ディクショナリ
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, string> MainMenuItems = new System.Collections.Generic.Dictionary<string, string>();

        /// <summary>
        /// 端末種別ディクショナリ
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, DeviceTypeData> DeviceTypes =
            new System.Collections.Generic.Dictionary<string, DeviceTypeData>();

        /// <summary>
        /// 入力チェック ディクショナリ
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, InputStyleList> InputStyle =
            new System.Collections.Generic.Dictionary<string, InputStyleList>();

        /// <summary>異常系対象端末情報のリスト（一時保存用）</summary>
        public static System.Collections.Generic.Dictionary<string, AbnormalDataList> LineAbnormalList =
            new System.Collections.Generic.Dictionary<string, AbnormalDataList>();

        /// <summary>異常系対象端末情報のリスト（一時保存用）</summary>
        public static System.Collections.Generic.Dictionary<string, AbnormalDataList> TroubleAbnormalList =
            new System.Collections.Generic.Dictionary<string, AbnormalDataList>();

        /// <summary>
        /// 各スレッドで受信した応答内容を格納する
        /// </summary>
        public static System.Collections.Generic.Dictionary<int, object> TerminalSearchRecieve =
            new System.Collections.Generic.Dictionary<int, object>();

        #endregion
    }
}
