// Tests of the hazard scenario, the tutorial, the HUD and the sight walker.
using UnityEngine;
using Xunit;
using static Scene;

public class HazardTests
{
	public HazardTests()
	{
		Player.Reset();
		Levels();
	}

	[Fact]
	public void HazardStepsRunInOrder()
	{
		// Make fills only GameObject and Transform fields, so both Animator fields are set by
		// hand, each on an object of its own.
		LookatColliderHazzard look = Make<LookatColliderHazzard>();
		look.animator = Obj("Machine").AddComponent<Animator>();
		look.Falling = Obj("Falling").AddComponent<Animator>();
		look.Waitaudioplay = 2;
		Playerscript player = Make<Playerscript>("First Person Controller");
		FlashingLight flashing = Make<FlashingLight>("Lookat");
		flashing.Cancelflashing = 7;
		GameObject lift = Obj("Hazard[LIFT]_(incl_ALLES)");
		// Each dwell is one OnCollisionEnter followed by 21 frames of 0.1 s.
		System.Action<GameObject> dwell = g => { Touch(look, "OnCollisionEnter", g); Run(2.1f); };
		Player.Frame(0.1f);
		Assert.False(look.Gaswolk.activeSelf || look.WalktoFence.activeSelf || look.PushButton.activeSelf);

		// The walk goes table, fence, button, push. Each dwell hides its own collider, shows the
		// next one and sets wichtarget to 7, 8 and 9 in turn.
		dwell(look.WalktoTable);
		Assert.False(look.WalktoTable.activeSelf);
		Assert.True(look.WalktoFence.activeSelf);
		Assert.Equal(7, player.wichtarget);
		dwell(look.WalktoFence);
		Assert.False(look.WalktoFence.activeSelf);
		Assert.True(look.WalktoButton.activeSelf);
		Assert.Equal(8, player.wichtarget);
		dwell(look.WalktoButton);
		Assert.False(look.WalktoButton.activeSelf);
		Assert.True(look.PushButton.activeSelf && look.PushDeathButton.activeSelf);
		Assert.Equal(9, player.wichtarget);
		dwell(look.PushButton);
		Assert.False(look.PushButton.activeSelf);
		// Pushing starts the gas cloud, the flashing and the audio at once, but the animator's
		// Start bool is set only a second later.
		Assert.True(look.Gaswolk.activeSelf && flashing.Canactivated && look.audio.isPlaying);
		Assert.False(look.animator.GetBool("Start"));
		Run(1);
		Assert.True(look.animator.GetBool("Start"));

		// Cleared so the check below shows that the death button sets Canactivated again.
		flashing.Canactivated = false;
		dwell(Obj("PushDeathbutton"));
		Assert.False(look.PushDeathButton.activeSelf || look.audio.isPlaying);
		Assert.True(flashing.Canactivated);
		// After the death button, the Falling animator's vallen bool is set within a second, and
		// the lift's audio starts within the next second.
		Run(1);
		Assert.True(look.Falling.GetBool("vallen"));
		Assert.False(lift.audio.isPlaying);
		Run(1);
		Assert.True(lift.audio.isPlaying);
		// Leaving startmainmenu after a second and then waiting 2 s loads nothing. Only the full
		// dwell after that loads Level0.
		Touch(look, "OnCollisionEnter", Obj("startmainmenu"));
		Run(1);
		Touch(look, "OnCollisionExit", Obj("startmainmenu"));
		Run(2);
		Assert.Equal("", Application.loadedLevelName);
		dwell(Obj("startmainmenu"));
		Assert.Equal("Level0", Application.loadedLevelName);
	}

	/// <summary>
	/// With Howmuchtime 0.45, the lights are on at the 0.5 s check, off at 1.0 s and on at 1.5 s.
	/// By 2.1 s, past the Cancelflashing value of 1.95, the flashing, the audio and the lights have
	/// stopped and Cancelflashing is back at 7.
	/// </summary>
	[Fact]
	public void LightsFlashUntilCancelled()
	{
		FlashingLight flashing = Make<FlashingLight>("Lookat");
		flashing.Howmuchtime = 0.45f;
		flashing.Cancelflashing = 1.95f;
		flashing.audio.Play();
		// The frame runs before Canactivated is set, so the script starts first and the timing
		// below counts from the set.
		Player.Frame(0.1f);
		flashing.Canactivated = true;
		Run(0.5f);
		Assert.True(flashing.flaslights.activeSelf && flashing.flaslights1.activeSelf);
		Run(0.5f);
		Assert.False(flashing.flaslights.activeSelf || flashing.flaslights1.activeSelf);
		Run(0.5f);
		Assert.True(flashing.flaslights.activeSelf);
		Run(0.6f);
		Assert.False(flashing.Canactivated || flashing.audio.isPlaying || flashing.flaslights.activeSelf);
		Assert.Equal(7, flashing.Cancelflashing);
	}

	/// <summary>
	/// Assert.False(killer) relies on a destroyed UnityEngine.Object converting to false. It checks
	/// that the component is gone once Killtimer has run out, with Lookat shown.
	/// </summary>
	[Fact]
	public void KillovertimeShowsLookatLaterAndGoes()
	{
		Killovertime killer = Make<Killovertime>();
		killer.Killtimer = 1;
		Player.Frame(0.1f);
		Assert.False(killer.Lookat.activeSelf || killer.paricles.activeSelf);
		Run(1);
		Assert.True(killer.Lookat.activeSelf);
		Assert.False(killer);
	}

	[Fact]
	public void TutorialRunsThroughItsFourParts()
	{
		Instructioncontroller tutorial = Make<Instructioncontroller>();
		tutorial.snapPos.transform.position = new Vector3(1, 0, 0);
		tutorial.snapPos1.transform.position = new Vector3(2, 0, 0);
		// Both cubes carry the CUBEKIL tag. The first hit marks one red, turns off its collider
		// and plays the audio. Only the second hit removes both cubes and moves on to GUI2.
		GameObject[] cubes = { Obj("Cube"), Obj("Cube") };
		foreach (GameObject cube in cubes)
			cube.tag = "CUBEKIL";
		Player.Frame(0.1f);
		Assert.True(tutorial.GUI1.activeSelf);
		Touch(tutorial, "OnCollisionEnter", cubes[0]);
		Assert.Equal(Color.red, cubes[0].renderer.material.color);
		Assert.False(cubes[0].collider.enabled);
		Assert.True(tutorial.audio.isPlaying);
		Player.Frame(0.1f);
		Assert.True(cubes[1]);
		Touch(tutorial, "OnCollisionEnter", cubes[1]);
		Player.Frame(0.1f);
		Assert.False(cubes[0] || cubes[1] || tutorial.GUI1.activeSelf);
		Assert.True(tutorial.GUI2.activeSelf && tutorial.Dube2.activeSelf);

		// Touching Mainscreen shows Bube at snapPos. 1.5 s later Dube2 is destroyed and GUI3 and
		// Vube are shown.
		Touch(tutorial, "OnCollisionEnter", Obj("Mainscreen"));
		Player.Frame(0.1f);
		Assert.True(tutorial.Bube.activeSelf);
		Assert.Equal(new Vector3(1, 0, 0), tutorial.Bube.transform.position);
		Run(1.5f);
		Assert.False(tutorial.Dube2 || tutorial.GUI2.activeSelf);
		Assert.True(tutorial.GUI3.activeSelf && tutorial.Vube.activeSelf);

		// Touching Vube moves Bube to snapPos1 and shows GUI4. Vube is destroyed between 0.9 and
		// 1.1 s later, and Level0 loads within 2 s after that.
		Touch(tutorial, "OnCollisionEnter", tutorial.Vube);
		Player.Frame(0.1f);
		Assert.True(tutorial.GUI4.activeSelf);
		Assert.Equal(new Vector3(2, 0, 0), tutorial.Bube.transform.position);
		Run(0.9f);
		Assert.True(tutorial.Vube);
		Run(0.2f);
		Assert.False(tutorial.Vube);
		Assert.Equal("", Application.loadedLevelName);
		Run(2);
		Assert.Equal("Level0", Application.loadedLevelName);
	}

	/// <summary>
	/// Make adds no GUIText, so one is added by hand. The expected "3.0" is built with
	/// ToString("f1") so it matches the current culture's decimal separator.
	/// </summary>
	[Fact]
	public void HudCountsDownAtTheDeskAndSurvivesLoads()
	{
		OptionHUD hud = Make<OptionHUD>();
		hud.Guitext.AddComponent<GUIText>();
		Player.Frame(0.1f);
		Touch(hud, "OnCollisionEnter", Obj("Desk"));
		Run(1);
		Assert.Equal(3f.ToString("f1"), hud.Guitext.guiText.text);
		// After OnTriggerExit and a level load, the HUD object still exists and its text is a
		// single space. An enter and an exit in the same frame leave it that way.
		Touch(hud, "OnTriggerExit", Obj("Desk"));
		Application.LoadLevel(1);
		Player.Frame(0.1f);
		Assert.True(hud);
		Assert.Equal(" ", hud.Guitext.guiText.text);
		Touch(hud, "OnCollisionEnter", Obj("Desk"));
		Touch(hud, "OnCollisionExit", Obj("Desk"));
		Player.Frame(0.1f);
		Assert.Equal(" ", hud.Guitext.guiText.text);
	}

	[Fact]
	public void SightWalksAfterASecondOnTargetAndStopsAfterTheNext()
	{
		SightRaycasting sight = Make<SightRaycasting>("Camera");
		sight.textTimer = new GameObject("Timer").AddComponent<TextMesh>();
		sight.textWalking = new GameObject("Walking").AddComponent<TextMesh>();
		// The hit mask 1 << 8 selects only layer 8, so the wall at z 8 is ignored and the timer
		// stays at "0" until the wall is put on that layer.
		sight.hitTestLayer.value = 1 << 8;
		GameObject walkHit = Obj("walkHit");
		GameObject wall = Obj("Wall");
		wall.transform.position = new Vector3(0.3f, 0, 8);
		// The first frame sets the screen to rotate only to landscape left and sets sleepTimeout
		// to −1, Unity's SleepTimeout.NeverSleep.
		Player.Frame(0.1f);
		Assert.False(Screen.autorotateToPortrait || Screen.autorotateToLandscapeRight);
		Assert.True(Screen.autorotateToLandscapeLeft);
		Assert.Equal(-1, Screen.sleepTimeout);
		Run(2);
		Assert.Equal("0", sight.textTimer.text);
		wall.layer = 8;
		// With the wall on layer 8, walkHit turns green after a second and red 0.1 s later. After
		// another second walking is on and the sight object has moved to z 3. 0.2 s on, walking is
		// off and walkHit sits at the sight's new z.
		Run(1);
		Assert.Equal(Color.green, walkHit.renderer.material.color);
		Run(0.1f);
		Assert.Equal(Color.red, walkHit.renderer.material.color);
		Run(1);
		Assert.Equal("Walking = True", sight.textWalking.text);
		Assert.Equal(3, sight.transform.position.z, 1);
		Run(0.1f);
		Assert.Equal(Color.green, walkHit.renderer.material.color);
		Run(0.1f);
		Assert.Equal("Walking = False", sight.textWalking.text);
		Assert.Equal(new Vector3(0, 0, sight.transform.position.z), walkHit.transform.position);
	}
}
