/*
 * Plays the start of a game on the frame loop: loads the home scene, steps a frame, presses Play
 * and steps again, then finds the enemy and prints its position before and after three more
 * seconds, along with the HUD labels, the loading label and which level layouts are active.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Starts the game as the engine would: the home scene, Play, then a few seconds of the game scene.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Engine.Load(Scenes.Home);
		Engine.Step();
		Object.FindObjectOfType<HomeButton>().ButtonPlay();
		Engine.Step();
		EnemyController enemy = Object.FindObjectOfType<EnemyController>();
		System.Console.WriteLine("enemy at " + enemy.transform.position);
		Engine.Run(3);
		MainScene main = MainScene.Instance;
		System.Console.WriteLine("score " + main.textScore.text + ", coins " + main.textCoin.text + ", lives " + main.textLife.text + ", loading " + Object.FindObjectOfType<popupLoading>().lLoading.text);
		foreach (int layout in ActiveLayouts(main))
			System.Console.WriteLine("level layout " + layout + " active");
		System.Console.WriteLine("enemy at " + enemy.transform.position + " after 3 s");
	}

	public static List<int> ActiveLayouts(MainScene main)
	{
		List<int> active = new List<int>();
		for (int i = 1; i <= 11; i++)
		{
			// The field is looked up by name, so a missing levelN field makes GetField give null
			// and this line throw.
			if (((GameObject)typeof(MainScene).GetField("level" + i).GetValue(main)).activeSelf)
				active.Add(i);
		}
		return active;
	}
}
