using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the tests: a fresh scene and empty PlayerPrefs for each, and the host's ways of
/// giving input and running frames.
/// </summary>
public abstract class Frames
{
	protected Frames()
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		Engine.SceneBuilder = Scenes.Build;
	}

	protected static void Run(int frames)
	{
		for (int i = 0; i < frames; i++) Engine.Frame();
	}

	protected static void Key(KeyCode key, int frames = 1)
	{
		Engine.Keys.Add(key);
		Run(frames);
		Engine.Keys.Remove(key);
	}

	/// Mouse button 0 held at a screen point (origin bottom left) for some frames, then let go.
	protected static void Press(Vector2 at, int frames = 1)
	{
		Engine.MousePosition = at;
		Engine.MouseHeld = true;
		Run(frames);
		Engine.MouseHeld = false;
		Engine.Frame();
	}

	/// Clicks the middle of the button with this style that the last frame drew.
	protected static void Click(string style)
	{
		Drawn button = Engine.Drawn.LastOrDefault(d => d.kind == "button" && d.name == style);
		Assert.True(button.name == style, "no button " + style + " on screen");
		Press(new Vector2(button.rect.center.x, Screen.height - button.rect.center.y));
	}

	protected static bool Shows(string kind, string name)
	{
		return Engine.Drawn.Any(d => d.kind == kind && d.name == name);
	}

	protected static Vector2 Centre(GameObject buttons, string child)
	{
		return buttons.transform.FindChild(child).GetComponent<GUITexture>().GetScreenRect().center;
	}

	/// A level scene as player/ builds it, after its first frame.
	protected static NewGameManager Level(int level, int mode = 0)
	{
		PlayerPrefs.SetInt("loadlevel", level);
		PlayerPrefs.SetInt("Mode", mode);
		Engine.LoadLevel(level + 1);
		Engine.Frame();
		return GameObject.Find("gameplay_manager").GetComponent<NewGameManager>();
	}

	protected static GameObject With<T>(string name) where T : Component, new()
	{
		GameObject go = new GameObject(name);
		go.AddComponent<T>();
		return go;
	}
}
