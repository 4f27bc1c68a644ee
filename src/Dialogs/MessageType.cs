/*
 * Names five message kinds: line or trouble watch end, line or trouble abnormal, and exception
 * occurrence.
 */
using System.Windows.Forms;

namespace SupervisionTool.Dialogs
{
    public enum MessageType
    {
        LineWatchEnd,
        TroubleWatchEnd,
        LineWatchAbnormal,
        TroubleWatchAbnormal,
        ExceptionOccurrence,
    }
}
