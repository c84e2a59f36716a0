/*
 * Draws a label and a button near the top-right screen corner, and each press toggles occluder
 * mode on the inherited highlight component.
 */
using UnityEngine;

public class OccluderController : HighlightingController
{
    private int ox = -220;
    private int oy = 20;

    private void OnGUI()
    {
        // ox is negative, so the panel starts 220 pixels to the left of the right screen edge.
        float px = Screen.width + ox;

        GUI.Label(new Rect(px, oy, 500, 100), "Occluder (moving wall) controls:");
        if (GUI.Button(new Rect(px, oy + 30, 200, 30), "Toggle Occluder"))
        {
            ho.OccluderSwitch();
        }
    }
}
