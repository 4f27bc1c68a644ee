/*
 * Applies fonts, localized captions, background colors and help keys to the controls of the
 * Engineering child display in one pass. The single method InitializeFontAndLabelText builds each
 * font from the family name held in Commons.SSCommon.g_DefaultFont at a fixed point size, then
 * copies caption strings from Commons.SSConstLanguage.LanguageData onto the same controls. Some
 * range labels get text built by replacing [strReplaceN] tokens with the configured minimum length
 * and the MaxLength of a text box, so those text boxes must already have their final MaxLength
 * when the method runs. It writes only control properties and returns nothing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using C1.Win.C1FlexGrid;

namespace SupervisionTool.Displays
{
    public partial class Engineering : SupervisionTool.Forms.ChildDisplay
    {

        /// <summary>
        /// Font指定とUIセットメソッドです。
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            // The catch only rethrows, so nothing is rolled back. If any step throws, the controls
            // assigned before it keep their new fonts and text and the controls after it stay as
            // they were. A null language entry would fail at its first Replace call with a
            // NullReferenceException.
            try
            {
                //****************
                //    Font　指定
                //****************
                //ラベル
                lblMainTitle.Font = new Font(Commons.SSCommon.g_DefaultFont, 14.25F, FontStyle.Bold);
                // The section headings use 11.25 points, one step above the 9-point body text.
                // These are the automatic-watch heading, the popup-result heading and, further
                // down, the mail title.
                lblAutomaticWatch.Font = new Font(Commons.SSCommon.g_DefaultFont, 11.25F);
                lblLineType.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblLineFixedTimeDirections.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblLineCycleDirections.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblTroubleType.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblTroubleFixedTimeDirections.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblTroubleCycleDirections.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblWatchResultPopup.Font = new Font(Commons.SSCommon.g_DefaultFont, 11.25F);
                lblPopupType.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailSendTitle.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailSendType.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                // The hour and minute unit labels come in line/trouble pairs. A new time field
                // needs an entry in this font list and another in the text list below, or it keeps
                // its designer font.
                lblLineStartHour.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblLineStartMinute.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblTroubleStartHour.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblTroubleStartMinute.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);

                //ラジオボタン
                rbTroubleCycleWatch.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                rbTroubleFixedTimeWatch.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                rbTroubleUnAutomaticWatch.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                rbLineCycleWatch.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                rbLineFixedTimeWatch.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                rbLineUnAutomaticWatch.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                rbPopupShow.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                rbPopupUnShow.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                rbMailSend.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                rbMailNoSend.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);

                //コンボボックス
                cmbLineWatchStartDay.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                cmbLineWatchStartHour.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                cmbLineWatchStartMinute.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                cmbLineCycleWatchMinute.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                cmbTroubleWatchStartDay.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                cmbTroubleWatchStartHour.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                cmbTroubleWatchStartMinute.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                cmbTroubleCycleWatchMinute.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);



                //******************
                //    TEXT　指定
                //******************
                //ラベル
                lblMainTitle.Text = Commons.SSConstLanguage.LanguageData.EnviSetLblDisplayTitle; //環境設定
                lblAutomaticWatch.Text = Commons.SSConstLanguage.LanguageData.EnviSetLblAutomaticWatch; //自動監視
                lblLineType.Text = Commons.SSConstLanguage.LanguageData.EnviSetLblLineWatchType; //回線監視
                lblLineFixedTimeDirections.Text = Commons.SSConstLanguage.LanguageData.EnviSetLblLineFixedTimeDirections; // 定時にて監視を行います
                lblLineCycleDirections.Text = Commons.SSConstLanguage.LanguageData.EnviSetLblLineCycleTimeDirections; // 周期にて監視を行います
                lblTroubleType.Text = Commons.SSConstLanguage.LanguageData.EnviSetLblTroubleWatchType; //トラブル監視
                lblTroubleFixedTimeDirections.Text = Commons.SSConstLanguage.LanguageData.EnviSetLblTroubleFixedTimeDirections; // 定時にて監視を行います
                lblTroubleCycleDirections.Text = Commons.SSConstLanguage.LanguageData.EnviSetLblTroubleCycleTimeDirections; // 周期にて監視を行います
                lblWatchResultPopup.Text = Commons.SSConstLanguage.LanguageData.EnviSetLblWatchResultPopup; // 監視結果通知
                lblPopupType.Text = Commons.SSConstLanguage.LanguageData.EnviSetLblPopupType; // 監視結果のポップアップ通知を行います
                lblMailSendTitle.Text = Commons.SSConstLanguage.LanguageData.EnviSetLblWatchResultMailSend; // 監視結果通知メール送信
                lblMailSendType.Text = Commons.SSConstLanguage.LanguageData.EnviSetLblWatchResultMail; // 監視結果のメール通知を行います
                // Both time groups read the same EnviSetLblHour and EnviSetLblMinute entries, so
                // one language entry drives two labels each.
                lblLineStartHour.Text = Commons.SSConstLanguage.LanguageData.EnviSetLblHour; //時
                lblLineStartMinute.Text = Commons.SSConstLanguage.LanguageData.EnviSetLblMinute; //分
                lblTroubleStartHour.Text = Commons.SSConstLanguage.LanguageData.EnviSetLblHour; //時
                lblTroubleStartMinute.Text = Commons.SSConstLanguage.LanguageData.EnviSetLblMinute; //分

                //ラジオボタン
                rbTroubleCycleWatch.Text = Commons.SSConstLanguage.LanguageData.EnviSetRbCycleWatch; //周期にて監視を行います
                rbTroubleFixedTimeWatch.Text = Commons.SSConstLanguage.LanguageData.EnviSetRbFixedTimeWatch; //定時にて監視を行います
                rbTroubleUnAutomaticWatch.Text = Commons.SSConstLanguage.LanguageData.EnviSetRbUnAutomaticWatch; //監視を行わない
                rbLineCycleWatch.Text = Commons.SSConstLanguage.LanguageData.EnviSetRbCycleWatch; //周期にて監視を行います
                rbLineFixedTimeWatch.Text = Commons.SSConstLanguage.LanguageData.EnviSetRbFixedTimeWatch; //定時にて監視を行います
                rbLineUnAutomaticWatch.Text = Commons.SSConstLanguage.LanguageData.EnviSetRbUnAutomaticWatch; //監視を行わない
                // The popup and mail choices map one to one onto their own show/no-show and
                // send/no-send entries. None of them is shared with another control.
                rbPopupShow.Text = Commons.SSConstLanguage.LanguageData.EnviSetRbPopupShow; //ポップアップ通知を行う
                rbPopupUnShow.Text = Commons.SSConstLanguage.LanguageData.EnviSetRbPopupUnShow; //ポップアップ通知を行わない
                rbMailSend.Text = Commons.SSConstLanguage.LanguageData.EnviSetRbMailSend; //メール通知を行う（メール設定画面にて設定したメールアドレスへ送信を行います）
                rbMailNoSend.Text = Commons.SSConstLanguage.LanguageData.EnviSetRbMailNotSend; //メール通知を行わない

                //*************************************************
                //メール設定画面・メールテキスト未設定対応
                //*************************************************
                //ラベル
                lblMailTitle.Font = new Font(Commons.SSCommon.g_DefaultFont, 11.25F);
                lblMailServer.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailServerName.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailServerPortNo.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailServerEncode.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailAuthenSetting.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailAuthenSmtp.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailAuthenMode.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailAuthenId.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailAuthenPassword.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailSubmitAdd.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailSubmitAdd1.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailSubmitAdd2.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailSubmitAdd3.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailSubmitAddAdmin.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailSubmitTrigger.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailSubmitTriggerAddress.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailSubmitTriggerTitle1.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailSubmitTriggerTitle2.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailSubmitTriggerTitle3.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailSendLineNormal.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailSendLineAbnormal.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailSendTroubleNormal.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailSendTroubleAbnormal.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailSubmitTriggerName.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailSubmitTriggerSubject.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailTitleLineNormal.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailTitleLineAbnormal.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailTitleTroubleNormal.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailTitleTroubleAbnormal.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailTest.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                // btnMailSend is styled inside the label list at 9 points, unlike the two bottom
                // buttons, which get 12 points further down.
                btnMailSend.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);

                // Range labels in this block receive a font. Only six of the labels styled here
                // get text later in this method: lblMailServerNameRange, lblMailServerPortNoRange,
                // lblAddressAdminRange, lblMailServerNameRangeAst1, lblSendTriggerLineRange and
                // lblSendTriggerNameLineRange. The others keep whatever text they already had.
                lblMailServerNameRange.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblMailServerPortNoRange.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblAuthIDRange.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblAuthPasswordRange.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblDstEmailAddrRange1.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblDstEmailAddrRange2.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblDstEmailAddrRange3.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblManagerEmailAddrRange.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblSendTriggerLineAbnormalRange.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);     //[回線監視NG]
                lblSendTriggerTroubleAbnormalRange.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);  //[トラブル監視NG]
                // label6, label5, label2 and label1 are only given a font here. No text is
                // assigned to them anywhere in this method.
                label6.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                label5.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblSendTriggerNameLineAbnormalRange.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);     //[回線監視NG]件名
                lblSendTriggerNameTroubleAbnormalRange.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);  //[トラブル監視NG]件名
                label2.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                label1.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblAddressAdminRange.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);      //[管理者アドレス]
                lblMailServerNameRangeAst1.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblSendTriggerLineRange.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                lblSendTriggerNameLineRange.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);      //[回線監視OK]件名
                //ラジオボタン
                rbSmtpCryptNot.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                rbSmtpCryptTls.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                rbSmtpCryptStartTls.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                rbSmtpAuthOn.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                rbSmtpAuthOff.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                rbSmtpAuthModeLogin.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                rbSmtpAuthModeCram.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);

                //コンボボックス
                cmbLineNormal1.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                cmbLineNormal2.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                cmbLineNormal3.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                cmbLineAbnormal1.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                cmbLineAbnormal2.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                cmbLineAbnormal3.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                cmbTroubleNormal1.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                cmbTroubleNormal2.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                cmbTroubleNormal3.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                cmbTroubleAbnormal1.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                cmbTroubleAbnormal2.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                cmbTroubleAbnormal3.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                //TEXTボックス
                txtSMTPServerName.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                txtSMTPServerPortNo.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                txtSMTPAuthID.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                txtSMTPAuthPassword.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                txtSMTPDstEmailAddr1.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                txtSMTPDstEmailAddr2.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                txtSMTPDstEmailAddr3.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);
                txtSMTPManagerEmailAddr.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);     //[管理者アドレス]
                txtSMTPLineTitleNormal.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);      //[回線監視OK]件名
                txtSMTPLineTitleAbnormal.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);      //[回線監視NG]件名
                txtSMTPTroubleTitleNormal.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);  //[トラブル監視OK]件名
                txtSMTPTroubleTitleAbnormal.Font = new Font(Commons.SSCommon.g_DefaultFont, 9);  //[トラブル監視NG]件名

                //背景の色
                lblMailTitleLineAbnormal.BackColor = Commons.SSConst.m_ColorUnEditable;
                lblMailTitleLineNormal.BackColor = Commons.SSConst.m_ColorUnEditable;
                lblMailTitleTroubleAbnormal.BackColor = Commons.SSConst.m_ColorUnEditable;
                lblMailTitleTroubleNormal.BackColor = Commons.SSConst.m_ColorUnEditable;

                lblMailSubmitTriggerSubject.BackColor = Commons.SSConst.m_ColorUnEditable;
                lblMailSendLineAbnormal.BackColor = Commons.SSConst.m_ColorUnEditable;
                lblMailSendLineNormal.BackColor = Commons.SSConst.m_ColorUnEditable;
                lblMailSendTroubleAbnormal.BackColor = Commons.SSConst.m_ColorUnEditable;
                lblMailSendTroubleNormal.BackColor = Commons.SSConst.m_ColorUnEditable;
                lblMailSubmitTriggerAddress.BackColor = Commons.SSConst.m_ColorUnEditable;
                lblMailSubmitTriggerTitle1.BackColor = Commons.SSConst.m_ColorUnEditable;
                lblMailSubmitTriggerTitle2.BackColor = Commons.SSConst.m_ColorUnEditable;
                lblMailSubmitTriggerTitle3.BackColor = Commons.SSConst.m_ColorUnEditable;

                //説明文
                lblMailTitle.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailTitle;     //「監視結果メール通知」に送信する、SMTPサーバ・認証等の情報を入力して下さい
                lblMailServer.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailServer; //「SMTPサーバ」
                lblMailServerName.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailServerName;   //「サーバ名またはIPアドレス」
                lblMailServerPortNo.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailServerPortNo;   //「ポート番号」
                lblMailServerEncode.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailServerEncode;
                lblMailAuthenSetting.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailAuthenSetting;
                lblMailAuthenSmtp.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailAuthenSmtp;
                lblMailAuthenMode.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailAuthenMode;
                lblMailAuthenId.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailAuthenId;
                lblMailAuthenPassword.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailAuthenPassword;
                lblMailSubmitAdd.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailSubmitAdd;
                lblMailSubmitAdd1.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailSubmitAdd1;
                lblMailSubmitAdd2.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailSubmitAdd2;
                lblMailSubmitAdd3.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailSubmitAdd3;
                lblMailSubmitAddAdmin.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailSubmitAddAdmin;
                lblMailSubmitTrigger.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailSubmitTrigger;
                lblMailSubmitTriggerAddress.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerAddress;
                lblMailSubmitTriggerTitle1.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerTitle1;  //「動作」
                lblMailSubmitTriggerTitle2.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerTitle2;  //「監視結果送信設定」
                lblMailSubmitTriggerTitle3.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerTitle3;  //「(チェック有の項目についてメール配信を行います)」
                // The four trigger captions use the same four language entries that are later
                // assigned to the lblMailTitle* labels. Each of those entries therefore appears on
                // two labels.
                lblMailSendLineNormal.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerLineNormal;
                lblMailSendLineAbnormal.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerLineAbnormal;
                lblMailSendTroubleNormal.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerTroubleNormal;
                lblMailSendTroubleAbnormal.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerTroubleAbnormal;
                lblMailSubmitTriggerName.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerName;
                lblMailSubmitTriggerSubject.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerSubject;
               
                //テキストブロック
                lblMailTitleLineNormal.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerLineNormal;
                lblMailTitleLineAbnormal.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerLineAbnormal;
                lblMailTitleTroubleNormal.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerTroubleNormal;
                lblMailTitleTroubleAbnormal.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerTroubleAbnormal;
                lblMailTest.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailSendTest;
                // The test-send button caption comes from EnviBtnMailSend. The label beside it
                // reads EnviLblMailSendTest.
                btnMailSend.Text = Commons.SSConstLanguage.LanguageData.EnviBtnMailSend;

                // Each Replace swaps every occurrence of its token, and a template without the
                // token comes back unchanged. For example, with iDefaultMinlength 1 and MaxLength
                // 255, a template "x [strReplace1]-[strReplace2]" becomes "x 1-255". The text is
                // fixed at this moment, so a later change to MaxLength is not reflected.
                lblMailServerNameRange.Text = Commons.SSConstLanguage.LanguageData.DtlValidation_255.Replace("[strReplace1]", Commons.SSCommon.TryParseString(ConfigFiles.MainDataList.SupervisionReadOnly.iDefaultMinlength)).Replace("[strReplace2]", Commons.SSCommon.TryParseString(txtSMTPServerName.MaxLength));

                // The port-number range text is used as-is, with no token replacement.
                lblMailServerPortNoRange.Text = Commons.SSConstLanguage.LanguageData.DtlValidation_NUM;
                // [strReplace2] here is filled from txtSMTPDstEmailAddr1.MaxLength, so the number
                // shown follows the first destination-address box. It does not follow
                // txtSMTPManagerEmailAddr.
                lblAddressAdminRange.Text = Commons.SSConstLanguage.LanguageData.DtlValidation_64.Replace("[strReplace1]", Commons.SSCommon.TryParseString(ConfigFiles.MainDataList.SupervisionReadOnly.iDefaultMinlength)).Replace("[strReplace2]", Commons.SSCommon.TryParseString(txtSMTPDstEmailAddr1.MaxLength));
                // These two range texts are plain language entries with no numbers substituted.
                lblMailServerNameRangeAst1.Text = Commons.SSConstLanguage.LanguageData.DtlValidation_AST1;
                lblSendTriggerLineRange.Text = Commons.SSConstLanguage.LanguageData.DtlValidation_ABL;
                // Four tokens are filled. [strReplace1] and [strReplace3] both get the minimum
                // length, [strReplace2] the full MaxLength, and [strReplace4] half of it by
                // integer division. With MaxLength 100 the label shows 100 and 50. With 101 it
                // shows 101 and 50, because the remainder is dropped.
                lblSendTriggerNameLineRange.Text = Commons.SSConstLanguage.LanguageData.DtlValidation_ALPHA_ABL.Replace("[strReplace1]", Commons.SSCommon.TryParseString(ConfigFiles.MainDataList.SupervisionReadOnly.iDefaultMinlength)).Replace("[strReplace2]", Commons.SSCommon.TryParseString(txtSMTPLineTitleNormal.MaxLength)).Replace("[strReplace3]", Commons.SSCommon.TryParseString(ConfigFiles.MainDataList.SupervisionReadOnly.iDefaultMinlength)).Replace("[strReplace4]", Commons.SSCommon.TryParseString(txtSMTPLineTitleNormal.MaxLength / 2));
                //ラジオボタン
                rbSmtpCryptNot.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailServerRdoNone;         //「なし」
                rbSmtpCryptTls.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailServerRdoTls;             //「TLS」
                rbSmtpCryptStartTls.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailServerRdoStartTls;   //「StartTLS」
                // Authentication on/off use the generic DtlCommonRdoYes and DtlCommonRdoNo entries
                // rather than mail-specific ones. Editing those entries changes every place that
                // reads them.
                rbSmtpAuthOn.Text = Commons.SSConstLanguage.LanguageData.DtlCommonRdoYes;                      //「有り」
                rbSmtpAuthOff.Text = Commons.SSConstLanguage.LanguageData.DtlCommonRdoNo;                      //「無し」
                rbSmtpAuthModeLogin.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailRdoLogin;        //「LOGIN」
                rbSmtpAuthModeCram.Text = Commons.SSConstLanguage.LanguageData.EnviLblMailRdoCram;        //「CRAM-MD5」

                //テキストボックスには、説明をいれる為のKeyを入力する

                txtSMTPServerName.KeyName = "FU_SMTP_SERVER_NAME";    //「サーバ名」
                txtSMTPServerPortNo.KeyName = "FU_SMTP_PORT_NO";       //「ポート番号」
                txtSMTPAuthID.KeyName = "FU_AUTH_ID";                   //「認証ID」
                txtSMTPAuthPassword.KeyName = "FU_AUTH_PASSWORD";       //「認証パスワード」
                txtSMTPDstEmailAddr1.KeyName = "FU_DST_EMAIL_ADDR_1";     //「送信先アドレス１」
                txtSMTPDstEmailAddr2.KeyName = "FU_DST_EMAIL_ADDR_2";    //「送信先アドレス２」
                txtSMTPDstEmailAddr3.KeyName = "FU_DST_EMAIL_ADDR_3";    //「送信先アドレス３」
                txtSMTPManagerEmailAddr.KeyName = "FU_DST_EMAIL_ADMIN_ADDR";  //「管理者アドレス」
                // The four subject boxes get one key each, for line and trouble in normal and
                // abnormal states, matching the order of the combo boxes above.
                txtSMTPLineTitleNormal.KeyName = "FU_LINE_SUPERVISION_NORMAL_SUBJECT";      //「回線監視OK件名」
                txtSMTPLineTitleAbnormal.KeyName = "FU_LINE_SUPERVISION_ABNORMAL_SUBJECT";    //「回線監視NG件名」
                txtSMTPTroubleTitleNormal.KeyName = "FU_TROUBLE_SUPERVISION_NORMAL_SUBJECT";   //「トラブル監視OK件名」
                txtSMTPTroubleTitleAbnormal.KeyName = "FU_TROUBLE_SUPERVISION_ABNORMAL_SUBJECT"; //「トラブル監視NG件名」

                //ボタンの文言設定
                //メイン画面に戻る
                btnMainReturn.Font = new Font(Commons.SSCommon.g_DefaultFont, 12F, FontStyle.Regular);
                btnMainReturn.Text = Commons.SSConstLanguage.LanguageData.DtlCommonBtnMainReturn;
                // 設定
                btnRegisterSetting.Font = new Font(Commons.SSCommon.g_DefaultFont, 12F, FontStyle.Regular);
                // The register button takes its caption from EnviBtnMailApply, the same entry
                // family as the mail captions.
                btnRegisterSetting.Text = Commons.SSConstLanguage.LanguageData.EnviBtnMailApply;


            }
            catch (Exception)
            {
                // throw without an operand rethrows the caught exception with its original stack
                // trace. The caller sees the same failure it would see without the try block.
                throw;
            }
        }





    }
}
