/*
 * Fixed-size, centred dialog form with no minimize or maximize buttons and a light yellow
 * background; its size is capped at 1500 by 600 pixels.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SupervisionTool.Forms
{
    public class DialogDisplay : System.Windows.Forms.Form
    {
        public DialogDisplay()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.BackColor = Color.LightYellow;
            this.MaximumSize = new Size(1500, 600);
        }
    }
}
