/*
 * Checks SoundManager through reflection. Each public static void effect except the home-music
 * ones must start exactly one AudioSource field, and must leave it stopped when the first setting
 * key is 1. Home music must start once and obey both setting keys. One manager must serve the game
 * scene, a reset and the home scene.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using PriraDor;
using UnityEngine;
using Xunit;

public class SoundTests
{
	static AudioSource[] Sources()
	{
		// Reads every public AudioSource field from the singleton, in declaration order, so
		// indices match across calls.
		return typeof(SoundManager).GetFields().Where(f => f.FieldType == typeof(AudioSource)).Select(f => (AudioSource)f.GetValue(SoundManager.Instance)).ToArray();
	}

	[Fact]
	public void EachEffectPlaysItsOwnSourceUnlessSoundIsOff()
	{
		Play.Reset();
		List<AudioSource> played = new List<AudioSource>();
		foreach (MethodInfo effect in typeof(SoundManager).GetMethods(BindingFlags.Public | BindingFlags.Static).Where(m => m.ReturnType == typeof(void) && !m.Name.EndsWith("HomeBG")))
		{
			PlayerPrefs.SetInt("FV8xNFE1J1wxPw==", 0);
			AudioSource[] sources = Sources();
			int[] before = sources.Select(s => s.plays).ToArray();
			effect.Invoke(null, null);
			// Single throws unless exactly one source's play count changed.
			AudioSource source = sources.Where((s, i) => s.plays != before[i]).Single();
			Assert.True(source.isPlaying, effect.Name);
			PlayerPrefs.SetInt("FV8xNFE1J1wxPw==", 1);
			effect.Invoke(null, null);
			Assert.False(source.isPlaying, effect.Name);
			played.Add(source);
		}
		PlayerPrefs.SetInt("FV8xNFE1J1wxPw==", 0);

		// A distinct count this high means no two effects share a source.
		Assert.Equal(Sources().Length - 1, played.Distinct().Count()); // every source but the music
	}

	[Fact]
	public void HomeMusicStartsOnceWhileBothSettingsAllowIt()
	{
		Play.Reset();
		AudioSource music = SoundManager.Instance.soundBG;
		SoundManager.StopHomeBG();
		int plays = music.plays;
		// A second call while the music is playing must not add a play.
		SoundManager.PlayHomeBG();
		SoundManager.PlayHomeBG();
		Assert.True(music.isPlaying);
		Assert.Equal(plays + 1, music.plays);

		// Either key set to 1 stops the music, and setting it back to 0 restarts it.
		foreach (string setting in new[] { "FV8xNFE1J1wxPw==", "C0U3M1Y1J1wxPw==" })
		{
			PlayerPrefs.SetInt(setting, 1);
			SoundManager.PlayHomeBG();
			Assert.False(music.isPlaying);
			PlayerPrefs.SetInt(setting, 0);
			SoundManager.PlayHomeBG();
			Assert.True(music.isPlaying);
		}
		SoundManager.StopHomeBG();
		Assert.False(music.isPlaying);
	}

	[Fact]
	public void OneSoundManagerServesEveryScene()
	{
		Play.Game();
		SoundManager manager = SoundManager.Instance;
		Object.FindObjectOfType<MainButton>().Btn_Reset(null);
		Engine.Step();
		// Home is loaded after a reset of the game scene, and the manager must survive both.
		Engine.Load(Scenes.Home);

		Assert.True(manager != null);
		Assert.Same(manager, SoundManager.Instance);
		Assert.Same(manager, Object.FindObjectOfType<SoundManager>());
	}
}
