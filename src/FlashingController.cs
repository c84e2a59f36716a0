/*
 * After flashingDelay seconds, a coroutine started from Start switches the highlight component
 * into flashing between two colours at flashingFrequency.
 */
using System.Collections;
using UnityEngine;

public class FlashingController : HighlightingController
{
    public Color flashingStartColor = Color.blue;
    public Color flashingEndColor = Color.cyan;
    public float flashingDelay = 2.5f;
    public float flashingFrequency = 2.0f;

    void Start()
    {
        StartCoroutine(DelayFlashing());
    }

    protected IEnumerator DelayFlashing()
    {
        // ho is assigned in the base class Awake, which runs before Start, so it is already set
        // here.
        yield return new WaitForSeconds(flashingDelay);
        ho.FlashingOn(flashingStartColor, flashingEndColor, flashingFrequency);
    }
}
