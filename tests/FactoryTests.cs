// Tests of the factory training and the scripts its steps drive.
using UnityEngine;
using Xunit;
using static Scene;

/// <summary>
/// xUnit builds a new instance for every test, so the constructor below runs before each one.
/// </summary>
public class FactoryTests
{
	public FactoryTests()
	{
		// Reset comes before Levels, so the eight-level build list from Scene.Levels is added to
		// freshly reset state. In that list index 3 is Loadscene.
		Player.Reset();
		Levels();
	}

	static playergun Gun()
	{
		// Make fills the unassigned playerCam field with a new object but adds no Camera to it, so
		// the helper adds one there.
		playergun gun = Make<playergun>("Dive_Camera");
		gun.playerCam.AddComponent<Camera>();
		return gun;
	}

	/// <summary>
	/// Walks the whole training in order. Each dwell sends one OnCollisionEnter and then runs 2.1
	/// s, which is 21 frames of 0.1 s. The asserts after each dwell check which colliders and
	/// advisers that step hides and shows.
	/// </summary>
	[Fact]
	public void TrainingStepsRunInOrder()
	{
		Lookatscript look = Make<Lookatscript>();
		Machinescript machine = Make<Machinescript>("Factory_Machine_2");
		playergun gun = Gun();
		Vial vial = Make<Vial>("pickup");
		Rotatescript plate = Make<Rotatescript>("Draaibaar_flesjes_houder");
		Playerscript player = Make<Playerscript>("First Person Controller");
		// Make named this object after its field, StartLevelcollider. The rename gives it the
		// capitalised name that the first dwell relies on.
		look.StartLevelcollider.name = "StartLevelCollider";
		System.Action<GameObject> dwell = g => { Touch(look, "OnCollisionEnter", g); Run(2.1f); };
		// One frame before the checks lets the scripts set their starting visibility.
		Player.Frame(0.1f);
		Assert.False(look.OpenDoorcollider.activeSelf);
		Assert.False(look.HoldVial.activeSelf);
		Assert.True(look.Adviser1.activeSelf);

		dwell(look.StartLevelcollider);
		Assert.True(look.OpenDoorcollider.activeSelf && look.Point1.activeSelf && look.Adviser2.activeSelf);
		Assert.False(look.StartLevelcollider.activeSelf || look.Adviser1.activeSelf);
		Assert.Equal(1, player.wichtarget);
		// A fresh object named Opendoor drives this step, not the OpenDoorcollider field.
		// Obj("placevial") and Obj("CloseDoor") work the same way later.
		dwell(Obj("Opendoor"));
		Assert.True(machine.openingdoors);
		Assert.True(look.HoldVial.activeSelf && look.Adviser4.activeSelf);
		Assert.False(look.OpenDoorcollider.activeSelf || look.Adviser2.activeSelf);
		dwell(look.HoldVial);
		Assert.True(gun.pickupbool && look.Placevialcollider.activeSelf);
		Assert.False(look.HoldVial.activeSelf);
		dwell(Obj("placevial"));
		Assert.False(gun.pickupbool || look.Placevialcollider.activeSelf || look.Adviser4.activeSelf);
		Assert.True(vial.rigidbody.isKinematic && look.CloseDoorcollider.activeSelf && look.Adviser3.activeSelf);
		Assert.Equal(vial.snapposition.transform, vial.transform.parent);

		// Cleared here so the check after the close step shows that closing set openingdoors
		// again.
		machine.openingdoors = false;
		GameObject door = Obj("CloseDoor");
		// Closing reacts to OnCollisionStay rather than a single enter. The stay is therefore
		// resent on each of 21 frames of 0.1 s, the same 2.1 s that a dwell takes.
		for (int i = 0; i < 21; i++)
		{
			Touch(look, "OnCollisionStay", door);
			Player.Frame(0.1f);
		}
		Assert.True(machine.openingdoors && look.StartRotation.activeSelf);
		Assert.False(look.CloseDoorcollider.activeSelf);
		Assert.Equal(3, player.wichtarget);
		dwell(look.StartRotation);
		Assert.True(plate.rotateplate && look.Adviser5.activeSelf);
		Assert.False(look.StartRotation.activeSelf || look.Adviser3.activeSelf);
		// A dwell on Point1 sets wichtarget to 2, and a dwell on Point2 sets it to 1.
		dwell(look.Point1);
		Assert.Equal(2, player.wichtarget);
		dwell(look.Point2);
		Assert.Equal(1, player.wichtarget);

		// Leaving startmainmenu after 1.5 s cancels the countdown: a second later Timertime is
		// back at 2 and nothing has loaded. Only the full dwell after it loads Level0.
		Touch(look, "OnCollisionEnter", Obj("startmainmenu"));
		Run(1.5f);
		Touch(look, "OnCollisionExit", Obj("startmainmenu"));
		Run(1);
		Assert.Equal(2, look.Timertime);
		Assert.Equal("", Application.loadedLevelName);
		dwell(Obj("startmainmenu"));
		Assert.Equal("Level0", Application.loadedLevelName);
	}

	/// <summary>
	/// The doors turn 1.2 degrees a frame. "b" plus Run(5) is 51 frames, so left y = 51 × 1.2 =
	/// 61.2 and right y = 360 − 61.2 = 298.8, a mirror image. After 3 more seconds they stop past
	/// 91 degrees with doorsfullyopenend set.
	/// </summary>
	[Fact]
	public void DoorsOpenPastNinetyOneDegreesThenClose()
	{
		Machinescript machine = Make<Machinescript>("Factory_Machine_2");
		machine.Deurlinks.transform.eulerAngles = new Vector3(270, 0, 0);
		machine.Deurrechts.transform.eulerAngles = new Vector3(270, 0, 0);
		Key("b");
		Run(5);
		Assert.True(machine.openingdoors);
		Assert.Equal(61.2f, machine.Deurlinks.transform.eulerAngles.y, 1);
		Assert.Equal(298.8f, machine.Deurrechts.transform.eulerAngles.y, 1);
		Run(3);
		Assert.True(machine.doorsfullyopenend);
		Assert.False(machine.openingdoors);
		float open = machine.Deurlinks.transform.eulerAngles.y;
		Assert.True(open > 91);
		// joystickbutton1 plus Run(1) is 11 frames, so the left door turns back 11 × 1.2 = 13.2
		// degrees.
		Key("joystickbutton1");
		Run(1);
		Assert.Equal(open - 13.2f, machine.Deurlinks.transform.eulerAngles.y, 1);
		// With the player moved to (0,0,6), "b" still sets openingdoors. After 7 s both flags are
		// clear and the left door is back near zero. The check reads 358 to 360 because
		// eulerAngles maps an angle just below zero into that range.
		machine.Player.transform.position = new Vector3(0, 0, 6);
		Key("b");
		Assert.True(machine.openingdoors);
		Run(7);
		Assert.False(machine.doorsfullyopenend || machine.openingdoors);
		Assert.InRange(machine.Deurlinks.transform.eulerAngles.y, 358, 360);
	}

	/// <summary>
	/// The blink alternates white and red: white at 0.6 s, red at 0.8 s and white again at 1.5 s.
	/// </summary>
	[Fact]
	public void VialBlinksAndSnapsToItsPlace()
	{
		Vial vial = Make<Vial>("pickup");
		vial.snapposition.transform.position = new Vector3(1, 1, 1);
		Run(0.6f);
		Assert.Equal(Color.white, vial.colorchange.renderer.material.color);
		Run(0.2f);
		Assert.Equal(Color.red, vial.colorchange.renderer.material.color);
		Run(0.7f);
		Assert.Equal(Color.white, vial.colorchange.renderer.material.color);
		// A collision with an object tagged snapposition leaves the vial unparented. A collision
		// with an object named Table moves it to the snapposition at (1,1,1) and makes it
		// kinematic without gravity. Only SnaptoPosition parents it there.
		GameObject tagged = Obj("Holder");
		tagged.tag = "snapposition";
		Touch(vial, "OnCollisionEnter", tagged);
		Assert.Null(vial.transform.parent);
		Touch(vial, "OnCollisionEnter", Obj("Table"));
		Assert.Equal(new Vector3(1, 1, 1), vial.transform.position);
		Assert.True(vial.rigidbody.isKinematic);
		Assert.False(vial.rigidbody.useGravity);
		// The blink keeps running after the snap move.
		Run(0.6f);
		Assert.Equal(Color.red, vial.colorchange.renderer.material.color);
		vial.SnaptoPosition();
		Run(1.5f);
		Assert.Equal(Color.white, vial.colorchange.renderer.material.color);
		Assert.Equal(vial.snapposition.transform, vial.transform.parent);
	}

	/// <summary>
	/// Only the vial, visible and placed at z 3, is taken: it loses gravity and gets velocity
	/// (0,0,-20), toward the camera object at the origin. The hidden object and the one left at the
	/// origin keep their gravity.
	/// </summary>
	[Fact]
	public void GunTakesAVisibleObjectAndPullsItBeforeTheCamera()
	{
		playergun gun = Gun();
		GameObject hidden = Obj("Hidden");
		hidden.renderer.enabled = false;
		GameObject vial = Obj("Vial");
		vial.transform.position = new Vector3(0, 0, 3);
		gun.pickableObjects.Add(hidden);
		gun.pickableObjects.Add(vial);
		GameObject other = Obj("Other");
		gun.pickableObjects.Add(other);
		gun.pickupbool = true;
		Run(0.2f);
		Assert.False(vial.rigidbody.useGravity);
		Assert.True(hidden.rigidbody.useGravity && other.rigidbody.useGravity);
		Assert.Equal(new Vector3(0, 0, -20), vial.rigidbody.velocity);
		// With pickupbool cleared, the keys take over: a press of e drops the vial, holding
		// joystickbutton0 takes it, and releasing that button drops it again.
		gun.pickupbool = false;
		Key("e");
		Player.Frame(0.1f);
		Assert.True(vial.rigidbody.useGravity);
		Player.Press("joystickbutton0");
		Player.Frame(0.1f);
		Assert.False(vial.rigidbody.useGravity);
		Player.Release("joystickbutton0");
		Player.Frame(0.1f);
		Assert.True(vial.rigidbody.useGravity);
		// With pick moved to (0,0,2) while e is held, releasing e leaves gravity on, and the next
		// press of e does not take the vial again.
		Player.Press("e");
		Player.Frame(0.1f);
		gun.pick.transform.position = new Vector3(0, 0, 2);
		Player.Release("e");
		Player.Frame(0.1f);
		Assert.True(vial.rigidbody.useGravity);
		Player.Press("e");
		Player.Frame(0.1f);
		Assert.True(vial.rigidbody.useGravity);
	}

	/// <summary>
	/// A rotation of 10 with 0.1 s frames turns the plate 1 degree a frame. "n" plus Run(1) is 11
	/// frames, so z reaches 11. The second "n" stops it without a further turn, and once the player
	/// is at x 5 a press no longer starts it.
	/// </summary>
	[Fact]
	public void PlateRotationTogglesNearThePlayer()
	{
		Rotatescript plate = Make<Rotatescript>("Draaibaar_flesjes_houder");
		plate.rotation = 10;
		Key("n");
		Run(1);
		Assert.Equal(11, plate.transform.eulerAngles.z, 2);
		Key("n");
		Run(1);
		Assert.Equal(11, plate.transform.eulerAngles.z, 2);
		plate.Player.transform.position = new Vector3(5, 0, 0);
		Key("n");
		Assert.False(plate.rotateplate);
	}

	/// <summary>
	/// Each row makes only one of speed and speedforHazzard nonzero. Levels 2 and 5 expect speed to
	/// move the player, and level 4 expects speedforHazzard.
	/// </summary>
	[Theory]
	[InlineData(2, 1, 0)]
	[InlineData(5, 1, 0)]
	[InlineData(4, 0, 1)]
	public void PlayerWalksToThePickedWaypoint(int level, float speed, float hazardSpeed)
	{
		// The frame after LoadLevel lets the load take effect before the script and its objects
		// are made.
		Application.LoadLevel(level);
		Player.Frame(0.1f);
		Playerscript player = Make<Playerscript>("First Person Controller");
		player.speed = speed;
		player.speedforHazzard = hazardSpeed;
		player.waypoint2.position = new Vector3(0, 0, 2);
		player.waypoint4.position = new Vector3(0, 0, -2);
		player.wichtarget = 2;
		// At 1 unit a second from the origin, 10 frames put the player at z 1 on the way to
		// waypoint2 at z 2. Waypoint1 stays at the origin, so after the walk back there,
		// wichtarget 9 heads for waypoint4 at z −2 and a second later the player is at z −1.
		Run(1);
		Assert.Equal(new Vector3(0, 0, 1), player.transform.position);
		Assert.False(player.point1.activeSelf);
		Run(1.1f);
		Assert.True(player.point2.activeSelf);
		player.wichtarget = 1;
		Player.Frame(0.1f);
		Assert.False(player.point2.activeSelf);
		Run(2);
		Assert.True(player.point1.activeSelf);
		player.wichtarget = 9;
		Run(1);
		Assert.Equal(new Vector3(0, 0, -1), player.transform.position);
	}
}
