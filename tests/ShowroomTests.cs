// Tests of the car showroom, its configurator and the showroom helpers.
using System.Reflection;
using UnityEngine;
using Xunit;
using static Scene;

public class ShowroomTests
{
	/// <summary>
	/// xUnit builds a new instance for every test, so this constructor runs before each one and no
	/// test sees player or level state left by another.
	/// </summary>
	public ShowroomTests()
	{
		Player.Reset();
		Levels();
	}

	[Fact]
	public void WalkingColliderTogglesWalking()
	{
		// The walking collider starts red. Entering it turns it green and sets the walking body's
		// velocity. A second entry turns it red again and stops the body. With a yaw of 90 degrees
		// the transform's forward is +x, so WalkSpeed 2 gives a velocity of (2, 0, 0).
		ShowroomCollider s = Make<ShowroomCollider>();
		s.WalkSpeed = 2;
		s.transform.eulerAngles = new Vector3(0, 90, 0);
		GameObject walk = Obj("WalkingCollider");
		Player.Frame(0.1f);
		Assert.Equal(Color.red, walk.renderer.material.color);
		Touch(s, "OnTriggerEnter", walk);
		Player.Frame(0.1f);
		Assert.Equal(Color.green, walk.renderer.material.color);
		Assert.Equal(new Vector3(2, 0, 0), s.WalkingBody.rigidbody.velocity);
		Touch(s, "OnTriggerEnter", walk);
		Player.Frame(0.1f);
		Assert.Equal(Color.red, walk.renderer.material.color);
		Assert.Equal(Vector3.zero, s.WalkingBody.rigidbody.velocity);
	}

	/// <summary>
	/// Each case names a colour box, the body that box recolours, and the colour code that body
	/// should end up with.
	/// </summary>
	[Theory]
	[InlineData("colorbox", "Body", 1)]
	[InlineData("colorbox1", "Body", 2)]
	[InlineData("colorbox2", "Body1", 2)]
	[InlineData("colorbox3", "Body1", 3)]
	public void DwellOnAColourBoxSetsTheCarColour(string box, string body, float code)
	{
		ShowroomCollider s = Make<ShowroomCollider>();
		s.Standardsizeloading = 0.5f;
		s.shrinksize = 0.01f;
		Obj("WalkingCollider");
		Make<ColorSet>("Body");
		Make<ColorSet>("Body1");
		ColorSet target = GameObject.Find(body).GetComponent<ColorSet>();
		Player.Frame(0.1f);
		Touch(s, "OnTriggerStay", Obj(box));
		// The colour is still 0 after 1.9 s but set after 2.1 s, so the dwell time must fall
		// between the two.
		Run(1.9f);
		Assert.Equal(0, target.Wichcolor);
		// The expected width is 19 shrinks of 0.01 over 1.9 s, so 0.5 becomes 0.31.
		Assert.Equal(0.5f - 19 * 0.01f, s.Loading.transform.localScale.x, 4);
		Run(0.2f);
		Assert.Equal(code, target.Wichcolor);
	}

	[Fact]
	public void LeavingCancelsAndBacktomainLoadsTheMenu()
	{
		ShowroomCollider s = Make<ShowroomCollider>();
		Obj("WalkingCollider");
		ColorSet body = Make<ColorSet>("Body");
		Touch(s, "OnTriggerStay", Obj("colorbox"));
		Run(1.5f);
		// Leaving the box after 1.5 s must keep the colour unchanged and put Timertime back to 2.
		Touch(s, "OnTriggerExit", Obj("colorbox"));
		Run(1);
		Assert.Equal(0, body.Wichcolor);
		Assert.Equal(2, s.Timertime);
		Touch(s, "OnTriggerEnter", Obj("Backtomain"));
		Run(2.1f);
		Assert.Equal("Level0", Application.loadedLevelName);
	}

	[Fact]
	public void ConfiguratorShowsMenusAndColoursTheCar()
	{
		// Unlike the first collider, 0.6 s of dwell is enough for this one to act on a box.
		ShowroomColliderv2 s = Make<ShowroomColliderv2>();
		GameObject walk = Obj("WalkingCollider");
		s.targetMid.position = new Vector3(0, 0, 5);
		s.targetLeft.position = new Vector3(-1, 0, 5);
		s.targetRight.position = new Vector3(1, 0, 5);
		// The dwell helper stays in the trigger for 0.6 s and then leaves it, so each step acts
		// once.
		System.Action<GameObject> dwell = g => { Touch(s, "OnTriggerStay", g); Run(0.6f); Touch(s, "OnTriggerExit", g); };
		// Dwelling on Config shows the menu plane and hides the Config collider.
		dwell(Obj("Config"));
		Assert.True(s.plane.activeSelf);
		Assert.False(s.ConfigCollider.activeSelf);
		// Black2 moves the White2, Blue2 and Green2 boxes to the mid, left and right targets over
		// the following 2 s. It enables White2's collider and disables White's.
		dwell(Obj("Black2"));
		Run(2);
		Assert.Equal(s.targetMid.position, s.White2.transform.position);
		Assert.Equal(s.targetLeft.position, s.Blue2.transform.position);
		Assert.Equal(s.targetRight.position, s.Green2.transform.position);
		Assert.True(s.White2.collider.enabled);
		Assert.False(s.White.collider.enabled);
		dwell(s.Blue3);
		Assert.Equal(Color.blue, s.BODY.renderer.material.color);
		dwell(s.Green2);
		Assert.Equal(Color.green, s.VELGEN4.renderer.material.color);
		// Back returns the boxes to the origin, disables their colliders and restores the Config
		// collider.
		dwell(Obj("Back"));
		Run(2);
		Assert.Equal(Vector3.zero, s.White2.transform.position);
		Assert.False(s.White2.collider.enabled);
		Assert.False(s.plane.activeSelf);
		Assert.True(s.ConfigCollider.activeSelf);
		Touch(s, "OnTriggerEnter", walk);
		Player.Frame(0.1f);
		Assert.Equal(Color.green, walk.renderer.material.color);
		Touch(s, "OnTriggerEnter", Obj("Backtomain"));
		// Here the menu must not load at 0.9 s but must load by 1.1 s.
		Run(0.9f);
		Assert.Equal("", Application.loadedLevelName);
		Run(0.2f);
		Assert.Equal("Level0", Application.loadedLevelName);
	}

	[Fact]
	public void ColourCodeAdvancesNearThePlayerAndWraps()
	{
		ColorSet c = Make<ColorSet>("Body");
		// Codes 1 to 4 show red, white, blue and green. Each press of b or joystick button 0
		// advances one code, and the press after 4 wraps back to 1.
		c.Wichcolor = 1;
		Player.Frame(0.1f);
		Assert.Equal(Color.red, c.renderer.material.color);
		Key("b");
		Player.Frame(0.1f);
		Assert.Equal(Color.white, c.renderer.material.color);
		Key("joystickbutton0");
		Player.Frame(0.1f);
		Assert.Equal(Color.blue, c.renderer.material.color);
		Key("b");
		Player.Frame(0.1f);
		Assert.Equal(Color.green, c.renderer.material.color);
		Key("b");
		Run(0.2f);
		Assert.Equal(1, c.Wichcolor);
		Assert.Equal(Color.red, c.renderer.material.color);
		// At (0, 0, 6) the player is too far away, so the press must leave the code unchanged.
		c.Player.transform.position = new Vector3(0, 0, 6);
		Key("b");
		Assert.Equal(1, c.Wichcolor);
	}

	[Fact]
	public void LightsToggleNearThePlayerWithAHint()
	{
		// The lamps start on and the hint shows while the player is near. After the player moves
		// to (6, 0, 0), b has no effect and the hint is gone.
		Lichtscript l = Make<Lichtscript>("Lamps");
		Player.Frame(0.1f);
		Assert.True(l.lamp6.light.enabled);
		Assert.Contains("Press B to turn on/off the lights", Player.Labels);
		Key("b");
		Player.Frame(0.1f);
		Assert.False(l.lamp1.light.enabled);
		Assert.False(l.lamp6.light.enabled);
		l.Player.transform.position = new Vector3(6, 0, 0);
		Key("b");
		Player.Frame(0.1f);
		Assert.False(l.lamp1.light.enabled);
		Assert.Empty(Player.Labels);
	}

	[Fact]
	public void RotationHelpersSpinSetHoldAndClamp()
	{
		// otherrotate spins the plate about y, otherwise about z, at 30 degrees per second. One
		// second therefore gives 30 degrees.
		Rotateplate up = Make<Rotateplate>();
		up.otherrotate = true;
		up.rotation = 30;
		Rotateplate forward = Make<Rotateplate>();
		forward.rotation = 30;
		StartRotationscript start = Make<StartRotationscript>();
		start.xRot = 10;
		start.yRot = 20;
		start.zRot = 30;
		Resizescript size = Make<Resizescript>();
		size.SizeX = 2;
		size.SizeY = 3;
		size.SizeZ = 4;
		CapDiveRotation cap = Make<CapDiveRotation>();
		Run(1);
		Assert.Equal(new Vector3(0, 30, 0), up.transform.eulerAngles);
		Assert.Equal(new Vector3(0, 0, 30), forward.transform.eulerAngles);
		Assert.Equal(new Vector3(10, 20, 30), start.transform.eulerAngles);
		// Resizescript restores its size on the next frame, even after the scale is zeroed.
		size.transform.localScale = Vector3.zero;
		Player.Frame(0.1f);
		Assert.Equal(new Vector3(2, 3, 4), size.transform.localScale);
		// The cap is expected at 60 degrees of yaw after one second. When it is set to 330, it
		// must stay at 330.
		Assert.Equal(60, cap.transform.eulerAngles.y, 3);
		cap.transform.eulerAngles = new Vector3(0, 330, 0);
		Player.Frame(0.1f);
		Assert.Equal(330, cap.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void SmoothLookAtTurnsToTheTargetAndReturnViewFacesItDirectly()
	{
		SmoothLookAt look = Make<SmoothLookAt>("Camera");
		look.target.position = new Vector3(10, 0, 0);
		Player.Frame(0.1f);
		Assert.False(look.TargetRotationReached);
		Run(3);
		Assert.True(look.TargetRotationReached);
		Assert.Equal(new Vector3(1, 0, 0), look.transform.forward);
		// After ReturnView, the transform's back axis must point at the new target. The private
		// alpha field, read by reflection, must fall below 0.2 within a second.
		look.ReturnView();
		look.target.position = new Vector3(0, 0, 3);
		Run(1);
		Assert.Equal(new Vector3(0, 0, 1), look.transform.rotation * -Vector3.forward);
		float alpha = (float)typeof(SmoothLookAt).GetField("alpha", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(look);
		Assert.True(alpha < 0.2f);
	}
}
