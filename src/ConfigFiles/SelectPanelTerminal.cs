/*
 * Holds one terminal's number and device type together with copy options: a selected copy index
 * and two flags, all passed straight through their properties.
 */
namespace SupervisionTool.ConfigFiles
{
    public class SelectPanelTerminal
    {
        private string m_TerminalNumber = string.Empty;
        private string m_DeviceType = string.Empty;
        /// <summary>
        /// Starts at -1, which is below any zero-based index, until a caller sets it; no range
        /// check is made here.
        /// </summary>
        private int m_SelectCopyIndex = -1;
        /// <summary>
        /// AllCopy starts true and DeviceTypeCopy false; the class does not keep them mutually
        /// exclusive.
        /// </summary>
        private bool m_AllCopy = true;
        private bool m_DeviceTypeCopy = false;

        public string TerminalNumber
        {
            get { return m_TerminalNumber; }
            set { m_TerminalNumber = value; }
        }
        public string DeviceType
        {
            get { return m_DeviceType; }
            set { m_DeviceType = value; }
        }
        public int SelectCopyIndex
        {
            get { return m_SelectCopyIndex; }
            set { m_SelectCopyIndex = value; }
        }
        public bool AllCopy
        {
            get { return m_AllCopy; }
            set { m_AllCopy = value; }
        }
        public bool DeviceTypeCopy
        {
            get { return m_DeviceTypeCopy; }
            set { m_DeviceTypeCopy = value; }
        }
    }
}
