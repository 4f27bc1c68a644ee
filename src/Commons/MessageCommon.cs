/*
 * Keeps the program's message texts in static storage shared across the process, in three forms.
 * There are string key constants, and settable static properties that start out empty. There are
 * also fourteen fixed texts: two messages, each in seven language variants. The properties hold
 * whatever a caller last assigned and do nothing else. The keys and fixed texts are compile-time
 * constants and can be read at any time. No member here looks up, loads or formats anything, and
 * no call order is enforced.
 */
namespace SupervisionTool.Commons {
	/// <summary>
	/// A static class, so it has no instances and all of its state is process-wide. A text assigned
	/// through a property is seen by every later reader of that property. This class has no reset
	/// or bulk-load method, so a text changes only when its property is assigned again.
	/// </summary>
	public static class MessageCommon {

		#region "共通メッセージ"

		/// <summary>
		/// Each KEY_ constant's value is its own name without the KEY_ prefix; for example,
		/// KEY_MSG_COM_ERR_SEPARATOR_DATA holds "MSG_COM_ERR_SEPARATOR_DATA". Keep that pattern
		/// when adding keys. Being const, the value is copied into every assembly that references
		/// it at compile time, so changing it needs those assemblies rebuilt too.
		/// </summary>
		public const string KEY_MSG_COM_ERR_SEPARATOR_DATA = "MSG_COM_ERR_SEPARATOR_DATA";
		public const string KEY_MSG_COM_ERR_WITH_AMPERSAND = "MSG_COM_ERR_WITH_AMPERSAND";

		/// <summary>
		/// Every property in this class follows this shape: the getter returns the private backing
		/// field unchanged, and the setter stores the given value as is. There is no trimming,
		/// validation or change notification. Before any assignment the getter returns
		/// string.Empty. After assigning null it returns null, because nothing here replaces null
		/// with the empty default.
		/// </summary>
		public static string MsgComErrSeparatorData {
			get { return MessageCommon.m_MsgComErrSeparatorData; }
			set { MessageCommon.m_MsgComErrSeparatorData = value; }
		}
		public static string MsgComErrWithAmpersand {
			get { return MessageCommon.m_MsgComErrWithAmpersand; }
			set { MessageCommon.m_MsgComErrWithAmpersand = value; }
		}

		public static string MsgComErrNewlineConvertCode {
			get { return MessageCommon.m_MsgComErrNewlineConvertCode; }
			set { MessageCommon.m_MsgComErrNewlineConvertCode = value; }
		}

		public const string KEY_MSG_COM_ERR_NEWLINE_CONVERT_CODE = "MSG_COM_ERR_NEWLINE_CONVERT_CODE";

		#endregion

		#region "監視ｿﾌﾄ専用メッセージ"

		#region "コンフィグエラー、複数起動防止"

		/// <summary>
		/// Unlike the properties, these texts are public compile-time constants, so they can be
		/// read before any property has been assigned. Their m_ prefix does not make them private.
		/// One text exists per suffix, JPN, ENG, FRE, SPA, DUT, ZHT and ZHC, and choosing among
		/// them is left to the caller, since no member here selects by language.
		/// </summary>
		public const string m_MsgErrNotConfigFiles_JPN = "監視ｿﾌﾄが利用できなくなりました、再ｲﾝｽﾄｰﾙを行ってください。";
		public const string m_MsgErrNotConfigFiles_ENG = "IX Supervision Tool has become inaccessible. Please re-install the software.";
		public const string m_MsgErrNotConfigFiles_FRE = "Le supervision IX est désormais inaccessible. Veuillez réinstaller le logiciel.";
		public const string m_MsgErrNotConfigFiles_SPA = "No se puede acceder al supervisión de IX. Vuelva a instalar el software.";
		public const string m_MsgErrNotConfigFiles_DUT = "IX Supervision Tool is niet langer toegankelijk. U dient de software opnieuw te installeren.";
		public const string m_MsgErrNotConfigFiles_ZHT = "無法存取IX 監督工具。請重新安裝此軟體。";
		public const string m_MsgErrNotConfigFiles_ZHC = "无法存取IX 自检工具。请重新安装此软件。";

		/// <summary>
		/// The second fixed set uses the same seven suffixes as the first. When adding a language,
		/// add a constant to both sets so that every language has both texts.
		/// </summary>
		public const string m_MsgErrAppMultiStart_JPN = "監視ｿﾌﾄは既に起動されています。";
		public const string m_MsgErrAppMultiStart_ENG = "Error: IX Supervision Tool already running";
		public const string m_MsgErrAppMultiStart_FRE = "Erreur\u00A0: L’outil de supervision IX est déjà lancé";
		public const string m_MsgErrAppMultiStart_SPA = "Error: La herramienta de supervisión de IX ya está en ejecución";
		public const string m_MsgErrAppMultiStart_DUT = "Fout: IX Supervision Tool is al actief";
		/// <summary>
		/// Both Chinese variants use the full-width colon "："; the ENG, SPA and DUT variants use
		/// the ASCII colon. Keep the character that matches each variant when editing.
		/// </summary>
		public const string m_MsgErrAppMultiStart_ZHT = "錯誤：IX 監督工具已執行";
		public const string m_MsgErrAppMultiStart_ZHC = "错误：IX 自检工具正在运行";

		#endregion

		#region "セッティング用"


		public const string KEY_MSG_COM_ERR_WRITE_SETTING_FILE = "MSG_COM_ERR_WRITE_SETTING_FILE";
		public const string KEY_MSG_COM_WAR_INVAILD_EXTENTION = "MSG_COM_WAR_INVAILD_EXTENTION";
		public const string KEY_MSG_COM_WAR_SYSTEM_IS_BUSY = "MSG_COM_WAR_SYSTEM_IS_BUSY";
		public const string KEY_MSG_COM_ERR_SAVE_FILE = "MSG_COM_ERR_SAVE_FILE";
		/// <summary>
		/// The key value here is "MSG_COM_ERR_TERM_NOTHING", and its property is MsgErrTermNothing.
		/// A text search for one name will not find the other.
		/// </summary>
		public const string KEY_MSG_COM_ERR_TERM_NOTHING = "MSG_COM_ERR_TERM_NOTHING";

		public static string MsgErrWriteSettingFile {
			get { return MessageCommon.m_MsgErrWriteSettingFile; }
			set { MessageCommon.m_MsgErrWriteSettingFile = value; }
		}
		public static string MsgWarInvalidExtention {
			get { return MessageCommon.m_MsgWarInvalidExtention; }
			set { MessageCommon.m_MsgWarInvalidExtention = value; }
		}
		public static string MsgWarSystemIsBusy {
			get { return MessageCommon.m_MsgWarSystemIsBusy; }
			set { MessageCommon.m_MsgWarSystemIsBusy = value; }
		}
		public static string MsgErrSaveFile {
			get { return MessageCommon.m_MsgErrSaveFile; }
			set { MessageCommon.m_MsgErrSaveFile = value; }
		}
		public static string MsgErrTermNothing {
			get { return MessageCommon.m_MsgErrTermNothing; }
			set { MessageCommon.m_MsgErrTermNothing = value; }
		}
		public static string MsgComCompCancel {
			get { return MessageCommon.m_MsgComCompCancel; }
			set { MessageCommon.m_MsgComCompCancel = value; }
		}
		public const string KEY_MSG_COM_COMP_CANCEL = "MSG_COM_COMP_CANCEL";

		#endregion

		#region "ﾛｸﾞｲﾝ画面WAR"

		/// <summary>
		/// The three login keys and three properties line up by name: ID_NOT_INPUT with
		/// MsgWarLoginIDNotInput, PW_NOT_INPUT with MsgWarLoginPWNotInput, and ID_OR_PW with
		/// MsgWarLoginIDorPW.
		/// </summary>
		public const string KEY_MSG_WAR_LOGIN_ID_NOT_INPUT = "MSG_WAR_LOGIN_ID_NOT_INPUT";
		public const string KEY_MSG_WAR_LOGIN_PW_NOT_INPUT = "MSG_WAR_LOGIN_PW_NOT_INPUT";
		public const string KEY_MSG_WAR_LOGIN_ID_OR_PW = "MSG_WAR_LOGIN_ID_OR_PW";

		public static string MsgWarLoginIDNotInput {
			get { return MessageCommon.m_MsgWarLoginIDNotInput; }
			set { MessageCommon.m_MsgWarLoginIDNotInput = value; }
		}
		public static string MsgWarLoginPWNotInput {
			get { return MessageCommon.m_MsgWarLoginPWNotInput; }
			set { MessageCommon.m_MsgWarLoginPWNotInput = value; }
		}

		public static string MsgWarLoginIDorPW {
			get { return MessageCommon.m_MsgWarLoginIDorPW; }
			set { MessageCommon.m_MsgWarLoginIDorPW = value; }
		}

		#endregion

		#region "ﾋﾞﾃﾞｵﾀﾞｳﾝﾛｰﾄﾞ画面WAR、CONF"

		/// <summary>
		/// This region has seventeen keys followed by seventeen properties in the same order.
		/// Several names differ between the two lists: KEY_MSG_WAR_VD_FAIL sits where
		/// MsgWarVideoDownloadErr sits, KEY_MSG_COMP_VD_AUTO where MsgConfDownloadFinish sits, and
		/// KEY_MSG_CONF_VD_CANCEL where MsgConfDownloadCancel sits. No mapping between keys and
		/// properties is kept in this class.
		/// </summary>
		public const string KEY_MSG_WAR_VD_LOC_NOT_SELECT = "MSG_WAR_VD_LOC_NOT_SELECT";
		public const string KEY_MSG_WAR_VD_FAIL = "MSG_WAR_VD_FAIL";
		public const string KEY_MSG_CONF_VD_CANCEL = "MSG_CONF_VD_CANCEL";
		public const string KEY_MSG_COMP_VD_AUTO = "MSG_COMP_VD_AUTO";
		public const string KEY_MSG_INFO_VIDEO_DOWNLOAD = "MSG_INFO_VIDEO_DOWNLOAD";
		public const string KEY_MSG_WAR_VDLIST_FAIL = "MSG_WAR_VDLIST_FAIL";
		public const string KEY_MSG_WAR_VDLIST_FAIL_1 = "MSG_WAR_VDLIST_FAIL_1";
		public const string KEY_MSG_WAR_VDLIST_FAIL_2 = "MSG_WAR_VDLIST_FAIL_2";
		public const string KEY_MSG_WAR_VDLIST_FAIL_3 = "MSG_WAR_VDLIST_FAIL_3";
		public const string KEY_MSG_WAR_VDLIST_FAIL_4 = "MSG_WAR_VDLIST_FAIL_4";
		public const string KEY_MSG_WAR_VDLIST_FAIL_5 = "MSG_WAR_VDLIST_FAIL_5";
		public const string KEY_MSG_ERR_VD_CONNECT_TERM = "MSG_ERR_VD_CONNECT_TERM";
		public const string KEY_MSG_WAR_VD_DATA_NOT_SELECT = "MSG_WAR_VD_DATA_NOT_SELECT";
		public const string KEY_MSG_WAR_VD_CASE_NO_NOT_BATCH_SELECT = "MSG_WAR_VD_CASE_NO_NOT_BATCH_SELECT";
		public const string KEY_MSG_ERR_VD_NOUSE_CGI = "MSG_ERR_VD_NOUSE_CGI";
		public const string KEY_MSG_ERR_VD_CGI_USE_CGI = "MSG_ERR_VD_CGI_USE_CGI";
		public const string KEY_MSG_ERR_VD_CGI_NOT_USE = "MSG_ERR_VD_CGI_NOT_USE";
		public static string MsgWarVDLOCNotSelect {
			get { return MessageCommon.m_MsgWarVDLOCNotSelect; }
			set { MessageCommon.m_MsgWarVDLOCNotSelect = value; }
		}

		public static string MsgWarVideoDownloadErr {
			get { return MessageCommon.m_MsgWarVideoDownloadErr; }
			set { MessageCommon.m_MsgWarVideoDownloadErr = value; }
		}
		public static string MsgConfDownloadCancel {
			get { return MessageCommon.m_MsgConfDownloadCancel; }
			set { MessageCommon.m_MsgConfDownloadCancel = value; }
		}

		public static string MsgConfDownloadFinish {
			get { return MessageCommon.m_MsgConfDownloadFinish; }
			set { MessageCommon.m_MsgConfDownloadFinish = value; }
		}

		public static string MsgInfoVideoDownload {
			get { return MessageCommon.m_MsgInfoVideoDownload; }
			set { MessageCommon.m_MsgInfoVideoDownload = value; }
		}

		public static string MsgListDownloadErr {
			get { return MessageCommon.m_MsgListDownloadErr; }
			set { MessageCommon.m_MsgListDownloadErr = value; }
		}

		public static string MsgListDownloadErr1 {
			get { return MessageCommon.m_MsgListDownloadErr1; }
			set { MessageCommon.m_MsgListDownloadErr1 = value; }
		}

		public static string MsgListDownloadErr2 {
			get { return MessageCommon.m_MsgListDownloadErr2; }
			set { MessageCommon.m_MsgListDownloadErr2 = value; }
		}

		public static string MsgListDownloadErr3 {
			get { return MessageCommon.m_MsgListDownloadErr3; }
			set { MessageCommon.m_MsgListDownloadErr3 = value; }
		}

		public static string MsgListDownloadErr4 {
			get { return MessageCommon.m_MsgListDownloadErr4; }
			set { MessageCommon.m_MsgListDownloadErr4 = value; }
		}

		public static string MsgListDownloadErr5 {
			get { return MessageCommon.m_MsgListDownloadErr5; }
			set { MessageCommon.m_MsgListDownloadErr5 = value; }
		}

		public static string MsgErrVdConnectTerm {
			get { return MessageCommon.m_MsgErrVdConnectTerm; }
			set { MessageCommon.m_MsgErrVdConnectTerm = value; }
		}

		public static string MsgWarVdDataNotSelect {
			get { return MessageCommon.m_MsgWarVdDataNotSelect; }
			set { MessageCommon.m_MsgWarVdDataNotSelect = value; }
		}

		public static string MsgWarVdCaseNoNotBatchSelect {
			get { return MessageCommon.m_MsgWarVdCaseNoNotBatchSelect; }
			set { MessageCommon.m_MsgWarVdCaseNoNotBatchSelect = value; }
		}

		/// <summary>
		/// The three CGI-related properties below use the casing Cgi, while their keys use CGI.
		/// Because C# identifiers are case-sensitive, only the exact casing shown here compiles.
		/// </summary>
		public static string MsgErrVdNouseCgi {
			get { return MessageCommon.m_MsgErrVdNouseCgi; }
			set { MessageCommon.m_MsgErrVdNouseCgi = value; }
		}

		public static string MsgErrVdCgiUseCgi {
			get { return MessageCommon.m_MsgErrVdCgiUseCgi; }
			set { MessageCommon.m_MsgErrVdCgiUseCgi = value; }
		}

		public static string MsgErrVdCgiNotUse {
			get { return MessageCommon.m_MsgErrVdCgiNotUse; }
			set { MessageCommon.m_MsgErrVdCgiNotUse = value; }
		}
		#endregion

		#region "全ﾀｰﾐﾅﾙ処理WAR"
		public const string KEY_MSG_WAR_TER_NOT_SELECT = "MSG_WAR_TER_NOT_SELECT";

		/// <summary>
		/// The property is named MsgWarningSelectTerNotSelect, but its backing field is
		/// m_MsgWarSelectTerNotSelect and its key is KEY_MSG_WAR_TER_NOT_SELECT. A search on any
		/// one of the three names will miss the other two.
		/// </summary>
		public static string MsgWarningSelectTerNotSelect {
			get { return MessageCommon.m_MsgWarSelectTerNotSelect; }
			set { MessageCommon.m_MsgWarSelectTerNotSelect = value; }
		}
		#endregion

		#region "ｺﾝﾌｨｸﾞ画面WAR"

		/// <summary>
		/// The seven configuration keys and seven properties appear in the same order. Their names
		/// match apart from casing and the dropped KEY_ and underscores; for example,
		/// KEY_MSG_WAR_APP_SETTING_NO_INPUT_ID goes with MsgWarAppSettingNoInputID.
		/// </summary>
		public const string KEY_MSG_WAR_APP_SETTING_NO_INPUT_ID = "MSG_WAR_APP_SETTING_NO_INPUT_ID";
		public const string KEY_MSG_WAR_APP_SETTING_NO_INPUT_PW = "MSG_WAR_APP_SETTING_NO_INPUT_PW";
		public const string KEY_MSG_WAR_APP_SETTING_NO_INPUT_SYS_NAME = "MSG_WAR_APP_SETTING_NO_INPUT_SYS_NAME";
		public const string KEY_MSG_WAR_APP_SETTING_ERR_INPUT_ID = "MSG_WAR_APP_SETTING_ERR_INPUT_ID";
		public const string KEY_MSG_WAR_APP_SETTING_ERR_INPUT_PW = "MSG_WAR_APP_SETTING_ERR_INPUT_PW";
		public const string KEY_MSG_ERR_NEW_SYS_NAME_NO_GOOD = "MSG_ERR_NEW_SYS_NAME_NO_GOOD";
		public const string KEY_MSG_WAR_APP_SETTING_NO_SELECTED_TRANS_METHOD = "MSG_WAR_APP_SETTING_NO_SELECTED_TRANS_METHOD";

		public static string MsgWarAppSettingNoInputID {
			get { return MessageCommon.m_MsgWarAppSettingNoInputID; }
			set { MessageCommon.m_MsgWarAppSettingNoInputID = value; }
		}
		public static string MsgWarAppSettingNoInputPW {
			get { return MessageCommon.m_MsgWarAppSettingNoInputPW; }
			set { MessageCommon.m_MsgWarAppSettingNoInputPW = value; }
		}
		public static string MsgWarAppSettingNoInputSysName {
			get { return MessageCommon.m_MsgWarAppSettingNoInputSysName; }
			set { MessageCommon.m_MsgWarAppSettingNoInputSysName = value; }
		}
		public static string MsgWarAppSettingErrInputID {
			get { return MessageCommon.m_MsgWarAppSettingErrInputID; }
			set { MessageCommon.m_MsgWarAppSettingErrInputID = value; }
		}
		public static string MsgWarAppSettingErrInputPW {
			get { return MessageCommon.m_MsgWarAppSettingErrInputPW; }
			set { MessageCommon.m_MsgWarAppSettingErrInputPW = value; }
		}
		public static string MsgErrNewSysNameNoGood {
			get { return MessageCommon.m_MsgErrNewSysNameNoGood; }
			set { MessageCommon.m_MsgErrNewSysNameNoGood = value; }
		}
		public static string MsgWarAppSettingNoSelectedTransMethod {
			get { return MessageCommon.m_MsgWarAppSettingNoSelectedTransMethod; }
			set { MessageCommon.m_MsgWarAppSettingNoSelectedTransMethod = value; }
		}

		#endregion

		#region "接続開始,終了,エラー画面CPLT,CONF"

		/// <summary>
		/// Seventeen keys and seventeen properties in the same order. Three pairs do not share
		/// names: KEY_MSG_WATCH_NOTROUBLE sits where MsgOverWatchNormal sits,
		/// KEY_MSG_WATCH_TROUBLEOVERWATCH where MsgOverWatchAbnormal sits, and
		/// KEY_MSG_CONF_ALLWATCH_STOP where MsgConfOverWatchAllStop sits.
		/// </summary>
		public const string KEY_MSG_OVER_WATCH_LINE_MANUAL_START = "MSG_OVER_WATCH_LINE_MANUAL_START";
		public const string KEY_MSG_OVER_WATCH_LINE_MANUAL_FINISH = "MSG_OVER_WATCH_LINE_MANUAL_FINISH";
		public const string KEY_MSG_OVER_WATCH_LINE_AUTOMATIC_START = "MSG_OVER_WATCH_LINE_AUTOMATIC_START";
		public const string KEY_MSG_OVER_WATCH_LINE_AUTOMATIC_FINISH = "MSG_OVER_WATCH_LINE_AUTOMATIC_FINISH";
		public const string KEY_MSG_OVER_WATCH_TROUBLE_MANUAL_START = "MSG_OVER_WATCH_TROUBLE_MANUAL_START";
		public const string KEY_MSG_OVER_WATCH_TROUBLE_MANUAL_FINISH = "MSG_OVER_WATCH_TROUBLE_MANUAL_FINISH";
		public const string KEY_MSG_OVER_WATCH_TROUBLE_AUTOMATIC_START = "MSG_OVER_WATCH_TROUBLE_AUTOMATIC_START";
		public const string KEY_MSG_OVER_WATCH_TROUBLE_AUTOMATIC_FINISH = "MSG_OVER_WATCH_TROUBLE_AUTOMATIC_FINISH";
		public const string KEY_MSG_LINE_WATCH = "MSG_LINE_WATCH";
		public const string KEY_MSG_TROUBLE_WATCH = "MSG_TROUBLE_WATCH";
		public const string KEY_MSG_WATCH_PROGRESS = "MSG_WATCH_PROGRESS";
		public const string KEY_MSG_WATCH_PROGRESS_TERM = "MSG_WATCH_PROGRESS_TERM";
		public const string KEY_MSG_WATCH_NOTROUBLE = "MSG_WATCH_NOTROUBLE";
		public const string KEY_MSG_WATCH_TROUBLEOVERWATCH = "MSG_WATCH_TROUBLEOVERWATCH";
		public const string KEY_MSG_CONF_ALLWATCH_STOP = "MSG_CONF_ALLWATCH_STOP";
		public const string KEY_MSG_ERR_OVER_DETECT_LINE = "MSG_ERR_OVER_DETECT_LINE";
		public const string KEY_MSG_ERR_OVER_DETECT_TROUBLE = "MSG_ERR_OVER_DETECT_TROUBLE";

		public static string MsgOverWatchLineManualStart {
			get { return MessageCommon.m_MsgOverWatchLineManualStart; }
			set { MessageCommon.m_MsgOverWatchLineManualStart = value; }
		}
		public static string MsgOverWatchLineManualFinish {
			get { return MessageCommon.m_MsgOverWatchLineManualFinish; }
			set { MessageCommon.m_MsgOverWatchLineManualFinish = value; }
		}
		public static string MsgOverWatchLineAutomaticStart {
			get { return MessageCommon.m_MsgOverWatchLineAutomaticStart; }
			set { MessageCommon.m_MsgOverWatchLineAutomaticStart = value; }
		}
		public static string MsgOverWatchLineAutomaticFinish {
			get { return MessageCommon.m_MsgOverWatchLineAutomaticFinish; }
			set { MessageCommon.m_MsgOverWatchLineAutomaticFinish = value; }
		}
		public static string MsgOverWatchTroubleManualStart {
			get { return MessageCommon.m_MsgOverWatchTroubleManualStart; }
			set { MessageCommon.m_MsgOverWatchTroubleManualStart = value; }
		}
		public static string MsgOverWatchTroubleManualFinish {
			get { return MessageCommon.m_MsgOverWatchTroubleManualFinish; }
			set { MessageCommon.m_MsgOverWatchTroubleManualFinish = value; }
		}
		public static string MsgOverWatchTroubleAutomaticStart {
			get { return MessageCommon.m_MsgOverWatchTroubleAutomaticStart; }
			set { MessageCommon.m_MsgOverWatchTroubleAutomaticStart = value; }
		}
		public static string MsgOverWatchTroubleAutomaticFinish {
			get { return MessageCommon.m_MsgOverWatchTroubleAutomaticFinish; }
			set { MessageCommon.m_MsgOverWatchTroubleAutomaticFinish = value; }
		}
		public static string MsgLineWatch {
			get { return MessageCommon.m_MsgLineWatch; }
			set { MessageCommon.m_MsgLineWatch = value; }
		}
		public static string MsgTroubleWatch {
			get { return MessageCommon.m_MsgTroubleWatch; }
			set { MessageCommon.m_MsgTroubleWatch = value; }
		}
		/// <summary>
		/// MsgOverWatchProgress and MsgOverWatchProgressTerm are separate slots, matching the keys
		/// MSG_WATCH_PROGRESS and MSG_WATCH_PROGRESS_TERM, and are stored in separate fields.
		/// </summary>
		public static string MsgOverWatchProgress {
			get { return MessageCommon.m_MsgOverWatchProgress; }
			set { MessageCommon.m_MsgOverWatchProgress = value; }
		}
		public static string MsgOverWatchProgressTerm {
			get { return MessageCommon.m_MsgOverWatchProgressTerm; }
			set { MessageCommon.m_MsgOverWatchProgressTerm = value; }
		}
		public static string MsgOverWatchNormal {
			get { return MessageCommon.m_MsgOverWatchNormal; }
			set { MessageCommon.m_MsgOverWatchNormal = value; }
		}
		public static string MsgOverWatchAbnormal {
			get { return MessageCommon.m_MsgOverWatchAbnormal; }
			set { MessageCommon.m_MsgOverWatchAbnormal = value; }
		}
		public static string MsgConfOverWatchAllStop {
			get { return MessageCommon.m_MsgConfOverWatchAllStop; }
			set { MessageCommon.m_MsgConfOverWatchAllStop = value; }
		}
		public static string MsgErrOverWatchDetectLine {
			get { return MessageCommon.m_MsgErrOverWatchDetectLine; }
			set { MessageCommon.m_MsgErrOverWatchDetectLine = value; }
		}
		public static string MsgErrOverWatchDetectTrouble {
			get { return MessageCommon.m_MsgErrOverWatchDetectTrouble; }
			set { MessageCommon.m_MsgErrOverWatchDetectTrouble = value; }
		}

		#endregion

		#region "接続開始,終了,エラー画面CPLT,CONF"

		/// <summary>
		/// This region label repeats the one above. Regions only group lines in the editor, so the
		/// repetition has no effect on compilation.
		/// </summary>
		public const string KEY_MSG_ERR_MAIL_SEND = "MSG_ERR_MAIL_SEND";

		public static string MsgErrMailSend {
			get { return MessageCommon.m_MsgErrMailError; }
			set { MessageCommon.m_MsgErrMailError = value; }
		}

		#endregion

		#region "接続開始,終了,エラー画面INFO,WAR,ERR"

		/// <summary>
		/// Three keys and three properties share names here, apart from the Over/OVER casing and
		/// the KEY_ prefix.
		/// </summary>
		public const string KEY_MSG_WAR_OVER_WATCH_LINE_MANUAL_NOT_START = "MSG_WAR_OVER_WATCH_LINE_MANUAL_NOT_START";
		public const string KEY_MSG_WAR_OVER_WATCH_TROUBLE_MANUAL_NOT_START = "MSG_WAR_OVER_WATCH_TROUBLE_MANUAL_NOT_START";
		public const string KEY_MSG_WAR_OVER_WATCH_DATA_NOT_FOUND = "MSG_WAR_OVER_WATCH_DATA_NOT_FOUND";

		public static string MsgWarOverWatchLineManualNotStart {
			get { return MessageCommon.m_MsgWarOverWatchLineManualNotStart; }
			set { MessageCommon.m_MsgWarOverWatchLineManualNotStart = value; }
		}

		public static string MsgWarOverWatchTroubleManualNotStart {
			get { return MessageCommon.m_MsgWarOverWatchTroubleManualNotStart; }
			set { MessageCommon.m_MsgWarOverWatchTroubleManualNotStart = value; }
		}

		public static string MsgWarOverWatchDataNotFound {
			get { return MessageCommon.m_MsgWarOverWatchDataNotFound; }
			set { MessageCommon.m_MsgWarOverWatchDataNotFound = value; }
		}

		#endregion

		#region "接続開始,終了,エラー画面INFO,WAR,ERR"

		/// <summary>
		/// The second use of this region label. It holds two keys and two properties with matching
		/// names.
		/// </summary>
		public const string KEY_MSG_OVER_WATCH_RECORD_EXIST = "MSG_OVER_WATCH_RECORD_EXIST";
		public const string KEY_MSG_OVER_WATCH_RECORD_LIST = "MSG_OVER_WATCH_RECORD_LIST";
		
		public static string MsgOverWatchRecordExist {
			get { return MessageCommon.m_MsgOverWatchRecordExist; }
			set { MessageCommon.m_MsgOverWatchRecordExist = value; }
		}

		public static string MsgOverWatchRecordList {
			get { return MessageCommon.m_MsgOverWatchRecordList; }
			set { MessageCommon.m_MsgOverWatchRecordList = value; }
		}
		#endregion

		#region "VD画面WAR、ERR、Ass、CONF"
		public const string KEY_MSG_WAR_VD_TERMINAL_NOT_FOUND = "MSG_WAR_VD_TERMINAL_NOT_FOUND";
		public const string KEY_MSG_WAR_VD_DATA_NOT_FOUND = "MSG_WAR_VD_DATA_NOT_FOUND";

		/// <summary>
		/// The property uses Vd, while its backing field uses VD (m_MsgWarVDTerminalNotFound).
		/// Because C# is case-sensitive, m_MsgWarVdTerminalNotFound would be a different,
		/// undeclared identifier.
		/// </summary>
		public static string MsgWarVdTerminalNotFound {
			get { return MessageCommon.m_MsgWarVDTerminalNotFound; }
			set { MessageCommon.m_MsgWarVDTerminalNotFound = value; }
		}
		public static string MsgWarVdDataNotFound {
			get { return MessageCommon.m_MsgWarVdDataNotFound; }
			set { MessageCommon.m_MsgWarVdDataNotFound = value; }
		}
		#endregion

		#region "接続履歴WAR、CONF"

		/// <summary>
		/// The only key and property in this region. They share the name apart from the prefix and
		/// casing.
		/// </summary>
		public const string KEY_MSG_WAR_LIST_UPDATE = "MSG_WAR_LIST_UPDATE";

		public static string MsgWarListUpdate {
			get { return MessageCommon.m_MsgWarListUpdate; }
			set { MessageCommon.m_MsgWarListUpdate = value; }
		}
		#endregion

		#region "ｱﾄﾞﾚｽ帳画面ERR、WAR、CONF、INFO"
		/// <summary>
		/// Fifteen keys and fifteen properties. Only some names match: KEY_MSG_COMP_ADDRESS_IMPORT
		/// sits where MsgConfAddressImport sits, and KEY_MSG_WAR_TERMINAL_MAX_OVER where
		/// MsgErrAddressMaxOver sits. KEY_MSG_WAR_TERMINAL_NOINPUT, KEY_MSG_COMP_ADDRESS_CREATE and
		/// KEY_MSG_WAR_NOADDRESS_NOINPUT share no name with any property.
		/// </summary>
		public const string KEY_MSG_WAR_TERMINAL_NUMBER_DUPLICATE = "MSG_WAR_TERMINAL_NUMBER_DUPLICATE";
		public const string KEY_MSG_COMP_ADDRESS_IMPORT = "MSG_COMP_ADDRESS_IMPORT";
		public const string KEY_MSG_ERR_ADDRESS_IMPORT = "MSG_ERR_ADDRESS_IMPORT";
		public const string KEY_MSG_WAR_TERMINAL_IP_DUPLICATE = "MSG_WAR_TERMINAL_IP_DUPLICATE";
		public const string KEY_MSG_WAR_TERMINAL_MAX_OVER = "MSG_WAR_TERMINAL_MAX_OVER";
		public const string KEY_MSG_WAR_ADDRESS_ISNOT = "MSG_WAR_ADDRESS_ISNOT";
		public const string KEY_MSG_WAR_TERMINAL_NOINPUT = "MSG_WAR_TERMINAL_NOINPUT";
		public const string KEY_MSG_COMP_ADDRESS_CREATE = "MSG_COMP_ADDRESS_CREATE";
		public const string KEY_MSG_COMP_IMPORT_FINISH = "MSG_COMP_IMPORT_FINISH";
		public const string KEY_MSG_COMP_EXPORT_FINISH = "MSG_COMP_EXPORT_FINISH";
		public const string KEY_MSG_COMP_DELETE_FINISH = "MSG_COMP_DELETE_FINISH";
		public const string KEY_MSG_COMP_SAVE_FINISH = "MSG_COMP_SAVE_FINISH";
		public const string KEY_MSG_WAR_NOADDRESS_NOINPUT = "MSG_WAR_NOADDRESS_NOINPUT";
		public const string KEY_MSG_WAR_DEL_TERM_NOT_SELECT = "MSG_WAR_DEL_TERM_NOT_SELECT";
		public const string KEY_MSG_CONF_DEL_TERM = "MSG_CONF_DEL_TERM";

		public static string MsgWarTerminalNumberDuplicate {
			get { return MessageCommon.m_MsgWarTerminalNumberDuplicate; }
			set { MessageCommon.m_MsgWarTerminalNumberDuplicate = value; }
		}
		public static string MsgConfAddressImport {
			get { return MessageCommon.m_MsgConfAddressImport; }
			set { MessageCommon.m_MsgConfAddressImport = value; }
		}
		public static string MsgErrAddressImport {
			get { return MessageCommon.m_MsgErrAddressImport; }
			set { MessageCommon.m_MsgErrAddressImport = value; }
		}
		public static string MsgWarTerminalIPDuplicate {
			get { return MessageCommon.m_MsgWarTerminalIPDuplicate; }
			set { MessageCommon.m_MsgWarTerminalIPDuplicate = value; }
		}
		public static string MsgErrAddressMaxOver {
			get { return MessageCommon.m_MsgErrAddressMaxOver; }
			set { MessageCommon.m_MsgErrAddressMaxOver = value; }
		}
		public static string MsgWarAddressIsNot {
			get { return MessageCommon.m_MsgWarAddressIsNot; }
			set { MessageCommon.m_MsgWarAddressIsNot = value; }
		}
		public static string MsgErrAddressNoExport {
			get { return MessageCommon.m_MsgErrAddressNoExport; }
			set { MessageCommon.m_MsgErrAddressNoExport = value; }
		}
		public static string MsgConfAddressExport {
			get { return MessageCommon.m_MsgConfAddressExport; }
			set { MessageCommon.m_MsgConfAddressExport = value; }
		}
		public static string MsgConfImportFinish {
			get { return MessageCommon.m_MsgConfImportFinish; }
			set { MessageCommon.m_MsgConfImportFinish = value; }
		}
		public static string MsgConfExportFinish {
			get { return MessageCommon.m_MsgConfExportFinish; }
			set { MessageCommon.m_MsgConfExportFinish = value; }
		}
		public static string MsgConfDeleteFinish {
			get { return MessageCommon.m_MsgConfDeleteFinish; }
			set { MessageCommon.m_MsgConfDeleteFinish = value; }
		}
		public static string MsgConfSaveFinish {
			get { return MessageCommon.m_MsgConfSaveFinish; }
			set { MessageCommon.m_MsgConfSaveFinish = value; }
		}
		public static string MsgErrNoAddressNoExport {
			get { return MessageCommon.m_MsgConfNoAddressExport; }
			set { MessageCommon.m_MsgConfNoAddressExport = value; }
		}
		public static string MsgWarDelTermNotSelect {
			get { return MessageCommon.m_MsgWarDelTermNotSelect; }
			set { MessageCommon.m_MsgWarDelTermNotSelect = value; }
		}
		public static string MsgConfDelTerm {
			get { return MessageCommon.m_MsgConfDelTerm; }
			set { MessageCommon.m_MsgConfDelTerm = value; }
		}
		#endregion

		#region "ｴﾝｼﾞﾆｱﾘﾝｸﾞ画面WAR、CPLT、ERR"

		/// <summary>
		/// All seven keys spell ENGINEERING. The first four properties and their fields spell
		/// Enginner, and the last three spell Engineering. A search for one spelling will find only
		/// part of this group.
		/// </summary>
		public const string KEY_MSG_WAR_ENGINEERING_MAIL_SEND_TEST = "MSG_WAR_ENGINEERING_MAIL_SEND_TEST";
		public const string KEY_MSG_COMP_ENGINEERING_MAIL_SEND_TEST = "MSG_COMP_ENGINEERING_MAIL_SEND_TEST";
		public const string KEY_MSG_WAR_ENGINEERING_INPUT_DATA = "MSG_WAR_ENGINEERING_INPUT_DATA";
		public const string KEY_MSG_WAR_ENGINEERING_NO_INPUT = "MSG_WAR_ENGINEERING_NO_INPUT";
		public const string KEY_MSG_ERR_ENGINEERING_MAIL_SERVER = "MSG_ERR_ENGINEERING_MAIL_SERVER";
		public const string KEY_MSG_ERR_ENGINEERING_MAIL_AUTH = "MSG_ERR_ENGINEERING_MAIL_AUTH";
		public const string KEY_MSG_ERR_ENGINEERING_MAIL_INDISPENSABLE = "MSG_ERR_ENGINEERING_MAIL_INDISPENSABLE";

		/// <summary>
		/// The property name, its backing field and its key differ only in the spelling of that
		/// word and in WAR/War casing. The key value "MSG_WAR_ENGINEERING_MAIL_SEND_TEST" follows
		/// the constant's name.
		/// </summary>
		public static string MsgWarEnginnerMailSendTest {
			get { return MessageCommon.m_MsgWarEnginnerMailSendTest; }
			set { MessageCommon.m_MsgWarEnginnerMailSendTest = value; }
		}
		public static string MsgCompEnginnerMailSendTest {
			get { return MessageCommon.m_MsgCompEnginnerMailSendTest; }
			set { MessageCommon.m_MsgCompEnginnerMailSendTest = value; }
		}
		public static string MsgWarEnginnerInputData {
			get { return MessageCommon.m_MsgWarEnginnerInputData; }
			set { MessageCommon.m_MsgWarEnginnerInputData = value; }
		}
		public static string MsgWarEnginnerNoInput {
			get { return MessageCommon.m_MsgWarEnginnerNoInput; }
			set { MessageCommon.m_MsgWarEnginnerNoInput = value; }
		}
		public static string MsgErrEngineeringMailServer {
			get { return MessageCommon.m_MsgErrEngineeringMailServer; }
			set { MessageCommon.m_MsgErrEngineeringMailServer = value; }
		}
		public static string MsgErrEngineeringMailAuth {
			get { return MessageCommon.m_MsgErrEngineeringMailAuth; }
			set { MessageCommon.m_MsgErrEngineeringMailAuth = value; }
		}
		public static string MsgErrEngineeringMailIndispensable {
			get { return MessageCommon.m_MsgErrEngineeringMailIndispensable; }
			set { MessageCommon.m_MsgErrEngineeringMailIndispensable = value; }
		}

		#endregion

		#region "システム設定画面WAR"

		public const string KEY_MSG_CONF_SYSTEM_SETTING1 = "MSG_CONF_SYSTEM_SETTING1";
		public const string KEY_MSG_CONF_SYSTEM_SETTING2 = "MSG_CONF_SYSTEM_SETTING2";
		public const string KEY_MSG_CONF_SYSTEM_SETTING3 = "MSG_CONF_SYSTEM_SETTING3";
		public const string KEY_MSG_CONF_SYSTEM_SETTING4 = "MSG_CONF_SYSTEM_SETTING4";

		public static string MsgWarSystemSetting1 {
			get { return MessageCommon.m_MsgWarSystemSetting1; }
			set { MessageCommon.m_MsgWarSystemSetting1 = value; }
		}
		public static string MsgWarSystemSetting2 {
			get { return MessageCommon.m_MsgWarSystemSetting2; }
			set { MessageCommon.m_MsgWarSystemSetting2 = value; }
		}
		public static string MsgWarSystemSetting3 {
			get { return MessageCommon.m_MsgWarSystemSetting3; }
			set { MessageCommon.m_MsgWarSystemSetting3 = value; }
		}
		public static string MsgWarSystemSetting4 {
			get { return MessageCommon.m_MsgWarSystemSetting4; }
			set { MessageCommon.m_MsgWarSystemSetting4 = value; }
		}

		#endregion

		#region "親機初期設定値画面WAR"

		/// <summary>
		/// As in the previous region, the keys use CONF and the properties use War. The three pairs
		/// line up by the words CONST, CREATE and CALL.
		/// </summary>
		public const string KEY_MSG_CONF_CONST_COMPANY = "MSG_CONF_CONST_COMPANY";
		public const string KEY_MSG_CONF_CREATE_COMPANY = "MSG_CONF_CREATE_COMPANY";
		public const string KEY_MSG_CONF_CALL_COMPANY = "MSG_CONF_CALL_COMPANY";

		public static string MsgWarConstCompany {
			get { return MessageCommon.m_MsgWarConstCompany; }
			set { MessageCommon.m_MsgWarConstCompany = value; }
		}
		public static string MsgWarCreateCompany {
			get { return MessageCommon.m_MsgWarCreateCompany; }
			set { MessageCommon.m_MsgWarCreateCompany = value; }
		}
		public static string MsgWarCallCompany {
			get { return MessageCommon.m_MsgWarCallCompany; }
			set { MessageCommon.m_MsgWarCallCompany = value; }
		}

		#endregion

		#region "終話設定初期値画面WAR"

		/// <summary>
		/// Seven keys and seven properties in the same order. KEY_MSG_EDIT_01 carries a 01 suffix
		/// that MsgEdit and its field m_MsgEdit do not. The ADDRESS_SETTING keys again use CONF
		/// against War-prefixed properties.
		/// </summary>
		public const string KEY_MSG_CONF_ADDRESS_SETTING1 = "MSG_CONF_ADDRESS_SETTING1";
		public const string KEY_MSG_CONF_ADDRESS_SETTING2 = "MSG_CONF_ADDRESS_SETTING2";
		public const string KEY_MSG_EDIT_01 = "MSG_EDIT_01";
		public const string KEY_MSG_TRANS = "MSG_TRANS";
		public const string KEY_MSG_TRANS_VIDEO_DOWNLOAD = "MSG_TRANS_VIDEO_DOWNLOAD";
		public const string KEY_MSG_TRANS_VIDEO_DOWNLOAD_COUNT = "MSG_TRANS_VIDEO_DOWNLOAD_COUNT";
		public const string KEY_MSG_TRANS_OVERWATCH_CLOSE = "MSG_TRANS_OVERWATCH_CLOSE";

		public static string MsgWarAddressSetting1 {
			get { return MessageCommon.m_MsgWarAddressSetting1; }
			set { MessageCommon.m_MsgWarAddressSetting1 = value; }
		}
		public static string MsgWarAddressSetting2 {
			get { return MessageCommon.m_MsgWarAddressSetting2; }
			set { MessageCommon.m_MsgWarAddressSetting2 = value; }
		}
		public static string MsgEdit {
			get { return MessageCommon.m_MsgEdit; }
			set { MessageCommon.m_MsgEdit = value; }
		}

		public static string MsgTrans {
			get { return MessageCommon.m_MsgTrans; }
			set { MessageCommon.m_MsgTrans = value; }
		}

		/// <summary>
		/// MsgTransVideoDownload and MsgTransVideoDownloadCount are separate slots with separate
		/// fields, so assigning one does not fill the other.
		/// </summary>
		public static string MsgTransVideoDownload {
			get { return MessageCommon.m_MsgTransVideoDownload; }
			set { MessageCommon.m_MsgTransVideoDownload = value; }
		}

		public static string MsgTransVideoDownloadCount {
			get { return MessageCommon.m_MsgTransVideoDownloadCount; }
			set { MessageCommon.m_MsgTransVideoDownloadCount = value; }
		}

		public static string MsgTransOverWatchClose {
			get { return MessageCommon.m_MsgTransOverWatchClose; }
			set { MessageCommon.m_MsgTransOverWatchClose = value; }
		}
		#endregion

		#endregion

		/// <summary>
		/// All backing fields are private and static, and are referenced only by their own
		/// property, one field per property. Each starts as string.Empty when the type is
		/// initialized, which happens before the first access to any static field. An unassigned
		/// property therefore reads as an empty string rather than null.
		/// </summary>
		private static string m_MsgComErrSeparatorData = string.Empty;
		private static string m_MsgComErrWithAmpersand = string.Empty;
		private static string m_MsgComErrNewlineConvertCode = string.Empty;
		private static string m_MsgErrWriteSettingFile = string.Empty;
		private static string m_MsgWarInvalidExtention = string.Empty;
		private static string m_MsgWarSystemIsBusy = string.Empty;
		private static string m_MsgErrSaveFile = string.Empty;
		private static string m_MsgErrTermNothing = string.Empty;
		private static string m_MsgComCompCancel = string.Empty;
		private static string m_MsgWarLoginIDNotInput = string.Empty;
		private static string m_MsgWarLoginPWNotInput = string.Empty;
		private static string m_MsgWarLoginIDorPW = string.Empty;
		private static string m_MsgWarVDLOCNotSelect = string.Empty;
		private static string m_MsgWarVideoDownloadErr = string.Empty;
		private static string m_MsgConfDownloadCancel = string.Empty;
		private static string m_MsgConfDownloadFinish = string.Empty;
		private static string m_MsgInfoVideoDownload = string.Empty;
		private static string m_MsgListDownloadErr = string.Empty;
		private static string m_MsgListDownloadErr1 = string.Empty;
		private static string m_MsgListDownloadErr2 = string.Empty;
		private static string m_MsgListDownloadErr3 = string.Empty;
		private static string m_MsgListDownloadErr4 = string.Empty;
		private static string m_MsgListDownloadErr5 = string.Empty;
		private static string m_MsgErrVdConnectTerm = string.Empty;
		private static string m_MsgWarVdDataNotSelect = string.Empty;
		private static string m_MsgWarVdCaseNoNotBatchSelect = string.Empty;
		private static string m_MsgErrVdNouseCgi = string.Empty;
		private static string m_MsgErrVdCgiUseCgi = string.Empty;
		private static string m_MsgErrVdCgiNotUse = string.Empty;
		private static string m_MsgWarSelectTerNotSelect = string.Empty;
		private static string m_MsgWarAppSettingNoInputID = string.Empty;
		private static string m_MsgWarAppSettingNoInputPW = string.Empty;
		private static string m_MsgWarAppSettingNoInputSysName = string.Empty;
		private static string m_MsgWarAppSettingErrInputID = string.Empty;
		private static string m_MsgWarAppSettingErrInputPW = string.Empty;
		private static string m_MsgErrNewSysNameNoGood = string.Empty;
		private static string m_MsgWarAppSettingNoSelectedTransMethod = string.Empty;
		private static string m_MsgOverWatchLineManualStart = string.Empty;
		private static string m_MsgOverWatchLineManualFinish = string.Empty;
		private static string m_MsgOverWatchLineAutomaticStart = string.Empty;
		private static string m_MsgOverWatchLineAutomaticFinish = string.Empty;
		private static string m_MsgOverWatchTroubleManualStart = string.Empty;
		private static string m_MsgOverWatchTroubleManualFinish = string.Empty;
		private static string m_MsgOverWatchTroubleAutomaticStart = string.Empty;
		private static string m_MsgOverWatchTroubleAutomaticFinish = string.Empty;
		private static string m_MsgLineWatch = string.Empty;
		private static string m_MsgTroubleWatch = string.Empty;
		private static string m_MsgOverWatchProgress = string.Empty;
		private static string m_MsgOverWatchProgressTerm = string.Empty;
		private static string m_MsgOverWatchNormal = string.Empty;
		private static string m_MsgOverWatchAbnormal = string.Empty;
		private static string m_MsgConfOverWatchAllStop = string.Empty;
		private static string m_MsgErrOverWatchDetectLine = string.Empty;
		private static string m_MsgErrOverWatchDetectTrouble = string.Empty;
		private static string m_MsgErrMailError = string.Empty;
		private static string m_MsgWarOverWatchLineManualNotStart = string.Empty;
		private static string m_MsgWarOverWatchTroubleManualNotStart = string.Empty;
		private static string m_MsgWarOverWatchDataNotFound = string.Empty;
		private static string m_MsgOverWatchRecordExist = string.Empty;
		private static string m_MsgOverWatchRecordList = string.Empty;
		private static string m_MsgWarVDTerminalNotFound = string.Empty;
		private static string m_MsgWarVdDataNotFound = string.Empty;
		private static string m_MsgWarListUpdate = string.Empty;
		private static string m_MsgWarTerminalNumberDuplicate = string.Empty;
		private static string m_MsgConfAddressImport = string.Empty;
		private static string m_MsgErrAddressImport = string.Empty;
		private static string m_MsgWarTerminalIPDuplicate = string.Empty;
		private static string m_MsgErrAddressMaxOver = string.Empty;
		private static string m_MsgWarAddressIsNot = string.Empty;
		private static string m_MsgErrAddressNoExport = string.Empty;
		private static string m_MsgConfAddressExport = string.Empty;
		private static string m_MsgConfImportFinish = string.Empty;
		private static string m_MsgConfExportFinish = string.Empty;
		private static string m_MsgConfDeleteFinish = string.Empty;
		private static string m_MsgConfSaveFinish = string.Empty;
		private static string m_MsgConfNoAddressExport = string.Empty;
		private static string m_MsgWarDelTermNotSelect = string.Empty;
		private static string m_MsgConfDelTerm = string.Empty;

		private static string m_MsgWarEnginnerMailSendTest = string.Empty;
		private static string m_MsgCompEnginnerMailSendTest = string.Empty;
		private static string m_MsgWarEnginnerInputData = string.Empty;
		private static string m_MsgWarEnginnerNoInput = string.Empty;
		private static string m_MsgErrEngineeringMailServer = string.Empty;
		private static string m_MsgErrEngineeringMailAuth = string.Empty;
		private static string m_MsgErrEngineeringMailIndispensable = string.Empty;

		/// <summary>
		/// One field per numbered system-setting property. The digit in each field name matches its
		/// property and its key.
		/// </summary>
		private static string m_MsgWarSystemSetting1 = string.Empty;
		private static string m_MsgWarSystemSetting2 = string.Empty;
		private static string m_MsgWarSystemSetting3 = string.Empty;
		private static string m_MsgWarSystemSetting4 = string.Empty;

		private static string m_MsgWarConstCompany = string.Empty;
		private static string m_MsgWarCreateCompany = string.Empty;
		private static string m_MsgWarCallCompany = string.Empty;

		private static string m_MsgWarAddressSetting1 = string.Empty;
		private static string m_MsgWarAddressSetting2 = string.Empty;
		private static string m_MsgEdit = string.Empty;
		private static string m_MsgTrans = string.Empty;
		private static string m_MsgTransVideoDownload = string.Empty;
		private static string m_MsgTransVideoDownloadCount = string.Empty;
		private static string m_MsgTransOverWatchClose = string.Empty;
	}
}
