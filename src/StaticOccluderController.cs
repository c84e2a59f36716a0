/*
 * Adds a highlight component on Awake and puts it in occluder mode at once, so this object can
 * hide the glow of objects behind it.
 */
using UnityEngine;

public class StaticOccluderController : MonoBehaviour
{
    void Awake()
    {
        HighlightableObject ho = gameObject.AddComponent<HighlightableObject>();
        ho.OccluderOn();
    }

    void Start()
    {
        HighlightingEffect[] effects =
            FindObjectsOfType(typeof(HighlightingEffect)) as HighlightingEffect[];
        foreach (HighlightingEffect effect in effects)
        {
        }
    }
}
