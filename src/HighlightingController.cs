/*
 * Adds a highlight component to its own object on Awake and toggles it from the keyboard every
 * frame, then calls AfterUpdate so subclasses can add per-frame work.
 */
using UnityEngine;

public class HighlightingController : MonoBehaviour
{
    protected HighlightableObject ho;

    void Awake()
    {
        ho = gameObject.AddComponent<HighlightableObject>();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Tab))
        {
            ho.ConstantSwitch();
        }
        else if (Input.GetKeyDown(KeyCode.Q))
        {
            ho.ConstantSwitchImmediate();
        }

        // This key is checked separately from Tab and Q, so Z can act in the same frame as either
        // of them.
        if (Input.GetKeyDown(KeyCode.Z))
        {
            ho.Off();
        }

        AfterUpdate();
    }

    // placeholder to be inherited from
    protected virtual void AfterUpdate()
    {
    }
}
