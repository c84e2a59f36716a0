// Stand-in for the Highlighting System's HighlightableObject: no renderer effect is drawn; it
// keeps the state the effect would draw (constant glow and its fade, flashing, occluder).
using UnityEngine;

public class HighlightableObject : MonoBehaviour
{
	// Seconds a constant glow takes to fade in or out when not switched at once.
	const float fadeTime = 0.1f;

	public bool constantly;
	public Color constantColor;
	public float constantIntensity;
	public bool flashing;
	public Color flashingStartColor;
	public Color flashingEndColor;
	public float flashingFrequency;
	public bool occluder;

	public void ConstantOn(Color color)
	{
		constantColor = color;
		constantly = true;
	}

	public void ConstantOnImmediate(Color color)
	{
		ConstantOn(color);
		constantIntensity = 1;
	}

	public void ConstantSwitch()
	{
		constantly = !constantly;
	}

	public void ConstantSwitchImmediate()
	{
		ConstantSwitch();
		constantIntensity = constantly ? 1 : 0;
	}

	public void FlashingOn(Color color1, Color color2, float freq)
	{
		flashingStartColor = color1;
		flashingEndColor = color2;
		flashingFrequency = freq;
		flashing = true;
	}

	public void Off()
	{
		constantly = false;
		constantIntensity = 0;
		flashing = false;
	}

	public void OccluderOn()
	{
		occluder = true;
	}

	public void OccluderOff()
	{
		occluder = false;
	}

	public void OccluderSwitch()
	{
		occluder = !occluder;
	}

	// The effect's materials are not kept here, so there is nothing to rebuild.
	public void ReinitMaterials()
	{
	}

	void Update()
	{
		float step = Time.deltaTime / fadeTime;
		constantIntensity = Mathf.Clamp(constantIntensity + (constantly ? step : -step), 0, 1);
	}
}
