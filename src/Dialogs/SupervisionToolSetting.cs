/*
 * Dialog that edits the administrator ID and password, the system name, the communication method
 * and three company and contact text fields. The constructor sets fonts, captions, length limits
 * and key filters, fills the combo box, and then loads the current values from
 * MainDataList.SystemData and MainDataList.SupervisionData. The register button runs IsInputCheck.
 * Only when that returns an empty string does it call SaveSystemSetting and then
 * SaveSupervisionToolSetting, and the form closes only when both return true or when
 * SSCommon.g_EditFlag is off. Saving a new system name renames the system's folder on disk and
 * updates SSCommon.g_LoadSystemDirectry and the last-session relative path before the files are
 * rewritten. Helper methods rethrow, so errors reach SSCommon.MessageError in the constructor or a
 * click handler.
 */
using Microsoft.VisualBasic.PowerPacks;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SupervisionTool.Dialogs {
    /// <summary>
    /// 監視ツール設定フォーム
    /// </summary>
    public class SupervisionToolSetting : Forms.DialogDisplay {
        // Windowsフォーム デザイナーが必要です。
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblSetting;
        private RectangleShape rctTitle;
        private ShapeContainer shcTitle;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnRegisterSetting;
        /// <summary>
        /// Password box; it masks each character with '*' and holds the Base64-decoded password
        /// while the dialog is open.
        /// </summary>
        private Controls.BaseTextBox txtAdminPass;
        private Controls.BaseTextBox txtAdminId;
        private Controls.BaseTextBox txtCall;
        private Controls.BaseTextBox txtData;
        private Controls.BaseTextBox txtComp;
        /// <summary>
        /// Communication method list; the constructor fills it from
        /// ComboBoxItems.SysSettingTransMethod and makes it select-only.
        /// </summary>
        private Controls.BaseComboBox cmbTrans;
        private Controls.BaseTextBox txtSysName;
        private System.Windows.Forms.GroupBox grbSupport;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblIdPass;
        private System.Windows.Forms.Label lblId;
        private System.Windows.Forms.GroupBox grbSystem;
        private System.Windows.Forms.Label lblCall;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.Label lblComp;
        private System.Windows.Forms.Label lblReferenceInput;
        private System.Windows.Forms.Label lblTrans;
        private System.Windows.Forms.Label lblSysName;
        private System.Windows.Forms.Label lblEssentialItem;
        private System.Windows.Forms.Label lblIdMark;
        private System.Windows.Forms.Label lblPasswordMark;
        private System.Windows.Forms.Label lblSysNameMark;
        private System.Windows.Forms.Label lblTransMark;
        private string m_SystemSettingPath = string.Empty;
        private string m_SupervisionToolSettingPath = string.Empty;
        private string m_SysName = string.Empty;
        private string m_Call = string.Empty;
        private string m_Data = string.Empty;
        private string m_Comp = string.Empty;


        #region "　コンストラクタ/デストラクタ　"

        #region "　SupervisionToolSetting　"
        /// <summary>
        /// SupervisionToolSettingクラスのインスタンスを初期化する
        /// </summary>
        public SupervisionToolSetting() {
            try {
                // The shared flag is cleared while the dialog fills its controls. It is set to
                // true only at the end of the try block, so if any step throws it stays false.
                SSCommon.g_ControlUpdateValue = false;

                InitializeComponent();

                // フォント
                this.InitializeFontAndLabelText();

                this.Text = SSConstLanguage.LanguageData.CmnMainCaption;
                // These limits from SupervisionReadOnly replace the MaxLength of 32 that the
                // designer set on the ID and password boxes.
                this.txtAdminId.MaxLength = MainDataList.SupervisionReadOnly.iSysadminIdMaxlength;
                this.txtAdminPass.MaxLength = MainDataList.SupervisionReadOnly.iSysadminPassMaxlength;
                this.txtAdminPass.PasswordChar = '*';
                this.txtSysName.MaxLength = MainDataList.SupervisionReadOnly.iSysnameMaxlength;
                this.txtComp.MaxLength = MainDataList.SupervisionReadOnly.iSyscompMaxlength;
                this.txtData.MaxLength = MainDataList.SupervisionReadOnly.iSysdataMaxlength;
                this.txtCall.MaxLength = MainDataList.SupervisionReadOnly.iSyscallMaxlength;

                // イベント追加
                this.btnCancel.Click += new EventHandler(btnCancel_Click);
                this.btnRegisterSetting.Click += new EventHandler(this.btnRegisterSetting_Click);
                // The ID and password boxes share one filter that admits only ASCII letters and
                // digits. The system name has its own filter that blocks characters not allowed in
                // a folder name.
                this.txtAdminId.KeyPress += new KeyPressEventHandler(this.txtLettersAndNumber_KeyPress);
                this.txtAdminPass.KeyPress += new KeyPressEventHandler(this.txtLettersAndNumber_KeyPress);
                this.txtSysName.KeyPress += new KeyPressEventHandler(this.txtSysName_KeyPress);

                // 通信方式ｺﾝﾎﾞﾎﾞｯｸｽ欄追加
                this.cmbTrans.Items.AddRange(ComboBoxItems.SysSettingTransMethod.ToArray());
                // Items are added and DropDownList is set before LoadSystemSetting assigns
                // cmbTrans.Text, so that assignment can select the item whose text matches the
                // stored Transmission. If none matches, no item is selected and IsInputCheck
                // rejects the form until one is chosen.
                this.cmbTrans.DropDownStyle = ComboBoxStyle.DropDownList;

                // システム設定情報の読み込み
                this.LoadSystemSetting();

                // 監視ツール設定情報の読み込み
                this.LoadSupervisionToolSetting();
                SSCommon.g_ControlUpdateValue = true;
            } catch(Exception ex) {
                // A failure during construction is reported here and not thrown, so the caller
                // still gets a form holding whatever was loaded before the failure.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #region "　InitializeFontAndLabelText　"
        /// <summary>
        /// ビジュアルコントロールのフォント取得、およびラベル表示する文言を設定する。
        /// </summary>
        private void InitializeFontAndLabelText() {
            // All fonts use SSCommon.g_DefaultFont: the title at 14.25 pt bold, fields at 9 pt and
            // buttons at 12 pt. Captions come from the language table, and the mark layout below
            // must run after both are set.
            try {
                // フォント
                this.lblSetting.Font = new Font(SSCommon.g_DefaultFont, 14.25f, FontStyle.Bold);
                this.lblEssentialItem.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.grbSupport.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.lblIdPass.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.lblId.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.txtAdminId.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.lblPassword.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.txtAdminPass.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.grbSystem.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.lblSysName.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.txtSysName.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.lblTrans.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.cmbTrans.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.lblReferenceInput.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.lblComp.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.txtComp.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.lblData.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.txtData.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.lblCall.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.txtCall.Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.btnRegisterSetting.Font = new Font(SSCommon.g_DefaultFont, 12f, FontStyle.Regular);
                this.btnCancel.Font = new Font(SSCommon.g_DefaultFont, 12f, FontStyle.Regular);

                // 文言
                this.lblSetting.Text = SSConstLanguage.LanguageData.SysLblDisplayTitle;
                this.lblEssentialItem.Text = SSConstLanguage.LanguageData.DlgCommonLblEssentialItem;
                this.grbSupport.Text = SSConstLanguage.LanguageData.SysLblSoftwareSettingGroup;
                this.lblIdPass.Text = SSConstLanguage.LanguageData.SysLblIdPasswordSetting;
                this.lblId.Text = SSConstLanguage.LanguageData.SysLblAdminId;
                this.lblPassword.Text = SSConstLanguage.LanguageData.SysLblAdminPass;
                this.grbSystem.Text = SSConstLanguage.LanguageData.SysLblSystemSettingGroup;
                this.lblSysName.Text = SSConstLanguage.LanguageData.SysLblSysName;
                this.lblTrans.Text = SSConstLanguage.LanguageData.SysLblCommunication;
                this.lblReferenceInput.Text = SSConstLanguage.LanguageData.SysLblReferenceInput;
                this.lblComp.Text = SSConstLanguage.LanguageData.SysLblComp;
                this.lblData.Text = SSConstLanguage.LanguageData.SysLblData;
                this.lblCall.Text = SSConstLanguage.LanguageData.SysLblCall;
                this.btnRegisterSetting.Text = SSConstLanguage.LanguageData.SysBtnOK;
                this.btnCancel.Text = SSConstLanguage.LanguageData.DlgCommonBtnCancel;

                this.lblIdMark.Text = SSConstLanguage.LanguageData.DlgCommonLblReqMark;
                this.lblTransMark.Text = SSConstLanguage.LanguageData.DlgCommonLblReqMark;
                this.lblSysNameMark.Text = SSConstLanguage.LanguageData.DlgCommonLblReqMark;
                this.lblPasswordMark.Text = SSConstLanguage.LanguageData.DlgCommonLblReqMark;

                // Each red required mark is placed 3 pixels left of its label's right edge, on the
                // label's top line. The labels are AutoSize and their font and text were just
                // replaced, so their widths now fit the localized caption. With the designer
                // values for lblId (X 22, width 52) the mark would land at 22 + 52 - 3 = 71.
                int iMarkLeftPosition = 3;
                int iTmpLeftPosition = lblId.Location.X;
                int iTmpTopPosition = lblId.Location.Y;
                int iTmpWidth = lblId.Size.Width;
                lblIdMark.Location = new Point((iTmpLeftPosition + iTmpWidth) - iMarkLeftPosition, iTmpTopPosition);

                iTmpLeftPosition = lblPassword.Location.X;
                iTmpTopPosition = lblPassword.Location.Y;
                iTmpWidth = lblPassword.Size.Width;
                lblPasswordMark.Location = new Point((iTmpLeftPosition + iTmpWidth) - iMarkLeftPosition, iTmpTopPosition);

                iTmpLeftPosition = lblSysName.Location.X;
                iTmpTopPosition = lblSysName.Location.Y;
                iTmpWidth = lblSysName.Size.Width;
                lblSysNameMark.Location = new Point((iTmpLeftPosition + iTmpWidth) - iMarkLeftPosition, iTmpTopPosition);

                iTmpLeftPosition = lblTrans.Location.X;
                iTmpTopPosition = lblTrans.Location.Y;
                iTmpWidth = lblTrans.Size.Width;
                lblTransMark.Location = new Point((iTmpLeftPosition + iTmpWidth) - iMarkLeftPosition, iTmpTopPosition);
            } catch (Exception) {
                // Rethrowing hands the exception to the constructor's handler, which reports it;
                // the other helper methods use the same pattern.
                throw;
            }
        }
        #endregion
        #endregion
        #region "　イベント　"

        #region "　btnRegisterSetting_Click　"
        /// <summary>
        /// 登録ボタンがクリックされた。
        /// </summary>
        private void btnRegisterSetting_Click(object sender, EventArgs e) {
            // Stays false unless editing is off or both saves report success. The finally block
            // closes the form only in those cases, so validation warnings and exceptions keep the
            // dialog open.
            bool blnrc = false;
            try {
                SSCommon.WriteLog("Response::SupervisionToolSetting::" + MethodBase.GetCurrentMethod().Name + "::START");

                // When SSCommon.g_EditFlag is false, nothing is validated or written and the
                // dialog simply closes.
                if(SSCommon.g_EditFlag) {
                    // An empty string means every check passed. Otherwise it holds the warning for
                    // the first failing field, which already has focus.
                    string strInputCheck = this.IsInputCheck();
                    if(string.IsNullOrEmpty(strInputCheck)) {
                        // The && short-circuits: if SaveSystemSetting does not return true, the
                        // administrator ID and password are not written.
                        if(SaveSystemSetting() && SaveSupervisionToolSetting()) {
                            blnrc = true;
                        }
                    } else {
                        SSCommon.MessageWarning(strInputCheck);
                    }
                } else {
                    blnrc = true;
                }
            } catch(Exception ex) {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            } finally {
                SSCommon.WriteLog("Response::SupervisionToolSetting::" + MethodBase.GetCurrentMethod().Name + "::END");
                if(blnrc) {
                    this.Close();
                }
            }
        }
        #endregion
        #region "　btnCancel_Click　"
        /// <summary>
        /// キャンセルボタンがクリックされた。
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            try {
                // Closes without writing anything, so values typed into the controls are discarded
                // and MainDataList keeps what was loaded.
                this.Close();
            } catch(Exception ex) {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion
        #region "　txtLettersAndNumber_KeyPress　"
        /// <summary>
        /// KeyPressイベント
        /// </summary>
        private void txtLettersAndNumber_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                // Each key press is tested as a one-character string. Backspace passes; any other
                // character outside 0-9, A-Z and a-z, including other control characters, is
                // swallowed by setting Handled. IsInputCheck repeats the same pattern on the whole
                // text, so text that reaches the box without a key press is still checked when
                // registering.
                string tmpText = e.KeyChar.ToString();
                string pattern = @"^[0-9A-Za-z]+$";

                // BSはOK
                if(e.KeyChar != (char)Keys.Back) {
                    // 入力した文字が正規表現にマッチしているか調べる
                    if(!Regex.IsMatch(tmpText, pattern)) {
                        e.Handled = true;
                    }
                }

            } catch(Exception ex) {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion
        #region "　txtSysName_KeyPress　"
        /// <summary>
        /// KeyPressイベント
        /// </summary>
        private void txtSysName_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                // Blocks / \ : ; * ? " < > | as they are typed, because SaveSystemSetting uses the
                // system name as a folder name. Dots are allowed here; IsInputCheck only checks
                // them at the ends.
                string tmpText = e.KeyChar.ToString();
                string pattern = @"[/\\:;*?""<>|]";

                // 入力した文字が正規表現にマッチしているか調べる。
                if(Regex.IsMatch(tmpText, pattern)) {
                    e.Handled = true;
                }
            } catch(Exception ex) {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion
        #endregion

        #region "　メソッド　"

        #region "　IsInputCheck　"
        /// <summary>
        /// 入力チェック
        /// </summary>
        private string IsInputCheck() {
            // Checks run top to bottom and stop at the first failure, which focuses the control
            // and returns its message. Each text box is trimmed and written back first, so the
            // trimmed value is what gets saved. The ID, password, system name and communication
            // method are required.
            string strrc = string.Empty;
            try {
                ErrChkCommon objErrChkCommom = new ErrChkCommon();
                // IndexOfAny rejects the characters in SSCommon.g_FraudStrings in the ID, password
                // and system name.
                char[] strefstr = SSCommon.g_FraudStrings;

                // 入力欄データのチェック ----->
                this.txtAdminId.Text = this.txtAdminId.Text.Trim();
                if(string.IsNullOrEmpty(this.txtAdminId.Text)) {
                    this.txtAdminId.Focus();
                    return MessageCommon.MsgWarAppSettingNoInputID;
                }
                if(this.txtAdminId.Text.IndexOfAny(strefstr) > -1) {
                    this.txtAdminId.Focus();
                    // The [ReplaceString] placeholder in the warning is filled with the field's
                    // on-screen caption.
                    return MessageCommon.MsgWarAppSettingErrInputID.Replace("[ReplaceString]", this.lblId.Text);
                }
                // Mirrors the KeyPress filter: the whole trimmed ID must be one or more ASCII
                // letters or digits.
                if(!Regex.IsMatch(this.txtAdminId.Text, @"^[0-9A-Za-z]+$")) {
                    this.txtAdminId.Focus();
                    return MessageCommon.MsgWarAppSettingErrInputID.Replace("[ReplaceString]", this.lblId.Text);   
                }

                this.txtAdminPass.Text = this.txtAdminPass.Text.Trim();
                if(string.IsNullOrEmpty(this.txtAdminPass.Text)) {
                    this.txtAdminPass.Focus();
                    return MessageCommon.MsgWarAppSettingNoInputPW;
                }
                if(this.txtAdminPass.Text.IndexOfAny(strefstr) > -1) {
                    this.txtAdminPass.Focus();
                    return MessageCommon.MsgWarAppSettingErrInputPW.Replace("[ReplaceString]", this.lblPassword.Text);
                }
                if(!Regex.IsMatch(this.txtAdminPass.Text, @"^[0-9A-Za-z]+$")) {
                    this.txtAdminPass.Focus();
                    return MessageCommon.MsgWarAppSettingErrInputPW.Replace("[ReplaceString]", this.lblPassword.Text);   
                }

                this.txtSysName.Text = this.txtSysName.Text.Trim();
                if(string.IsNullOrEmpty(this.txtSysName.Text)) {
                    this.txtSysName.Focus();
                    return MessageCommon.MsgWarAppSettingNoInputSysName;
                }
                // IsUnjustString returns an empty string when the text passes, or a ready warning
                // message, which is returned unchanged.
                strrc = objErrChkCommom.IsUnjustString(this.txtSysName.Text);
                if(!string.IsNullOrEmpty(strrc)) {
                    this.txtSysName.Focus();
                    return strrc;
                }
                if(this.txtSysName.Text.IndexOfAny(strefstr) > -1) {
                    this.txtSysName.Focus();
                    return MessageCommon.MsgWarEnginnerInputData.Replace("[ReplaceString]", this.lblSysName.Text);
                }
                // A name such as ".plant" or "plant." is rejected, but dots inside the name are
                // allowed. The text is also selected so it can be retyped.
                if(this.txtSysName.Text.StartsWith(".") || this.txtSysName.Text.EndsWith(".")) {
                    this.txtSysName.Focus();
                    this.txtSysName.SelectAll();
                    return MessageCommon.MsgErrNewSysNameNoGood;
                }

                // SelectedIndex is -1 when nothing is chosen, including when the loaded
                // Transmission text matched no item.
                if(0 > this.cmbTrans.SelectedIndex) {
                    this.cmbTrans.Focus();
                    return MessageCommon.MsgWarAppSettingNoSelectedTransMethod;
                }
                // No emptiness check is made for these three fields; IsUnjustString is their only
                // check.
                this.txtComp.Text = this.txtComp.Text.Trim();
                strrc = objErrChkCommom.IsUnjustString(this.txtComp.Text);
                if(!string.IsNullOrEmpty(strrc)) {
                    this.txtComp.Focus();
                    return strrc;
                }
                this.txtData.Text = this.txtData.Text.Trim();
                strrc = objErrChkCommom.IsUnjustString(this.txtData.Text);
                if(!string.IsNullOrEmpty(strrc)) {
                    this.txtData.Focus();
                    return strrc;
                }
                this.txtCall.Text = this.txtCall.Text.Trim();
                strrc = objErrChkCommom.IsUnjustString(this.txtCall.Text);
                if(!string.IsNullOrEmpty(strrc)) {
                    this.txtCall.Focus();
                    return strrc;
                }
            } catch(Exception) {
                throw;
            }

            // Reaching this point means the last IsUnjustString call returned empty, so the result
            // is empty and the caller treats it as success.
            return strrc;
        }
        #endregion
        #region "　LoadSystemSetting　"
        /// <summary>
        /// システム設定情報の読み込み
        /// </summary>
        private void LoadSystemSetting() {

            try {
                // Values come from the in-memory MainDataList.SystemData, not from disk.
                this.txtSysName.Text = MainDataList.SystemData.SystemName;
                this.cmbTrans.Text = MainDataList.SystemData.Transmission;
                this.txtComp.Text = MainDataList.SystemData.ConstCampany;
                this.txtData.Text = MainDataList.SystemData.CreateCompany;
                this.txtCall.Text = MainDataList.SystemData.CallCompany;

            } catch(Exception) {
                throw;
            }
        }
        #endregion
        #region "　LoadSupervisionToolSetting　"
        /// <summary>
        /// 監視ツール設定情報の読み込み
        /// </summary>
        private void LoadSupervisionToolSetting() {

            try {
                this.txtAdminId.Text = MainDataList.SupervisionData.strAdminId;
                // SupervisionData keeps the password Base64-encoded; it is decoded here for the
                // text box, and SaveSupervisionToolSetting encodes it again.
                this.txtAdminPass.Text = SSCommon.Base64Decode(MainDataList.SupervisionData.strAdminPass);

            } catch(Exception) {
                throw;
            }
        }
        #endregion
        #region "　SaveSystemSetting　"
        /// <summary>
        /// システム設定ファイルの書き込みを行います
        /// </summary>
        /// <returns>処理結果</returns>
        private bool SaveSystemSetting() {
            // Returns true only when WriteSystemDataFile reports DialogResult.OK. Exceptions, such
            // as one from Directory.Move, propagate to the click handler.
            bool blnrc = false;

            try {
                // 変更前のシステム名
                string oldSysName = MainDataList.SystemData.SystemName;

                string tmpFilePath = null;  // 変更後のシステム設定ファイルを書き込むフォルダ

                // A changed name renames the existing system folder. If ProgramDataPath plus the
                // relative path resolves to ...\SystemData\PlantA and the new name is PlantB, the
                // parent ...\SystemData is kept and the folder moves to ...\SystemData\PlantB.
                if(oldSysName != this.txtSysName.Text) {
                    string oldFilePath = SSCommon.g_ProgramDataPath + MainDataList.SupervisionData.strLastSessionRelativePath;   // 変更前のシステム設定ファイルが書き込まれたフォルダ
                    tmpFilePath = Path.GetDirectoryName(SSCommon.LocalPath(oldFilePath));   // 変更前のシステム名を含まないファイルパス

                    // 変更前のシステム設定ファイルが書き込まれたフォルダ名を変更後のシステム名に変更
                    tmpFilePath = tmpFilePath + @"\" + this.txtSysName.Text;
                    // Directory.Move throws if the target already exists or the source is missing.
                    // That happens before any SystemData field is assigned, so the in-memory
                    // values keep their old contents.
                    Directory.Move(SSCommon.LocalPath(oldFilePath), SSCommon.LocalPath(tmpFilePath));

                    // システム設定ファイルのパス変更
                    SSCommon.g_LoadSystemDirectry = tmpFilePath;
                    // The stored relative path is rebuilt as \SystemData\ plus the new name, not
                    // from the old relative path's parent.
                    MainDataList.SupervisionData.strLastSessionRelativePath = @"\SystemData\" + this.txtSysName.Text;
                } else {
                    // With the name unchanged, the same parent-plus-name path is built without
                    // touching the disk, so in both branches tmpFilePath names the folder the file
                    // is written into.
                    tmpFilePath = SSCommon.g_ProgramDataPath + MainDataList.SupervisionData.strLastSessionRelativePath;   // 変更前のシステム設定ファイルが書き込まれたフォルダ
                    tmpFilePath = Path.GetDirectoryName(SSCommon.LocalPath(tmpFilePath));   // 変更前のシステム名を含まないファイルパス
                    tmpFilePath = tmpFilePath + @"\" + this.txtSysName.Text;
                }

                // システム設定データの書き込み
                MainDataList.SystemData.SystemName = this.txtSysName.Text;
                MainDataList.SystemData.ConstCampany = this.txtComp.Text;
                MainDataList.SystemData.CreateCompany = this.txtData.Text;
                MainDataList.SystemData.CallCompany = this.txtCall.Text;
                MainDataList.SystemData.Transmission = this.cmbTrans.Text;

                if(SSCommon.WriteSystemDataFile(tmpFilePath) == DialogResult.OK) {
                    blnrc = true;
                }

                // メイン監視データにシステム設定データを保持
                SSCommon.IsLoadFileSystemData();
            } catch(Exception) {
                throw;
            }
            return blnrc;
        }
        #endregion
        #region "　SaveSupervisionToolSetting　"
        /// <summary>
        /// 監視ツール設定ファイルの書き込みを行います。
        /// </summary>
        /// <returns>true：成功 false：失敗</returns>
        private bool SaveSupervisionToolSetting() {
            // Returns true only when WriteSupervisionToolSettingFile reports DialogResult.OK. It
            // runs after SaveSystemSetting, so any new last-session relative path set there is
            // already in SupervisionData.
            bool blnrc = false;

            try {
                // 管理者ID、パスワードの設定
                MainDataList.SupervisionData.strAdminId = this.txtAdminId.Text;
                MainDataList.SupervisionData.strAdminPass = SSCommon.Base64Encode(this.txtAdminPass.Text);

                if(SSCommon.WriteSupervisionToolSettingFile() == DialogResult.OK) {
                    blnrc = true;
                }

                // システム設定ファイル
                SSCommon.g_LoadSystemDirectry = SSCommon.LoadSupervisionToolSettingFile(MainDataList.SupervisionData.strLanguage);
            } catch(Exception) {
                throw;
            }
            return blnrc;
        }
        #endregion
        #endregion

        #region "　Dispose　"
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            // The designer's component container is disposed only on an explicit Dispose, and then
            // the base dialog releases its own resources.
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region "　Windows フォーム デザイナーで生成されたコード　"
        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.lblSetting = new System.Windows.Forms.Label();
            this.rctTitle = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.shcTitle = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnRegisterSetting = new System.Windows.Forms.Button();
            this.grbSupport = new System.Windows.Forms.GroupBox();
            this.lblIdMark = new System.Windows.Forms.Label();
            this.lblPasswordMark = new System.Windows.Forms.Label();
            this.txtAdminPass = new SupervisionTool.Controls.BaseTextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblIdPass = new System.Windows.Forms.Label();
            this.txtAdminId = new SupervisionTool.Controls.BaseTextBox();
            this.lblId = new System.Windows.Forms.Label();
            this.grbSystem = new System.Windows.Forms.GroupBox();
            this.lblSysNameMark = new System.Windows.Forms.Label();
            this.lblTransMark = new System.Windows.Forms.Label();
            this.txtCall = new SupervisionTool.Controls.BaseTextBox();
            this.txtData = new SupervisionTool.Controls.BaseTextBox();
            this.txtComp = new SupervisionTool.Controls.BaseTextBox();
            this.lblCall = new System.Windows.Forms.Label();
            this.lblData = new System.Windows.Forms.Label();
            this.lblComp = new System.Windows.Forms.Label();
            this.lblReferenceInput = new System.Windows.Forms.Label();
            this.cmbTrans = new SupervisionTool.Controls.BaseComboBox();
            this.lblTrans = new System.Windows.Forms.Label();
            this.lblSysName = new System.Windows.Forms.Label();
            this.txtSysName = new SupervisionTool.Controls.BaseTextBox();
            this.lblEssentialItem = new System.Windows.Forms.Label();
            this.grbSupport.SuspendLayout();
            this.grbSystem.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSetting
            // 
            this.lblSetting.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSetting.Location = new System.Drawing.Point(14, 11);
            this.lblSetting.Name = "lblSetting";
            this.lblSetting.Size = new System.Drawing.Size(761, 43);
            this.lblSetting.TabIndex = 1;
            this.lblSetting.Text = "監視ﾂｰﾙの設定";
            this.lblSetting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rctTitle
            // 
            this.rctTitle.BorderColor = System.Drawing.Color.DarkOrange;
            this.rctTitle.BorderWidth = 2;
            this.rctTitle.Location = new System.Drawing.Point(13, 10);
            this.rctTitle.Name = "Rect2";
            this.rctTitle.Size = new System.Drawing.Size(763, 45);
            // 
            // shcTitle
            // 
            this.shcTitle.Location = new System.Drawing.Point(0, 0);
            this.shcTitle.Margin = new System.Windows.Forms.Padding(0);
            this.shcTitle.Name = "shcTitle";
            this.shcTitle.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rctTitle});
            this.shcTitle.Size = new System.Drawing.Size(796, 494);
            this.shcTitle.TabIndex = 0;
            this.shcTitle.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(675, 440);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 45);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "ｷｬﾝｾﾙ";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnRegisterSetting
            // 
            this.btnRegisterSetting.Location = new System.Drawing.Point(569, 440);
            this.btnRegisterSetting.Name = "btnRegisterSetting";
            this.btnRegisterSetting.Size = new System.Drawing.Size(100, 45);
            this.btnRegisterSetting.TabIndex = 5;
            this.btnRegisterSetting.Text = "登録";
            this.btnRegisterSetting.UseVisualStyleBackColor = true;
            // 
            // grbSupport
            // 
            this.grbSupport.Controls.Add(this.lblIdMark);
            this.grbSupport.Controls.Add(this.lblPasswordMark);
            this.grbSupport.Controls.Add(this.txtAdminPass);
            this.grbSupport.Controls.Add(this.lblPassword);
            this.grbSupport.Controls.Add(this.lblIdPass);
            this.grbSupport.Controls.Add(this.txtAdminId);
            this.grbSupport.Controls.Add(this.lblId);
            this.grbSupport.Location = new System.Drawing.Point(13, 79);
            this.grbSupport.Name = "grbSupport";
            this.grbSupport.Size = new System.Drawing.Size(290, 130);
            this.grbSupport.TabIndex = 3;
            this.grbSupport.TabStop = false;
            this.grbSupport.Text = "監視ﾂｰﾙの設定";
            // 
            // lblIdMark
            // 
            this.lblIdMark.AutoSize = true;
            this.lblIdMark.ForeColor = System.Drawing.Color.Red;
            this.lblIdMark.Location = new System.Drawing.Point(78, 43);
            this.lblIdMark.Name = "lblIdMark";
            this.lblIdMark.Size = new System.Drawing.Size(17, 12);
            this.lblIdMark.TabIndex = 2;
            this.lblIdMark.Text = "※";
            // 
            // lblPasswordMark
            // 
            this.lblPasswordMark.AutoSize = true;
            this.lblPasswordMark.ForeColor = System.Drawing.Color.Red;
            this.lblPasswordMark.Location = new System.Drawing.Point(112, 84);
            this.lblPasswordMark.Name = "lblPasswordMark";
            this.lblPasswordMark.Size = new System.Drawing.Size(17, 12);
            this.lblPasswordMark.TabIndex = 5;
            this.lblPasswordMark.Text = "※";
            // 
            // txtAdminPass
            // 
            this.txtAdminPass.InputMask = "";
            this.txtAdminPass.KeyName = "";
            this.txtAdminPass.Location = new System.Drawing.Point(125, 101);
            this.txtAdminPass.MaxLength = 32;
            this.txtAdminPass.Name = "txtAdminPass";
            this.txtAdminPass.Size = new System.Drawing.Size(159, 19);
            this.txtAdminPass.TabIndex = 6;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(22, 84);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(84, 12);
            this.lblPassword.TabIndex = 4;
            this.lblPassword.Text = "管理者ﾊﾟｽﾜｰﾄﾞ";
            // 
            // lblIdPass
            // 
            this.lblIdPass.AutoSize = true;
            this.lblIdPass.Location = new System.Drawing.Point(11, 21);
            this.lblIdPass.Name = "lblIdPass";
            this.lblIdPass.Size = new System.Drawing.Size(91, 12);
            this.lblIdPass.TabIndex = 0;
            this.lblIdPass.Text = "ID、ﾊﾟｽﾜｰﾄﾞ設定";
            // 
            // txtAdminId
            // 
            this.txtAdminId.InputMask = "";
            this.txtAdminId.KeyName = "";
            this.txtAdminId.Location = new System.Drawing.Point(125, 59);
            this.txtAdminId.MaxLength = 32;
            this.txtAdminId.Name = "txtAdminId";
            this.txtAdminId.Size = new System.Drawing.Size(159, 19);
            this.txtAdminId.TabIndex = 3;
            // 
            // lblId
            // 
            this.lblId.AutoSize = true;
            this.lblId.Location = new System.Drawing.Point(22, 43);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(52, 12);
            this.lblId.TabIndex = 1;
            this.lblId.Text = "管理者ID";
            // 
            // grbSystem
            // 
            this.grbSystem.Controls.Add(this.lblSysNameMark);
            this.grbSystem.Controls.Add(this.lblTransMark);
            this.grbSystem.Controls.Add(this.txtCall);
            this.grbSystem.Controls.Add(this.txtData);
            this.grbSystem.Controls.Add(this.txtComp);
            this.grbSystem.Controls.Add(this.lblCall);
            this.grbSystem.Controls.Add(this.lblData);
            this.grbSystem.Controls.Add(this.lblComp);
            this.grbSystem.Controls.Add(this.lblReferenceInput);
            this.grbSystem.Controls.Add(this.cmbTrans);
            this.grbSystem.Controls.Add(this.lblTrans);
            this.grbSystem.Controls.Add(this.lblSysName);
            this.grbSystem.Controls.Add(this.txtSysName);
            this.grbSystem.Location = new System.Drawing.Point(309, 79);
            this.grbSystem.Name = "grbSystem";
            this.grbSystem.Size = new System.Drawing.Size(467, 351);
            this.grbSystem.TabIndex = 4;
            this.grbSystem.TabStop = false;
            this.grbSystem.Text = "ｼｽﾃﾑの設定";
            // 
            // lblSysNameMark
            // 
            this.lblSysNameMark.AutoSize = true;
            this.lblSysNameMark.ForeColor = System.Drawing.Color.Red;
            this.lblSysNameMark.Location = new System.Drawing.Point(89, 42);
            this.lblSysNameMark.Name = "lblSysNameMark";
            this.lblSysNameMark.Size = new System.Drawing.Size(17, 12);
            this.lblSysNameMark.TabIndex = 1;
            this.lblSysNameMark.Text = "※";
            // 
            // lblTransMark
            // 
            this.lblTransMark.AutoSize = true;
            this.lblTransMark.ForeColor = System.Drawing.Color.Red;
            this.lblTransMark.Location = new System.Drawing.Point(73, 82);
            this.lblTransMark.Name = "lblTransMark";
            this.lblTransMark.Size = new System.Drawing.Size(17, 12);
            this.lblTransMark.TabIndex = 4;
            this.lblTransMark.Text = "※";
            // 
            // txtCall
            // 
            this.txtCall.InputMask = "";
            this.txtCall.KeyName = "";
            this.txtCall.Location = new System.Drawing.Point(15, 283);
            this.txtCall.Multiline = true;
            this.txtCall.Name = "txtCall";
            this.txtCall.Size = new System.Drawing.Size(379, 42);
            this.txtCall.TabIndex = 12;
            // 
            // txtData
            // 
            this.txtData.InputMask = "";
            this.txtData.KeyName = "";
            this.txtData.Location = new System.Drawing.Point(15, 218);
            this.txtData.Multiline = true;
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(379, 42);
            this.txtData.TabIndex = 10;
            // 
            // txtComp
            // 
            this.txtComp.InputMask = "";
            this.txtComp.KeyName = "";
            this.txtComp.Location = new System.Drawing.Point(16, 153);
            this.txtComp.Multiline = true;
            this.txtComp.Name = "txtComp";
            this.txtComp.Size = new System.Drawing.Size(379, 42);
            this.txtComp.TabIndex = 8;
            // 
            // lblCall
            // 
            this.lblCall.AutoSize = true;
            this.lblCall.Location = new System.Drawing.Point(13, 268);
            this.lblCall.Name = "lblCall";
            this.lblCall.Size = new System.Drawing.Size(75, 12);
            this.lblCall.TabIndex = 11;
            this.lblCall.Text = "問合せ先情報";
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(14, 203);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(125, 12);
            this.lblData.TabIndex = 9;
            this.lblData.Text = "設定ﾃﾞｰﾀ作成会社情報";
            // 
            // lblComp
            // 
            this.lblComp.AutoSize = true;
            this.lblComp.Location = new System.Drawing.Point(14, 138);
            this.lblComp.Name = "lblComp";
            this.lblComp.Size = new System.Drawing.Size(77, 12);
            this.lblComp.TabIndex = 7;
            this.lblComp.Text = "施工会社情報";
            // 
            // lblReferenceInput
            // 
            this.lblReferenceInput.AutoSize = true;
            this.lblReferenceInput.Location = new System.Drawing.Point(14, 117);
            this.lblReferenceInput.Name = "lblReferenceInput";
            this.lblReferenceInput.Size = new System.Drawing.Size(235, 12);
            this.lblReferenceInput.TabIndex = 6;
            this.lblReferenceInput.Text = "施工会社、設定ﾃﾞｰﾀ作成会社、問合せ先情報";
            // 
            // cmbTrans
            // 
            this.cmbTrans.FormattingEnabled = true;
            this.cmbTrans.KeyName = "";
            this.cmbTrans.Location = new System.Drawing.Point(187, 79);
            this.cmbTrans.Name = "cmbTrans";
            this.cmbTrans.Size = new System.Drawing.Size(107, 20);
            this.cmbTrans.TabIndex = 5;
            // 
            // lblTrans
            // 
            this.lblTrans.AutoSize = true;
            this.lblTrans.Location = new System.Drawing.Point(14, 82);
            this.lblTrans.Name = "lblTrans";
            this.lblTrans.Size = new System.Drawing.Size(53, 12);
            this.lblTrans.TabIndex = 3;
            this.lblTrans.Text = "通信方式";
            // 
            // lblSysName
            // 
            this.lblSysName.AutoSize = true;
            this.lblSysName.Location = new System.Drawing.Point(14, 42);
            this.lblSysName.Name = "lblSysName";
            this.lblSysName.Size = new System.Drawing.Size(69, 12);
            this.lblSysName.TabIndex = 0;
            this.lblSysName.Text = "ｼｽﾃﾑの名称";
            // 
            // txtSysName
            // 
            this.txtSysName.InputMask = "";
            this.txtSysName.KeyName = "";
            this.txtSysName.Location = new System.Drawing.Point(187, 39);
            this.txtSysName.Name = "txtSysName";
            this.txtSysName.Size = new System.Drawing.Size(189, 19);
            this.txtSysName.TabIndex = 2;
            // 
            // lblEssentialItem
            // 
            this.lblEssentialItem.ForeColor = System.Drawing.Color.Red;
            this.lblEssentialItem.Location = new System.Drawing.Point(536, 63);
            this.lblEssentialItem.Name = "lblEssentialItem";
            this.lblEssentialItem.Size = new System.Drawing.Size(241, 19);
            this.lblEssentialItem.TabIndex = 2;
            this.lblEssentialItem.Text = "※入力必須項目";
            this.lblEssentialItem.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // SupervisionToolSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(796, 494);
            this.Controls.Add(this.lblEssentialItem);
            this.Controls.Add(this.grbSystem);
            this.Controls.Add(this.grbSupport);
            this.Controls.Add(this.btnRegisterSetting);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblSetting);
            this.Controls.Add(this.shcTitle);
            this.Name = "SupervisionToolSetting";
            this.Text = "SupervisionToolSetting";
            this.grbSupport.ResumeLayout(false);
            this.grbSupport.PerformLayout();
            this.grbSystem.ResumeLayout(false);
            this.grbSystem.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
