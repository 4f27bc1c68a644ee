/*
 * Resizable, centred dialog form with no minimize or maximize buttons, sharing the light yellow
 * background of the other forms.
 */
using System.Windows.Forms;
using System.Drawing;

namespace SupervisionTool.Forms
{
    public class SizableDialogDisplay : System.Windows.Forms.Form
    {
        public SizableDialogDisplay()
        {
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.BackColor = Color.LightYellow;
        }
    }
}
