/*
 * Holds one terminal's result record: a terminal number, an IP address, a success flag, a result
 * type and one text value per trouble item. The trouble items are speaker/microphone, program,
 * three call buttons, three restoration buttons and six option inputs. It has no logic of its own:
 * every setter stores the value exactly as given, with no checks or conversion. Readers and
 * writers of the record share its state only through these properties.
 */
namespace SupervisionTool.ConfigFiles
{
    /// <summary>
    /// 親機常設設定値一覧　異常データ格納用クラス
    /// </summary>
    public class AbnormalDataList
    {
        /// <summary>
        /// Starts false. It is the only field that has no string default.
        /// </summary>
        private bool   m_Success;

        /// <summary>
        /// The terminal number and IP address are plain text and are stored without any format
        /// check.
        /// </summary>
        public string TerminalNumber
        {
            get { return m_TerminalNumber; }
            set { m_TerminalNumber = value; }
        }
        public string IPAddress
        {
            get { return m_IPAddress; }
            set { m_IPAddress = value; }
        }
        /// <summary>
        /// Success is a separate flag from ResultType, and the class does not link them: setting
        /// one never changes the other.
        /// </summary>
        public bool Success
        {
            get { return m_Success; }
            set { m_Success = value; }
        }
        public string ResultType
        {
            get { return m_ResultType; }
            set { m_ResultType = value; }
        }
        public string SpeakerMicTrouble
        {
            get { return m_SpeakerMicTrouble; }
            set { m_SpeakerMicTrouble = value; }
        }
        public string ProgramTrouble
        {
            get { return m_ProgramTrouble; }
            set { m_ProgramTrouble = value; }
        }

        /// <summary>
        /// The numbered trouble properties come in groups, each with one string: call buttons 1 to
        /// 3, restoration buttons 1 to 3 and option inputs 1 to 6.
        /// </summary>
        public string CallButton1Trouble
        {
            get { return m_CallButton1Trouble; }
            set { m_CallButton1Trouble = value; }
        }
        public string CallButton2Trouble
        {
            get { return m_CallButton2Trouble; }
            set { m_CallButton2Trouble = value; }
        }
        public string CallButton3Trouble
        {
            get { return m_CallButton3Trouble; }
            set { m_CallButton3Trouble = value; }
        }
        public string RestorationButton1Trouble
        {
            get { return m_RestorationButton1Trouble; }
            set { m_RestorationButton1Trouble = value; }
        }
        public string RestorationButton2Trouble
        {
            get { return m_RestorationButton2Trouble; }
            set { m_RestorationButton2Trouble = value; }
        }
        public string RestorationButton3Trouble
        {
            get { return m_RestorationButton3Trouble; }
            set { m_RestorationButton3Trouble = value; }
        }
        public string OptionIn1Trouble
        {
            get { return m_OptionIn1Trouble; }
            set { m_OptionIn1Trouble = value; }
        }
        public string OptionIn2Trouble
        {
            get { return m_OptionIn2Trouble; }
            set { m_OptionIn2Trouble = value; }
        }
        public string OptionIn3Trouble
        {
            get { return m_OptionIn3Trouble; }
            set { m_OptionIn3Trouble = value; }
        }
        public string OptionIn4Trouble
        {
            get { return m_OptionIn4Trouble; }
            set { m_OptionIn4Trouble = value; }
        }
        public string OptionIn5Trouble
        {
            get { return m_OptionIn5Trouble; }
            set { m_OptionIn5Trouble = value; }
        }
        public string OptionIn6Trouble
        {
            get { return m_OptionIn6Trouble; }
            set { m_OptionIn6Trouble = value; }
        }

        /// <summary>
        /// Each string field starts as string.Empty, so a new instance reads as empty text, not
        /// null, until a setter stores null.
        /// </summary>
        private string m_TerminalNumber = string.Empty;
        private string m_IPAddress = string.Empty;
        private string m_ResultType = string.Empty;
        private string m_SpeakerMicTrouble = string.Empty;
        private string m_ProgramTrouble = string.Empty;
        private string m_CallButton1Trouble = string.Empty;
        private string m_CallButton2Trouble = string.Empty;
        private string m_CallButton3Trouble = string.Empty;
        private string m_RestorationButton1Trouble = string.Empty;
        private string m_RestorationButton2Trouble = string.Empty;
        private string m_RestorationButton3Trouble = string.Empty;
        private string m_OptionIn1Trouble = string.Empty;
        private string m_OptionIn2Trouble = string.Empty;
        private string m_OptionIn3Trouble = string.Empty;
        private string m_OptionIn4Trouble = string.Empty;
        private string m_OptionIn5Trouble = string.Empty;
        private string m_OptionIn6Trouble = string.Empty;
    }
}
