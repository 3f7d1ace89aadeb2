using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Assets.Scripts;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Loads a scene as the start does, with the level's rows written to a MapN.txt, and drives it
// through the start's commands.
static class Game
{
	static StringWriter log = new StringWriter();

	public static void Play(int level, params string[] rows)
	{
		string folder = Directory.CreateTempSubdirectory().FullName;
		File.WriteAllText(Path.Combine(folder, "Map" + level + ".txt"), string.Join("\n", rows));
		Constant.chiaVang = Constant.chiaDo = Constant.chiaBac = 0;
		PlayerPrefs.DeleteAll();
		log = new StringWriter();
		System.Console.SetOut(log);
		Engine.Setup(Scenes.BuildList, new Scenes(folder).Build);
		Engine.LoadLevel(level);
		Do("wait 0.02");
	}

	public static void Do(params string[] commands)
	{
		foreach (string command in commands)
			Program.Run(command);
	}

	// One press and release, then the step's time.
	public static void Step(string direction, int times = 1)
	{
		for (int i = 0; i < times; i++)
			Do("send Player Move" + direction, "send Player Move" + direction + "Release", "wait 0.7");
	}

	public static GameObject Find(string name)
	{
		return Engine.Objects.FirstOrDefault(o => o.name == name);
	}

	public static Vector3 At(string name)
	{
		return Find(name).transform.position;
	}

	public static Animator Anim(string name)
	{
		return Find(name).GetComponent<Animator>();
	}

	public static int Count(string text)
	{
		return Regex.Matches(log.ToString(), Regex.Escape(text)).Count;
	}
}
