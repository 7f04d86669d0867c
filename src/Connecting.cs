/*
 * Builds a small fixed-size dialog, centered on screen, holding a single auto-sized label saying
 * the controllers are being contacted; it adds no logic beyond this layout.
 */
using System.Drawing;
using System.Windows.Forms;

namespace _800R_Application
{
    /// <summary>
    /// Splash that Home.show() opens while the controllers are probed.
    /// </summary>
    public class Connecting : Form
    {
        public Connecting()
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(20, 20);
            label.Text = "Connecting to the controllers...";
            this.Controls.Add(label);
            this.ClientSize = new Size(260, 60);
            // FixedDialog stops the user from resizing the 260x60 window.
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Connecting";
        }
    }
}
