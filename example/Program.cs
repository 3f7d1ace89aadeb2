// The start: does Unity's part for the stand-in engine. It builds each scene (Scenes), loads GameMenu
// as Unity would, and turns typed commands into the input Unity and NGUI's buttons would give.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public const float FrameTime = 0.02f;

	public static void Main(string[] args)
	{
		// The first argument names the folder holding the MapN.txt files, and "levels" is used
		// when none is given. Index 0 of BuildList is GameMenu, so the run opens on the menu.
		Engine.Setup(Scenes.BuildList, new Scenes(args.Length > 0 ? args[0] : "levels").Build);
		Engine.LoadLevel(0);
		string line;
		// The loop ends at the end of input, or as soon as Application.Quit sets Engine.quit, even
		// if lines remain.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Run(line);
	}

	public static void Run(string line)
	{
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words[0] : "";
		if (command == "send" && words.Length == 3)
		{
			// Only active objects can be chosen. If two share a name, the first one in
			// Engine.Objects gets the message.
			GameObject target = Engine.Objects.FirstOrDefault(o => o.activeInHierarchy && o.name == words[1]);
			if (target == null)
			{
				Console.WriteLine("No active object named " + words[1]);
				return;
			}
			Engine.Frame(FrameTime, () => target.SendMessage(words[2]));
		}
		else if (command == "key" && words.Length == 2 && words[1] == "escape")
		{
			Engine.PressKey(KeyCode.Escape);
			// Input holds the key for a single frame, so one frame is enough for GetKeyDown to see
			// it.
			Wait(FrameTime);
		}
		else if (command == "tap" && words.Length == 3)
		{
			// Screen pixels are measured up from the bottom left, in the 800 x 480 screen of the
			// stub Camera.
			Engine.Tap(Number(words[1]), Number(words[2]));
			Wait(FrameTime);
		}
		else if (command == "wait" && words.Length == 2)
			Wait(Number(words[1]));
		else if (command == "show")
			Show();
		else
			Console.WriteLine("Unknown command: " + line);
	}

	static float Number(string word)
	{
		// The invariant culture makes "0.5" parse the same way in every locale. Text that is not a
		// number throws FormatException.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static void Wait(float seconds)
	{
		// The time is rounded to whole frames, with a minimum of one: 0.6 gives 30 frames, 0.01
		// gives 1, and 0.03 gives 2, because Math.Round takes 1.5 to the even 2.
		for (int i = 0; i < Math.Max(1, Math.Round(seconds / FrameTime)) && !Engine.quit; i++)
			Engine.Frame(FrameTime);
	}

	static void Show()
	{
		Console.WriteLine("Level " + Application.loadedLevel + ": " + Scenes.BuildList[Application.loadedLevel]);
		foreach (GameObject o in Engine.Objects.Where(o => o.activeInHierarchy))
		{
			string line = o.name + " [" + o.tag + "] at " + o.transform.position + " z " + o.transform.eulerAngles.z + " scale " + o.transform.localScale;
			Animator animator = o.GetComponent<Animator>();
			// Animator.ToString joins the animator's parameters, so an animator with no parameters
			// set is left out.
			if (animator != null && animator.ToString() != "")
				line += " animator " + animator;
			UILabel label = o.GetComponent<UILabel>();
			if (label != null)
				line += " text '" + label.text + "'";
			LineRenderer lineRenderer = o.GetComponent<LineRenderer>();
			// LineRenderer derives from Renderer, so it is tested first and prints its line
			// instead of a texture offset.
			if (lineRenderer != null)
				line += " line " + lineRenderer.positions[0] + " to " + lineRenderer.positions[1] + " colours " + lineRenderer.startColor + " " + lineRenderer.endColor;
			else if (o.GetComponent<Renderer>() != null)
				line += " offset " + o.GetComponent<Renderer>().material.mainTextureOffset;
			Console.WriteLine(line);
		}
	}
}
