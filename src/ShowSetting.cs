/*
 * Builds a borderless bold title box above a scrolling body box, both read-only, in a window
 * placed at the screen's top-left corner. Whenever the window closes, it tells the owning
 * ProcedureForm through TestSeqFormClosed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SingleChannelECG
{
    /// <summary>
    /// Instruction window of one IEC clause. ProcedureForm lays out and fills the two boxes, shows
    /// it modeless and keeps it as its one open instruction window until it closes.
    /// </summary>
    public class ShowSetting : Form
    {
        /// <summary>
        /// Public so the parent can write the clause title and instructions directly.
        /// </summary>
        public TextBox tboxSECGConfigTitle;
        public TextBox tboxSECGConfig;
        private readonly ProcedureForm m_Parent;

        public ShowSetting(ProcedureForm p_Parent)
        {
            m_Parent = p_Parent;

            tboxSECGConfigTitle = new TextBox();
            tboxSECGConfigTitle.Multiline = true;
            tboxSECGConfigTitle.ReadOnly = true;
            tboxSECGConfigTitle.BorderStyle = BorderStyle.None;
            tboxSECGConfigTitle.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold);
            tboxSECGConfigTitle.Location = new Point(12, 1);
            tboxSECGConfigTitle.Size = new Size(685, 45);

            tboxSECGConfig = new TextBox();
            tboxSECGConfig.Multiline = true;
            tboxSECGConfig.ReadOnly = true;
            tboxSECGConfig.ScrollBars = ScrollBars.Vertical;
            tboxSECGConfig.Font = new Font("Microsoft Sans Serif", 12F);
            // Starts at y 46, exactly where the 45-high title box that starts at y 1 ends, so the
            // two boxes do not overlap.
            tboxSECGConfig.Location = new Point(12, 46);
            tboxSECGConfig.Size = new Size(990, 525);

            Controls.Add(tboxSECGConfigTitle);
            Controls.Add(tboxSECGConfig);
            ClientSize = new Size(1014, 582);
            // The manual start position is what lets the Location below take effect.
            StartPosition = FormStartPosition.Manual;
            Location = new Point(0, 0);
            Text = "SECG Assistant";
            // Runs on each close, whether the user closes the window or code does.
            FormClosed += (sender, e) => m_Parent.TestSeqFormClosed();
        }
    }
}
