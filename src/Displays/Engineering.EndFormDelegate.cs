/*
 * Declares a private delegate type nested in the partial Engineering display, usable from any part
 * of that class.
 */
using System.Management;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Principal;
using System.Windows.Forms;
using Renci.SshNet;
using Renci.SshNet.Common;
using SupervisionTool.Forms;

namespace SupervisionTool.Displays
{
    public partial class Engineering : ChildDisplay
    {
        /// <summary>
        /// Matches any parameterless method returning void, so such a method can be held and passed
        /// as one value.
        /// </summary>
        private delegate void EndFormDelegate();
    }
}
