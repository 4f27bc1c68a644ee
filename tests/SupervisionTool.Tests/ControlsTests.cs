/*
 * Tests the input controls by placing each on a shown Form and sending it window messages
 * directly, as a user's typing would. A subclass of BaseTextBox exposes its protected Ctrl+V and
 * leave steps, so paste and leave run without real key events. The constructor sets the shared
 * program state the controls read: display language, input styles, supervision and system data,
 * and the two global flags. SSCommon.g_ControlUpdateValue separates changes made by code (false)
 * from user changes (true), and only user changes are expected to set SSCommon.g_EditFlag. Dispose
 * puts back the MainDataList objects that were captured before the constructor replaced them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Controls;
using Xunit;

namespace SupervisionTool.Tests
{
    /// <summary>The input controls of Controls/, placed on a Form and fed the window messages of typed keys.</summary>
    [Collection("Program state")]
    public class ControlsTests : IDisposable
    {
        /// <summary>
        /// Win32 message that carries one typed character in wParam.
        /// </summary>
        private const int WM_CHAR = 0x102;

        /// <summary>
        /// Field initializers run before the constructor body, so these hold the objects in place
        /// before the test replaced them, and Dispose can restore them.
        /// </summary>
        private readonly SupervisionToolData m_Supervision = MainDataList.SupervisionData;
        private readonly SystemSettingData m_System = MainDataList.SystemData;
        private readonly Dictionary<string, InputStyleList> m_Styles = MainDataList.InputStyle;

        public void Dispose()
        {
            // Restores the captured objects and leaves g_ControlUpdateValue true, so code that
            // runs later treats changes as user edits again.
            MainDataList.SupervisionData = m_Supervision;
            MainDataList.SystemData = m_System;
            MainDataList.InputStyle = m_Styles;
            SSCommon.g_ControlUpdateValue = true;
        }

        public ControlsTests()
        {
            LanguageCommon.m_DisplayLanguage = "2";
            LanguageCommon.ChangeLanguage(null);
            // The test stops here if the input style file cannot be loaded, since the keyed boxes
            // below are expected to take their length and format from it.
            Assert.True(SSCommon.IsInputStyleFileLoad());
            MainDataList.SupervisionData = new SupervisionToolData { strLanguage = "2" };
            // IPv4 is the default; the SMTP server theory overwrites it before it builds its box.
            MainDataList.SystemData = new SystemSettingData { Transmission = "IPv4" };
            SSCommon.g_ControlUpdateValue = true;
            // Each test starts with no edit recorded, so any g_EditFlag it sees was set by the
            // steps it performs.
            SSCommon.g_EditFlag = false;
        }

        /// <summary>Reaches the control's own Ctrl+V and leave (Validating, LostFocus) steps.</summary>
        private class TextBoxUnderTest : BaseTextBox
        {
            public TextBoxUnderTest(string key) : base(key) { }
            /// <summary>
            /// Calls ProcessCmdKey with an empty Message, so the box's own paste handling runs
            /// without a key event from the system.
            /// </summary>
            public void CtrlV() { Message m = new Message(); ProcessCmdKey(ref m, Keys.Control | Keys.V); }
            /// <summary>
            /// Raises Validating before LostFocus, the order in which a box is left.
            /// </summary>
            public void LeaveBox() { OnValidating(new System.ComponentModel.CancelEventArgs()); OnLostFocus(EventArgs.Empty); }
        }

        private static void Send(Control control, int msg, int wParam)
        {
            // Reading control.Handle creates the window if needed; OnMessage then hands the
            // message to the control's window procedure at once, without the message queue.
            Message m = Message.Create(control.Handle, msg, (IntPtr)wParam, IntPtr.Zero);
            control.WindowTarget.OnMessage(ref m);
        }

        /// <summary>
        /// The box is added, shown and focused before any key arrives, so it has a window and focus
        /// as it would when a user types into it.
        /// </summary>
        private static TextBoxUnderTest Typed(Form form, string key, string keys)
        {
            TextBoxUnderTest box = new TextBoxUnderTest(key);
            form.Controls.Add(box);
            form.Show();
            box.Focus();
            foreach (char c in keys)
            {
                Send(box, WM_CHAR, c);
            }
            return box;
        }

        [Fact]
        public void PortBox_KeepsDigitsOnly_DropsLeadingZeros_AndMarksTheEdit()
        {
            using (Form form = new Form())
            {
                // Trace: 0 is kept, a is dropped, 2 is kept, - is dropped and 5 is kept, giving
                // 025; the two backspaces leave 0; then 2 and 5 give 025 and x is dropped.
                TextBoxUnderTest box = Typed(form, "FU_SMTP_PORT_NO", "0a2-5\b\b25x");
                Assert.Equal(5, box.MaxLength);
                Assert.Equal("025", box.Text);
                // On leave the leading zero is removed (025 becomes 25), and the change counts as
                // a user edit.
                box.LeaveBox();
                Assert.Equal("25", box.Text);
                Assert.True(SSCommon.g_EditFlag);
            }
        }

        [Fact]
        public void Paste_IsCutToMaxLength_AndRefusedWhenItBreaksTheFormat()
        {
            using (Form form = new Form())
            {
                TextBoxUnderTest box = Typed(form, "FU_SMTP_PORT_NO", "9");
                // With the caret before the typed 9, the pasted seven digits, without their line
                // break, are cut to MaxLength 5, which gives 12345.
                box.SelectionStart = 0;
                Clipboard.SetText("1234567\r\n");
                box.CtrlV();
                Assert.Equal("12345", box.Text);
                Clipboard.SetText("8a");
                // 8a contains a letter, so the whole paste is refused: the text stays 12345 and
                // all five characters stay selected.
                box.CtrlV();
                Assert.Equal("12345", box.Text);
                Assert.Equal(5, box.SelectionLength);
            }
        }

        [Theory]
        [InlineData("IPv4", "mail.local25")]
        [InlineData("IPv6", "mail.local:25")]
        public void SmtpServerBox_RefusesThePortColonOnlyOverIPv4(string transmission, string expected)
        {
            // Set before the box is created and typed into, so the colon check reads this
            // transmission.
            MainDataList.SystemData.Transmission = transmission;
            using (Form form = new Form())
            {
                // Over IPv4 the colon is dropped as it is typed, giving mail.local25; over IPv6 it
                // is kept.
                Assert.Equal(expected, Typed(form, "FU_SMTP_SERVER_NAME", "mail.local:25").Text);
            }
        }

        [Fact]
        public void TextSetByCode_IsNoEdit()
        {
            using (Form form = new Form())
            {
                TextBoxUnderTest box = Typed(form, "FU_AUTH_ID", "");
                // With g_ControlUpdateValue false, the assignment counts as loading by code, so
                // the later leave finds no user edit.
                SSCommon.g_ControlUpdateValue = false;
                box.Text = "loaded";
                SSCommon.g_ControlUpdateValue = true;
                box.LeaveBox();
                Assert.False(SSCommon.g_EditFlag);
            }
        }

        [Fact]
        public void ComboNoEdit_DrawsItsItemsItself_InTheColourOfItsState()
        {
            using (Form form = new Form())
            {
                BaseComboBoxNoEdit combo = new BaseComboBoxNoEdit { DropDownStyle = ComboBoxStyle.DropDownList };
                combo.Items.Add("IPv4");
                combo.SelectedIndex = 0;
                form.Controls.Add(combo);
                form.Show();

                // Each state change is followed by Refresh, because the test reads the colour the
                // control settles on after it redraws.
                combo.Enabled = false;
                combo.Refresh();
                Assert.Equal(SSConst.m_ColorUnEditable, combo.BackColor);
                combo.Enabled = true;
                combo.Refresh();
                Assert.Equal(SSConst.m_ColorEditable, combo.BackColor);
            }
        }

        [Fact]
        public void ComboAndRadio_UserChoiceMarksTheEdit_LoadingDoesNot()
        {
            using (Form form = new Form())
            {
                BaseComboBox combo = new BaseComboBox();
                BaseRadioButton radio1 = new BaseRadioButton(), radio2 = new BaseRadioButton();
                form.Controls.AddRange(new Control[] { combo, radio1, radio2 });
                form.Show();

                // Everything done while the flag is false counts as loading: SetItems maps the
                // stored keys 0 and 1 to the shown texts, so SelectedValue 1 shows IPv6.
                SSCommon.g_ControlUpdateValue = false;
                combo.SetItems(new Dictionary<string, string> { { "0", "IPv4" }, { "1", "IPv6" } });
                combo.SelectedValue = "1";
                radio1.Checked = true;
                SSCommon.g_ControlUpdateValue = true;
                Assert.Equal("IPv6", combo.Text);
                Assert.False(SSCommon.g_EditFlag);

                // Checking the second radio button with the flag true counts as a user choice.
                radio2.Checked = true;
                Assert.True(SSCommon.g_EditFlag);
                // The flag is cleared again so the next assertion shows the combo box alone
                // setting it.
                SSCommon.g_EditFlag = false;
                combo.SelectedValue = "0";
                Assert.Equal("IPv4", combo.Text);
                Assert.True(SSCommon.g_EditFlag);
            }
        }
    }
}
