// The host's commands and the scene-building helpers that its builders share.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>A UI button of the scene: what a tap on it calls.</summary>
public class UIButton : Component
{
	public Action onClick;
}

/// <summary>
/// Holds two groups of statics: Execute, Command and Show drive and print a running scene from text
/// commands, while Obj, Button, GuiTexture, Tex, Sprite, Clip, Mat, Set and Sounds are the
/// factories that the Scenes builders call to assemble named placeholder objects and wire them to
/// scripts.
/// </summary>
public static class Host
{
	/// <summary>Points the saved data at dataDir (or the default folder), registers the scenes and loads "Loading".</summary>
	public static void Start(string dataDir)
	{
		// A null dataDir leaves persistentDataPath untouched; a relative dataDir is resolved
		// against the current directory by Path.GetFullPath before it is stored.
		if (dataDir != null) Application.persistentDataPath = Path.GetFullPath(dataDir);
		// Registration comes before the first LoadScene call, which picks a scene only by its
		// string name.
		Scenes.Register();
		Engine.LoadScene("Loading");
	}

	/// <summary>Runs one command line; false when the command is quit or the game called Application.Quit.</summary>
	public static bool Execute(string line) { return Command(line) && !Application.quitCalled; }

	/// <summary>
	/// Returns false only for "quit"; every other path, including unknown names and failed lookups,
	/// returns true so the input loop keeps reading. A bad number for wait or drive, or a bad ad
	/// result, breaks out of the switch into the "Unknown command" message.
	/// </summary>
	static bool Command(string line)
	{
		// The limit of 2 keeps the rest of the line whole as one argument, so "click Play Button"
		// gives the command "click" and the name "Play Button".
		string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return true;
		// The remainder is trimmed again because extra spaces between the command and its argument
		// can survive the split.
		string arg = words.Length > 1 ? words[1].Trim() : "";
		float number;
		switch (words[0])
		{
			case "quit": return false;
			case "wait":
				// The invariant culture makes "0.5" parse the same under any system locale.
				if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out number)) break;
				Engine.Run(number);
				return true;
			case "click":
				// Components are checked in Engine.Objects order and compared by exact,
				// case-sensitive name; when names repeat (Level builds several "Retry" and
				// "MainMenu" buttons), the first match wins.
				UIButton button = Engine.Objects.Select(g => g.GetComponent<UIButton>()).FirstOrDefault(b => b != null && b.name == arg);
				if (button == null) { Console.WriteLine("No button named " + arg); return true; }
				button.onClick();
				// A single Engine.Step follows the handler, so whatever the handler set up has one
				// frame to act before the next command.
				Engine.Step();
				return true;
			case "tap":
				GUITexture texture = Engine.Objects.Select(g => g.GetComponent<GUITexture>()).FirstOrDefault(t => t != null && t.name == arg);
				if (texture == null) { Console.WriteLine("No GUITexture named " + arg); return true; }
				Rect r = texture.ScreenRect;
				// The mouse goes down at the centre of the texture's screen rect, e.g. x 100, y
				// 200, width 100, height 100 gives (150, 250).
				Input.SetMouse(true, new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0));
				Engine.Step();
				// The release reuses the position set above and is not stepped here, so the
				// button-up is first seen on the next step that a later command runs.
				Input.SetMouse(false, Input.mousePosition);
				return true;
			case "press":
			case "hold":
			case "release":
				KeyCode key;
				// Key names match without regard to case, so "space" and "Space" both parse;
				// Enum.TryParse also accepts a numeric string.
				if (!Enum.TryParse(arg, true, out key)) { Console.WriteLine("No key named " + arg); return true; }
				// press runs key down, one step, key up, one step; hold runs key down and one step
				// and leaves the key down; release runs key up and one step.
				if (words[0] != "release") Input.SetKey(key, true);
				if (words[0] == "press") Engine.Step();
				if (words[0] != "hold") Input.SetKey(key, false);
				Engine.Step();
				return true;
			case "drive":
				if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out number)) break;
				if (!RCCCarControllerV2.Player) { Console.WriteLine("No player car here"); return true; }
				Rigidbody body = RCCCarControllerV2.Player.GetComponent<Rigidbody>();
				// The argument is in km/h and is divided by 3.6 for a velocity in m/s along the
				// car's forward axis, e.g. 72 gives 20. The car needs a Rigidbody, which the Level
				// builder adds to every car.
				body.velocity = RCCCarControllerV2.Player.transform.forward * (number / 3.6f);
				return true;
			case "show":
				Show();
				return true;
			case "prefs":
				foreach (string p in PlayerPrefs.Dump()) Console.WriteLine(p);
				return true;
			case "ad":
				ShowResult result;
				// "none" clears the queued result; any other word must be a ShowResult name,
				// matched without regard to case, or the command is reported as unknown.
				if (arg == "none") Advertisement.NextResult = null;
				else if (Enum.TryParse(arg, true, out result)) Advertisement.NextResult = result;
				else break;
				return true;
		}
		Console.WriteLine("Unknown command: " + line.Trim());
		return true;
	}

	/// <summary>
	/// Formats with at most three decimals and no trailing zeros, in the invariant culture: 2 gives
	/// "2", 0.5 gives "0.5", 1.23456 gives "1.235".
	/// </summary>
	static string F(float v) { return v.ToString("0.###", CultureInfo.InvariantCulture); }

	/// <summary>Prints what the screen holds.</summary>
	public static void Show()
	{
		// The objects are copied to a list once because the panels, buttons and per-object passes
		// each enumerate them.
		List<GameObject> active = Engine.Objects.ToList();
		Console.WriteLine("Scene: " + Application.loadedLevelName + ", time scale " + F(Time.timeScale));
		// Panels are picked only by a case-sensitive "Panel" or "Canvas" in the object's name, not
		// by component.
		Console.WriteLine("Panels: " + string.Join(", ", active.Where(g => g.name.Contains("Panel") || g.name.Contains("Canvas")).Select(g => g.name)));
		Console.WriteLine("Buttons: " + string.Join(", ", active.Where(g => g.GetComponent<UIButton>() != null).Select(g => g.name)));
		foreach (GameObject g in active)
		{
			List<string> parts = new List<string>();
			GUIText guiText = g.GetComponent<GUIText>();
			if (guiText != null && guiText.enabled) parts.Add("text \"" + guiText.text + "\" size " + guiText.fontSize + " alpha " + F(guiText.material.color.a));
			Text text = g.GetComponent<Text>();
			if (text != null && text.enabled) parts.Add("text \"" + text.text + "\"");
			Image image = g.GetComponent<Image>();
			if (image != null && image.enabled) parts.Add("image " + (image.sprite ? image.sprite.name : "-") + " fill " + F(image.fillAmount));
			Slider slider = g.GetComponent<Slider>();
			// A Slider is listed even when it is disabled, unlike the text, image and texture
			// parts.
			if (slider != null) parts.Add("slider " + F(slider.value));
			GUITexture gt = g.GetComponent<GUITexture>();
			if (gt != null && gt.enabled) parts.Add("texture " + (gt.texture ? gt.texture.name : "-") + " alpha " + F(gt.color.a));
			// An object is printed only when at least one of its parts qualified.
			if (parts.Count > 0) Console.WriteLine("  " + g.name + ": " + string.Join(", ", parts));
		}
		if (RCCCarControllerV2.Player)
			Console.WriteLine("Player: " + F(RCCCarControllerV2.CarSpeed) + " km/h at " + RCCCarControllerV2.Player.transform.position);
	}

	// Scene-building helpers: blank placeholder art, named objects, buttons.

	public static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		// The parent is attached before SetActive, so active = false yields an inactive object
		// already inside its hierarchy.
		g.SetActive(active);
		return g;
	}

	public static GameObject Obj(string name, float x, float y, float z, GameObject parent = null)
	{
		GameObject g = Obj(name, parent);
		// This sets the world position even when a parent is given; the Level builder's At helper
		// sets localPosition instead.
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	/// <summary>Wires a script's field by name, for the fields that scripts number (Car1..Car10, Voice1Sound...).</summary>
	public static void Set(object script, string field, object value) { script.GetType().GetField(field).SetValue(script, value); }

	/// <summary>The scene's SoundEffectsHelper, each clip named after its sound (HornSound: "Horn").</summary>
	public static void Sounds()
	{
		SoundEffectsHelper sounds = Obj("SoundEffectsHelper").AddComponent<SoundEffectsHelper>();
		foreach (FieldInfo f in typeof(SoundEffectsHelper).GetFields())
			if (f.FieldType == typeof(AudioClip)) f.SetValue(sounds, Clip(f.Name.Replace("Sound", "")));
	}

	/// <summary>
	/// These assets carry only a name, which is what Show prints for textures and sprites.
	/// </summary>
	public static Texture Tex(string name) { return new Texture { name = name }; }
	public static Sprite Sprite(string name) { return new Sprite { name = name }; }
	public static AudioClip Clip(string name) { return new AudioClip { name = name }; }
	public static Material Mat(string name) { return new Material { name = name }; }

	/// <summary>A UI button named name that calls onClick when clicked.</summary>
	public static GameObject Button(string name, Action onClick, GameObject parent = null, bool active = true)
	{
		GameObject g = Obj(name, parent, active);
		// Only a UIButton is added, with no Image; the Level builder's Btn adds the Image itself.
		g.AddComponent<UIButton>().onClick = onClick;
		return g;
	}

	/// <summary>A GUITexture at a viewport position, 100 pixels square, showing texture.</summary>
	public static GUITexture GuiTexture(GameObject g, float x, float y, Texture texture)
	{
		g.transform.position = new Vector3(x, y, 0);
		GUITexture t = g.AddComponent<GUITexture>();
		t.texture = texture;
		// The inset is centred on the object's position: -50 to 50 on both axes, 100 pixels
		// square.
		t.pixelInset = new Rect(-50, -50, 100, 100);
		return t;
	}
}
