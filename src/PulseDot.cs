/*
 * Animates a pulsing dot: a timer advances a phase and repaints, and each paint draws a fixed
 * 8-pixel DotColor core over a glow that widens as it fades.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace HelpMij;

sealed class PulseDot : Control
{
    private readonly Timer _timer;
    private float _phase;
    public Color DotColor = Ui.Green2;

    public PulseDot()
    {
        Size = new Size(16, 16);
        SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        _timer = new Timer { Interval = 45 };
        // Phase rises 0.06 every 45 ms and resets after passing 1, so one pulse takes 17 ticks,
        // about 0.77 seconds.
        _timer.Tick += (_, _) => { _phase += 0.06f; if (_phase > 1f) _phase = 0f; Invalidate(); };
        _timer.Start();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing) _timer.Dispose();
        base.Dispose(disposing);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        var g = e.Graphics;
        g.SmoothingMode = SmoothingMode.AntiAlias;
        using (var bg = new SolidBrush(Parent?.BackColor ?? Ui.Bg)) g.FillRectangle(bg, ClientRectangle);
        float cx = Width / 2f, cy = Height / 2f;
        // At phase 0.5 the glow has radius 7.5 and alpha 55; near radius 11 it passes the 16-pixel
        // bounds and is clipped.
        float r = 4f + _phase * 7f;
        int a = (int)(110 * (1f - _phase));
        using (var glow = new SolidBrush(Color.FromArgb(Math.Max(0, a), DotColor))) g.FillEllipse(glow, cx - r, cy - r, r * 2, r * 2);
        using var core = new SolidBrush(DotColor);
        g.FillEllipse(core, cx - 4, cy - 4, 8, 8);
    }
}
