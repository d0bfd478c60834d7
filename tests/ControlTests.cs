using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace HelpMij;

// One class, so xunit runs these one at a time on one thread, as Windows Forms wants.
public sealed class ControlTests
{
    private static Bitmap Draw(Control c)
    {
        var bmp = new Bitmap(c.Width, c.Height);
        c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
        return bmp;
    }

    private static int Argb(Bitmap bmp, int x, int y) => bmp.GetPixel(x, y).ToArgb();

    // OnClick is protected; calling it is what a mouse click on the control ends in.
    private static void Click(Toggle t) =>
        typeof(Toggle).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(t, new object[] { EventArgs.Empty });

    [Fact]
    public void PillFillsBackCornersAndCentredText()
    {
        using var pill = new Pill("ON") { Width = 80 };
        int back = pill.Back.ToArgb();
        using (var bmp = Draw(pill))
        {
            Assert.Equal(back, Argb(bmp, 12, 12));
            // (2, 2) lies inside a smaller corner arc, but outside the full semicircle end.
            Assert.Equal(Ui.Bg.ToArgb(), Argb(bmp, 2, 2));
            bool text = false;
            for (int x = 30; x < 50; x++)
                for (int y = 6; y < 18; y++)
                    text |= Argb(bmp, x, y) != back;
            Assert.True(text);
        }
        using var parent = new Panel { BackColor = Color.Red };
        parent.Controls.Add(pill);
        using var drawn = Draw(pill);
        Assert.Equal(Color.Red.ToArgb(), Argb(drawn, 77, 21));
    }

    [Fact]
    public void ToggleClickFlipsOnAndMovesKnob()
    {
        using var toggle = new Toggle();
        int raised = 0;
        toggle.Toggled += (_, _) => raised++;
        Click(toggle);
        Assert.True(toggle.On);
        Assert.Equal(1, raised);
        using (var bmp = Draw(toggle))
        {
            Assert.Equal(Color.White.ToArgb(), Argb(bmp, 33, 13));
            Assert.Equal(Ui.Green2.ToArgb(), Argb(bmp, 10, 13));
        }
        Click(toggle);
        Assert.False(toggle.On);
        using var off = Draw(toggle);
        Assert.Equal(Color.White.ToArgb(), Argb(off, 13, 13));
        Assert.Equal(Color.FromArgb(57, 65, 79).ToArgb(), Argb(off, 36, 13));
    }

    [Fact]
    public void ToggleOnRaisesOnlyOnChangeSoLinkedTogglesSettle()
    {
        using var a = new Toggle();
        using var b = new Toggle();
        int ra = 0, rb = 0;
        a.Toggled += (_, _) => ra++;
        a.On = false;
        Assert.Equal(0, ra);
        a.Toggled += (_, _) => b.On = a.On;
        b.Toggled += (_, _) => { rb++; a.On = b.On; };
        Click(a);
        Assert.True(a.On && b.On);
        Assert.Equal(1, ra);
        Assert.Equal(1, rb);
    }

    [Fact]
    public void PulseDotGlowChangesAsItsTimerTicks()
    {
        using var dot = new PulseDot();
        int first;
        using (var bmp = Draw(dot))
        {
            Assert.Equal(dot.DotColor.ToArgb(), Argb(bmp, 8, 8));
            first = Argb(bmp, 13, 8);
        }
        var watch = Stopwatch.StartNew();
        bool changed = false;
        while (!changed && watch.ElapsedMilliseconds < 1000)
        {
            Thread.Sleep(20);
            Application.DoEvents();
            using var bmp = Draw(dot);
            changed = Argb(bmp, 13, 8) != first;
        }
        Assert.True(changed);
    }
}
