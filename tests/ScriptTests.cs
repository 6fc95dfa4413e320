/*
 * Tests drive each game script directly. Each one builds bare GameObjects outside any scene, sets
 * Time, Input, Application and PlayerPrefs by hand, calls the engine's messages through
 * SendMessage and asserts on transforms, fields, tags and console output. Nothing resets that
 * shared state between tests, so values such as Time.deltaTime carry over from one test to the
 * next.
 */
using System.Collections;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one after another in this one class.
public class ScriptTests {

	/// <summary>
	/// Each image sits on its own GameObject, so a panel can switch one star's object off and leave
	/// the others on.
	/// </summary>
	static Image[] Stars() {
		return new[] { new GameObject().AddComponent<Image>(), new GameObject().AddComponent<Image>(), new GameObject().AddComponent<Image>() };
	}

	[Fact]
	public void DestroyMeRemovesTheWholeObject() {
		GameObject arrow = new GameObject();
		arrow.AddComponent<DestroyMe>().destroyMe();
		// Only destroying the GameObject itself makes it compare equal to null; destroying just
		// the DestroyMe component would leave this false.
		Assert.True(arrow == null);
	}

	[Fact]
	public void FollowArrowWaitsThreeFramesForEachArrow() {
		GameObject camera = new GameObject();
		FollowArrow follow = camera.AddComponent<FollowArrow>();
		Time.deltaTime = 0.05f;
		for (int arrows = 0; arrows < 2; arrows++) {
			GameObject arrow = new GameObject();
			arrow.transform.position = new Vector3(10, 0, 0);
			follow.targetArrow = arrow;
			// The camera starts at x 0 for each arrow, so the check below also shows that the
			// three-frame wait starts again for a new target.
			camera.transform.position = new Vector3(0, 0, 0);
			for (int frame = 0; frame < 3; frame++)
				camera.SendMessage("LateUpdate");
			Assert.Equal(0f, camera.transform.position.x);
			camera.SendMessage("LateUpdate");
			// On the fourth frame the camera moves from 0 to 6 of the arrow's 10, with deltaTime
			// at 0.05.
			Assert.Equal(6f, camera.transform.position.x, 4);
			arrow.AddComponent<DestroyMe>().destroyMe();
			// This runs with the target already destroyed, before the next arrow is assigned.
			camera.SendMessage("LateUpdate");
		}
	}

	[Fact]
	public void LevelLoadsSavedRecords() {
		PlayerPrefs.SetInt("record_3", 77);
		GameObject go = new GameObject();
		Level level = go.AddComponent<Level>();
		go.SendMessage("Start");
		// A level with no saved record reads GetInt's default of 0; no test sets record_1.
		Assert.Equal(77, level.levelTask[3][4]);
		Assert.Equal(0, level.levelTask[1][4]);
	}

	[Fact]
	public void LevelCompleteTogglesOnlyTheStarImages() {
		LevelComplete panel = new GameObject().AddComponent<LevelComplete>();
		panel.star = Stars();
		panel.stateCompleted(true, false, true);
		Assert.Equal(new[] { true, false, true }, System.Array.ConvertAll(panel.star, s => s.enabled));
		// The stars' GameObjects stay active; only Image.enabled follows the flags.
		Assert.All(panel.star, s => Assert.True(s.gameObject.activeSelf));
	}

	[Fact]
	public void PauseTogglesTheStarObjects() {
		Pause panel = new GameObject().AddComponent<Pause>();
		panel.star = Stars();
		panel.stateCompleted(false, true, false);
		Assert.Equal(new[] { false, true, false }, System.Array.ConvertAll(panel.star, s => s.gameObject.activeSelf));
	}

	[Fact]
	public void LoadingScreenDrawsOnlyWhileALevelLoads() {
		GameObject go = new GameObject();
		go.AddComponent<LoadingScreen>();
		// Console output is captured to catch GUI.DrawTexture's writes and restored before the
		// assert, so later output isn't swallowed.
		TextWriter console = System.Console.Out;
		StringWriter output = new StringWriter();
		System.Console.SetOut(output);
		Application.isLoadingLevel = true;
		go.SendMessage("Update");
		go.SendMessage("OnGUI");
		Application.isLoadingLevel = false;
		go.SendMessage("Update");
		go.SendMessage("OnGUI");
		System.Console.SetOut(console);
		// Exactly one full-screen draw from the 800 by 600 Screen defaults: the frame after the
		// flag is cleared must draw nothing.
		Assert.Equal("DrawTexture (0, 0, 800, 600) StretchToFill" + System.Environment.NewLine, output.ToString());
	}

	[Fact]
	public void SoundStartsTwoCustomSources() {
		GameObject go = new GameObject();
		Sound sound = go.AddComponent<Sound>();
		sound.bow = new AudioClip();
		sound.hit = new AudioClip();
		go.SendMessage("Start");
		Assert.Same(sound.bow, sound.bowSource.clip);
		Assert.Same(sound.hit, sound.hitSource.clip);
		Assert.Equal(AudioRolloffMode.Custom, sound.bowSource.rolloffMode);
		Assert.Equal(AudioRolloffMode.Custom, sound.hitSource.rolloffMode);
	}

	/// <summary>
	/// Three steps on their own objects at heights 0, -10 and -20; the Ypostion itself goes on the
	/// given object.
	/// </summary>
	static Ypostion Steps(GameObject go) {
		Ypostion steps = go.AddComponent<Ypostion>();
		steps.yPostion = new Transform[3];
		for (int i = 0; i < 3; i++) {
			steps.yPostion[i] = new GameObject().transform;
			steps.yPostion[i].localPosition = new Vector3(0, -10 * i, 0);
		}
		return steps;
	}

	[Fact]
	public void YpostionEasesTowardItsCurrentTarget() {
		GameObject go = new GameObject();
		Steps(go);
		go.SendMessage("Update");
		// One Update moves the object partway toward its step, not onto it.
		Assert.Equal(-2f, go.transform.localPosition.y, 4);
	}

	[Fact]
	public void DropWaterTiltsSinksAndTiltsBack() {
		GameObject go = new GameObject();
		go.tag = "Target";
		go.AddComponent<MeshCollider>();
		FixedRotation rotation = go.AddComponent<FixedRotation>();
		rotation.defaultRotation = new Vector3(0, 90, 0);
		rotation.targetRotation = new Vector3(30, 90, 0);
		rotation.targetObject = rotation.defaultRotation;
		levelType4 target = go.AddComponent<levelType4>();
		target.fixedRotation = rotation;
		target.yposition = Steps(go);
		// The object starts at height 0 and heads for step 1, at -10.
		target.yposition.currentTarget = 1;

		IEnumerator drop = target.dropWater();
		Assert.True(drop.MoveNext());
		Assert.Equal(1f, ((WaitForSeconds)drop.Current).seconds);
		Assert.Equal("Untagged", go.tag);
		// GetComponent skips destroyed components, so this shows the collider was destroyed by the
		// first step.
		Assert.True(go.GetComponent<MeshCollider>() == null);
		go.SendMessage("Update");
		Assert.Equal(30f, go.transform.localEulerAngles.x, 4);
		// The height moves a tenth of the way, from 0 to -1 toward -10.
		Assert.Equal(-1f, go.transform.localPosition.y, 4);

		Assert.True(drop.MoveNext());
		Assert.Equal(5f, ((WaitForSeconds)drop.Current).seconds);
		Assert.Equal(2, target.yposition.currentTarget);
		go.SendMessage("Update");
		// Now heading for step 2: -1 plus a tenth of (-20 - -1) gives -2.9.
		Assert.Equal(-2.9f, go.transform.localPosition.y, 4);

		Assert.False(drop.MoveNext());
		go.SendMessage("Update");
		// Once the coroutine ends, the next Update shows the default tilt of 0 again.
		Assert.Equal(0f, go.transform.localEulerAngles.x, 4);
	}

	/// <summary>
	/// Sets the mouse and the state of button 0, then sends only Update, so rotate is tested on its
	/// own.
	/// </summary>
	static void Frame(GameObject camera, float mouseX, float mouseY, bool held, bool pressed) {
		Input.mousePosition = new Vector3(mouseX, mouseY, 0);
		Input.buttonsHeld[0] = held;
		Input.buttonsPressed[0] = pressed;
		camera.SendMessage("Update");
	}

	[Fact]
	public void RotateTurnsWithinItsClampsWhileDragging() {
		GameObject camera = new GameObject();
		rotate turn = camera.AddComponent<rotate>();
		turn.MainCamera = camera.AddComponent<Camera>();
		camera.SendMessage("Start");
		Frame(camera, 400, 300, true, true);
		Frame(camera, 800, 0, true, false);
		// From the centre, viewport (0.5, 0.5), to the corner (800, 0), viewport (1, 0): one frame
		// turns 2 degrees on each axis.
		Assert.Equal(new Vector3(2, 2, 0), camera.transform.localEulerAngles);
		for (int frame = 0; frame < 20; frame++)
			Frame(camera, 800, 0, true, false);
		// Twenty more frames would pass both limits, so 10 and 30 are where the angles are
		// clamped.
		Assert.Equal(new Vector3(10, 30, 0), camera.transform.localEulerAngles);
		Frame(camera, 0, 600, false, false);
		// After the release, mouse moves no longer turn the camera.
		Assert.Equal(new Vector3(10, 30, 0), camera.transform.localEulerAngles);
		// A new drag goes on from where the camera stands.
		Frame(camera, 0, 600, true, true);
		// A fresh press at the opposite corner must not make the camera jump.
		Assert.Equal(new Vector3(10, 30, 0), camera.transform.localEulerAngles);
	}
}
