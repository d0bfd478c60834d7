/*
 * An on/off switch: clicks and the On setter flip the state, repaint and raise Toggled, and
 * painting draws a rounded track, green when on, with a white knob at one end.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace HelpMij;

sealed class Toggle : Control
{
    private bool _on;
    /// <summary>
    /// Setting On repaints and raises Toggled only when the value changes, so a handler of Toggled
    /// may assign it.
    /// </summary>
    public bool On { get => _on; set { if (_on == value) return; _on = value; Invalidate(); Toggled?.Invoke(this, EventArgs.Empty); } }

    public event EventHandler? Toggled;

    public Toggle()
    {
        Size = new Size(46, 26);
        Cursor = Cursors.Hand;
        SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
    }

    protected override void OnClick(EventArgs e)
    {
        // Writes the field rather than On, so every click raises Toggled, and does so before
        // base.OnClick raises Click.
        _on = !_on;
        Invalidate();
        Toggled?.Invoke(this, EventArgs.Empty);
        base.OnClick(e);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        var g = e.Graphics;
        g.SmoothingMode = SmoothingMode.AntiAlias;
        using (var bg = new SolidBrush(Parent?.BackColor ?? Ui.Bg)) g.FillRectangle(bg, ClientRectangle);
        using var path = Ui.Round(new Rectangle(0, 0, Width - 1, Height - 1), Height / 2);
        using (var track = new SolidBrush(_on ? Ui.Green2 : Color.FromArgb(57, 65, 79))) g.FillPath(track, path);
        int d = Height - 8;
        // With the default 46×26 size the knob is 18 pixels wide and sits at x 4 when off or 24
        // when on, keeping a 4-pixel margin.
        int x = _on ? Width - d - 4 : 4;
        using var knob = new SolidBrush(Color.White);
        g.FillEllipse(knob, x, 4, d, d);
    }
}
