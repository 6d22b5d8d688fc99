/*
 * Holds the game state as static fields, which keep their values across scene loads for as long as
 * the app runs.
 */
using UnityEngine;

public class GameContex
{
	// set default game context
	public static int numLifes = 3;
	public static int numScore = 0;
	public static int numCoin = 0;
	public static int curLevel = 1;
	public static int nextLevel = 2;
	public static bool isSupperMario = false;
	public static bool isShooting = false;
	public static bool admodShowReadyScene = true;
	public static bool isShield = false;
	public static bool isBonusThenClickUnityAds = false;
}
