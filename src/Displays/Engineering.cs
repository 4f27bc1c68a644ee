/*
 * Builds a settings screen that gathers automatic line and trouble watch schedules, a result popup
 * choice, a result-mail choice and SMTP mail settings with recipients, send triggers and subjects.
 * The constructor lowers SSCommon.g_ControlUpdateValue, caps each text box's length from
 * MainDataList.InputStyle, runs the font, radio button, time combo box and display initializers,
 * then raises the flag again. After that it masks the password box, attaches the closing and
 * button handlers, and sets the return and register buttons' visibility from its arguments. The
 * return button's state is also kept in a static field, so other code can read it through
 * PreShowReturnBtn.
 */
using System.ComponentModel;
using System.Windows.Forms;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using System;
using SupervisionTool.Forms;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Reflection;
using SupervisionTool.Controls;
using Microsoft.VisualBasic.PowerPacks;

namespace SupervisionTool.Displays
{
    public partial class Engineering : ChildDisplay
    {
        #region FIELD
        private System.Windows.Forms.Form m_Form;
        /// <summary>
        /// Only declared here; nothing in this constructor reads or sets it, so it starts as false.
        /// </summary>
        private bool m_blnTestMailSent;
        /// <summary>
        /// Static, so one value is shared by every Engineering instance: each new construction
        /// overwrites it with that instance's bShowReturn.
        /// </summary>
        private static bool m_bPreShowReturnBtn;
        /// <summary>
        /// Designer-style fields from here down, filled by InitializeComponent; each one is null
        /// until that call has run in the constructor.
        /// </summary>
        private IContainer components;
        private RectangleShape rctTitle;
        private ShapeContainer shapeContainer1;
        private Label lblMainTitle;
        private Panel plAutomaticOverwatchSetting;
        private Label lblLineType;
        private Label lblLineCycleDirections;
        private GroupBox grpLineWatchType;
        /// <summary>
        /// The three radio buttons in each watch group (fixed time, cycle, not automatic) select
        /// how that watch is scheduled; the hour, minute and day combo boxes beside them hold the
        /// times.
        /// </summary>
        private BaseRadioButton rbLineFixedTimeWatch;
        private BaseRadioButton rbLineCycleWatch;
        private BaseRadioButton rbLineUnAutomaticWatch;
        private Label lblLineFixedTimeDirections;
        private BaseComboBox cmbLineWatchStartHour;
        private Label lblTroubleType;
        private Label lblLineStartHour;
        private BaseComboBox cmbLineWatchStartMinute;
        private Label lblLineStartMinute;
        private BaseComboBox cmbLineCycleWatchMinute;
        private Label lblAutomaticWatch;
        private BaseComboBox cmbTroubleWatchStartMinute;
        private Label lblTroubleStartHour;
        private Label lblTroubleStartMinute;
        private BaseComboBox cmbTroubleWatchStartHour;
        private BaseComboBox cmbTroubleCycleWatchMinute;
        private Label lblTroubleFixedTimeDirections;
        private GroupBox grpTroubleWatchType;
        private BaseRadioButton rbTroubleFixedTimeWatch;
        private BaseRadioButton rbTroubleCycleWatch;
        private BaseRadioButton rbTroubleUnAutomaticWatch;
        private Label lblTroubleCycleDirections;
        private Label lblWatchResultPopup;
        private Panel plShowPopup;
        private Label lblPopupType;
        private GroupBox grpPopupShow;
        private BaseRadioButton rbPopupShow;
        private BaseRadioButton rbPopupUnShow;
        private Label lblMailTitle;
        private Panel plMailSetting;
        private Label lblMailSubmitAdd1;
        private Label lblMailSubmitAdd;
        private BaseComboBox cmbLineNormal2;
        private Label lblMailServer;
        private Label lblMailSubmitAdd3;
        private BaseComboBox cmbLineNormal1;
        private BaseComboBox cmbLineNormal3;
        private Label lblMailSubmitAdd2;
        private Label lblMailAuthenPassword;
        private GroupBox groupBox1;
        /// <summary>
        /// Encryption choice for the SMTP connection: none, TLS or STARTTLS, shown as three buttons
        /// in one group box.
        /// </summary>
        private BaseRadioButton rbSmtpCryptNot;
        private BaseRadioButton rbSmtpCryptTls;
        private BaseRadioButton rbSmtpCryptStartTls;
        private Label lblMailServerName;
        private GroupBox groupBox2;
        /// <summary>
        /// Whether SMTP authentication is used; the LOGIN and CRAM buttons in groupBox3 pick the
        /// mode when it is.
        /// </summary>
        private BaseRadioButton rbSmtpAuthOn;
        private BaseRadioButton rbSmtpAuthOff;
        private BaseComboBox cmbLineAbnormal3;
        private Label lblMailAuthenSetting;
        private Label lblMailServerPortNo;
        private BaseComboBox cmbLineAbnormal1;
        private Label lblMailServerEncode;
        private BaseComboBox cmbLineAbnormal2;
        private Label lblMailServerPortNoRange;
        private BaseTextBox txtSMTPServerPortNo;
        private Label lblMailAuthenSmtp;
        private Label lblMailAuthenMode;
        private Label lblMailAuthenId;
        private BaseTextBox txtSMTPAuthPassword;
        private BaseTextBox txtSMTPAuthID;
        private GroupBox groupBox3;
        private BaseRadioButton rbSmtpAuthModeLogin;
        private BaseRadioButton rbSmtpAuthModeCram;
        private BaseTextBox txtSMTPManagerEmailAddr;
        private BaseTextBox txtSMTPDstEmailAddr3;
        private BaseTextBox txtSMTPDstEmailAddr2;
        private BaseTextBox txtSMTPDstEmailAddr1;
        private Label lblMailSubmitAddAdmin;
        private Label lblMailSubmitTrigger;
        private Label lblMailSendLineAbnormal;
        private Label lblMailSendLineNormal;
        private Label lblMailSubmitTriggerTitle3;
        private Label lblMailSubmitTriggerTitle2;
        private Label lblMailSubmitTriggerTitle1;
        private Label lblMailSubmitTriggerAddress;
        private Label lblMailSubmitTriggerName;
        private BaseTextBox txtSMTPLineTitleNormal;
        private Label lblMailTitleLineAbnormal;
        private Label lblMailTitleLineNormal;
        private Label lblMailSubmitTriggerSubject;
        private Label lblSendTriggerNameTroubleRange;
        private BaseTextBox txtSMTPLineTitleAbnormal;
        private Button btnMailSend;
        private Label lblMailTest;
        private BaseTextBox txtSMTPServerName;
        private Button btnMainReturn;
        private Button btnRegisterSetting;
        private Label lblMailSendTitle;
        private Panel plResultMailSend;
        private Label lblMailSendType;
        private GroupBox groupBox4;
        private BaseRadioButton rbMailSend;
        private BaseRadioButton rbMailNoSend;
        private BaseComboBox cmbTroubleWatchStartDay;
        private BaseComboBox cmbLineWatchStartDay;
        private Label lblSpace;
        private Label lblMailServerNameRangeAst1;
        private Label lblAuthPasswordRange;
        private Label lblDstEmailAddrRange1;
        private Label lblDstEmailAddrRange2;
        private Label lblDstEmailAddrRange3;
        private Label lblManagerEmailAddrRange;
        private Label lblAuthIDRange;
        private Label lblSendTriggerNameTroubleAbnormalRange;
        private Label lblSendTriggerNameLineAbnormalRange;
        private Label lblSendTriggerTroubleAbnormalRange;
        private Label lblSendTriggerLineAbnormalRange;
        private Label lblMailServerNameRange;
        private Label lblAddressAdminRange;
        private Label lblSendTriggerLineRange;
        private Label lblSendTriggerNameLineRange;
        private Label label5;
        private Label label6;
        private Label lblMailSendTroubleAbnormal;
        private Label lblMailSendTroubleNormal;
        private BaseComboBox cmbTroubleNormal2;
        private BaseComboBox cmbTroubleNormal1;
        private BaseComboBox cmbTroubleNormal3;
        private BaseComboBox cmbTroubleAbnormal3;
        private BaseComboBox cmbTroubleAbnormal1;
        private BaseComboBox cmbTroubleAbnormal2;
        private Label label1;
        private Label label2;
        private BaseTextBox txtSMTPTroubleTitleAbnormal;
        private BaseTextBox txtSMTPTroubleTitleNormal;
        private Label lblMailTitleTroubleAbnormal;
        private Label lblMailTitleTroubleNormal;

        /// <summary>
        /// These three strings start empty and are set to nothing in this constructor.
        /// </summary>
        private string m_strSMTPCryptMethod = string.Empty;
        private string m_strSMTPAuthentication = string.Empty;
        private string m_strSMTPAuthMode = string.Empty;
        #endregion

        #region PROPERTY
        /// <summary>
        /// 前画面から遷移してきたときの戻るボタンの表示状態
        /// </summary>
        public static bool PreShowReturnBtn
        {
            // Read-only: the value changes only when an Engineering instance is constructed.
            get
            {
                return m_bPreShowReturnBtn;
            }
        }
        #endregion

        #region METHOD ビジネスロジック
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bShowReturn">戻るボタンの表示フラグ(true:表示あり、false:表示なし)</param>
        /// <param name="bShowCreate">設定完了ボタンの表示フラグ(true:表示あり、false:表示なし)</param>
        public Engineering(bool bShowReturn, bool bShowCreate)
        {
            try
            {
                // GetCurrentMethod on a constructor gives ".ctor", so this logs
                // "Debug::Engineering::.ctor::START".
                SSCommon.WriteLog("Debug::Engineering::" + MethodInfo.GetCurrentMethod().Name + "::START");


                // Has to run before any other step here, because every control field used below is
                // created by this call.
                InitializeComponent();

                // Stays false through the length limits and the four initialize calls, and becomes
                // true only at the later assignment. Code that reads this shared flag while those
                // calls fill the controls sees false. If any step throws first, the catch does not
                // set it back.
                SSCommon.g_ControlUpdateValue = false;

                //入力可能数設定
                this.txtSMTPServerName.MaxLength = MainDataList.InputStyle["FU_SMTP_SERVER_NAME"].MaxLength;
                // Each limit comes from the shared input style table under a fixed key, so
                // changing a key string means changing the table's keys too.
                this.txtSMTPServerPortNo.MaxLength = MainDataList.InputStyle["FU_SMTP_PORT_NO"].MaxLength;
                this.txtSMTPAuthID.MaxLength = MainDataList.InputStyle["FU_AUTH_ID"].MaxLength;
                this.txtSMTPAuthPassword.MaxLength = MainDataList.InputStyle["FU_AUTH_PASSWORD"].MaxLength;
                this.txtSMTPDstEmailAddr1.MaxLength = MainDataList.InputStyle["FU_DST_EMAIL_ADDR_1"].MaxLength;
                this.txtSMTPDstEmailAddr2.MaxLength = MainDataList.InputStyle["FU_DST_EMAIL_ADDR_2"].MaxLength;
                this.txtSMTPDstEmailAddr3.MaxLength = MainDataList.InputStyle["FU_DST_EMAIL_ADDR_3"].MaxLength;
                this.txtSMTPManagerEmailAddr.MaxLength = MainDataList.InputStyle["FU_DST_EMAIL_ADMIN_ADDR"].MaxLength;
                this.txtSMTPLineTitleNormal.MaxLength = MainDataList.InputStyle["FU_LINE_SUPERVISION_NORMAL_SUBJECT"].MaxLength;
                this.txtSMTPLineTitleAbnormal.MaxLength = MainDataList.InputStyle["FU_LINE_SUPERVISION_ABNORMAL_SUBJECT"].MaxLength;
                this.txtSMTPTroubleTitleNormal.MaxLength = MainDataList.InputStyle["FU_TROUBLE_SUPERVISION_NORMAL_SUBJECT"].MaxLength;
                this.txtSMTPTroubleTitleAbnormal.MaxLength = MainDataList.InputStyle["FU_TROUBLE_SUPERVISION_ABNORMAL_SUBJECT"].MaxLength;

                //フォーム設定
                InitializeFontAndLabelText();

                //ラジオボタン項目初期化
                InitializeRadioButton();

                //時間設定
                IniHourMonth_ComboBox();

                //画面初期化
                InitializeDisplay();

                // The window title comes from the current language data, not from a fixed string.
                Text = SSConstLanguage.LanguageData.MainTitleEnvSetting;

                //パスワード視聴状態で初期化
                this.txtSMTPAuthPassword.PasswordChar = '*';

                // Set back only after every control holds its starting value and before any
                // handler is attached here.
                SSCommon.g_ControlUpdateValue = true;

                // フォームの閉じられるイベント
                FormClosing += new FormClosingEventHandler(Engineering_FormClosing);
                // These handlers are attached in code, after initialization. A button press can
                // only reach them once the form is built.
                this.btnMailSend.Click += new EventHandler(this.btnMailSend_Click);
                this.btnMainReturn.Click += new EventHandler(this.btnMainReturn_Click);
                this.btnRegisterSetting.Click += new EventHandler(this.btnRegisterSetting_Click);

                //戻るボタン表示状態を受け取る
                btnMainReturn.Visible = bShowReturn;

                //前画面から遷移してきたときの戻るボタンの表示状態を保持する
                m_bPreShowReturnBtn = bShowReturn;

                //設定完了ボタンの表示状態を受け取る
                btnRegisterSetting.Visible = bShowCreate;
                // Reached only when every earlier step succeeded. On an exception, the button
                // visibility lines and the static field update above are skipped, and only the
                // error report below runs.
                SSCommon.WriteLog("Debug::Engineering::" + MethodInfo.GetCurrentMethod().Name + "::END");
            }
            catch (Exception ex)
            {
                //メソッド名、クラス名
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }
        #endregion
    }
}
