/*
 * Every frame, sets a steady outline colour that cycles through the hue wheel, driven by a counter
 * that wraps at 1530 and advances by speed units per second.
 */
using UnityEngine;

public class SpectrumController : HighlightingController
{
    private float counter = 0;
    public float speed = 200;
    private readonly int period = 255 * 6;

    protected override void AfterUpdate()
    {
        base.AfterUpdate();
        int ic = (int) counter;
        Color c = new Color(GetColorValue(4 * 255, ic), GetColorValue(0, ic), GetColorValue(2 * 255, ic), 1);
        ho.ConstantOnImmediate(c);
        counter += Time.deltaTime * speed;
        counter %= period;
    }

    /// <summary>
    /// Computes a trapezoid wave with a period of 1530: it ramps up over 255 steps, holds at full
    /// for 510, ramps down over 255, then stays at zero for 510. For example, at counter 0 red is
    /// 1, green is 0 and blue is 0.
    /// </summary>
    private float GetColorValue(int offset, int x)
    {
        int v = 0;
        x = (x - offset) % period;
        // In C#, the % operator keeps the sign of the dividend, so a negative shifted value is
        // wrapped back into the range 0 to 1529 here.
        if (x < 0) x += period;

        if (x < 255) v = x;
        if (x >= 255 && x < 765) v = 255;
        if (x >= 765 && x < 1020) v = 1020 - x;

        return v / 255f;
    }
}
