using System;
using System.Drawing;
using System.Windows.Forms;

namespace FeaturesBLL.Public
{
    /// <summary>
    /// The text alarm: the text in large type on a borderless top-most window that crosses the
    /// screen from right to left and closes itself once it has crossed.
    /// </summary>
    public partial class Barrage : Form
    {
        public Barrage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sizes the window to the text and starts it just past the right edge of the screen.
        /// </summary>
        public void GetValue(string text)
        {
            wenzi.Text = text;
            ClientSize = wenzi.PreferredSize;
            var screen = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(screen.Right, screen.Top + screen.Height / 4);
            yidong.Enabled = true;
        }

        private void yidong_Tick(object sender, EventArgs e)
        {
            Left -= 5;
            if (Right < Screen.PrimaryScreen.WorkingArea.Left) Close();
        }
    }
}
