/*
 * Runs the game from typed lines. Start points Engine at Scenes.Build, loads scene 0 and runs its
 * first frame, and Main hands each line to Run until the game quits or input ends. Run turns the
 * first word into that frame's input or a button message, runs a frame, then clears the input.
 * Show reads the active objects back as text.
 */
using System;
using System.Linq;
using System.Text;
using admob;
using UnityEngine;
using Object = UnityEngine.Object;

// The start, the host's part that Unity plays: it loads scene 0 as Unity starts the build's first
// scene, then takes the player's typed commands, one a line, each running at least one frame.
public static class Host
{
	public const int FrameRate = 30;

	public static void Main()
	{
		Start();
		string line;
		while (!Engine.HasQuit && (line = Console.ReadLine()) != null)
		{
			try
			{
				Run(line);
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
			{
				// Only a missing or unparsable number lands here, as "tap 300" with no Y; any
				// other exception still ends the run.
				Console.WriteLine("commands: a button's name, escape, tap X Y, trigger TAG, wait S, show");
			}
		}
	}

	public static void Start()
	{
		Engine.BuildScene = Scenes.Build;
		Engine.FrameTime = 1f / FrameRate;
		// Tests call Start for every game, so a quit flag or a timeScale of 0 left by an earlier
		// game is set back here.
		Engine.HasQuit = false;
		Time.timeScale = 1;
		Engine.Load(0);
		Engine.Frame();
	}

	public static void Run(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		if (words[0] == "escape")
			Engine.Keys.Add(KeyCode.Escape);
		else if (words[0] == "tap")
			Engine.Touch = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
		else if (words[0] == "trigger")
			Trigger(words[1]);
		else if (words[0] == "wait")
			for (int frame = 1; frame < float.Parse(words[1]) * FrameRate; frame++)
				Engine.Frame();
		else if (words[0] != "show")
			Scenes.Buttons.SendMessage(words[0]);
		// The input set above is read by scripts in this frame. The wait loop runs one frame short
		// and this frame completes it: "wait 2" runs 59 frames there plus this one, 60 at 30 a
		// second.
		Engine.Frame();
		// Cleared after the frame, a key or tap lasts that one frame, so one tap fires one bullet.
		Engine.Keys.Clear();
		Engine.Touch = null;
		// Show follows the frame, so it includes a scene loaded at the frame's end.
		if (words[0] == "show")
			Console.Write(Show());
	}

	// The physics' part: the active car tagged tag enters its car trigger.
	static void Trigger(string tag)
	{
		// Cars start inactive, so only a released car is found.
		var car = Scenes.Triggers.Keys.FirstOrDefault(c => c.activeSelf && c.tag == tag);
		if (car == null)
			Console.WriteLine("no active car tagged " + tag);
		else
			Scenes.Triggers[car].SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
	}

	// What the screen holds.
	public static string Show()
	{
		var text = new StringBuilder();
		text.AppendLine("scene " + Application.loadedLevelName);
		text.AppendLine("panels: " + Names(Object.FindObjectsOfType<UIPanel>().Where(p => p.alpha > 0)));
		foreach (var label in Object.FindObjectsOfType<UILabel>().Where(l => l.enabled))
			text.AppendLine("label " + label.gameObject.name + ": " + label.text);
		var sprites = Object.FindObjectsOfType<UISprite>();
		// Only hidden locks are listed, with "lock" cut out, so a sprite lock3 shows as 3.
		text.AppendLine("locks hidden: " + Names(sprites.Where(s => s.gameObject.name.StartsWith("lock") && s.alpha == 0)).Replace("lock", ""));
		text.AppendLine("buttons on: " + Names(sprites.Where(s => !s.gameObject.name.StartsWith("lock") && s.enabled)));
		foreach (var gun in Engine.Objects.Where(o => o.activeSelf && new[] { "Gun1", "Gun2", "Gun3" }.Contains(o.name)))
			text.AppendLine("gun " + gun.name + " turn " + gun.transform.rotation.eulerAngles.y + Bullets(gun.GetComponent<GunScript>()));
		foreach (var bottle in Object.FindObjectsOfType<Damage>())
		{
			// The screen point is the tap that hits the bottle: with the camera at (0, 0, -10), a
			// bottle at (-10, 0, 10) is at 300 240.
			var point = Camera.main.WorldToScreenPoint(bottle.transform.position);
			text.AppendLine("bottle " + bottle.transform.position + " health " + bottle.BottleHealth + " tap " + point.x + " " + point.y);
		}
		foreach (var car in Object.FindObjectsOfType<BezierMover>())
			text.AppendLine("car " + car.gameObject.name + " " + car.transform.position + " speed " + car.speed);
		text.AppendLine("banners: " + string.Join(" ", Admob.Instance().banners));
		text.AppendLine("timeScale " + Time.timeScale);
		return text.ToString();
	}

	static string Bullets(GunScript gun)
	{
		// An object named Gun1 without a GunScript, as on the menu, prints no bullet count.
		return gun == null ? "" : " bullets " + gun.bullets;
	}

	static string Names(System.Collections.Generic.IEnumerable<Component> components)
	{
		return string.Join(" ", components.Select(c => c.gameObject.name));
	}
}
