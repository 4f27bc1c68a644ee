/*
 * Shows one watch event as a yellow, topmost, non-modal window whose position, colour and texts
 * depend on the MessageType given to the constructor. The caller fills it with SetMessage and may
 * then append further lines with AddDetail, which skips empty or already shown lines. PopupType
 * returns the type the window was made for. The Close button or Enter (AcceptButton) closes the
 * window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SupervisionTool.Commons;
using SupervisionTool.Dialogs;

namespace SupervisionTool.Displays
{
    /// <summary>
    /// Pop-up of a watch event (MessageType): abnormal terminal found, watch ended, mail error.
    /// Shown without blocking the main window, on top of other windows.
    /// </summary>
    public class WatchPopup : Form
    {
        #region FIELD
        private MessageType m_PopupType;
        private Label lblMessage;
        private TextBox txtDetail;
        private Button btnClose;
        #endregion

        #region PROPERTY
        public MessageType PopupType
        {
            get { return m_PopupType; }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WatchPopup(MessageType type)
        {
            m_PopupType = type;
            InitializeComponent();
            // Centred, each type a little further down and right, so pop-ups open together stay visible.
            Rectangle rcScreen = Screen.PrimaryScreen.WorkingArea;
            // Manual is needed because InitializeComponent sets CenterScreen, which would
            // otherwise override the Location below.
            this.StartPosition = FormStartPosition.Manual;
            // Each step of the enum value shifts the window 40 pixels right and down from the
            // centre of the primary working area; a type whose value is 2 opens 80 pixels right of
            // and below the centre.
            this.Location = new Point(rcScreen.Left + (rcScreen.Width - this.Width) / 2 + 40 * (int)type,
                                      rcScreen.Top + (rcScreen.Height - this.Height) / 2 + 40 * (int)type);
            this.Text = SSConstLanguage.LanguageData.CmnMessageCaption;
            this.btnClose.Text = SSConstLanguage.LanguageData.DlgCommonBtnClose;
            // Falls back to "OK" when the language text is null or empty, so the button is never
            // blank.
            if (string.IsNullOrEmpty(this.btnClose.Text))
            {
                this.btnClose.Text = "OK";
            }
            // One Font object is shared by the three controls.
            Font font = new Font(SSCommon.g_DefaultFont, 9f);
            this.lblMessage.Font = font;
            this.txtDetail.Font = font;
            this.btnClose.Font = font;
            // Only these three types show the message in the failure colour; the others keep the
            // default text colour.
            if (MessageType.ExceptionOccurrence == type || MessageType.LineWatchAbnormal == type || MessageType.TroubleWatchAbnormal == type)
            {
                this.lblMessage.ForeColor = StatusCommon.ColorFailure;
            }
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.txtDetail = new TextBox();
            this.btnClose = new Button();
            this.SuspendLayout();
            //
            // lblMessage
            //
            this.lblMessage.Location = new Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(376, 48);
            this.lblMessage.TabIndex = 0;
            //
            // txtDetail
            //
            this.txtDetail.Location = new Point(12, 64);
            this.txtDetail.Multiline = true;
            this.txtDetail.Name = "txtDetail";
            this.txtDetail.ReadOnly = true;
            this.txtDetail.ScrollBars = ScrollBars.Vertical;
            this.txtDetail.Size = new Size(376, 80);
            this.txtDetail.TabIndex = 1;
            this.txtDetail.TabStop = false;
            //
            // btnClose
            //
            this.btnClose.Location = new Point(294, 154);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(94, 26);
            this.btnClose.TabIndex = 2;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            //
            // WatchPopup
            //
            this.AcceptButton = this.btnClose;
            this.ClientSize = new Size(400, 192);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.txtDetail);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WatchPopup";
            this.ShowInTaskbar = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.BackColor = Color.LightYellow;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Sets the message, and the detail lines (terminal name, result) below it.
        /// </summary>
        public void SetMessage(string strMessage, string strDetail)
        {
            // Null arguments show as empty text.
            this.lblMessage.Text = strMessage ?? string.Empty;
            this.txtDetail.Text = strDetail ?? string.Empty;
        }

        /// <summary>
        /// Adds one more detail line (another abnormal terminal) unless it is already shown.
        /// </summary>
        public void AddDetail(string strDetail)
        {
            if (string.IsNullOrEmpty(strDetail))
            {
                return;
            }
            // A line matches only on exact, case-sensitive equality with a whole shown line.
            foreach (string strLine in this.txtDetail.Lines)
            {
                if (strLine == strDetail) return;
            }
            // A line break is added only when text is already present, so the first detail has no
            // leading blank line: "A" then "B" gives "A", newline, "B".
            this.txtDetail.AppendText((0 < this.txtDetail.TextLength ? Environment.NewLine : string.Empty) + strDetail);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
