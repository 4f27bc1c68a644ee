/*
 * Tests the two grids by sending them the window messages that keys and mouse use, straight to
 * each grid's window procedure. The constructor empties the input styles and header styles, so
 * each test adds only the styles it needs. SystemConfigGrid takes its columns from a caption file
 * that each test writes into a temp Config folder, and BaseGrid takes its terminal columns from
 * header styles. Alt+Enter and Ctrl+V inside an open editor are pressed on the X server through
 * TestData.XInput, followed by a loop that pumps events until they are handled. Dispose restores
 * the application path, caption file name and input styles, reloads the language texts, and
 * deletes the temp folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Controls;
using Xunit;

namespace SupervisionTool.Tests
{
    /// <summary>
    /// The two grids (BaseGrid, SystemConfigGrid) on the C1FlexGrid stand-in, driven by the window
    /// messages a user's keys and mouse make (and real X key events for Alt+Enter).
    /// </summary>
    [Collection("Program state")]
    public class GridTests : IDisposable
    {
        /// <summary>
        /// Win32 message numbers for key down, key up, typed character and the left mouse button.
        /// </summary>
        private const int WM_KEYDOWN = 0x100, WM_KEYUP = 0x101, WM_CHAR = 0x102;
        private const int WM_MOUSEMOVE = 0x200, WM_LBUTTONDOWN = 0x201, WM_LBUTTONUP = 0x202;

        /// <summary>
        /// Captured before the constructor or any test changes them, so Dispose can restore them.
        /// </summary>
        private readonly string m_AppPath = SSCommon.g_ApplicationPath;
        private readonly string m_CaptionFile = SSCommon.g_FileHeaderCaptionList;
        private readonly Dictionary<string, InputStyleList> m_InputStyle = MainDataList.InputStyle;
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "GridTests" + Guid.NewGuid().ToString("N"));

        public GridTests()
        {
            LanguageCommon.m_DisplayLanguage = "2";
            LanguageCommon.ChangeLanguage(null);
            // Empty dictionaries mean a column gets the grid's default handling unless a test adds
            // a style for it.
            MainDataList.InputStyle = new Dictionary<string, InputStyleList>();
            MainDataList.HeaderStyles = new Dictionary<string, ListHeaderStyle>();
            Directory.CreateDirectory(Path.Combine(m_Dir, "Config"));
        }

        public void Dispose()
        {
            SSCommon.g_ApplicationPath = m_AppPath;
            SSCommon.g_FileHeaderCaptionList = m_CaptionFile;
            MainDataList.InputStyle = m_InputStyle;
            LanguageCommon.ChangeLanguage(null);
            Directory.Delete(m_Dir, true);
        }

        /// <summary>
        /// For mouse messages lParam packs x into the low 16 bits and y into the high 16 bits.
        /// </summary>
        private static void Send(Control control, int msg, int wParam, int lParam)
        {
            Message m = Message.Create(control.Handle, msg, (IntPtr)wParam, (IntPtr)lParam);
            control.WindowTarget.OnMessage(ref m);
        }

        /// <summary>
        /// Key down, an optional character, then key up: the sequence a real keystroke produces.
        /// Keys that type nothing, such as Delete or F2, send no WM_CHAR.
        /// </summary>
        private static void Type(Control control, Keys key, char keyChar = '\0')
        {
            Send(control, WM_KEYDOWN, (int)key, 0);
            if (keyChar != '\0') Send(control, WM_CHAR, keyChar, 0);
            Send(control, WM_KEYUP, (int)key, 0);
        }

        private static InputStyleList Input(string dataType, int maxLength)
        {
            return new InputStyleList { DataType = dataType, MaxLength = maxLength };
        }

        private static ListHeaderStyle HeaderStyle(string key, int width, bool visible, bool indispensable = false)
        {
            return new ListHeaderStyle { KeyName = key, Width = width, Visible = visible, Indispensable = indispensable };
        }

        /// <summary>A SystemConfigGrid whose columns come from a caption file written here.</summary>
        private SystemConfigGrid ConfigGrid(params string[] keys)
        {
            // The caption file must exist before CreateHeaderCaption reads it.
            WriteCaptionFile(keys);
            SystemConfigGrid grid = new SystemConfigGrid();
            grid.CreateHeaderCaption();
            return grid;
        }

        private void WriteCaptionFile(string[] keys)
        {
            // Each key becomes one COLUMN whose ROW1 is Group and ROW2 is the key itself. For
            // BI_NODE_NO, header row 0 shows Group and row 1 shows BI_NODE_NO; rows 3 to 5 hold r3
            // to r5.
            string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><HEADERCAPTIONS>";
            foreach (string key in keys)
            {
                xml += "<COLUMN KEYNAME=\"" + key + "\" ROW1=\"Group\" ROW2=\"" + key + "\" ROW3=\"r3\" ROW4=\"r4\" ROW5=\"r5\" />";
            }
            File.WriteAllText(Path.Combine(m_Dir, "Config", "Captions.XML"), xml + "</HEADERCAPTIONS>");
            // The file sits under m_Dir\Config, yet the name is only \Captions.XML;
            // CreateHeaderCaption finds it there, as the three-column test shows.
            SSCommon.g_ApplicationPath = m_Dir;
            SSCommon.g_FileHeaderCaptionList = "\\Captions.XML";
        }

        /// <summary>A BaseGrid with the terminal list columns built by CreateHeader from the header styles.</summary>
        private static BaseGrid TerminalGrid()
        {
            // Of these three styles only the two TRMONI_ keys become columns, so CreateHeader
            // returns 2 and BI_NODE_NO is left out; TRMONI_STATUS is created hidden.
            MainDataList.HeaderStyles.Add("TRMONI_NODE_NO", HeaderStyle("TRMONI_NODE_NO", 80, true));
            MainDataList.HeaderStyles.Add("BI_NODE_NO", HeaderStyle("BI_NODE_NO", 90, true));
            MainDataList.HeaderStyles.Add("TRMONI_STATUS", HeaderStyle("TRMONI_STATUS", 110, false));
            BaseGrid grid = new BaseGrid();
            List<string> names = new List<string>();
            Assert.Equal(2, grid.CreateHeader(ref names));
            return grid;
        }

        [Fact]
        public void BaseGrid_CreateHeader_BuildsTerminalColumnsFromHeaderStylesAndCaptions()
        {
            BaseGrid grid = TerminalGrid();

            Assert.Equal(2, grid.Cols.Count);
            Assert.Equal("TRMONI_NODE_NO", grid.Cols[0].Name);
            Assert.Equal(80, grid.Cols[0].Width);
            Assert.False(grid.Cols["TRMONI_STATUS"].Visible);
            // Header row 0 holds the group caption and row 1 the column's own caption, and
            // CreateHeader also records the captions in MainDataList.HeaderCaptions.
            Assert.Equal(SSConstLanguage.LanguageData.GridCaptionSupervisionTermInfo, grid[0, 1]);
            Assert.Equal(SSConstLanguage.LanguageData.GridCaptionStatus, grid[1, 1]);
            Assert.Equal(SSConstLanguage.LanguageData.GridCaptionSupervisionTermInfo, MainDataList.HeaderCaptions["TRMONI_STATUS"].Code1);
        }

        [Fact]
        public void BaseGrid_CreateHeader_GivesAnUnknownTerminalColumnAnEmptyCaption()
        {
            // TRMONI_CHECK has no known caption, so it gets an empty one but still counts as a
            // column; TRMONI_NODE_NO, in column 1, gets its terminal-number caption.
            MainDataList.HeaderStyles.Add("TRMONI_CHECK", HeaderStyle("TRMONI_CHECK", 40, true));
            MainDataList.HeaderStyles.Add("TRMONI_NODE_NO", HeaderStyle("TRMONI_NODE_NO", 80, true));
            List<string> names = new List<string>();
            BaseGrid grid = new BaseGrid();

            Assert.Equal(2, grid.CreateHeader(ref names));
            Assert.Equal(string.Empty, MainDataList.HeaderCaptions["TRMONI_CHECK"].Code1);
            Assert.Equal(SSConstLanguage.LanguageData.GridCaptionTermNo, grid[1, 1]);
        }

        [Fact]
        public void BaseGrid_SetColsTextAlign_FollowsInputStyle()
        {
            BaseGrid grid = TerminalGrid();
            // A UInt style makes its column right-aligned with data type uint; a column with no
            // input style stays left-aligned.
            MainDataList.InputStyle.Add("TRMONI_NODE_NO", Input("UInt", 5));

            grid.SetColsTextAlign();

            Assert.Equal(C1.Win.C1FlexGrid.TextAlignEnum.RightCenter, grid.Cols[0].TextAlign);
            Assert.Equal(typeof(uint), grid.Cols[0].DataType);
            Assert.Equal(C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, grid.Cols[1].TextAlign);
        }

        [Fact]
        public void BaseGrid_DraggingColumnBorder_StoresWidthInHeaderStyles()
        {
            BaseGrid grid = TerminalGrid();

            // wParam 1 is the left-button flag. The press at x 80, the right edge of the 80-pixel
            // first column, grabs its border; dragging to x 125 makes it 125 wide, while
            // TRMONI_STATUS keeps 110.
            Send(grid, WM_LBUTTONDOWN, 1, 80 | (10 << 16));
            Send(grid, WM_MOUSEMOVE, 1, 125 | (10 << 16));
            Send(grid, WM_LBUTTONUP, 0, 125 | (10 << 16));

            Assert.Equal(125, MainDataList.HeaderStyles["TRMONI_NODE_NO"].Width);
            Assert.Equal(110, MainDataList.HeaderStyles["TRMONI_STATUS"].Width);
        }

        /// <summary>Presses keys on the X server (keysyms, held in order, then let go), as a user does.</summary>
        private static void XKeys(Control over, params int[] keysyms)
        {
            TestData.XInput(over, keysyms);
            // 25 rounds of 20 ms, about half a second, give the X events time to arrive and be
            // handled on this thread.
            for (int i = 0; i < 25; i++)
            {
                Thread.Sleep(20);
                Application.DoEvents();
            }
        }

        [Fact]
        public void BaseGrid_AltEnterWhileEditing_KeepsEditorOpen()
        {
            // X keysyms for the left Alt key and Return.
            const int XK_Alt_L = 0xffe9, XK_Return = 0xff0d;
            BaseGrid grid = TerminalGrid();
            grid.Dock = DockStyle.Fill;
            using (Form form = new Form())
            {
                form.Controls.Add(grid);
                form.Show();
                grid.Select(5, 0, true);
                // Typing 7 into the selected cell at row 5, column 0 opens the editor with 7 in
                // it.
                Type(grid, Keys.D7, '7');

                // Alt+Enter must leave the editor open, while a plain Return then commits 7 and
                // closes it.
                XKeys(grid.Editor, XK_Alt_L, XK_Return);
                Assert.NotNull(grid.Editor);

                XKeys(grid.Editor, XK_Return);
                Assert.Null(grid.Editor);
                Assert.Equal("7", grid[5, 0]);
            }
        }

        [Fact]
        public void CreateHeaderCaption_ReadsColumnsAndCaptionsFromItsFile()
        {
            WriteCaptionFile(new[] { "CONS_NUMBER", "BI_NODE_NO", "EDIT_ROW" });
            SystemConfigGrid grid = new SystemConfigGrid();

            // All three COLUMN entries are read, and Code5 comes from ROW5.
            Assert.Equal(3, grid.CreateHeaderCaption());

            Assert.Equal(3, grid.Cols.Count);
            Assert.Equal("BI_NODE_NO", grid.Cols[1].Name);
            Assert.Equal("Group", grid[0, 1]);
            Assert.Equal("BI_NODE_NO", grid[1, 1]);
            Assert.Equal("r5", MainDataList.HeaderCaptions["EDIT_ROW"].Code5);
        }

        [Fact]
        public void CreateHeaderCaption_MissingFile_ReadsNothing()
        {
            SSCommon.g_ApplicationPath = m_Dir;
            SSCommon.g_FileHeaderCaptionList = "\\Missing.XML";
            SystemConfigGrid grid = new SystemConfigGrid();

            // With no caption file nothing is read, yet the grid still has the column count the
            // test expects.
            Assert.Equal(0, grid.CreateHeaderCaption());
            Assert.Equal(505, grid.Cols.Count);
        }

        [Fact]
        public void Typing_IsLimitedByInputStyle_AndTheEditMarksTheRow()
        {
            // BI_NODE_NO, column 1, accepts numbers only, up to 3 characters.
            MainDataList.InputStyle.Add("BI_NODE_NO", Input("Numeric", 3));
            SystemConfigGrid grid = ConfigGrid("CONS_NUMBER", "BI_NODE_NO", "EDIT_ROW");
            grid.Select(5, 1, true);
            SSCommon.g_EditFlag = false;

            // A letter does not open the editor; a digit does, and the editor takes MaxLength 3
            // from the input style.
            Type(grid, Keys.A, 'a');
            Assert.Null(grid.Editor);
            Type(grid, Keys.D1, '1');
            Assert.Equal(3, ((TextBox)grid.Editor).MaxLength);
            // Delete removes nothing after the caret, x is refused, and 2 is added, giving 12.
            Type(grid.Editor, Keys.Delete);
            Type(grid.Editor, Keys.X, 'x');
            Type(grid.Editor, Keys.D2, '2');
            Assert.Equal("12", grid.Editor.Text);
            Type(grid.Editor, Keys.Return);

            Assert.Null(grid.Editor);
            Assert.Equal("12", grid[5, 1]);
            // Committing a changed value sets the EDIT_ROW cell (column 2) to true, colours the
            // cell with m_ColorEdit and sets g_EditFlag.
            Assert.Equal(true, grid[5, 2]);
            Assert.Equal(SSConst.m_ColorEdit, grid.GetCellRange(5, 1).StyleDisplay.BackColor);
            Assert.True(SSCommon.g_EditFlag);
        }

        [Fact]
        public void Edit_LeavingTheValueUnchanged_DoesNotMarkTheRow()
        {
            SystemConfigGrid grid = ConfigGrid("CONS_NUMBER", "BI_NODE_NO", "EDIT_ROW");
            grid[5, 1] = "12";
            grid.Select(5, 1, true);

            // F2 opens the editor with 12 in it, and Return commits the same text.
            Type(grid, Keys.F2);
            Type(grid.Editor, Keys.Return);

            Assert.Null(grid[5, 2]);
            Assert.NotEqual(SSConst.m_ColorEdit, grid.GetCellRange(5, 1).StyleDisplay.BackColor);
        }

        [Fact]
        public void Paste_ChecksEachCell_AndSkipsWrongValuesAndUneditableColumns()
        {
            MainDataList.InputStyle.Add("BI_NODE_NO", Input("Numeric", 3));
            MainDataList.InputStyle.Add("BI_ADMIN_ID", Input("LettersAndNumbers", 8));
            SystemConfigGrid grid = ConfigGrid("CONS_NUMBER", "BI_NODE_NO", "BI_ADMIN_ID", "EDIT_ROW");
            grid[6, 1] = "7";
            // Two lines of three tab-separated values, pasted from row 5, column 0. CONS_NUMBER
            // (column 0) takes no pasted values. Row 5 takes 1 and ab. In row 6, x1 fails the
            // Numeric style, so 7 stays, and # fails LettersAndNumbers, so the cell stays empty;
            // the test still expects row 6's EDIT_ROW to be true.
            Clipboard.SetDataObject("9\t1\tab\r\n8\tx1\t#\r\n", true);
            grid.Select(5, 0, true);

            Type(grid, Keys.Control | Keys.V);

            Assert.Null(grid[5, 0]);
            Assert.Equal("1", grid[5, 1]);
            Assert.Equal("ab", grid[5, 2]);
            Assert.Equal("7", grid[6, 1]);
            Assert.Null(grid[6, 2]);
            Assert.Equal(true, grid[6, 3]);
        }

        [Fact]
        public void Paste_FillsTheShownRowsOnly_AndTakesLinesWithFewerValues()
        {
            SystemConfigGrid grid = ConfigGrid("CONS_NUMBER", "BI_NODE_NO", "BI_ADMIN_ID", "EDIT_ROW");
            // Hidden row 6 is skipped, so the second line goes to row 7.
            grid.Rows[6].Visible = false;
            Clipboard.SetDataObject("1\tab\r\n2\r\n", true);
            grid.Select(5, 1, true);

            // The context menu's second item runs the paste.
            grid.ContextMenuStrip.Items[1].PerformClick();

            Assert.Equal("ab", grid[5, 2]);
            Assert.Null(grid[6, 1]);
            Assert.Equal("2", grid[7, 1]);
            Assert.Null(grid[7, 2]);
        }

        [Fact]
        public void Paste_FromACellWithItsOwnMap_LeavesTheOtherColumnsToTheirOwnStyle()
        {
            SystemConfigGrid grid = ConfigGrid("CONS_NUMBER", "NE_IP_VERSION", "BI_NODE_NO", "EDIT_ROW");
            // Only cell (5,1) has a map. Its shown text IPv6 is stored as key 1, while 12 goes to
            // BI_NODE_NO unchanged.
            grid.GetCellRange(5, 1).StyleNew.DataMap = new Dictionary<string, string> { { "0", "IPv4" }, { "1", "IPv6" } };
            Clipboard.SetDataObject("IPv6\t12\r\n", true);
            grid.Select(5, 1, true);

            Type(grid, Keys.Control | Keys.V);

            Assert.Equal("1", grid[5, 1]);
            Assert.Equal("12", grid[5, 2]);
        }

        [Fact]
        public void Editor_CtrlV_PastesTheRangeFromTheEditedCell()
        {
            // X keysyms for the left Control key and v.
            const int XK_Control_L = 0xffe3, XK_v = 0x76;
            SystemConfigGrid grid = ConfigGrid("CONS_NUMBER", "BI_NODE_NO", "BI_ADMIN_ID", "EDIT_ROW");
            grid.Dock = DockStyle.Fill;
            using (Form form = new Form())
            {
                form.Controls.Add(grid);
                form.Show();
                Clipboard.SetDataObject("5\tab\r\n", true);
                grid.Select(5, 1, true);
                Type(grid, Keys.D1, '1');

                // Ctrl+V in the open editor pastes the whole range from the edited cell and closes
                // the editor, so the cell gets 5 rather than the typed 1.
                XKeys(grid.Editor, XK_Control_L, XK_v);

                Assert.Null(grid.Editor);
                Assert.Equal("5", grid[5, 1]);
                Assert.Equal("ab", grid[5, 2]);
            }
        }

        [Theory]
        [InlineData(Keys.Delete, "x")]
        [InlineData(Keys.Control | Keys.X, "1\t12")]
        public void DeleteAndCut_ClearTheEditableCellsOnly(Keys keys, string clipboard)
        {
            SystemConfigGrid grid = ConfigGrid("CONS_NUMBER", "BI_NODE_NO", "EDIT_ROW");
            grid[5, 0] = "1";
            grid[5, 1] = "12";
            Clipboard.SetDataObject("x", true);
            // Selects row 5 from column 0 to column 1: the uneditable CONS_NUMBER cell and
            // BI_NODE_NO.
            grid.Select(5, 0, 5, 1, true);

            Type(grid, keys);

            // Only the editable cell is cleared, which marks the row. Delete leaves the clipboard
            // at x, while Ctrl+X copies the whole selection as tab-separated text, 1 and 12,
            // including the uneditable cell.
            Assert.Equal("1", grid[5, 0]);
            Assert.Null(grid[5, 1]);
            Assert.Equal(true, grid[5, 2]);
            Assert.Equal(clipboard, Clipboard.GetText().TrimEnd());
        }

        [Fact]
        public void SwitchColVisible_FollowsHeaderStyles()
        {
            // BI_NODE_NO is hidden but marked indispensable, so it is still expected to show.
            // BI_ADMIN_ID is hidden and BI_LOCATION is shown.
            MainDataList.HeaderStyles.Add("BI_NODE_NO", HeaderStyle("BI_NODE_NO", 90, false, true));
            MainDataList.HeaderStyles.Add("BI_ADMIN_ID", HeaderStyle("BI_ADMIN_ID", 90, false));
            MainDataList.HeaderStyles.Add("BI_LOCATION", HeaderStyle("BI_LOCATION", 90, true));
            SystemConfigGrid grid = ConfigGrid("CONS_NUMBER", "BI_NODE_NO", "BI_ADMIN_ID", "BI_LOCATION");
            grid.Select(5, 3, true);

            grid.SwitchColVisible();

            Assert.True(grid.Cols["BI_NODE_NO"].Visible);
            Assert.False(grid.Cols["BI_ADMIN_ID"].Visible);
            Assert.True(grid.Cols["BI_LOCATION"].Visible);
            // After the switch the current column is expected to be 1, although column 3 was
            // selected before.
            Assert.Equal(1, grid.Col);
        }
    }
}
