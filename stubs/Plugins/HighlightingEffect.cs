// Stand-in for the Highlighting System's HighlightingEffect, the camera effect that draws the
// glow; nothing is drawn here.
using UnityEngine;

public class HighlightingEffect : MonoBehaviour
{
}
