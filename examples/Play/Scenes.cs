/*
 * Builds each playable scene from code with blank placeholder objects. All maps a scene name to a
 * builder, which Game.Load calls after Engine.Clear and which returns the score Text that Game
 * watches, or null. Builders rely on four helpers: Obj makes a named, tagged, placed object,
 * Prefab makes one kept out of the scene as a template, Collider adds a sphere collider, and Wire
 * sets a script's public field by name through reflection.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene in code, as its scene file would hold it: the project's scripts on plain
/// placeholder objects (blank art), wired into their inspector fields. A builder returns the score
/// text, where the scene has one.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Only these names can be loaded; a level asked for by a script that is not here ends the run
	/// in Game.
	/// </summary>
	public static readonly Dictionary<string, Func<Text>> All = new Dictionary<string, Func<Text>> {
		["Intro"] = Intro,
		["HUB"] = Hub,
		["Level1"] = Level<CheckScoreM1>,
		["Level2"] = Level<CheckScoreM2>,
		["Level3"] = Level<CheckScoreM3>,
	};

	static Text Intro()
	{
		// The collider makes the manager clickable, since Engine sends OnMouseDown only to an
		// object with a Collider.
		var manager = Obj("TextManager").AddComponent<TextManager>();
		Collider(manager.gameObject, 5);
		for (int n = 1; n <= 13; n++)
			Wire(manager, "Text_" + n, Obj("Text_" + n, active: n == 1));
		foreach (var chef in new[] { "Chef_Normal", "Chef_Venere", "Chef_InLove", "Chef_OnFire" })
			Wire(manager, chef, Obj(chef, active: chef == "Chef_InLove"));
		return null;
	}

	static Text Hub()
	{
		var manager = Obj("HUD_Manager");
		manager.AddComponent<HUD_Manager>();
		var button = Obj("CreditBTN").AddComponent<CreditBTN>();
		Collider(button.gameObject, 1);
		button.Manager = manager;
		button.Credit = Obj("Credit");
		return null;
	}

	// The three levels differ only in which CheckScoreMn sits beside Controller.
	static Text Level<CheckScore>() where CheckScore : Component
	{
		Obj("Main Camera").AddComponent<ShakeScript>();
		Obj("Player", tag: "Player");
		// KillZone's radius 1 plus an enemy's 0.5 means an enemy touches it once its centre is
		// within 1.5 of x = -4.
		Collider(Obj("KillZone", x: -4, tag: "Destroy_all_enemy"), 1);

		var go = Obj("Controller", tag: "Controller");
		Collider(go, 1);
		var help = go.AddComponent<CFX_InspectorHelp>();
		help.Title = "Level";
		help.HelpText = "Enemies walk in from the right; answer each combo before it reaches Controller.";
		// CheckScore is the type parameter, so this adds CheckScoreM1, M2 or M3.
		go.AddComponent<CheckScore>();
		var c = go.AddComponent<Controller>();
		c.life = 3;
		c.shakeSTR = 3;
		c.shakeDUR = 0.7f;
		c.shakeDECR = 0.9f;
		c.scoretext = Obj("Score").AddComponent<Text>();
		// Wire needs a public field with exactly the given name; for any other name GetField
		// returns null and the call throws.
		foreach (var mark in new[] { "OK_", "FAIL_" })
			for (int n = 1; n <= 4; n++)
				Wire(c, mark + n, Obj(mark + n, active: false));
		Wire(c, "Pointeurs", Obj("Pointeurs", active: false, y: 2));
		c.Pointeurs.AddComponent<CFX2_AutoRotate>();
		for (int n = 1; n <= 4; n++)
			Wire(c, "Pointeur_" + n, Obj("Pointeur_" + n, c.Pointeurs.transform, n - 2.5f, 2, false));
		for (int n = 1; n <= 3; n++)
			Wire(c, "Life_" + n, Obj("Life_" + n));
		Wire(c, "SpeedUp", Obj("SpeedUp", active: false));
		c.SpeedUp.AddComponent<CFX_AutoRotate>().rotation = new Vector3(0, 0, 90);
		for (int n = 1; n <= 3; n++)
		{
			var burst = Obj("FeedbackLife" + n, active: false);
			burst.AddComponent<ParticleSystem>();
			burst.AddComponent<CFX_ShurikenThreadFix>();
			burst.AddComponent<CFX_AutoDestructShuriken>().OnlyDeactivate = true;
			Wire(c, "FeedbackLife" + n, burst);
		}
		foreach (var attack in new[] { "AttaqueE1", "AttaqueE2" })
		{
			var flash = Obj(attack, active: false);
			flash.AddComponent<ATQ_E>();
			Wire(c, attack, flash);
		}
		c.spawnPoint = Points("SpawnPoint", 3);
		c.spawnPointE2 = Points("SpawnPointE2", -3);
		c.spawnPointDestroy = Points("SpawnPointDestroy", 0);

		string[] arrows = { "Arrow_Up", "Arrow_Down", "Arrow_Left", "Arrow_Right" };
		for (int i = 1; i <= 13; i++)
		{
			var combo = Prefab("Combo" + i, "Combo");
			for (int k = 1; k <= 4; k++)
				Obj(arrows[(i + k * (i % 3 + 1)) % 4], combo.transform, k - 2.5f, tag: "Note_" + k);
			Wire(c, "Combo" + i, combo);
		}
		for (int i = 1; i <= 10; i++)
		{
			Wire(c, "ComboE2_" + i, ComboE2(i));
			Wire(c, "ComboE3_" + i, ComboE3(i));
		}
		foreach (var name in new[] { "Destroy_Enemy", "Destroy_Enemy_2", "Destroy_Enemy_3" })
		{
			var shot = Prefab(name, name);
			// The tag is the prefab's name, so a Destroy_Enemy_3 shot is the one that removes an
			// Enemy_3.
			shot.AddComponent<Destroy_Enemy>().speed = 20;
			shot.AddComponent<AutoDestroy>();
			Collider(shot, 0.5f);
			Wire(c, name, shot);
		}

		// Five tempo waves of enemies in a row beyond Controller, each one more than its score span.
		int[] sizes = { 8, 14, 14, 20, 36 };
		string[] kinds = { "Enemy_2", "Enemy_3", "Enemy" };
		for (int w = 1; w <= 5; w++)
		{
			var wave = Obj("SpawnerMob_Tempo_" + w, active: false);
			Wire(c, wave.name, wave);
			for (int i = 0; i < sizes[w - 1]; i++)
				Enemy(w == 1 ? "Enemy" : kinds[(i + w - 2) % 3], wave.transform, 10 + 8 * i, i % 2 == 1);
		}

		var jump = Obj("Jump").AddComponent<Controller_Jump>();
		jump.Delay = 10;
		jump.spawnPoint = new[] { Obj("JumpSpawn", x: 0.5f, y: 1).transform };
		jump.Shuriken = Prefab("Shuriken");
		Collider(jump.Shuriken, 0.3f);
		var fly = jump.Shuriken.AddComponent<CFX_Demo_Translate>();
		fly.rotation = Vector3.zero;
		fly.axis = Vector3.right;
		jump.Shuriken.AddComponent<AutoDestroy>();
		Obj("Blade", jump.Shuriken.transform).AddComponent<Anim_Shuriken>().rotationspeed = 720;
		return c.scoretext;
	}

	static void Enemy(string kind, Transform wave, float x, bool odd)
	{
		var enemy = Obj(kind, wave, x, tag: kind);
		Collider(enemy, 0.5f);
		if (kind == "Enemy")
		{
			var e = enemy.AddComponent<Enemy>();
			e.speed = 2;
			e.chaseDistance = 4;
		}
		if (kind == "Enemy_2")
		{
			var e = enemy.AddComponent<Enemy_2>();
			e.speed = 2;
			e.chaseDistance = 4;
			if (odd)
				enemy.AddComponent<Enemy9>();
		}
		if (kind == "Enemy_3")
		{
			var e = enemy.AddComponent<Enemy_3>();
			e.speed = 2;
			e.chaseDistance = 4;
		}
	}

	// Tap combos, three kinds in turn: an E2 chain, an E5 timing cursor, an E8 chain.
	static GameObject ComboE2(int i)
	{
		var root = Prefab("ComboE2_" + i, "ComboE2");
		// i % 3 picks the kind: 1, 4, 7 and 10 get the three-tap chain, 2, 5 and 8 the timing
		// cursor, 3, 6 and 9 the five-tap chain.
		if (i % 3 == 1)
		{
			root.AddComponent<CFX_AutodestructWhenNoChildren>();
			Tap<ComboE2_N1>(root, 1);
			Tap<ComboE2_N2>(root, 2);
			Tap<ComboE2_N3>(root, 3);
		}
		if (i % 3 == 2)
		{
			var target = Obj("Target", root.transform, 0, 1.5f);
			Collider(target, 0.5f);
			var timing = target.AddComponent<ComboE5>();
			// The cursor starts on Zone_NOPE's x, -1.5, and CursorClip sweeps it towards Zone_OK
			// at 1.5.
			timing.Cursor = Obj("Cursor", root.transform, -1.5f);
			timing.Cursor.AddComponent<Animator>();
			timing.Cursor.AddComponent<CursorClip>();
			timing.Collider_Cursor = Obj("Collider_Cursor", timing.Cursor.transform, active: false);
			Collider(timing.Collider_Cursor, 0.5f);
			var judge = timing.Collider_Cursor.AddComponent<ComboE5_Cursor>();
			Collider(Obj("Zone_OK", root.transform, 1.5f, tag: "ComboE5_ZONE_OK"), 0.5f);
			Collider(Obj("Zone_NOPE", root.transform, -1.5f, tag: "ComboE5_ZONE_NOPE"), 0.5f);
			judge.Feedback_OK = Obj("Feedback_OK", root.transform, active: false);
			judge.Feedback_FAIL = Obj("Feedback_FAIL", root.transform, active: false);
			judge.Combo5 = root;
		}
		if (i % 3 == 0)
		{
			root.AddComponent<CFX_AutodestructWhenNoChildren>();
			Tap<ComboE8_N1>(root, 1);
			Tap<ComboE8_N2>(root, 2);
			Tap<ComboE8_N3>(root, 3);
			Tap<ComboE8_N4>(root, 4);
			Tap<ComboE8_N5>(root, 5);
		}
		return root;
	}

	static void Tap<Step>(GameObject root, int n) where Step : Component
	{
		// Notes sit one unit apart from x -2: -2 to 0 for three, -2 to 2 for five; the 0.4
		// collider makes each clickable.
		var note = Obj("N" + n, root.transform, n - 3);
		Collider(note, 0.4f);
		note.AddComponent<Step>();
	}

	static GameObject ComboE3(int i)
	{
		var root = Prefab("ComboE3_" + i);
		Collider(root, 1);
		var counter = root.AddComponent<ComboE3>();
		counter.counter = 10;
		foreach (var digit in new[] { "Un", "Deux", "Trois", "Quatre", "Cinq", "Six", "Sept", "Huit", "Neuf", "Dix" })
			Wire(counter, digit, Obj(digit, root.transform, active: digit == "Dix"));
		return root;
	}

	static Transform[] Points(string name, float y) =>
		new[] { Obj(name, x: 1, y: y).transform, Obj(name, x: 1.5f, y: y + 0.2f).transform };

	// A placeholder: blank art, with only a name, a place, a tag and whether it shows.
	static GameObject Obj(string name, Transform parent = null, float x = 0, float y = 0, bool active = true, string tag = "Untagged")
	{
		var go = new GameObject(name) { tag = tag };
		go.SetActive(active);
		// SetParent keeps the world position, so localPosition is set afterwards to make x and y
		// relative to the parent.
		go.transform.SetParent(parent);
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	static GameObject Prefab(string name, string tag = "Untagged")
	{
		var go = Obj(name, tag: tag);
		// Marking the root keeps it and all its children out of Engine.Scene and out of every
		// search that goes through Engine.Active, so it serves only as a template for Instantiate.
		Engine.KeepOut(go);
		return go;
	}

	static void Collider(GameObject go, float radius) => go.AddComponent<SphereCollider>().radius = radius;

	// Sets an inspector field by its name, as the scene file does.
	static void Wire(Component script, string field, GameObject value) => script.GetType().GetField(field).SetValue(script, value);
}

/// <summary>
/// The cursor's clip, played as Unity plays an animation: while the cursor's Animator is enabled,
/// the cursor sweeps between the two zones, in scaled time.
/// </summary>
public class CursorClip : MonoBehaviour
{
	public float width = 1.5f;
	public float speed = 15;

	void Update()
	{
		if (!GetComponent<Animator>().enabled)
			return;
		// At timeScale 1 the cursor moves 0.25 a frame, so a sweep from -1.5 to 1.5 takes 12
		// frames; at 0.1 it takes 120.
		float x = transform.localPosition.x + speed * Time.deltaTime;
		if (Math.Abs(x) >= width)
		{
			x = Math.Sign(x) * width;
			speed = -speed;
		}
		transform.localPosition = new Vector3(x, 0, 0);
	}
}
