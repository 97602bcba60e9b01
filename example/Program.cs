// Plays the Unity engine's part for the game's scripts: see README.
using System;
using UnityEngine;

Rigidbody marble;
Transform spinner;
string level;
// The level name comes from the first argument, defaulting to Menu, and Load then builds that
// level's objects.
Application.LoadLevel(args.Length > 0 ? args[0] : "Menu");
Load();
// Each line is one frame (click x y, key Name, axis name value, or goal) until input ends.
for (int frame = 1; Console.ReadLine() is string line; frame++) {
	// Input is cleared first so a command lasts one frame, and the added space guarantees w[1]
	// exists even for a one-word line.
	Input.ResetInputAxes();
	string[] w = (line + " ").Split(' ');
	if (w[0] == "click") Input.click = new Vector3(float.Parse(w[1]), float.Parse(w[2]), 0);
	if (w[0] == "key") Input.keyDown = Enum.Parse<KeyCode>(w[1]);
	if (w[0] == "axis") Input.axes[w[1]] = float.Parse(w[2]);
	Send("Update");
	Send("FixedUpdate");
	Physics.Simulate(0.02f);
	// Goal comes after the physics step and sends the trigger to every object in the scene.
	if (w[0] == "goal") Send("OnTriggerEnter", new Collider());
	Send("OnGUI");
	Console.WriteLine($"{frame}: {Application.loadedLevelName}, quit {Application.quitCalled}, marble {marble?.transform.position} {marble?.velocity}, spinner {spinner?.rotation}");
	// A script's LoadLevel call only changes the name, so the scene is rebuilt here, after the
	// frame has been printed.
	if (Application.loadedLevelName != level) Load();
}

void Load() {
	level = Application.loadedLevelName;
	GameObject.scene.Clear();
	marble = null;
	spinner = null;
	if (level == "Menu") {
		Menu menu = new GameObject().AddComponent<Menu>();
		menu.gSkin = new GUISkin();
		menu.backdrop = new Texture2D();
	} else if (level == "LevelSelect") {
		LevelSelect select = new GameObject().AddComponent<LevelSelect>();
		select.gSkin = new GUISkin();
		select.backdrop = new Texture2D();
	} else if (level.StartsWith("Level")) {
		new GameObject().AddComponent<Camera>();
		marble = new GameObject().AddComponent<Rigidbody>();
		marble.transform.position = new Vector3(37, 29, 1);
		marble.gameObject.AddComponent<Marble>();
		spinner = new GameObject().AddComponent<Rotate>().transform;
		new GameObject().AddComponent<CloseApp>();
		// level[5] is the digit after Level: Level1 gives index 0, LevelColliderTo2, and Level5
		// gives LevelColliderMenu.
		new GameObject().AddComponent(new[] { typeof(LevelColliderTo2), typeof(LevelColliderTo3), typeof(LevelColliderTo4), typeof(LevelColliderTo5), typeof(LevelColliderMenu) }[level[5] - '1']);
	}
	Send("Awake");
}

void Send(string message, object value = null) {
	foreach (GameObject g in GameObject.scene) g.SendMessage(message, value);
}
