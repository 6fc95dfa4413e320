// Does the engine's part: builds the game's scene on the stand-in, sets the inspector fields, sends the messages and steps the coroutine.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// Every object the host makes goes through Create, so Send reaches objects in creation order.
List<GameObject> scene = new List<GameObject>();
GameObject Create() {
	GameObject go = new GameObject();
	scene.Add(go);
	return go;
}
void Send(string message) {
	// This loop walks a copy, so an object created during a message gets its first message on the
	// next Send. Destroyed objects compare equal to null and are skipped.
	foreach (GameObject go in scene.ToArray())
		if (go != null)
			go.SendMessage(message);
}
void Frame() {
	Send("Update");
	Send("LateUpdate");
	Send("OnGUI");
}
// Objects of their own, each with one T, such as a panel's star images or text fields
T[] Objects<T>(int count) where T : Component, new() {
	// Each component gets its own GameObject, so one star's object can be switched off alone.
	T[] components = new T[count];
	for (int i = 0; i < count; i++)
		components[i] = Create().AddComponent<T>();
	return components;
}

// The scene
GameObject arrow = Create();
arrow.AddComponent<DestroyMe>();
arrow.transform.position = new Vector3(0, 1, 20);

GameObject camera = Create();
rotate turn = camera.AddComponent<rotate>();
turn.MainCamera = camera.AddComponent<Camera>();
camera.AddComponent<FollowArrow>().targetArrow = arrow;

GameObject target = Create();
target.tag = "Target";
target.AddComponent<MeshCollider>();
FixedRotation fixedRotation = target.AddComponent<FixedRotation>();
// Angles read back wrapped into 0 to 360, so a tilt of -60 logs as 300.
fixedRotation.targetRotation = new Vector3(-60, 0, 0);
Ypostion ypostion = target.AddComponent<Ypostion>();
// Four steps at heights 0, -1, -2 and -3; currentTarget picks one of them by index.
ypostion.yPostion = new Transform[4];
for (int i = 0; i < ypostion.yPostion.Length; i++) {
	ypostion.yPostion[i] = Create().transform;
	ypostion.yPostion[i].localPosition = new Vector3(0, -i, 0);
}
levelType4 water = target.AddComponent<levelType4>();
water.fixedRotation = fixedRotation;
water.yposition = ypostion;

Level level = Create().AddComponent<Level>();
Sound sound = Create().AddComponent<Sound>();
sound.bow = new AudioClip();
sound.hit = new AudioClip();
Create().AddComponent<LoadingScreen>().loadingTexture = new Texture();

LevelComplete complete = Create().AddComponent<LevelComplete>();
complete.star = Objects<Image>(3);
complete.taskTextField = Objects<Text>(3);
complete.stateTextField = Objects<Text>(3);
complete.LevelCoin = Objects<Text>(1)[0];
complete.TotalCoin = Objects<Text>(1)[0];
complete.LevelScore = Objects<Text>(1)[0];
Pause pause = Create().AddComponent<Pause>();
pause.star = Objects<Image>(3);
pause.taskTextField = Objects<Text>(3);
pause.stateTextField = Objects<Text>(3);
LevelStart start = Create().AddComponent<LevelStart>();
start.star = Objects<Image>(3);
start.taskTextField = Objects<Text>(3);
start.stateTextField = Objects<Text>(3);
start.stageLevel = Objects<Text>(1)[0];
LevelFailed failed = Create().AddComponent<LevelFailed>();
failed.LevelCoin = Objects<Text>(1)[0];
failed.TotalCoin = Objects<Text>(1)[0];
Create().AddComponent<ScreenPanel>().RuningGameState = Objects<Text>(2);

// A saved game
PlayerPrefs.SetInt("record_0", 38);
// The tests expect Level to copy each record_n into levelTask[n][4]; level 1 has no record, so it
// shows GetInt's default of 0.
PlayerPrefs.SetInt("record_5", 1450);

Send("Awake");
Send("Start");
Debug.Log("records: level 0 " + level.levelTask[0][4] + ", level 5 " + level.levelTask[5][4] + ", level 1 " + level.levelTask[1][4]);
Debug.Log("bow source: own clip " + (sound.bowSource.clip == sound.bow) + ", " + sound.bowSource.rolloffMode);
Debug.Log("hit source: own clip " + (sound.hitSource.clip == sound.hit) + ", " + sound.hitSource.rolloffMode);

// The dropWater loop below counts each wait in steps of this size, so a 1 second wait takes about
// 50 frames.
Time.deltaTime = 0.02f;
Debug.Log("a frame while a level loads:");
// This flag is set for one frame only; the tests expect LoadingScreen to draw only while it is
// set.
Application.isLoadingLevel = true;
Frame();
Application.isLoadingLevel = false;

// A left-button drag to the right and up, then the release
Input.buttonsHeld[0] = Input.buttonsPressed[0] = true;
// On the 800 by 600 screen this is the centre, viewport (0.5, 0.5); the later point is (0.75,
// 0.6).
Input.mousePosition = new Vector3(400, 300, 0);
Frame();
Input.buttonsPressed[0] = false;
Input.mousePosition = new Vector3(600, 360, 0);
for (int frame = 0; frame < 8; frame++)
	Frame();
Input.buttonsHeld[0] = false;
Frame();
Debug.Log("camera angles " + camera.transform.localEulerAngles + ", position " + camera.transform.position);

arrow.GetComponent<DestroyMe>().destroyMe();
// This frame lets FollowArrow's LateUpdate meet a target that now compares equal to null.
Frame();
Debug.Log("arrow gone: " + (arrow == null));

// The target is hit: dropWater, with the frames of each wait between its steps
IEnumerator drop = water.dropWater();
// Each MoveNext runs dropWater to its next yield. The cast expects a WaitForSeconds there, and the
// inner loop plays that many seconds of frames before the next step.
for (int step = 1; drop.MoveNext(); step++) {
	for (float time = 0; time < ((WaitForSeconds)drop.Current).seconds; time += Time.deltaTime)
		Frame();
	Debug.Log("step " + step + ": tag " + target.tag + ", tilt " + target.transform.localEulerAngles + ", yPostion " + ypostion.currentTarget + ", height " + target.transform.localPosition.y.ToString("F2"));
}
// FixedRotation writes its angles only in Update, so the final tilt shows after one more frame.
Frame();
Debug.Log("after the last step: tilt " + target.transform.localEulerAngles);

// The tests show LevelComplete toggling Image.enabled and Pause toggling each star's GameObject,
// so the two logs read different properties.
complete.stateCompleted(true, true, false);
pause.stateCompleted(true, false, false);
Debug.Log("complete stars shown: " + string.Join(" ", System.Array.ConvertAll(complete.star, s => s.enabled)));
Debug.Log("pause stars shown: " + string.Join(" ", System.Array.ConvertAll(pause.star, s => s.gameObject.activeSelf)));
