/*
 * A radio button that carries a configuration value and a key name, and raises the shared
 * SSCommon.g_EditFlag when it becomes checked. The handler hooked in the constructor does nothing
 * while SSCommon.g_ControlUpdateValue is off, and it ignores the button being unchecked. A switch
 * within a group therefore sets the flag once, from the newly checked button. Value is separate
 * from Checked and only stores what callers assign.
 */
namespace SupervisionTool.Controls
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using SupervisionTool.Commons;

    /// <summary>共通ラジオボタン</summary>
    public class BaseRadioButton : RadioButton
    {
        /// <summary>本コンボの内部保持値</summary>
        private string m_Value;

        /// <summary>本コントロールの名称</summary>
        private string m_KeyName = "";

        /// <summary>共通エラーチェック処理</summary>
        private ErrChkCommon m_ErrChk = new ErrChkCommon();

        /// <summary>コンストラクタ</summary>
        public BaseRadioButton()
        {
            // CheckedChanged fires both for user clicks and for code that sets Checked, so the
            // handler relies on the global update flag to tell the two apart.
            this.CheckedChanged += new EventHandler(this.BaseRadioButton_CheckedChanged);
        }

        #region プロパティ

        /// <summary>項目のラベルが登録されているリソースキー値取得・設定
        /// <para>項目のラベルが登録されているリソースキー値を返します</para>
        /// <para>項目のラベルが登録されているリソースキー値を設定します</para>
        /// </summary>
        /// <example>
        ///  項目に紐づくKeyName値取得方法
        ///     $.set項目ID.KeyName
        /// </example>
        /// <value>項目ラベルリソースキー値</value>
        /// <returns>ラベルリソースキー値</returns>
        /// <remarks>m_KeyName変数</remarks>
        [Category("データ")]
        [Description("項目のキー名称")]
        public string KeyName
        {
            set
            {
                this.m_KeyName = value;
            }

            get
            {
                return this.m_KeyName;
            }
        }

        /// <summary>コンボボックスのバインドを行うValue値を取得・設定
        /// <para>コンボボックスのバインドを行うValue値を返します</para>
        /// <para>コンボボックスのバインドを行うValue値を設定します</para>
        /// </summary>
        /// <example>
        /// バインドされているValue値取得・設定方法
        ///     $.set項目ID.Value
        /// </example>
        /// <value>データValue値</value>
        /// <returns>バインドされているValue値</returns>
        /// <remarks>m_Value変数</remarks>
        [Category("データ")]
        [Description("設定ファイル上の値")]
        public string Value
        {
            set
            {
                // Value is stored exactly as given, null included, and has no effect on Checked.
                this.m_Value = value;
            }

            get
            {
                return this.m_Value;
            }
        }
        #endregion

        #region "イベント"

        /// <summary>値変更イベント</summary>
        /// <param name="sender">イベント発生者</param>
        /// <param name="e">イベント情報</param>
        private void BaseRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // While SSCommon.g_ControlUpdateValue is off, checking the button in code records
                // no edit.
                if (!SSCommon.g_ControlUpdateValue)
                {
                    return;
                }

                // Switching the checked button raises CheckedChanged on both the old and the new
                // button. Only the newly checked one gets past this test.
                if (!this.Checked)
                {
                    // ラジオボタン未チェック
                    return;
                }

                // The flag is only ever raised here, never cleared, so clearing it is left to the
                // code that reads it.
                SSCommon.g_EditFlag = true;             // 編集ありフラグON
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
