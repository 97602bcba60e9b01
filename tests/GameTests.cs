/*
 * Checks the game's scripts with xUnit against this program's UnityEngine classes, one fact per
 * behaviour: menu and level-select buttons, level exits, the marble, the spinner and quitting. A
 * test builds just the objects it needs with Make, drives them by setting Input or Application
 * fields and sending a message through SendMessage, and reads the outcome from
 * Application.loadedLevelName, component fields or the captured console text. Because the scene,
 * input and platform are static, the constructor resets them and xUnit builds a new instance for
 * each fact.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests {
	private StringWriter output = new();

	public GameTests() {
		GameObject.scene.Clear();
		Input.ResetInputAxes();
		Application.platform = RuntimePlatform.WindowsPlayer;
		Console.SetOut(output);
	}

	/// <summary>
	/// Each call adds a fresh object to the scene holding only a Transform and T.
	/// </summary>
	private static T Make<T>() where T : Component => new GameObject().AddComponent<T>();

	/// <summary>
	/// Returns the loaded level name so each assertion shows which level the script asked for.
	/// </summary>
	private static string Send(Component script, string message, object value = null) {
		script.gameObject.SendMessage(message, value);
		return Application.loadedLevelName;
	}

	private static string Enter<T>() where T : Component => Send(Make<T>(), "OnTriggerEnter", new Collider());

	/// <summary>
	/// GUI.Button takes the click if it lies inside its rectangle, so the coordinates pick a
	/// button.
	/// </summary>
	private static string Click(Component script, float x, float y) {
		Input.click = new Vector3(x, y, 0);
		return Send(script, "OnGUI");
	}

	[Fact]
	public void MenuButtonsLoadTheirLevelsThenShowLoadingExceptInTheWebPlayer() {
		Menu menu = Make<Menu>();
		Send(menu, "OnGUI");
		Application.platform = RuntimePlatform.WindowsWebPlayer;
		Assert.Equal("Level1", Click(menu, 490, 380));
		// Output collects the whole test's console text, so this checks that nothing so far,
		// including the web-player click, printed Loading...
		Assert.DoesNotContain("Loading...", $"{output}");
		Application.platform = RuntimePlatform.WindowsPlayer;
		Assert.Equal("LevelSelect", Click(menu, 360, 460));
		Assert.Equal("End", Click(menu, 520, 540));
		Assert.Contains("Loading...", $"{output}");
	}

	[Fact]
	public void LevelSelectButtonsLoadTheirLevelsAndMissingSkinIsLogged() {
		LevelSelect select = Make<LevelSelect>();
		Send(select, "OnGUI");
		Assert.Contains("StartMenuGUI : GUI Skin object missing!", $"{output}");
		Assert.DoesNotContain("Loading...", $"{output}");
		Assert.Equal("Level1", Click(select, 490, 280));
		Assert.Equal("Level2", Click(select, 360, 330));
		Assert.Equal("Level3", Click(select, 600, 360));
		Assert.Equal("Level4", Click(select, 420, 410));
		Assert.Equal("Level5", Click(select, 600, 500));
		Assert.Equal("Menu", Click(select, 780, 700));
		Assert.Contains("Loading...", $"{output}");
	}

	[Fact]
	public void LevelExitsLoadTheirLevels() {
		Assert.Equal("Level1", Enter<LevelColliderTo1>());
		Assert.Equal("Level2", Enter<LevelColliderTo2>());
		Assert.Equal("Level3", Enter<LevelColliderTo3>());
		Assert.Equal("Level4", Enter<LevelColliderTo4>());
		Assert.Equal("Level5", Enter<LevelColliderTo5>());
		Assert.Equal("Menu", Enter<LevelColliderMenu>());
	}

	[Fact]
	public void MarbleIsPushedAlongTheMainCameraAndPutBackWhenItFalls() {
		Make<Camera>().transform.Rotate(new Vector3(30, 0, 0));
		Rigidbody body = Make<Rigidbody>();
		body.useGravity = false;
		body.isKinematic = true;
		Send(body.gameObject.AddComponent<Marble>(), "Awake");
		Assert.True(body.useGravity && !body.isKinematic);
		Input.axes["ForwardBackward"] = 1;
		Input.axes["LeftRight"] = 1;
		Send(body, "Update");
		Send(body, "FixedUpdate");
		// 8.66 is 10 × cos 30°, matching the camera's 30-degree turn about x.
		Assert.Equal("(10.00, 0.00, 8.66) (10.00, 0.00, -8.66)", $"{body.velocity} {body.angularVelocity}");
		body.transform.position = new Vector3(0, -40, 0);
		body.transform.Rotate(new Vector3(0, 45, 0));
		Send(body, "FixedUpdate");
		// Falling to y -40 puts the marble back at (37, 29, 1), its start point in Program, with
		// velocity, spin and the 45-degree rotation cleared.
		Assert.Equal((new Vector3(37, 29, 1), Vector3.zero, Vector3.zero, Quaternion.identity), (body.transform.position, body.velocity, body.angularVelocity, body.rotation));
	}

	[Fact]
	public void SpinnerTurnsAboutTheUpAxisEachUpdate() {
		Rotate spinner = Make<Rotate>();
		Send(spinner, "Update");
		// 0.0017 is the sine of half the angle, so one Update turns about 0.2 degrees about y.
		Assert.Equal("(0.0000, 0.0017, 0.0000, 1.0000)", $"{spinner.transform.rotation}");
	}

	[Fact]
	public void EscapeQuitsExceptInTheWebPlayer() {
		CloseApp app = Make<CloseApp>();
		Input.keyDown = KeyCode.Escape;
		Application.platform = RuntimePlatform.OSXWebPlayer;
		Send(app, "Update");
		Assert.False(Application.quitCalled);
		Application.platform = RuntimePlatform.WindowsPlayer;
		Send(app, "Update");
		Assert.True(Application.quitCalled);
	}
}
