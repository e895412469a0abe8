/*
 * Drags each settings knob and checks the stored fraction and what it sets on the camera. It then
 * restarts and checks the values are kept. Each tab gets 1.1 s before its knobs are dragged.
 */
using UnityEngine;
using Xunit;

/// <summary>U-J20 the slider settings: a drag sets, applies and keeps the value.</summary>
public class SettingsSliderTests : SettingsTest
{
	[Fact]
	public void ADragSetsAppliesAndKeepsEachSlider()
	{
		Play();
		Config();
		EngineHost.Run(1.1f);
		Drag("Knob_DrawDistance", 237f);
		float distance = Stored("DrawDistance");
		Assert.Equal(0.5f, distance, 2);
		// Draw distance maps linearly: fraction 0.5 gives 0.5 × 2000 + 50 = 1050 for the far clip
		// plane.
		Assert.Equal(distance * 2000f + 50f, Camera.main.farClipPlane, 1);

		Click("Tab 1");
		EngineHost.Run(1.1f);
		Drag("Knob_CameraSensitivity", 100f);
		float sensitivity = Stored("AimSensitivity");
		Assert.Equal(0.21f, sensitivity, 2);
		// Sensitivity maps linearly: 0.21 gives 10 + 90 × 0.21 = 28.9.
		Assert.Equal(10f + 90f * sensitivity, Camera.main.GetComponent<OrbitCamera>().MOUSE_SENSITIVITY, 2);

		Click("Tab 2");
		EngineHost.Run(1.1f);
		Drag("Knob_AmbienceVolume", 237f);
		Drag("Knob_SecondaryAmbienceVolume", 100f);
		// A drag far past the end clamps the knob at x 0.71 and the value at 1.
		Drag("Knob_SFXVolume", 2000f);
		Assert.Equal(0.5f, Stored("AmbienceVolume"), 2);
		Assert.Equal(0.21f, Stored("SecondaryAmbienceVolume"), 2);
		Assert.Equal(0.71f, GameObject.Find("Knob_SFXVolume").transform.position.x, 3);
		Assert.Equal(1f, Stored("SFXVolume"), 2);

		EngineHost.Run(10f);
		Restart();
		Play();
		Assert.Equal(distance * 2000f + 50f, Camera.main.farClipPlane, 1);
		Assert.Equal(10f + 90f * sensitivity, Camera.main.GetComponent<OrbitCamera>().MOUSE_SENSITIVITY, 2);
		Config();
		EngineHost.Run(1.1f);
		// Knob position follows 0.34 + 0.37 × fraction: 0.5 puts it at 0.525, and 1 at 0.71.
		Assert.Equal(0.34f + distance * 0.37f, GameObject.Find("Knob_DrawDistance").transform.position.x, 3);
		Assert.Equal(0.5f, Stored("AmbienceVolume"), 2);
	}
}
