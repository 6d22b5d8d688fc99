/*
 * Checks pausing from the game scene, either through the pause button or by holding Escape for one
 * frame. A pause must take effect while input is open and be ignored while isStopClick blocks it.
 * Reset must reload the game scene.
 */
using UnityEngine;
using Xunit;

public class PauseTests
{
	static void Pause(bool button)
	{
		if (button)
			Object.FindObjectOfType<MainButton>().ButtonPause();
		else
		{
			// Escape stays in Input.held until Play.Reset clears it at the next test's start.
			Input.held.Add(KeyCode.Escape);
			Engine.Step();
		}
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void PauseShowsThePopupAndStopsTimeOnceInputIsOpen(bool button)
	{
		MainScene main = Play.Game();
		int sounds = PriraDor.SoundManager.Instance.pause.plays;
		// Play.Game leaves isStopClick true, as the next test asserts, so the test clears it to
		// let the pause through.
		main.isStopClick = false;
		Pause(button);

		Assert.True(main.popupPause.activeSelf);
		Assert.False(main.moveButton_Parent.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(sounds + 1, PriraDor.SoundManager.Instance.pause.plays);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void PauseIsIgnoredWhileInputIsStopped(bool button)
	{
		MainScene main = Play.Game();
		Pause(button);

		Assert.True(main.isStopClick);
		Assert.False(main.popupPause.activeSelf);
		Assert.True(main.moveButton_Parent.activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ResetLoadsTheGameSceneAnew()
	{
		MainScene main = Play.Game();
		Object.FindObjectOfType<MainButton>().Btn_Reset(null);
		// The reload is checked after two frames, when the old scene reads as null and a fresh one
		// shows three lives.
		Engine.Step();
		Engine.Step();

		Assert.True(main == null);
		Assert.True(MainScene.Instance != null);
		Assert.Equal(Play.Decode("PhA=") + 3, MainScene.Instance.textLife.text);
	}
}
