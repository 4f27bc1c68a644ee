namespace SupervisionTool.Commons
{
    /// <summary>
    /// Captions of the current display language. LanguageCommon copies them out of the caption
    /// XML files (the element and KEYNAME named beside each field); screens, grids and mails read
    /// them. They start empty so that string operations on them work before a language is loaded.
    /// </summary>
    public class SSConstLanguage
    {
        /// <summary>
        /// Caption holder of the current language.
        /// </summary>
        public static class LanguageData
        {
            /// <summary>DETAIL DTL_CMN_RDO_YES</summary>
            public static string DtlCommonRdoYes = string.Empty;
            /// <summary>DETAIL DTL_CMN_RDO_NO</summary>
            public static string DtlCommonRdoNo = string.Empty;
            /// <summary>DETAIL DTL_CMN_BTN_MAIN_RETURN</summary>
            public static string DtlCommonBtnMainReturn = string.Empty;
            /// <summary>DETAIL DTL_VALI_ALPHA_255</summary>
            public static string DtlValidation_255 = string.Empty;
            /// <summary>DETAIL DTL_VALI_NUM</summary>
            public static string DtlValidation_NUM = string.Empty;
            /// <summary>DETAIL DTL_VALI_ALPHA_64</summary>
            public static string DtlValidation_64 = string.Empty;
            /// <summary>DETAIL DTL_VALI_ABL</summary>
            public static string DtlValidation_ABL = string.Empty;
            /// <summary>DETAIL DTL_VALI_ALPHA_ABL</summary>
            public static string DtlValidation_ALPHA_ABL = string.Empty;
            /// <summary>DETAIL DTL_VALI_AST1</summary>
            public static string DtlValidation_AST1 = string.Empty;
            /// <summary>DETAIL GRID_SELECT</summary>
            public static string GridCaptionSelect = string.Empty;
            /// <summary>DETAIL GRID_TERM_NO</summary>
            public static string GridCaptionTermNo = string.Empty;
            /// <summary>DETAIL GRID_TERM_NAME</summary>
            public static string GridCaptionTermName = string.Empty;
            /// <summary>DETAIL GRID_LOCAION</summary>
            public static string GridCaptionLocation = string.Empty;
            /// <summary>DETAIL GRID_STATION_TYPE</summary>
            public static string GridCaptionTermType = string.Empty;
            /// <summary>DETAIL GRID_STATUS</summary>
            public static string GridCaptionStatus = string.Empty;
            /// <summary>DETAIL GRID_SUPERVISION_TERM_INFO</summary>
            public static string GridCaptionSupervisionTermInfo = string.Empty;
            /// <summary>DETAIL GRID_TROUBLE_INFO</summary>
            public static string GridCaptionTroubleInfo = string.Empty;
            /// <summary>DETAIL GRID_IP_ADDRESS</summary>
            public static string GridCaptionIpAddress = string.Empty;
            /// <summary>DETAIL GRID_TIME</summary>
            public static string GridCaptionTime = string.Empty;
            /// <summary>DETAIL GRID_MONITOR_TYPE</summary>
            public static string GridCaptionMonitorType = string.Empty;
            /// <summary>DETAIL GRID_RESULT</summary>
            public static string GridCaptionResult = string.Empty;
            /// <summary>DETAIL GRID_CHECK_ITEM</summary>
            public static string GridCaptionCheckItem = string.Empty;
            /// <summary>DETAIL GRID_ABNORMAL_POINT</summary>
            public static string GridCaptionAbnormalPoint = string.Empty;
            /// <summary>DETAIL GRID_SPEAKER_MIC</summary>
            public static string GridCaptionSpeakerMic = string.Empty;
            /// <summary>DETAIL GRID_PROGRAM</summary>
            public static string GridCaptionProgram = string.Empty;
            /// <summary>DETAIL GRID_CALL1</summary>
            public static string GridCaptionCall1 = string.Empty;
            /// <summary>DETAIL GRID_CALL2</summary>
            public static string GridCaptionCall2 = string.Empty;
            /// <summary>DETAIL GRID_CALL3</summary>
            public static string GridCaptionCall3 = string.Empty;
            /// <summary>DETAIL GRID_RESTORATION1</summary>
            public static string GridCaptionRestoration1 = string.Empty;
            /// <summary>DETAIL GRID_RESTORATION2</summary>
            public static string GridCaptionRestoration2 = string.Empty;
            /// <summary>DETAIL GRID_RESTORATION3</summary>
            public static string GridCaptionRestoration3 = string.Empty;
            /// <summary>DETAIL GRID_OPTION_IN1</summary>
            public static string GridCaptionOptionIn1 = string.Empty;
            /// <summary>DETAIL GRID_OPTION_IN2</summary>
            public static string GridCaptionOptionIn2 = string.Empty;
            /// <summary>DETAIL GRID_OPTION_IN3</summary>
            public static string GridCaptionOptionIn3 = string.Empty;
            /// <summary>DETAIL GRID_OPTION_IN4</summary>
            public static string GridCaptionOptionIn4 = string.Empty;
            /// <summary>DETAIL GRID_OPTION_IN5</summary>
            public static string GridCaptionOptionIn5 = string.Empty;
            /// <summary>DETAIL GRID_OPTION_IN6</summary>
            public static string GridCaptionOptionIn6 = string.Empty;
            /// <summary>DETAIL GRID_CASE_NO</summary>
            public static string GridCaptionCaseNo = string.Empty;
            /// <summary>DETAIL GRID_PAGE_NO</summary>
            public static string GridCaptionPageNo = string.Empty;
            /// <summary>DETAIL GRID_DATE</summary>
            public static string GridCaptionDate = string.Empty;
            /// <summary>DETAIL GRID_VIDEO_TIME</summary>
            public static string GridCaptionVideoTime = string.Empty;
            /// <summary>DETAIL GRID_FILENAME</summary>
            public static string GridCaptionFileName = string.Empty;
            /// <summary>DETAIL MONITOR_LBL_DISPLAY_TITLE</summary>
            public static string MonitorLblDisplayTitle = string.Empty;
            /// <summary>DETAIL MONITOR_LBL_LINEABNORMALTERLIST</summary>
            public static string MonitorLblLineAbnormalTerList = string.Empty;
            /// <summary>DETAIL MONITOR_LBL_TROUBLETERLIST</summary>
            public static string MonitorLblTroubleTerList = string.Empty;
            /// <summary>DETAIL MONITOR_BTN_WATCH_ALLFINISH</summary>
            public static string MonitorBtnWatchAllFinish = string.Empty;
            /// <summary>DETAIL MONITOR_BTN_WATCH_ENABLE</summary>
            public static string MonitorBtnWatchEnable = string.Empty;
            /// <summary>DETAIL MONITOR_BTN_MANUAL_LINEWATCH</summary>
            public static string MonitorBtnManualLineWatch = string.Empty;
            /// <summary>DETAIL MONITOR_BTN_MANUAL_LINEWATCHFINISH</summary>
            public static string MonitorBtnManualLineWatchFinish = string.Empty;
            /// <summary>DETAIL MONITOR_BTN_MANUAL_TROUBLEWATCH</summary>
            public static string MonitorBtnManualTroubleWatch = string.Empty;
            /// <summary>DETAIL MONITOR_BTN_MANUAL_TROUBLEWATCHFINISH</summary>
            public static string MonitorBtnManualTroubleWatchFinsh = string.Empty;
            /// <summary>DETAIL MONITOR_BTN_ADDRESS_LIST</summary>
            public static string MonitorBtnAddressList = string.Empty;
            /// <summary>DETAIL MONITOR_BTN_ENGINEERING</summary>
            public static string MonitorBtnEngineering = string.Empty;
            /// <summary>DETAIL MONITOR_BTN_ABNORMALWATCH_RECORD</summary>
            public static string MonitorBtnAbnormalWatchRecord = string.Empty;
            /// <summary>DETAIL MONITOR_BTN_BACKGROUND_WORKER</summary>
            public static string MonitorBtnBackgroundWorker = string.Empty;
            /// <summary>DETAIL MONITOR_BTN_SYSTEM_CLOSE</summary>
            public static string MonitorBtnSystemClose = string.Empty;
            /// <summary>DETAIL LOG_LBL_DISPLAY_TITLE</summary>
            public static string Log_LblDisplayTitle = string.Empty;
            /// <summary>DETAIL LOG_LBL_DATE_SELECT</summary>
            public static string Log_LblDateSelect = string.Empty;
            /// <summary>DETAIL LOG_LBL_YEAR</summary>
            public static string Log_LblYear = string.Empty;
            /// <summary>DETAIL LOG_LBL_MONTH</summary>
            public static string Log_LblMonth = string.Empty;
            /// <summary>DETAIL LOG_LBL_DAYS</summary>
            public static string Log_LblDays = string.Empty;
            /// <summary>DETAIL LOG_LBL_BTN_DISP</summary>
            public static string Log_BtnDisp = string.Empty;
            /// <summary>DETAIL LOG_LBL_TROUBLE_DISPLAY_TITLE</summary>
            public static string Log_LblTroubleHistory = string.Empty;
            /// <summary>DETAIL LOG_LBL_LINE_DISPLAY_TITLE</summary>
            public static string Log_LblLineHistory = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_DISPLAY_TITLE</summary>
            public static string EnviSetLblDisplayTitle = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_AUTOMATIC_WATCH</summary>
            public static string EnviSetLblAutomaticWatch = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_LINEWATCH_TYPE</summary>
            public static string EnviSetLblLineWatchType = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_LINEFIXEDTIME_DIRECTIONS</summary>
            public static string EnviSetLblLineFixedTimeDirections = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_LINECYCLETIME_DIRECTIONS</summary>
            public static string EnviSetLblLineCycleTimeDirections = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_TROUBLEWATCH_TYPE</summary>
            public static string EnviSetLblTroubleWatchType = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_TROUBLEFIXEDTIME_DIRECTIONS</summary>
            public static string EnviSetLblTroubleFixedTimeDirections = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_TROUBLECYCLETIME_DIRECTIONS</summary>
            public static string EnviSetLblTroubleCycleTimeDirections = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_HOUR</summary>
            public static string EnviSetLblHour = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MINUTE</summary>
            public static string EnviSetLblMinute = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_WATCHRESULT_POPUP</summary>
            public static string EnviSetLblWatchResultPopup = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_POPUP_TYPE</summary>
            public static string EnviSetLblPopupType = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_WATCHRESULT_MAIL_SEND</summary>
            public static string EnviSetLblWatchResultMailSend = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_WATCHRESULT_MAIL</summary>
            public static string EnviSetLblWatchResultMail = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_RB_FIXEDTIME_WATCH</summary>
            public static string EnviSetRbFixedTimeWatch = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_RB_CYCLE_WATCH</summary>
            public static string EnviSetRbCycleWatch = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_RB_UNAUTOMATIC_WATCH</summary>
            public static string EnviSetRbUnAutomaticWatch = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_RB_POPUP_SHOW</summary>
            public static string EnviSetRbPopupShow = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_RB_POPUP_UNSHOW</summary>
            public static string EnviSetRbPopupUnShow = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_RB_MAIL_SEND</summary>
            public static string EnviSetRbMailSend = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_RB_MAIL_NOT_SEND</summary>
            public static string EnviSetRbMailNotSend = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_TITLE</summary>
            public static string EnviLblMailTitle = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_SERVER</summary>
            public static string EnviLblMailServer = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_SERVER_NAME</summary>
            public static string EnviLblMailServerName = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_SERVER_PORT_NO</summary>
            public static string EnviLblMailServerPortNo = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_SERVER_ENCODE</summary>
            public static string EnviLblMailServerEncode = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_SERVER_RDO_NONE</summary>
            public static string EnviLblMailServerRdoNone = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_SERVER_RDO_TLS</summary>
            public static string EnviLblMailServerRdoTls = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_SERVER_RDO_STARTTLS</summary>
            public static string EnviLblMailServerRdoStartTls = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_RDO_LOGIN</summary>
            public static string EnviLblMailRdoLogin = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_RDO_CRAM</summary>
            public static string EnviLblMailRdoCram = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_AUTHEN_SETTING</summary>
            public static string EnviLblMailAuthenSetting = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_AUTHEN_SMTP</summary>
            public static string EnviLblMailAuthenSmtp = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_AUTHEN_MODE</summary>
            public static string EnviLblMailAuthenMode = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_AUTHEN_ID</summary>
            public static string EnviLblMailAuthenId = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_AUTHEN_PASSWORD</summary>
            public static string EnviLblMailAuthenPassword = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_SUBMITADD</summary>
            public static string EnviLblMailSubmitAdd = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_SUBMITADD_1</summary>
            public static string EnviLblMailSubmitAdd1 = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_SUBMITADD_2</summary>
            public static string EnviLblMailSubmitAdd2 = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_SUBMITADD_3</summary>
            public static string EnviLblMailSubmitAdd3 = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_SUBMITADD_ADMIN</summary>
            public static string EnviLblMailSubmitAddAdmin = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER</summary>
            public static string EnviLblMailSubmitTrigger = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_ADDRESS</summary>
            public static string EnviLblMailSubmitTriggerAddress = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_TITLE_1</summary>
            public static string EnviLblMailSubmitTriggerTitle1 = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_TITLE_2</summary>
            public static string EnviLblMailSubmitTriggerTitle2 = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_TITLE_3</summary>
            public static string EnviLblMailSubmitTriggerTitle3 = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_LINE_NORMAL</summary>
            public static string EnviLblMailSubmitTriggerLineNormal = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_LINE_ABNORMAL</summary>
            public static string EnviLblMailSubmitTriggerLineAbnormal = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_TROUBLE_NORMAL</summary>
            public static string EnviLblMailSubmitTriggerTroubleNormal = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_TROUBLE_ABNORMAL</summary>
            public static string EnviLblMailSubmitTriggerTroubleAbnormal = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_NAME</summary>
            public static string EnviLblMailSubmitTriggerName = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_SUBJECT</summary>
            public static string EnviLblMailSubmitTriggerSubject = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_LBL_MAIL_SEND_TEST</summary>
            public static string EnviLblMailSendTest = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_BTN_MAIL_SEND</summary>
            public static string EnviBtnMailSend = string.Empty;
            /// <summary>DETAIL ENVIRONMENT_BTN_MAIL_APPLY</summary>
            public static string EnviBtnMailApply = string.Empty;
            /// <summary>DETAIL ADDRESS_LBL_DISPLAY_TITLE</summary>
            public static string AddressLblDisplayTitle = string.Empty;
            /// <summary>DETAIL ADDRESS_LBL_BOOKSELECT</summary>
            public static string AddressLblFileSelect = string.Empty;
            /// <summary>DETAIL ADDRESS_LBL_BOOKFILE</summary>
            public static string AddressLblFile = string.Empty;
            /// <summary>DETAIL ADDRESS_LBL_BOOKLIST</summary>
            public static string AddressLblBookList = string.Empty;
            /// <summary>DETAIL ADDRESS_BTN_IMPORT</summary>
            public static string AddressBtnImport = string.Empty;
            /// <summary>DETAIL ADDRESS_BTN_EXPORT</summary>
            public static string AddressBtnExport = string.Empty;
            /// <summary>DETAIL ADDRESS_BTN_DELETE</summary>
            public static string AddressBtnDelete = string.Empty;
            /// <summary>DETAIL VIOSELECT_LBL_DISPLAY_TITLE</summary>
            public static string VioSelectLblDisplayTitle = string.Empty;
            /// <summary>DETAIL VIOSELECT_LBL_TEXT</summary>
            public static string VioSelectLblText = string.Empty;
            /// <summary>DETAIL VIOSELECT_LBL_TERLIST</summary>
            public static string VioSelectLblLineAbnormalTerList = string.Empty;
            /// <summary>DETAIL VIOSELECT_BTN_NEXT</summary>
            public static string VioSelectBtnNext = string.Empty;
            /// <summary>DETAIL VIODOWNLOAD_LBL_DISPLAY_TITLE</summary>
            public static string VioDownloadLblDisplayTitle = string.Empty;
            /// <summary>DETAIL VIODOWNLOAD_LBL_TERNO</summary>
            public static string VioDownloadLblTerNo = string.Empty;
            /// <summary>DETAIL VIODOWNLOAD_LBL_DATALIST</summary>
            public static string VioDownloadLblDataList = string.Empty;
            /// <summary>DETAIL VIODOWNLOAD_LBL_NO_SELECT</summary>
            public static string VioDownloadLblNoSelect = string.Empty;
            /// <summary>DETAIL VIODOWNLOAD_LBL_DESTINATION</summary>
            public static string VioDownloadLblDestination = string.Empty;
            /// <summary>DETAIL VIODOWNLOAD_LBL_SPECIFY_FOLDER</summary>
            public static string VioDownloadLblSpecifyFolder = string.Empty;
            /// <summary>DETAIL VIODOWNLOAD_BTN_LISTGET</summary>
            public static string VioDownloadBtnListGet = string.Empty;
            /// <summary>DETAIL VIODOWNLOAD_BTN_FILE</summary>
            public static string VioDownloadBtnFile = string.Empty;
            /// <summary>DETAIL VIODOWNLOAD_BTN_DOWNLOAD</summary>
            public static string VioDownloadBtnDownload = string.Empty;
            /// <summary>DETAIL POPUP_HISTORY</summary>
            public static string PopupHistory = string.Empty;
            /// <summary>DETAIL POPUP_ENVIRONMENT</summary>
            public static string PopupEnvironment = string.Empty;
            /// <summary>DETAIL POPUP_ADDRESSBOOK</summary>
            public static string PopupAddressBook = string.Empty;
            /// <summary>DETAIL POPUP_MONITOR</summary>
            public static string PopupMonitor = string.Empty;
            /// <summary>DETAIL POPUP_VIDEOFILE</summary>
            public static string PopupVideoFile = string.Empty;
            /// <summary>DETAIL POPUP_EXIT</summary>
            public static string PopupExit = string.Empty;
            /// <summary>DETAIL MAIL_OPEN_PARENTHESES</summary>
            public static string MailOpenParentheses = string.Empty;
            /// <summary>DETAIL MAIL_CLOSE_PARENTHESES</summary>
            public static string MailCloseParenthesed = string.Empty;
            /// <summary>DETAIL MAIL_HYPHEN</summary>
            public static string MailHyphen = string.Empty;
            /// <summary>DETAIL MAIL_PROGRAM</summary>
            public static string MailProgram = string.Empty;
            /// <summary>DETAIL MAIL_TEST_OCCURRED</summary>
            public static string MailTestOccurred = string.Empty;
            /// <summary>DETAIL MAIL_TEST_TERM_NO</summary>
            public static string MailTestTermNo = string.Empty;
            /// <summary>DETAIL MAIL_TEST_TERM_NAME</summary>
            public static string MailTestTermName = string.Empty;
            /// <summary>DETAIL MAIL_TEST_TERM_LOCATION</summary>
            public static string MailTestTermLocation = string.Empty;
            /// <summary>DETAIL MAIL_LINE_OCCURRED_NORMAL</summary>
            public static string MailLineOccurredNormal = string.Empty;
            /// <summary>DETAIL MAIL_LINE_OCCURRED_ABNORMAL</summary>
            public static string MailLineOccurredAbnormal = string.Empty;
            /// <summary>DETAIL MAIL_EXECUTE_TERM_NO</summary>
            public static string MailExecuteTermNo = string.Empty;
            /// <summary>DETAIL MAIL_EXECUTE_TERM_NAME</summary>
            public static string MailExecuteTermName = string.Empty;
            /// <summary>DETAIL MAIL_EXECUTE_TERM_LOCATION</summary>
            public static string MailExecuteTermLocation = string.Empty;
            /// <summary>DETAIL MAIL_ABNORMAL_TERM_NO</summary>
            public static string MailAbnormalTermNo = string.Empty;
            /// <summary>DETAIL MAIL_ABNORMAL_TERM_NAME</summary>
            public static string MailAbnormalTermName = string.Empty;
            /// <summary>DETAIL MAIL_ABNORMAL_TERM_LOCATION</summary>
            public static string MailAbnormalTermLocation = string.Empty;
            /// <summary>DETAIL MAIL_TROUBLE_OCCURRED_NORMAL</summary>
            public static string MailTroubleOccurredNormal = string.Empty;
            /// <summary>DETAIL MAIL_TROUBLE_OCCURRED_ABNORMAL</summary>
            public static string MailTroubleOccurredAbnormal = string.Empty;
            /// <summary>DETAIL MAIL_ABNORMAL_PART</summary>
            public static string MailAbnormalPart = string.Empty;
            /// <summary>DETAIL MAIL_SEND_TEST</summary>
            public static string MailSendTest = string.Empty;
            /// <summary>DETAIL MAIL_SEND_TITLE_LINE_NORMAL</summary>
            public static string MailSendTitleLineNormal = string.Empty;
            /// <summary>DETAIL MAIL_SEND_TITLE_LINE_ABNORMAL</summary>
            public static string MailSendTitleLineAbnormal = string.Empty;
            /// <summary>DETAIL MAIL_SEND_TITLE_TROUBLE_NORMAL</summary>
            public static string MailSendTitleTroubleNormal = string.Empty;
            /// <summary>DETAIL MAIL_SEND_TITLE_TROUBLE_ABNORMAL</summary>
            public static string MailSendTitleTroubleAbnormal = string.Empty;
            /// <summary>DIALOG DLG_CMN_BTN_LOGIN</summary>
            public static string DlgCommonBtnLogin = string.Empty;
            /// <summary>DIALOG DLG_CMN_BTN_FINISH</summary>
            public static string DlgCommonBtnFinish = string.Empty;
            /// <summary>DIALOG DLG_CMN_BTN_CANCEL</summary>
            public static string DlgCommonBtnCancel = string.Empty;
            /// <summary>DIALOG DLG_CMN_BTN_BACK</summary>
            public static string DlgCommonBtnBack = string.Empty;
            /// <summary>DIALOG DLG_CMN_BTN_SKIP</summary>
            public static string DlgCommonBtnSkip = string.Empty;
            /// <summary>DIALOG DLG_CMN_BTN_BULK_SELECT</summary>
            public static string DlgCommonBtnBulkSelect = string.Empty;
            /// <summary>DIALOG DLG_CMN_BTN_BULK_RELEASE</summary>
            public static string DlgCommonBtnBulkRelease = string.Empty;
            /// <summary>DIALOG DLG_CMN_BTN_REGISTER</summary>
            public static string DlgCommonBtnRegister = string.Empty;
            /// <summary>DIALOG DLG_CMN_BTN_TERM_NO_SELECT</summary>
            public static string DlgCommonBtnTermNoSelect = string.Empty;
            /// <summary>DIALOG DLG_CMN_BTN_CLOSE</summary>
            public static string DlgCommonBtnClose = string.Empty;
            /// <summary>DIALOG DLG_CMN_LBL_TERMLIST</summary>
            public static string DlgCommonLblTermList = string.Empty;
            /// <summary>DIALOG DLG_CMN_BTN_ALLCANCEL</summary>
            public static string DlgCommonBtnAllCancel = string.Empty;
            /// <summary>DIALOG DLG_CMN_LBL_REQUIRED_MARK</summary>
            public static string DlgCommonLblReqMark = string.Empty;
            /// <summary>DIALOG DLG_CMN_BTN_YES</summary>
            public static string DlgCommonBtnYes = string.Empty;
            /// <summary>DIALOG DLG_CMN_BTN_NO</summary>
            public static string DlgCommonBtnNo = string.Empty;
            /// <summary>DIALOG DLG_CMN_LBL_ESSENTIAL_ITEM</summary>
            public static string DlgCommonLblEssentialItem = string.Empty;
            /// <summary>DIALOG DLG_TITLE_LOGIN</summary>
            public static string DlgTitleLogin = string.Empty;
            /// <summary>DIALOG DLG_TITLE_FILE_LOAD_SELECT</summary>
            public static string TitleFileLoadSelect = string.Empty;
            /// <summary>DIALOG DLG_TITLE_EXPORT</summary>
            public static string DlgTitleExport = string.Empty;
            /// <summary>DIALOG LOGIN_LBL_DISPLAY_TITLE</summary>
            public static string LoginLblDisplayTitle = string.Empty;
            /// <summary>DIALOG LOGIN_LBL_ID</summary>
            public static string LoginLblId = string.Empty;
            /// <summary>DIALOG LOGIN_LBL_PASSWORD</summary>
            public static string LoginLblPassword = string.Empty;
            /// <summary>DIALOG SELTERM_LBL_DISPLAY_TITLE_LINE_WATCH</summary>
            public static string SelTermLblDisplayTitleLineWatch = string.Empty;
            /// <summary>DIALOG SELTERM_LBL_DISPLAY_TITLE_TROUBLE_WATCH</summary>
            public static string SelTermLblDisplayTitleTroubleWatch = string.Empty;
            /// <summary>DIALOG SELTERM_LBL_TER_SELECT</summary>
            public static string SelTermLblTerSelect = string.Empty;
            /// <summary>DIALOG SELTERM_BTN_EXECUTION</summary>
            public static string SelTermBtnExecution = string.Empty;
            /// <summary>DIALOG SYS_LBL_DISPLAY_TEXT</summary>
            public static string SysLblDisplayTitle = string.Empty;
            /// <summary>DIALOG SYS_LBL_SOFTWARE_SETTING_GROUP</summary>
            public static string SysLblSoftwareSettingGroup = string.Empty;
            /// <summary>DIALOG SYS_LBL_ID_PASSWORD_SETTING</summary>
            public static string SysLblIdPasswordSetting = string.Empty;
            /// <summary>DIALOG SYS_LBL_ADMIN_ID</summary>
            public static string SysLblAdminId = string.Empty;
            /// <summary>DIALOG SYS_LBL_ADMIN_PASS</summary>
            public static string SysLblAdminPass = string.Empty;
            /// <summary>DIALOG SYS_LBL_SYSTEM_SETTING_GROUP</summary>
            public static string SysLblSystemSettingGroup = string.Empty;
            /// <summary>DIALOG SYS_LBL_SYS_NAME</summary>
            public static string SysLblSysName = string.Empty;
            /// <summary>DIALOG SYS_LBL_COMMUNICATION</summary>
            public static string SysLblCommunication = string.Empty;
            /// <summary>DIALOG SYS_LBL_REFERENCE_INPUT</summary>
            public static string SysLblReferenceInput = string.Empty;
            /// <summary>DIALOG SYS_LBL_COMP</summary>
            public static string SysLblComp = string.Empty;
            /// <summary>DIALOG SYS_LBL_DATA</summary>
            public static string SysLblData = string.Empty;
            /// <summary>DIALOG SYS_LBL_CALL</summary>
            public static string SysLblCall = string.Empty;
            /// <summary>DIALOG SYS_BTN_OK</summary>
            public static string SysBtnOK = string.Empty;
            /// <summary>DIALOG VER_LBL_DISPLAY_TITLE</summary>
            public static string VerLblDisplayTitle = string.Empty;
            /// <summary>DIALOG VER_LBL_VERSION</summary>
            public static string VerLblVersion = string.Empty;
            /// <summary>DIALOG VER_LBL_REFERENCE_INPUT</summary>
            public static string VerLblReferenceInput = string.Empty;
            /// <summary>DIALOG VER_LBL_COPYRIGHT</summary>
            public static string VerLblCopyright = string.Empty;
            /// <summary>DIALOG VER_LBL_ALLRIGHTS</summary>
            public static string VerLblAllRights = string.Empty;
            /// <summary>CONFIG CMN_MESSAGE_CAPTION</summary>
            public static string CmnMessageCaption = string.Empty;
            /// <summary>CONFIG CMN_MAIN_CAPTION</summary>
            public static string CmnMainCaption = string.Empty;
            /// <summary>CONFIG MAIN_TITLE_ADDRESS_CREATE</summary>
            public static string MainTitleAddressCreate = string.Empty;
            /// <summary>CONFIG MAIN_TITLE_ABNORMAL</summary>
            public static string MainTitleAbnormal = string.Empty;
            /// <summary>CONFIG MAIN_TITLE_ABNORMAL_RECORD</summary>
            public static string MainTitleAbnormalRecord = string.Empty;
            /// <summary>CONFIG MAIN_TITLE_FUCN_SETTING</summary>
            public static string MainTitleEnvSetting = string.Empty;
            /// <summary>CONFIG MAIN_TITLE_VD_SELECT_TER</summary>
            public static string MainTitleVideoTermSelect = string.Empty;
            /// <summary>CONFIG MAIN_TITLE_VIDEO_DOWNLOAD</summary>
            public static string MainTitleVideoDownload = string.Empty;
            /// <summary>CONFIG FILTER_TXT_FILE_SELECT</summary>
            public static string DlgFilterTxtSelectDialog = string.Empty;
            /// <summary>CONFIG DEFAULT_TXT_FILE_NAME</summary>
            public static string DlgDefaultTxtFileName = string.Empty;
            /// <summary>CONFIG CONTEXT_COPY</summary>
            public static string ContextCopy = string.Empty;
            /// <summary>CONFIG CONTEXT_PASTE</summary>
            public static string ContextPaste = string.Empty;
        }
    }
}
