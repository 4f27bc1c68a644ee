/*
 * Top-level form whose only customisation is a light yellow background.
 */
using System.Windows.Forms;
using System.Drawing;

namespace SupervisionTool.Forms
{
    public class ParentDisplay : System.Windows.Forms.Form
    {
        public ParentDisplay()
        {
            this.BackColor = Color.LightYellow;
        }
    }
}
