// Plays Unity's part for the scripts: loads a scene, runs frames at 30 a second, and turns typed
// commands into what a player does (button presses, typing, the back key, gestures, pausing).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Host
{
	public const int FRAME_RATE = 30;

	private readonly TextWriter mOut;
	private bool mPaused;

	public string Scene { get; private set; }

	public Host(TextWriter output)
	{
		mOut = output;
	}

	/// <summary>
	/// Clears any pending scene request first, so a request left by the old scene is not loaded
	/// again. An unknown name only prints the list of scene names, and Scene and the current
	/// objects stay as they were. Otherwise the old scene is cleared and the builder for the name
	/// runs between PlayerLoop.BeginLoad and PlayerLoop.EndLoad.
	/// </summary>
	public void LoadScene(string name)
	{
		SceneManager.requestedScene = null;
		if (!Scenes.BUILDERS.ContainsKey(name)) {
			mOut.WriteLine("no such scene: " + name + " (scenes: " + string.Join(", ", Scenes.BUILDERS.Keys) + ")");
			return;
		}
		PlayerLoop.ClearScene();
		Scene = name;
		PlayerLoop.BeginLoad();
		Scenes.BUILDERS[name]();
		PlayerLoop.EndLoad();
		mOut.WriteLine("scene: " + name + (name == "Title" ? " (the title screen's own code is not here: type `scene NAME` to go on)" : string.Empty));
	}

	public void Wait(float seconds)
	{
		// Seconds are rounded to whole frames: 0.5 s gives 15 frames, while 0.01 s gives
		// round(0.3) = 0 frames, so nothing runs.
		int frames = (int)Math.Round(seconds * FRAME_RATE);
		for (int i = 0; i < frames; i++) {
			Frame();
		}
	}

	public void Execute(string line)
	{
		// A null separator splits on any whitespace, and RemoveEmptyEntries drops the empty words
		// that repeated spaces would make. A blank line therefore has no words and does nothing.
		string[] words = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		// The first word picks a built-in command. Anything else goes to Press with the trimmed
		// line, so typed text keeps its inner spaces.
		switch (words[0]) {
			case "wait":
				// The number is read with the invariant culture, so the decimal point is always
				// '.'. A missing word throws IndexOutOfRangeException, which the caller's loop
				// catches and prints as an error.
				Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
				mOut.WriteLine("waited " + words[1] + " s");
				break;
			case "show":
				mOut.Write(Show());
				break;
			case "back":
				// Right after the Escape press one frame runs, so scripts handle the key before
				// the command returns. While paused, Frame does nothing.
				PlayerLoop.PressKey(KeyCode.Escape);
				Frame();
				break;
			case "pause":
				// Set before PlayerLoop.ApplicationPause, so Frame already runs no frames from
				// this command on.
				mPaused = true;
				PlayerLoop.ApplicationPause(true);
				mOut.WriteLine("paused (saved)");
				break;
			case "resume":
				mPaused = false;
				PlayerLoop.ApplicationPause(false);
				mOut.WriteLine("resumed");
				break;
			case "drag":
				IT_Gesture.Drag(ParseFloat(words[1]), ParseFloat(words[2]));
				mOut.WriteLine("dragged");
				break;
			case "pinch":
				IT_Gesture.Pinch(ParseFloat(words[1]));
				mOut.WriteLine("pinched");
				break;
			case "scene":
				LoadScene(words[1]);
				break;
			default:
				Press(line.Trim(), words);
				break;
		}
		// A scene asked for during any command, for example by a button's method, is loaded before
		// the next command is read.
		LoadRequestedScene();
	}

	// what a person would see: texts, input fields, buttons, images, cameras and the monsters
	public string Show()
	{
		StringBuilder sb = new StringBuilder();
		List<GameObject> objects = PlayerLoop.Objects();
		// Names are counted over all objects, inactive ones too, so PathOf prefixes the parent
		// whenever a name appears more than once anywhere in the scene.
		Dictionary<string, int> nameCounts = objects.GroupBy(o => o.name).ToDictionary(g => g.Key, g => g.Count());
		foreach (GameObject obj in objects) {
			if (!obj.activeInHierarchy) {
				continue;
			}
			string name = PathOf(obj, nameCounts);
			foreach (Component component in ComponentsOf(obj)) {
				// An empty Text on an object named exactly "Text" is skipped, which keeps empty
				// button labels out of the listing.
				if (component is Text && ((Text)component).text.Length == 0 && obj.name == "Text") {
					continue;
				} else if (component is Text) {
					sb.AppendLine(name + ": " + OneLine(((Text)component).text) + Tint((Text)component));
				} else if (component is InputField) {
					sb.AppendLine(name + " [input]: " + OneLine(((InputField)component).text));
				} else if (component is Button) {
					// Tint is given the button's own image, so the button's width and colour show
					// when they are not the plain ones.
					sb.AppendLine(name + " [button]" + (((Button)component).interactable ? string.Empty : " (not interactable)") + Tint(((Button)component).image));
				} else if (component is Image) {
					Image image = (Image)component;
					if (image.sprite) {
						// The fill is shown only below 1; a fill of 0.25 prints " (fill 0.25)". An
						// image with no sprite is not listed.
						sb.AppendLine(name + " [image]: " + image.sprite.name + (image.fillAmount < 1f ? string.Format(CultureInfo.InvariantCulture, " (fill {0:0.00})", image.fillAmount) : string.Empty) + Tint(image));
					}
				} else if (component is Camera) {
					Camera camera = (Camera)component;
					sb.AppendLine(name + " [camera]: rect " + camera.rect + ", background " + camera.backgroundColor + ", position " + camera.transform.localPosition
						+ (camera.transform.parent != null ? ", turned " + camera.transform.parent.localRotation.eulerAngles : string.Empty));
				} else if (component is Monster) {
					Monster monster = (Monster)component;
					// A Monster with the ZERO id is skipped.
					if (monster.GetMonsterId() != MonsterId.ID.ZERO) {
						sb.AppendLine(name + " [monster]: " + monster.GetMonsterId() + " at " + monster.transform.localPosition);
					}
				} else if (component is Shit) {
					sb.AppendLine(name + " [poop]" + (((Shit)component).IsExist() ? ": there" : string.Empty));
				} else if (component is uCPf.ColorPicker) {
					sb.AppendLine(name + " [color picker]: " + ((uCPf.ColorPicker)component).color);
				}
			}
		}
		return sb.ToString();
	}

	private void Frame()
	{
		// a paused app runs no frames
		if (mPaused) {
			return;
		}
		// Each frame advances the game by 1/30 s.
		PlayerLoop.RunFrame(1f / FRAME_RATE);
		// Checked after every frame, so a wait that spans a scene change goes on running frames in
		// the new scene.
		LoadRequestedScene();
	}

	private void LoadRequestedScene()
	{
		if (SceneManager.requestedScene != null) {
			LoadScene(SceneManager.requestedScene);
		}
	}

	// `Name.Method args` presses a button; `Name.FIELD text` types into an InputField
	private void Press(string line, string[] words)
	{
		// A dot at index 0 or no dot at all (-1) is not a target.member form. For "Panel.Open x",
		// target is "Panel", member is "Open" and the arguments are ["x"].
		int dot = words[0].IndexOf('.');
		if (dot <= 0) {
			mOut.WriteLine("unknown command: " + line);
			return;
		}
		string target = words[0].Substring(0, dot);
		string member = words[0].Substring(dot + 1);
		Component component = FindTarget(target, member);
		if (component == null) {
			mOut.WriteLine("not on screen: " + words[0]);
			return;
		}
		// A public field of type InputField with the member's name takes priority over methods.
		// The typed text is everything after the first word, trimmed, so "A.FIELD hello world"
		// stores "hello world".
		FieldInfo field = component.GetType().GetField(member);
		if (field != null && field.FieldType == typeof(InputField)) {
			InputField input = (InputField)field.GetValue(component);
			input.text = line.Substring(words[0].Length).Trim();
			mOut.WriteLine(member + " [input]: " + input.text);
			return;
		}
		List<string> args = words.Skip(1).ToList();
		// The first public instance method whose name matches and whose word count equals the
		// number of given words is called. Overloads are told apart only by that count.
		foreach (MethodInfo method in component.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)) {
			if (method.Name != member || CountWords(method) != args.Count) {
				continue;
			}
			object result = method.Invoke(component, Convert(method, args));
			// A void method prints "done"; any other method prints its result.
			mOut.WriteLine(words[0] + (method.ReturnType == typeof(void) ? ": done" : ": " + result));
			return;
		}
		mOut.WriteLine("no such button: " + words[0] + " with " + args.Count + " argument(s)");
	}

	private static Component FindTarget(string target, string member)
	{
		// Only components on active objects whose type has a public member with the given name are
		// candidates.
		List<Component> active = new List<Component>();
		foreach (GameObject obj in PlayerLoop.Objects()) {
			if (obj.activeInHierarchy) {
				active.AddRange(ComponentsOf(obj).Where(c => c.GetType().GetMember(member).Length > 0));
			}
		}
		// A type name wins only when exactly one candidate has it. With zero or several matches,
		// the first candidate whose GameObject is named target is used, or null if there is none.
		List<Component> byType = active.Where(c => c.GetType().Name == target).ToList();
		if (byType.Count == 1) {
			return byType[0];
		}
		return active.FirstOrDefault(c => c.gameObject.name == target);
	}

	private static int CountWords(MethodInfo method)
	{
		// A Color parameter takes three words and any other parameter takes one, so (string,
		// Color) needs 4 words.
		return method.GetParameters().Sum(p => p.ParameterType == typeof(Color) ? 3 : 1);
	}

	// words to the parameter types: enums by name, a Color as R G B from 0 to 255
	private static object[] Convert(MethodInfo method, List<string> words)
	{
		List<object> values = new List<object>();
		int index = 0;
		foreach (ParameterInfo parameter in method.GetParameters()) {
			Type type = parameter.ParameterType;
			if (type == typeof(Color)) {
				// "255 128 0" gives Color(1, 0.502, 0). Alpha is left at Color's default.
				values.Add(new Color(ParseFloat(words[index]) / 255f, ParseFloat(words[index + 1]) / 255f, ParseFloat(words[index + 2]) / 255f));
				index += 3;
				continue;
			}
			string word = words[index++];
			if (type.IsEnum) {
				// Enum names are matched ignoring case.
				values.Add(Enum.Parse(type, word, true));
			} else if (type == typeof(string)) {
				values.Add(word);
			} else {
				// Other parameter types, such as int, float and bool, go through ChangeType with
				// the invariant culture; a word that does not parse throws.
				values.Add(System.Convert.ChangeType(word, type, CultureInfo.InvariantCulture));
			}
		}
		return values.ToArray();
	}

	private static IEnumerable<Component> ComponentsOf(GameObject obj)
	{
		return obj.GetComponents<Component>();
	}

	private static float ParseFloat(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	// the object's name, after its parent's where the name is not the only one
	private static string PathOf(GameObject obj, Dictionary<string, int> nameCounts)
	{
		Transform parent = obj.transform.parent;
		bool alone = nameCounts[obj.name] == 1;
		// Two objects named "Label" under "A" and "B" show as "A/Label" and "B/Label". An object
		// named "Text" with a parent always gets the parent's name in front.
		return (parent != null && (!alone || obj.name == "Text")) ? parent.gameObject.name + "/" + obj.name : obj.name;
	}

	// the width a meter is drawn at and the colour, where they are not the plain ones
	private static string Tint(Graphic graphic)
	{
		// Unity's bool conversion is false for a null or destroyed object, so a button without an
		// image adds nothing.
		if (!graphic) {
			return string.Empty;
		}
		// A localScale.x of 0.5 adds ", width 0.50"; a scale of exactly 1 adds nothing.
		float width = graphic.transform.localScale.x;
		return (width != 1f ? string.Format(CultureInfo.InvariantCulture, ", width {0:0.00}", width) : string.Empty)
			+ (graphic.color.ToString() != Color.white.ToString() ? ", color " + graphic.color : string.Empty);
	}

	private static string OneLine(string text)
	{
		// "a\r\nb\n" becomes "a | b | " and is then trimmed of spaces and bars at both ends to "a
		// | b".
		return text.Replace("\r\n", " | ").Replace("\n", " | ").Trim(' ', '|');
	}
}
