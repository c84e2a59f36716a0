// Tests of the shoe configurator and the machine showroom.
using UnityEngine;
using Xunit;
using static Scene;

public class ShoeTests
{
	public ShoeTests()
	{
		Player.Reset();
		Levels();
	}

	static LookatShoescript Shoes()
	{
		LookatShoescript look = Make<LookatShoescript>();
		// Both timers are 2, so a dwell completes after 2 s and resets to 2 on exit. At speed 5, a
		// swatch 3 units away takes 3 / 5 = 0.6 s to arrive.
		look.Selectedtimer = look.SelectedtimerStandardtime = 2;
		look.speed = 5;
		look.Point1go3.position = new Vector3(3, 0, 0);
		look.Point2go3.position = new Vector3(0, 3, 0);
		Player.Frame(0.1f);
		return look;
	}

	[Fact]
	public void PointsOpenTheirSwatchesAndCloseTheOthers()
	{
		LookatShoescript look = Shoes();
		// A single OnTriggerStay keeps the count going on later frames. At 0.5 s Point1Menu3 is
		// still moving with its collider off; by 0.7 s it is at (3,0,0) with its collider on.
		Touch(look, "OnTriggerStay", Obj("Point1"));
		Run(0.5f);
		Assert.False(look.Point1Menu3.collider.enabled);
		Run(0.2f);
		Assert.Equal(new Vector3(3, 0, 0), look.Point1Menu3.position);
		Assert.True(look.Point1Menu3.collider.enabled);
		// Opening Point2 sends Point1Menu3 back to the origin with its collider off. CloseAll then
		// returns Point2Menu3 and clears all four flags.
		Touch(look, "OnTriggerStay", Obj("Point2"));
		Run(1);
		Assert.Equal(new Vector3(0, 3, 0), look.Point2Menu3.position);
		Assert.Equal(Vector3.zero, look.Point1Menu3.position);
		Assert.False(look.Point1Menu3.collider.enabled);
		Touch(look, "OnTriggerStay", Obj("CloseAll"));
		Run(1);
		Assert.Equal(Vector3.zero, look.Point2Menu3.position);
		Assert.False(look.point1Activate || look.point2Activate || look.point3Activate || look.point4Activate);
		// An exit after 1 s on Backtomainmenu resets Selectedtimer to 2 and loads nothing. A full
		// 2.1 s stay loads Level0.
		Touch(look, "OnTriggerStay", Obj("Backtomainmenu"));
		Run(1);
		Touch(look, "OnTriggerExit", Obj("Backtomainmenu"));
		Run(2);
		Assert.Equal(2, look.Selectedtimer);
		Assert.Equal("", Application.loadedLevelName);
		Touch(look, "OnTriggerStay", Obj("Backtomainmenu"));
		Run(2.1f);
		Assert.Equal("Level0", Application.loadedLevelName);
	}

	/// <summary>
	/// Each point colors every object named for its piece once the 2 s timer runs out, between 1.9
	/// and 2.1 s, and leaves shoechange9 white.
	/// </summary>
	[Theory]
	[InlineData("Point1-1", "shoechange1", 0.31f, 0, 0)]
	[InlineData("Point2-2", "Shoechange2", 0.04f, 0.07f, 0.2235f)]
	[InlineData("Point3-3", "shoechange3", 0.18f, 0.274f, 0.196f)]
	[InlineData("Point4-4", "shoechange4", 0.298f, 0.29f, 0.294f)]
	public void ADwellPaintsEveryPieceOfThatPart(string point, string piece, float r, float g, float b)
	{
		LookatShoescript look = Shoes();
		GameObject[] pieces = { Obj(piece), Obj(piece), Obj("shoechange9") };
		Touch(look, "OnTriggerStay", Obj(point));
		Run(1.9f);
		Assert.Equal(Color.white, pieces[0].renderer.material.color);
		Run(0.2f);
		Assert.Equal(new Color(r, g, b, 1), pieces[0].renderer.material.color);
		Assert.Equal(new Color(r, g, b, 1), pieces[1].renderer.material.color);
		Assert.Equal(Color.white, pieces[2].renderer.material.color);
	}

	/// <summary>
	/// The hidden renderers let the tests see them shown. mixer1 and tank1 are placed where a
	/// picked model ends up, and the logo's 0.13 scale is the size it returns to.
	/// </summary>
	static Tomsautoscript Showroom()
	{
		Tomsautoscript show = Make<Tomsautoscript>();
		show.Choosetimer = 2;
		foreach (GameObject hidden in new[] { show.MixerTekstBlok, show.TankTekstBlok, show.InstructieTekstBlok, show.pijl1, show.pijl4, show.logo })
			hidden.renderer.enabled = false;
		show.mixer1.transform.position = new Vector3(10, 0, 0);
		show.mixer2.transform.position = new Vector3(12, 0, 0);
		show.tank1.transform.position = new Vector3(20, 0, 0);
		show.LocatieInterface1.transform.position = new Vector3(0, 0, 5);
		show.LocatieInterface2.transform.position = new Vector3(2, 0, 5);
		show.MixerLocatieOff.transform.position = new Vector3(0, -10, 0);
		show.logo.transform.localScale = new Vector3(0.13f, 0.13f, 0.13f);
		Player.Frame(0.1f);
		return show;
	}

	/// <summary>
	/// Enter, 21 frames of 0.1 s, exit, then one frame for the exit to take effect.
	/// </summary>
	static void Dwell(Tomsautoscript show, string name)
	{
		Touch(show, "OnTriggerEnter", Obj(name));
		Run(2.1f);
		Touch(show, "OnTriggerExit", Obj(name));
		Player.Frame(0.1f);
	}

	[Fact]
	public void APairIsShownThenThePickedModelTweensHome()
	{
		Tomsautoscript show = Showroom();
		// While TriggerMixer counts down, the logo shows, spins and shrinks below 0.12. Afterwards
		// the mixers stand at the two interface spots, both trigger colliders are off, and the
		// logo is hidden and back at 0.13.
		Touch(show, "OnTriggerEnter", Obj("TriggerMixer"));
		Run(1);
		Assert.True(show.logo.renderer.enabled);
		Assert.NotEqual(0, show.logo.transform.eulerAngles.y);
		Assert.InRange(show.logo.transform.localScale.x, 0.1f, 0.12f);
		Run(1.1f);
		Touch(show, "OnTriggerExit", Obj("TriggerMixer"));
		Player.Frame(0.1f);
		Assert.Equal(show.LocatieInterface1.transform.position, show.mixer1.transform.position);
		Assert.Equal(show.LocatieInterface2.transform.position, show.mixer2.transform.position);
		Assert.True(show.MixerTekstBlok.renderer.enabled && show.mixer2.collider.enabled);
		Assert.False(show.TriggerMixer.collider.enabled || show.TriggerTank.collider.enabled);
		Assert.False(show.logo.renderer.enabled);
		// mixer1 turns 20 degrees a second while shown, 2 per 0.1 s frame.
		float turned = show.mixer1.transform.eulerAngles.y;
		Run(1);
		Assert.Equal(turned + 20, show.mixer1.transform.eulerAngles.y, 1);
		Assert.Equal(0.13f, show.logo.transform.localScale.x, 3);

		// Picking Mixer2 sends mixer1 to MixerLocatieOff and re-enables TriggerMixer. It then
		// tweens mixer2 from x 2 to mixer1's set spot at x 10 over about 2 s, so it is midway at 1
		// s.
		Dwell(show, "Mixer2");
		Assert.Equal(show.MixerLocatieOff.transform.position, show.mixer1.transform.position);
		Assert.False(show.MixerTekstBlok.renderer.enabled || show.mixer2.collider.enabled);
		Assert.True(show.TriggerMixer.collider.enabled);
		Assert.False(show.TriggerTankExtra.collider.enabled);
		Run(1);
		Assert.InRange(show.mixer2.transform.position.x, 5, 8);
		Run(1);
		Assert.Equal(new Vector3(10, 0, 0), show.mixer2.transform.position);

		// Dwelling on TriggerMixer and then Mixer0 picks mixer1 instead: mixer1 returns to x 10
		// and mixer2 is sent off.
		Dwell(show, "TriggerMixer");
		Dwell(show, "Mixer0");
		Run(2);
		Assert.Equal(new Vector3(10, 0, 0), show.mixer1.transform.position);
		Assert.Equal(show.MixerLocatieOff.transform.position, show.mixer2.transform.position);
	}

	[Fact]
	public void TanksShrinkOnShowAndGrowBackOnThePick()
	{
		Tomsautoscript show = Showroom();
		// The shown tank2 is scaled to 0.9. Picking Tank2 restores both scales to 1, enables
		// TriggerTankExtra and moves tank2 to (20,0,0), tank1's set position.
		Dwell(show, "TankTrigger");
		Assert.Equal(new Vector3(0.9f, 0.9f, 0.9f), show.tank2.transform.localScale);
		Dwell(show, "Tank2");
		Assert.Equal(new Vector3(1, 1, 1), show.tank1.transform.localScale);
		Assert.Equal(new Vector3(1, 1, 1), show.tank2.transform.localScale);
		Assert.True(show.TriggerTankExtra.collider.enabled);
		Run(2.1f);
		Assert.Equal(new Vector3(20, 0, 0), show.tank2.transform.position);
	}

	[Fact]
	public void IdleHintsAppearAfterSevenSecondsAndMainMenuLoads()
	{
		Tomsautoscript show = Showroom();
		// The hints stay hidden at 6.8 s and show by 7 s. pijl1 then turns 54 degrees a frame
		// about z, taken mod 360.
		Run(6.8f);
		Assert.False(show.InstructieTekstBlok.renderer.enabled || show.pijl1.renderer.enabled);
		Run(0.2f);
		Assert.True(show.InstructieTekstBlok.renderer.enabled && show.pijl4.renderer.enabled);
		float before = show.pijl1.transform.eulerAngles.z;
		Player.Frame(0.1f);
		Assert.Equal((before + 54) % 360, show.pijl1.transform.eulerAngles.z, 1);
		Dwell(show, "MainMenu");
		Assert.Equal("Level0", Application.loadedLevelName);
	}
}
