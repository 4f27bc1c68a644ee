/*
 * Borderless, non-top-level form for embedding in a container, with scrollbars and a light yellow
 * background; subclasses can override the empty ChangeWindowSize hook.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SupervisionTool.Forms
{
    public class ChildDisplay : System.Windows.Forms.Form
    {
        public ChildDisplay()
            : base()
        {
            try
            {
                // Must be false before the form can be added to another control's Controls
                // collection.
                this.TopLevel = false;
                this.FormBorderStyle = FormBorderStyle.None;
                this.ControlBox = false;
                this.Text = "";
                this.TransparencyKey = SystemColors.Control;
                this.AutoScroll = true;
                this.VScroll = true;
                this.HScroll = true;
                this.BackColor = Color.LightYellow;
                this.WindowState = FormWindowState.Maximized;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public virtual void ChangeWindowSize(Size newSize)
        {
        }
    }
}
