using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Builds each scene in code as Unity loads it from the build: its objects with the game's
// scripts, every public reference that the scripts use filled, and plain values set.
public static class Scenes
{
	// The object whose scripts the buttons send their messages to.
	public static GameObject Buttons;
	// The car trigger that each car enters.
	public static readonly Dictionary<GameObject, GameObject> Triggers = new Dictionary<GameObject, GameObject>();
	static readonly int[] freeFallLevels = { 12, 18, 25, 35, 45, 55, 60 };

	public static string Build(int index)
	{
		Triggers.Clear();
		if (index == 0)
		{
			var menu = Script<MainMenuScript>("MainMenu");
			Buttons = menu.gameObject;
			menu.errorText.enabled = false;
			foreach (var gun in new[] { menu.Gun1, menu.Gun2, menu.Gun3 })
				gun.AddComponent<GunRotation>();
			return "MainMenu";
		}
		if (index == 61)
		{
			Buttons = Script<LoadingScript>("Loading").gameObject;
			return "Loading";
		}
		Level(index);
		return index.ToString();
	}

	static void Level(int index)
	{
		var game = Script<GeneralGame>("GameController");
		Buttons = game.gameObject;
		game.GameTimer = 90;
		game.RemainingTimeText.enabled = false;
		new GameObject("ScoreManager").AddComponent<ScoreManager>();
		new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
		Gun(game.Gun1, 50, 30, game.Clip);
		Gun(game.Gun2, 100, 15, game.Clip);
		Gun(game.Gun3, 100, 25, game.Clip);

		// A prefab is an asset, not part of the scene.
		var bottle = new GameObject("Bottle");
		Engine.Objects.Remove(bottle);
		var damage = bottle.AddComponent<Damage>();
		damage.scoreValue = 50;
		damage.Bottle = bottle.AddComponent<Rigidbody>();
		bottle.AddComponent<Collider>();

		bool freeFall = freeFallLevels.Contains(index);
		var points = Enumerable.Range(0, freeFall ? 20 : 11).Select(i => new GameObject("SpawnPoint" + i)).ToArray();
		for (int i = 0; i < points.Length; i++)
			points[i].transform.position = new Vector3(-10 + 2 * (i % 11), 4 * (i / 11), 10);
		if (freeFall)
		{
			var spawner = new GameObject("Bottles").AddComponent<BottleFreeFall>();
			spawner.SpawnPoints = points;
			spawner.Bottles = new[] { bottle };
		}
		else
		{
			var spawner = new GameObject("Bottles").AddComponent<BottleInstantiation>();
			spawner.SpawnPoints = points;
			spawner.Bottles = new[] { bottle };
		}

		if (index == 53)
			Cars(Script<Level53Cars>("CarTrigger"), 1);
		if (index == 54)
			Cars(Script<Level54Cars>("CarTrigger"), 1);
		if (index == 56)
			Cars(Script<Level56Cars>("CarTrigger"), 1);
		if (index == 57)
			Cars(Script<Level57Cars>("CarTrigger"), 1);
		if (index == 58)
		{
			Cars(Script<Level58CarsSide1>("CarTrigger1"), 1);
			Cars(Script<Level58CarsSide2>("CarTrigger2"), 4);
		}
	}

	static void Gun(GameObject model, float damage, int bullets, GameObject clip)
	{
		var gun = model.AddComponent<GunScript>();
		gun.damage = damage;
		gun.bullets = bullets;
		gun.Clip = clip;
	}

	// The cars of a car trigger's script, hidden until it releases them, tagged from Car{first}
	// on, each driven across the road at 20 units a second.
	static void Cars(MonoBehaviour trigger, int first)
	{
		float side = first == 1 ? 1 : -1;
		foreach (var field in trigger.GetType().GetFields().Where(f => f.Name.StartsWith("Car")))
		{
			var car = (GameObject)field.GetValue(trigger);
			car.name = car.tag = "Car" + first++;
			car.SetActive(false);
			car.AddComponent<Collider>();
			var mover = car.AddComponent<BezierMover>();
			mover.speed = 20;
			mover.controlPoints = new[] { new Vector3(-40 * side, -8, 20), new Vector3(-15 * side, -4, 20), new Vector3(15 * side, -4, 20), new Vector3(40 * side, -8, 20) };
			car.transform.position = mover.controlPoints[0];
			Triggers[car] = trigger.gameObject;
		}
	}

	// A script on its own object, each public GameObject or component field filled with an
	// object of the field's name; a panel comes with its TweenAlpha.
	static T Script<T>(string name) where T : MonoBehaviour
	{
		var script = new GameObject(name).AddComponent<T>();
		foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			bool component = field.FieldType.IsSubclassOf(typeof(Component));
			if (!component && field.FieldType != typeof(GameObject))
				continue;
			var part = new GameObject(field.Name);
			if (field.FieldType == typeof(UIPanel))
				part.AddComponent<TweenAlpha>();
			field.SetValue(script, component ? part.AddComponent(field.FieldType) : part);
		}
		return script;
	}
}
