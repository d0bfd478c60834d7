/*
 * Draws a text label as a rounded capsule filled with Back, with Text centred on one line in Fore
 * at a fixed 24-pixel height.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace HelpMij;

sealed class Pill : Control
{
    public Color Back = Color.FromArgb(40, 48, 71);
    public Color Fore = Ui.Muted;

    public Pill(string text)
    {
        Text = text;
        Height = 24;
        Font = new Font("Segoe UI", 8.5f, FontStyle.Bold);
        SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        var g = e.Graphics;
        g.SmoothingMode = SmoothingMode.AntiAlias;
        // Corners outside the rounded shape show the parent's color, falling back to Ui.Bg when
        // there is no parent.
        using (var bg = new SolidBrush(Parent?.BackColor ?? Ui.Bg)) g.FillRectangle(bg, ClientRectangle);
        var rect = new Rectangle(0, 0, Width - 1, Height - 1);
        // Passes half the height, 12 at the default 24, as the rounding size.
        using var path = Ui.Round(rect, Height / 2);
        using (var b = new SolidBrush(Back)) g.FillPath(b, path);
        TextRenderer.DrawText(g, Text, Font, rect, Fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
    }
}
