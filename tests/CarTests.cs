using UnityEngine;
using Xunit;

public class CarTests
{
	[Fact]
	public void TheFirstCarReachingTheTriggerReleasesTheSecond()
	{
		Engine.BuildScene = index => "53";
		Engine.Load(53);
		var cars = new GameObject("CarTrigger").AddComponent<Level53Cars>();
		cars.Car1 = new GameObject("Car1") { tag = "Car1" };
		cars.Car2 = new GameObject("Car2") { tag = "Car2" };
		cars.Car1.SetActive(false);
		cars.Car2.SetActive(false);
		Engine.Frame();
		Assert.True(cars.Car1.activeSelf);
		cars.gameObject.SendMessage("OnTriggerEnter", cars.Car1.AddComponent<Collider>());
		Assert.True(cars.Car2.activeSelf);
	}
}
