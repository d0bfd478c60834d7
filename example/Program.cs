using System;
using System.Drawing;
using System.Windows.Forms;

namespace HelpMij;

static class Program
{
    [STAThread]
    static void Main()
    {
        using var form = new Form { Text = "HelpMij", BackColor = Ui.Bg, ClientSize = new Size(220, 60) };
        var toggle = new Toggle { Location = new Point(12, 17) };
        // Pill leaves its width to the caller.
        var pill = new Pill("OFF") { Location = new Point(70, 18), Width = 60 };
        var dot = new PulseDot { Location = new Point(150, 22) };
        // Pill repaints only when asked, so the new text needs an Invalidate.
        toggle.Toggled += (_, _) => { pill.Text = toggle.On ? "ON" : "OFF"; pill.Invalidate(); };
        form.Controls.AddRange(new Control[] { toggle, pill, dot });
        Application.Run(form);
    }
}
