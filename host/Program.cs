// The start: does the engine's part for the scripts. It registers the scenes, loads "Loading", runs
// frames, and gives the scripts the taps, typing and keys read from standard input, one command a line.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	const float FrameTime = 1f / 60f;

	public static void Main()
	{
		Scenes.Register();
		Application.LoadLevel("Loading");
		RunFrames(0.25f);
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit") {
			try {
				Command(line);
			} catch (Exception e) {
				Console.WriteLine(e.GetType().Name + ": " + e.Message);
			}
		}
		// Leaving the program saves PlayerPrefs, as the engine does when the application quits.
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Runs one command, then a quarter of a second of frames (wait: the seconds it is given).
	/// </summary>
	public static void Command(string line)
	{
		string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
		float seconds = 0.25f;
		switch (words.FirstOrDefault()) {
			case null:
				return;
			case "click":
				Find(words[1]).SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
				break;
			case "tap":
				Input.mousePosition = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
				Input.fire1Down = true;
				Engine.Frame(FrameTime);
				Input.fire1Up = true;
				break;
			case "type":
				GameObject field = Find(words[1]);
				UIInput input = field.GetComponent<UIInput>();
				UICamera.selectedObject = field;
				input.text = words.Length > 2 ? words[2] : "";
				(input.eventReceiver ? input.eventReceiver : field).SendMessage("OnSubmit", input.text, SendMessageOptions.DontRequireReceiver);
				break;
			case "popup":
				Engine.objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<UIPopupList>()).First(p => p != null).selection = words[1];
				break;
			case "key":
				Input.keyDown = words[1] == "escape" ? KeyCode.Escape : KeyCode.None;
				break;
			case "wait":
				seconds = float.Parse(words[1]);
				break;
			case "show":
				foreach (GameObject go in Engine.objects.Where(g => g.transform.parent == null).ToList())
					Show(go.transform, "");
				return;
			default:
				Console.WriteLine("Commands: click NAME, tap X Y, type NAME TEXT, popup ITEM, key escape, wait SECONDS, show, quit");
				return;
		}
		RunFrames(seconds);
	}

	static void RunFrames(float seconds)
	{
		for (float t = 0f; t < seconds; t += FrameTime)
			Engine.Frame(FrameTime);
	}

	static GameObject Find(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null)
			throw new ArgumentException("No active object is named " + name);
		return go;
	}

	/// <summary>
	/// Prints an active object, what it shows, and its active children below it; a lone child with
	/// no children of its own stands on its parent's line.
	/// </summary>
	static void Show(Transform t, string indent)
	{
		if (!t.gameObject.activeInHierarchy)
			return;
		Transform[] children = t.Cast<Transform>().Where(c => c.gameObject.activeInHierarchy).ToArray();
		bool inline = children.Length == 1 && !children[0].Cast<Transform>().Any();
		Console.WriteLine(indent + Describe(t) + (inline ? " > " + Describe(children[0]) : ""));
		if (!inline)
			foreach (Transform child in children)
				Show(child, indent + "  ");
	}

	static string Describe(Transform t)
	{
		GameObject go = t.gameObject;
		string line = go.name;
		UILabel label = go.GetComponent<UILabel>();
		if (label != null)
			line += " \"" + label.text + "\"";
		UIInput input = go.GetComponent<UIInput>();
		if (input != null)
			line += " [" + input.text + "]" + (input.text == "" ? " " + input.defaultText : "") + (UICamera.selectedObject == go ? " (selected)" : "");
		UITexture texture = go.GetComponent<UITexture>();
		if (texture != null && texture.mainTexture != null)
			line += " texture " + texture.mainTexture.name;
		Renderer renderer = go.GetComponent<Renderer>();
		if (renderer != null)
			line += " material " + renderer.sharedMaterial.name;
		AudioSource audio = go.GetComponent<AudioSource>();
		if (audio != null)
			line += " music " + audio.clip.name + (audio.isPlaying ? " playing" : " stopped") + " volume " + audio.volume.ToString("0.00");
		if (go.GetComponent<BoxCollider>() != null)
			line += " at " + t.position;
		if (t.localScale.x != 1f || t.localScale.y != 1f)
			line += " scale " + t.localScale;
		return line;
	}
}
