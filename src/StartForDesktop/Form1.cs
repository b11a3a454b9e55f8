using System.Windows.Forms;

namespace StartForDesktop
{
    /// <summary>
    /// Holds the start menu options' track bar, which ClassicStart moves into a window of its own.
    /// </summary>
    public class Form1 : Form
    {
        public TrackBar ltrackbarText = new TrackBar();

        public Form1()
        {
            Controls.Add(ltrackbarText);
        }
    }
}
