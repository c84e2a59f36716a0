// Tests of the highlighting controllers on the HighlightableObject stand-in.
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Scene;

public class HighlightTests
{
	public HighlightTests()
	{
		// No level list is set up, since these tests load no levels.
		Player.Reset();
	}

	static HighlightableObject Glow(Component c)
	{
		// Reads the HighlightableObject that the controller's object is expected to carry. Unity's
		// GetComponent returns null if it has none.
		return c.GetComponent<HighlightableObject>();
	}

	/// <summary>
	/// tab turns the constant highlight on at intensity 0.2. Each q then flips it: the first to off
	/// at intensity 0, the next to intensity 1. tab and z in the same frame leave it off.
	/// </summary>
	[Fact]
	public void KeysToggleTheConstantHighlight()
	{
		HighlightableObject ho = Glow(Make<HighlightingController>());
		Player.Press("tab");
		Player.Frame(0.02f);
		Assert.True(ho.constantly);
		Assert.Equal(0.2f, ho.constantIntensity, 3);
		Player.Press("q");
		Player.Frame(0.02f);
		Assert.False(ho.constantly);
		Assert.Equal(0, ho.constantIntensity);
		Player.Press("q");
		Player.Frame(0.02f);
		Assert.Equal(1, ho.constantIntensity);
		Player.Press("tab");
		Player.Press("z");
		Player.Frame(0.02f);
		Assert.False(ho.constantly);
	}

	/// <summary>
	/// Flashing is still off at 2.4 s and on by 2.7 s, with a cyan end color and frequency 2.
	/// </summary>
	[Fact]
	public void FlashingStartsAfterItsDelay()
	{
		FlashingController flashing = Make<FlashingController>();
		Run(2.4f);
		Assert.False(Glow(flashing).flashing);
		Run(0.3f);
		Assert.True(Glow(flashing).flashing);
		Assert.Equal(Color.cyan, Glow(flashing).flashingEndColor);
		Assert.Equal(2, Glow(flashing).flashingFrequency);
	}

	[Fact]
	public void OccluderButtonTogglesOccluderMode()
	{
		HighlightableObject ho = Glow(Make<OccluderController>());
		Player.Frame(0.1f);
		// Player.Labels holds the label texts drawn in the frame. A click at width − 210, 40 hits
		// no button, while the one at width − 150, 60 turns occluder on. The next frame with no
		// click leaves it on.
		Assert.Equal(new[] { "Occluder (moving wall) controls:", "Toggle Occluder" }, Player.Labels);
		Player.Click(Screen.width - 210, 40);
		Player.Frame(0.1f);
		Assert.False(ho.occluder);
		Player.Click(Screen.width - 150, 60);
		Player.Frame(0.1f);
		Assert.True(ho.occluder);
		Player.Frame(0.1f);
		Assert.True(ho.occluder);
	}

	[Fact]
	public void SpectrumCyclesThroughTheHues()
	{
		SpectrumController spectrum = Make<SpectrumController>();
		// At speed 255 a second, each hue step is one full 0–255 channel ramp per second. The
		// color is red at the start, yellow (1,1,0) after 1 s as green rises, and green after 2 s
		// as red falls.
		spectrum.speed = 255;
		Player.Frame(0.1f);
		Assert.Equal(Color.red, Glow(spectrum).constantColor);
		Assert.Equal(1, Glow(spectrum).constantIntensity);
		Run(1);
		Assert.Equal(new Color(1, 1, 0, 1), Glow(spectrum).constantColor);
		Run(1);
		Assert.Equal(Color.green, Glow(spectrum).constantColor);
	}

	[Fact]
	public void StaticOccluderOccludesFromAwake()
	{
		// Checked straight after Make with no frame run, so occluder mode is set during Awake.
		Assert.True(Glow(Make<StaticOccluderController>()).occluder);
	}

	/// <summary>
	/// Builds a part with the given priority under parent; a null parent makes it a root.
	/// </summary>
	static U040_CompoundHighlight Part(string name, int priority, Transform parent)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		U040_CompoundHighlight part = go.AddComponent<U040_CompoundHighlight>();
		part.priority = priority;
		return part;
	}

	/// <summary>
	/// The root with StartOnPlay lights constantly in blue once the controller starts. Lighting a
	/// part turns off the one lit before. A part of lower priority than the lit one is refused, and
	/// one of equal priority takes over. A deactivated part no longer blocks a lower one.
	/// </summary>
	[Fact]
	public void CompoundLightsOnePartByPriority()
	{
		U040_CompoundHighlight root = Part("Machine", 1, null);
		root.StartOnPlay = true;
		U040_CompoundHighlight low = Part("Low", 1, root.transform), high = Part("High", 2, root.transform), tie = Part("Tie", 2, root.transform);
		// The grandchild at priority 3 is never switched on.
		Part("Grandchild", 3, low.transform);
		// flashingFrequency 2 makes high flash when lit, while low and root light constantly.
		high.flashingFrequency = 2;
		root.gameObject.AddComponent<U040_HighLightingController>();
		Player.Frame(0.1f);
		Assert.True(root.isOn && Glow(root).constantly);
		Assert.Equal(Color.blue, Glow(root).constantColor);
		low.doHighlight(true);
		Assert.True(low.isOn);
		Assert.False(root.isOn || Glow(root).constantly);
		high.doHighlight(true);
		Assert.True(high.isOn && Glow(high).flashing);
		low.doHighlight(true);
		Assert.False(low.isOn);
		tie.doHighlight(true);
		Assert.True(tie.isOn);
		Assert.False(high.isOn || Glow(high).flashing);
		tie.gameObject.SetActive(false);
		low.doHighlight(true);
		Assert.True(low.isOn);
		Assert.False(tie.isOn);
		low.doHighlight(false);
		Assert.False(low.isOn || Glow(low).constantly);
	}

	[Fact]
	public void CompoundRefusesUnregisteredPartsUntilAddedOnce()
	{
		U040_HighLightingController controller = new GameObject("Machine").AddComponent<U040_HighLightingController>();
		U040_CompoundHighlight late = Part("Late", 1, null);
		// Console.Out is swapped for a StringWriter to capture the controller's messages. It is
		// restored before the asserts.
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		// Switching before registration logs the not-registered error, and the second add logs
		// that the part was already added. After those calls the part lights.
		controller.switchHighLight(late, true);
		controller.addHighLightAtRuntime(late);
		controller.addHighLightAtRuntime(late);
		late.doHighlight(true);
		Console.SetOut(console);
		Assert.Contains("ERROR: the passed highlight [Late] was not registered?", log.ToString());
		Assert.Contains("it was allready added [Late]", log.ToString());
		Assert.True(late.isOn);
	}

	/// <summary>
	/// setOcclusion sets the part's occluder flag to the value passed, both ways.
	/// </summary>
	[Fact]
	public void SetOcclusionSwitchesThePartsOccluderMode()
	{
		U040_CompoundHighlight part = Part("Wall", 1, null);
		Assert.False(Glow(part).occluder);
		part.setOcclusion(true);
		Assert.True(Glow(part).occluder);
		part.setOcclusion(false);
		Assert.False(Glow(part).occluder);
	}
}
