/*
 * Public fields hold one terminal's data, address book entries and a recording list; all
 * collections start empty, and AddRowFlag starts true.
 */
using System.Collections.Generic;

namespace SupervisionTool.ConfigFiles
{
    public class TerminalDataList
    {
        public Dictionary<string, string> TerminalData = new Dictionary<string, string>();
        public Dictionary<int, string> AddressBookLocation = new Dictionary<int, string>();
        /// <summary>
        /// Keyed by int, like AddressBookLocation; the two dictionaries are not kept in step here.
        /// </summary>
        public Dictionary<int, List<string>> AddressBook = new Dictionary<int, List<string>>();
        public List<string> RecordingList = new List<string>();
        public bool AddRowFlag = true;
    }
}
