/*
 * Represents one part of a compound object that can glow either steadily or flashing. It adds its
 * own highlight component on Awake. Once a group controller has registered itself, every on or off
 * request goes through that controller, which chooses by priority and calls back with the override
 * flag to apply the change. isOn mirrors the applied state, and the controller reads it.
 */
using UnityEngine;

public class U040_CompoundHighlight : MonoBehaviour
{
    private U040_HighLightingController controller;
    private HighlightableObject ho;

    public bool isOn;
    public bool StartOnPlay;
    private bool occludes;

    public int priority;

    public float flashingFrequency;
    public Color flashingStartColor = Color.blue;
    public Color flashingEndColor = Color.cyan;
    public float flashingDelay = 2.5f;


    public void registerController(U040_HighLightingController _controller)
    {
        controller = _controller;
    }

    void Awake()
    {
        ho = gameObject.AddComponent<HighlightableObject>();
        setOcclusion(occludes);
    }

    void Start()
    {
        // Controllers register their parts in Awake, which runs before any Start for objects
        // loaded with the scene, so this request normally goes through the controller.
        if (StartOnPlay)
        {
            doHighlight(true);
        }
    }

    public HighlightableObject getHO()
    {
        return ho;
    }

    public void setOcclusion(bool _doOcclude)
    {
        occludes = _doOcclude;
        if (occludes)
            ho.OccluderOn();
        else
            ho.OccluderOff();
    }

    public void removeHO()
    {
        Destroy(ho);
    }

    public void addHO()
    {
        ho = gameObject.AddComponent<HighlightableObject>();
    }

    /// <summary>
    /// A registered part only passes the request on. The controller calls back with the override
    /// set to true, so the change is applied here and the call does not loop back. A
    /// flashingFrequency above zero selects flashing, and zero or below selects a steady glow in
    /// flashingStartColor.
    /// </summary>
    public void doHighlight(bool _isHighlighted, bool _controllerOverride = false)
    {
        if (controller != null && _controllerOverride == false)
        {
            controller.switchHighLight(this, _isHighlighted);
        }
        else
        {
            if (_isHighlighted)
            {
                if (flashingFrequency > 0)
                {
                    print("<@U040_CompoundHighlight [" + gameObject.name + "]> turning ON Highlight : FLASHING");
                    ho.FlashingOn(flashingStartColor, flashingEndColor, flashingFrequency);
                    isOn = true;
                }
                else
                {
                    print("<@U040_CompoundHighlight [" + gameObject.name + "]> turning ON Highlight : CONSTANT");
                    ho.ConstantOn(flashingStartColor);
                    isOn = true;
                }
            }
            else
            {
                print("<@U040_CompoundHighlight [" + gameObject.name + "]> turning OFF Highlight");
                ho.Off();
                isOn = false;
            }
        }
    }
}
