using System;
using System.IO;
using admob;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the game from the start, with no saved keys and no ad ready, and reads what the
// screen holds and what was printed.
public abstract class GameTest
{
	readonly StringWriter printed = new StringWriter();

	protected GameTest()
	{
		PlayerPrefs.DeleteAll();
		Admob.Instance().banners.Clear();
		Admob.Instance().interstitialReady = false;
		HZInterstitialAd.available = HZIncentivizedAd.available = Advertisement.ready = false;
		Advertisement.result = ShowResult.Finished;
		Console.SetOut(printed);
	}

	protected string Printed { get { return printed.ToString(); } }

	// Starts at the main menu, runs the typed commands and answers what `show` prints.
	protected static string Play(params string[] commands)
	{
		Host.Start();
		return Run(commands);
	}

	// Opens level n from its page, unlocked first.
	protected static string Level(int n)
	{
		PlayerPrefs.SetInt("Level" + n, 1);
		return Play("Play", "SelectLevel" + n, "wait 0.1");
	}

	protected static string Run(params string[] commands)
	{
		foreach (var command in commands)
			Host.Run(command);
		return Host.Show();
	}
}
