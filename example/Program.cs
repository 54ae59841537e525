using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: loads the menu and runs frames on typed input, one command a line (see the README),
/// handing clicks and the contacts that Unity's physics would report to the scripts by message.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		Scenes.android = args.Contains("android");
		Scene.builder = Scenes.Build;
		Scene.Load(0);
		Scene.Frame();
		Console.WriteLine(Show());
		string line;
		while (!Application.quitting && (line = Console.ReadLine()) != null)
		{
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			switch (words[0])
			{
				case "frames":
					for (var i = words.Length > 1 ? int.Parse(words[1]) : 1; i > 0 && !Application.quitting; i--) Scene.Frame();
					Console.WriteLine(Show());
					break;
				case "hold": Input.Hold(Enum.Parse<KeyCode>(words[1]), true); break;
				case "release": Input.Hold(Enum.Parse<KeyCode>(words[1]), false); break;
				case "tilt": Input.acceleration = new Vector3(float.Parse(words[1]), 0, 0); break;
				case "touch": Input.Touch(float.Parse(words[1]), float.Parse(words[2])); break;
				case "click": Click(float.Parse(words[1]), float.Parse(words[2])); break;
				case "send": Send(words[1], words[2], words[3]); break;
				default: Console.WriteLine("unknown command: " + line); break;
			}
		}
		if (Application.quitting) Console.WriteLine("quit");
	}

	static GameObject Find(string name)
	{
		return Scene.objects.FirstOrDefault(o => o.active && o.name == name);
	}

	/// <summary>OnMouseDown on the nearest active object with a collider that has one.</summary>
	public static void Click(float x, float y)
	{
		var clicked = Scene.objects
			.Where(o => o.active && o.collider2D != null && o.GetComponent<MonoBehaviour>()?.GetType().GetMethod("OnMouseDown") != null)
			.OrderBy(o => Math.Pow(o.transform.position.x - x, 2) + Math.Pow(o.transform.position.y - y, 2))
			.FirstOrDefault();
		if (clicked != null) clicked.SendMessage("OnMouseDown");
	}

	/// <summary>A physics message to the object called name, about the object called other.</summary>
	public static void Send(string name, string message, string other)
	{
		var receiver = Find(name);
		var touched = Find(other);
		if (receiver == null || touched == null) Console.WriteLine("no active object called " + (touched == null ? other : name));
		else receiver.SendMessage(message, message.StartsWith("OnCollision") ? new Collision2D(touched) : touched.collider2D);
	}

	/// <summary>The loaded level, each active object with its position and shown text, and the live clouds counted, with the x of those that swing.</summary>
	public static string Show()
	{
		var lines = new List<string> { "level " + Application.loadedLevel };
		foreach (var shown in Scene.objects.Where(o => o.active && o.tag != "Bulut"))
		{
			var place = shown.transform.position;
			var text = shown.GetComponent<GUIText>();
			lines.Add(string.Format("  {0} ({1:0.##}, {2:0.##})", shown.name, place.x, place.y)
				+ (text != null && text.enabled ? " \"" + text.text.Replace("\n", " ") + "\"" : ""));
		}
		var clouds = GameObject.FindGameObjectsWithTag("Bulut");
		var swinging = clouds.Select(c => c.GetComponent<movedbulut>()).Where(m => m != null && m.isTetik);
		lines.Add("  clouds: " + clouds.Length + string.Concat(swinging.Select(m => string.Format(", one swinging at x {0:0.##}", m.transform.position.x))));
		return string.Join(Environment.NewLine, lines);
	}
}
