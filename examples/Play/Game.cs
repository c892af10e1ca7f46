using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part for the scripts: loads the scenes that Scenes builds, runs their frames, turns
/// typed commands into input and tells what a player would see change.
/// </summary>
public class Game
{
	public string Scene;
	public bool Over;
	/// <summary>
	/// Kept between commands: swipes move it and never move it back, so after swipe up it stays at
	/// (400, 400).
	/// </summary>
	Vector3 mouse = new Vector3(400, 300, 0);
	/// <summary>
	/// Each scene object's activeSelf as last reported; Tell compares against it and Load refills
	/// it.
	/// </summary>
	readonly Dictionary<GameObject, bool> seen = new Dictionary<GameObject, bool>();
	Text score;
	string shownScore;
	List<string> lines = new List<string>();

	static readonly Dictionary<string, Vector3> Swipes = new Dictionary<string, Vector3> {
		["up"] = Vector3.up, ["down"] = Vector3.down, ["left"] = Vector3.left, ["right"] = Vector3.right };

	public Game()
	{
		Time.timeScale = 1;
	}

	public static void Main(string[] args)
	{
		var game = new Game();
		game.Run("load " + (args.Length > 0 ? args[0] : "Intro")).ForEach(Console.WriteLine);
		string command;
		while (!game.Over && (command = Console.ReadLine()) != null)
		{
			if (Console.IsInputRedirected)
				Console.WriteLine("> " + command);
			game.Run(command).ForEach(Console.WriteLine);
		}
	}

	/// <summary>
	/// Runs one command: wait S, click NAME, tap, swipe up|down|left|right or load SCENE. Returns
	/// what changed.
	/// </summary>
	public List<string> Run(string command)
	{
		lines = new List<string>();
		var words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string verb = words.FirstOrDefault(), name = words.Length == 2 ? words[1] : null;
		if (verb == "wait" && float.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
		{
			// One frame per FrameTime of unscaled seconds: wait 0.5 gives 30 frames, though with
			// timeScale 0.1 only 0.05 s of scaled game time passes.
			for (int i = 0; i < Math.Round(seconds / Engine.FrameTime); i++)
				Step();
		}
		else if (verb == "click" && name != null)
		{
			var target = GameObject.Find(name);
			if (target == null)
				lines.Add("no active object named " + name);
			else
			{
				// The click reaches scripts only on the press frame, through clicked; the release
				// comes a frame later.
				Step(press: true, clicked: target);
				Step(release: true);
			}
		}
		else if (verb == "tap" && words.Length == 1)
		{
			Step(press: true);
			Step(release: true);
		}
		else if (verb == "swipe" && name != null && Swipes.ContainsKey(name))
		{
			Step(press: true);
			for (int i = 0; i < 4; i++)
			{
				mouse += Swipes[name] * 25;
				Step();
			}
			Step(release: true);
		}
		else if (verb == "load" && name != null)
		{
			if (Scenes.All.ContainsKey(name))
				Load(name);
			else
				lines.Add("no scene named " + name);
		}
		else if (verb != null)
			lines.Add("unknown command: " + command);
		return lines;
	}

	void Load(string name)
	{
		Scene = name;
		if (!Scenes.All.ContainsKey(name))
		{
			lines.Add($"level {name} loaded: no scene for it here, the run ends");
			Over = true;
			return;
		}
		Engine.Clear();
		seen.Clear();
		score = Scenes.All[name]();
		// Recording the builder's objects now keeps them out of the first report as created.
		foreach (var go in Engine.Scene)
			seen[go] = go.activeSelf;
		shownScore = score?.text;
		lines.Add("loaded " + name);
		Step();
	}

	void Step(bool press = false, bool release = false, GameObject clicked = null)
	{
		if (Over)
			return;
		string level = Engine.Frame(mouse, press, release, clicked);
		lines.AddRange(Engine.Console.Select(line => line.StartsWith("error") ? line : "log " + line));
		Engine.Console.Clear();
		Tell();
		if (level != null)
			Load(level);
	}

	// What changed in the frame: objects created, shown, hidden or removed, and the score.
	void Tell()
	{
		var fresh = Engine.Scene.Where(go => !seen.ContainsKey(go)).ToList();
		// Only fresh objects whose parent is not also fresh are named, with their direct children
		// listed, so a new combo shows as one line.
		foreach (var go in fresh.Where(go => !fresh.Any(other => ReferenceEquals(other.transform, go.transform.parent))))
		{
			var children = Enumerable.Range(0, go.transform.childCount).Select(i => go.transform.GetChild(i).gameObject.name);
			lines.Add($"created {go.name}" + (go.transform.childCount > 0 ? $" ({string.Join(", ", children)})" : ""));
		}
		foreach (var pair in seen.ToArray())
		{
			var go = pair.Key;
			if (go.activeSelf != pair.Value)
				lines.Add((go.activeSelf ? "shown " : "hidden ") + go.name);
			seen[go] = go.activeSelf;
			if (go == null)
			{
				// ReferenceEquals skips Object's null-like equality: Engine detaches a destroyed
				// object from its parent, so only that object has no parent, while children
				// removed with it are not reported again.
				if (ReferenceEquals(go.transform.parent, null))
					lines.Add("removed " + go.name);
				seen.Remove(go);
			}
		}
		fresh.ForEach(go => seen[go] = go.activeSelf);
		if (score != null && score.text != shownScore)
			lines.Add("score " + (shownScore = score.text));
	}
}
