// Tests of the main menu, its routing and the menu helpers.
using UnityEngine;
using Xunit;
using static Scene;

public class MenuTests
{
	public MenuTests()
	{
		Player.Reset();
		Levels();
	}

	/// <summary>
	/// Instruct is stored before the menu is made. A value of 2 leaves the menu on level 0, while 0
	/// sends it to level 6 and stores 2. The object name matches an instantiated BacktoMainscreen
	/// prefab.
	/// </summary>
	static Menuscript Menu(float instruct)
	{
		PlayerPrefs.SetFloat("Instruct", instruct);
		return new GameObject("BacktoMainscreen(Clone)").AddComponent<Menuscript>();
	}

	[Fact]
	public void GazeOnAButtonGrowsItShrinksTheIndicatorAndRoutesThroughLoadscene()
	{
		Menuscript menu = Menu(2);
		LookatCollider gaze = Make<LookatCollider>();
		// The button's name picks the level. After a 1 s gaze the button is scaled to 0.35 and
		// Loading sits at snappositionloading, shrinking 0.003 a frame: 0.266642 − 10 × 0.003 =
		// 0.236642. 1.6 s later CurrentLevel is 3 and Loadscene loads, which moves on to level 2
		// the next frame.
		gaze.button2.name = "BFactory";
		gaze.snappositionloading.transform.position = new Vector3(1, 2, 3);
		Player.Frame(0.1f);
		Touch(gaze, "OnCollisionEnter", gaze.button2);
		Run(1);
		Assert.Equal(0.35f, gaze.button2.transform.localScale.x);
		Assert.Equal(gaze.snappositionloading.transform.position, gaze.Loading.transform.position);
		Assert.Equal(0.266642f - 10 * 0.003f, gaze.Loading.transform.localScale.x, 4);
		Assert.Equal(0, Application.loadedLevel);
		Run(1.6f);
		Assert.Equal(3, menu.CurrentLevel);
		Assert.Equal("Loadscene", Application.loadedLevelName);
		Player.Frame(0.1f);
		Assert.Equal(2, Application.loadedLevel);
	}

	/// <summary>
	/// Leaving after 2 s, by OnTriggerExit or OnCollisionExit, resets Selectedtimer to 2.5, the
	/// button scale to 0.3 and Loading's scale. A name not matched starts no count.
	/// </summary>
	[Fact]
	public void LeavingAButtonCancelsAndOtherNamesDoNothing()
	{
		LookatCollider gaze = Make<LookatCollider>();
		gaze.button6.name = "Config";
		Touch(gaze, "OnCollisionEnter", gaze.button6);
		Run(2);
		Touch(gaze, "OnTriggerExit", gaze.button6);
		Run(1);
		Assert.Equal(2.5f, gaze.Selectedtimer);
		Assert.Equal(0.3f, gaze.button6.transform.localScale.x);
		Assert.Equal(0.266642f, gaze.Loading.transform.localScale.x);
		Touch(gaze, "OnCollisionEnter", gaze.button6);
		Run(2);
		Touch(gaze, "OnCollisionExit", gaze.button6);
		Assert.Equal(2.5f, gaze.Selectedtimer);
		Touch(gaze, "OnCollisionEnter", Obj("Elsewhere"));
		Run(3);
		Assert.False(gaze.Startcounting);
		Assert.Equal(0, Application.loadedLevel);
	}

	/// <summary>
	/// With Instruct 0 the menu loads level 6, stores 2 and survives the load. A fresh menu with 2
	/// stays on level 0.
	/// </summary>
	[Fact]
	public void FirstStartEverShowsTheInstructionsOnce()
	{
		Menuscript menu = Menu(0);
		Player.Frame(0.1f);
		Assert.Equal(6, Application.loadedLevel);
		Assert.Equal(2, PlayerPrefs.GetFloat("Instruct"));
		Assert.True(menu);
		Object.Destroy(menu.gameObject);
		Application.LoadLevel(0);
		Player.Frame(0.1f);
		Menu(2);
		Run(1);
		Assert.Equal(0, Application.loadedLevel);
	}

	/// <summary>
	/// Loadscene, at index 3, loads a build index one frame after it opens: CurrentLevel 2 goes to
	/// 1, 3 goes to 2, and 4 to 7 go to the same index.
	/// </summary>
	[Theory]
	[InlineData(2, 1)]
	[InlineData(3, 2)]
	[InlineData(4, 4)]
	[InlineData(5, 5)]
	[InlineData(6, 6)]
	[InlineData(7, 7)]
	public void LoadsceneLoadsTheChosenLevel(int chosen, int level)
	{
		Menuscript menu = Menu(2);
		Player.Frame(0.1f);
		menu.CurrentLevel = chosen;
		SceneManager.OpenScene("Loadscene");
		Player.Frame(0.1f);
		Assert.Equal(3, Application.loadedLevel);
		Player.Frame(0.1f);
		Assert.Equal(level, Application.loadedLevel);
	}

	[Fact]
	public void KeyCReturnsToTheMenu()
	{
		Menuscript menu = Menu(2);
		// After level5 and a load of level 5, a press of c loads level 0 and CurrentLevel reads 1.
		menu.level5();
		Application.LoadLevel(5);
		Player.Frame(0.1f);
		Key("c");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, menu.CurrentLevel);
	}

	static Menuhandler Handler()
	{
		// Make adds no GUITexture, so one is added to each entry for the color checks.
		Menuhandler handler = Make<Menuhandler>();
		foreach (GameObject g in new[] { handler.carshowroom, handler.fabriek, handler.test })
			g.AddComponent<GUITexture>();
		return handler;
	}

	[Fact]
	public void MenuhandlerSelectsWithWrapAndLoads()
	{
		Menuhandler handler = Handler();
		// e, r and joystick buttons 10 and 11 step wichone, which stays within 1 to 3 in these
		// presses. The chosen entry turns red and the others grey. joystickbutton0 and space load
		// a level for the chosen entry.
		Key("e");
		Assert.Equal(3, handler.wichone);
		Assert.Equal(Color.red, handler.test.guiTexture.color);
		Assert.Equal(Color.grey, handler.carshowroom.guiTexture.color);
		Key("r");
		Key("joystickbutton10");
		Assert.Equal(2, handler.wichone);
		Key("joystickbutton11");
		Key("joystickbutton11");
		Assert.Equal(3, handler.wichone);
		Key("r");
		Key("joystickbutton0");
		Assert.Equal(1, Application.loadedLevel);
		// A second handler with wichone 3 makes space load level 2.
		Handler().wichone = 3;
		Key("space");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void FactoryButtonLoadsOnAHeldClickOnly()
	{
		Menusbuttonfactory button = Make<Menusbuttonfactory>();
		// OnMouseOver alone loads nothing. With mouse 0 held it loads level 2.
		button.gameObject.SendMessage("OnMouseOver", null);
		Player.Frame(0.1f);
		Assert.Equal(0, Application.loadedLevel);
		Player.Press("mouse 0");
		button.gameObject.SendMessage("OnMouseOver", null);
		Player.Frame(0.1f);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void BacktoMainIsCreatedOnce()
	{
		GameObject prefab = new GameObject("BacktoMainscreen");
		prefab.AddComponent<Menuscript>();
		// Player.Prefab registers the prefab. Two Createbacktomain scripts run, yet only one clone
		// exists afterwards, and it carries a Menuscript.
		Player.Prefab(prefab);
		Make<Createbacktomain>().BacktoMain = prefab;
		Player.Frame(0.1f);
		Make<Createbacktomain>().BacktoMain = prefab;
		Player.Frame(0.1f);
		GameObject[] all = Object.FindObjectsOfType(typeof(GameObject)) as GameObject[];
		Assert.Single(all, g => g.name == "BacktoMainscreen(Clone)");
		Assert.NotNull(GameObject.Find("BacktoMainscreen(Clone)").GetComponent<Menuscript>());
	}
}
