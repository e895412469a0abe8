/*
 * Exercises movement: walking and running on stamina, jumping, touch-screen input, fall damage,
 * swimming, the orbit and third-person cameras, and the minimap. Input is simulated by setting
 * axes and pressing buttons. Distances and heights are then checked over a given span of simulated
 * time, so the expected ranges follow from speed times time.
 */
using UnityEngine;
using Xunit;

/// <summary>W-J6 walk, run, jump and fall; W-J7 swim; W-J8 camera and minimap.</summary>
public class WorldMoveTests : WorldTest
{
	[Fact]
	public void RunningCostsStaminaTheRunKeyTogglesWalkingAndNoStaminaFallsBackToWalking()
	{
		Play();
		Transform body = Body.transform;
		float start = body.position.z;
		EngineHost.SetAxis("Vertical", 1f);
		// Running is the default: 3.5 s at about 6 units a second covers 20 to 21.2 units and
		// costs 5 to 10 stamina.
		EngineHost.Run(3.5f);
		Assert.InRange(body.position.z - start, 20f, 21.2f);
		Assert.InRange(PlayerFunctions.GetPlayerStamina(), 90, 95);
		Assert.Equal(2, GameMemory.GetInt(Id, "StaminaExp"));

		PressButton("Run");
		// The label names the mode the button switches to, so "Run" means the player is now
		// walking, at about 4 units a second.
		Assert.Equal("Run", Label("RunActionButton"));
		float z = body.position.z;
		EngineHost.Run(1f);
		Assert.InRange(body.position.z - z, 3.8f, 4.2f);

		PressButton("Run");
		Assert.Equal("Walk", Label("RunActionButton"));
		// With no stamina the player falls back to walking, which the label and isRunning both
		// show.
		PlayerFunctions.SetPlayerStamina(0);
		EngineHost.Step();
		Assert.Equal("Run", Label("RunActionButton"));
		Assert.False(Body.GetComponent<CharController>().isRunning);
	}

	[Fact]
	public void JumpingRisesOnceInTwoSeconds()
	{
		Play();
		Transform body = Body.transform;
		PressButton("Jump");
		EngineHost.Run(0.2f);
		// A jump rises more than about a unit in 0.2 s, and the body is back on the ground 1.2 s
		// after pressing.
		Assert.True(body.position.y > 255.5f);
		EngineHost.Run(1f);
		Assert.Equal(254.58f, body.position.y, 2);

		// A jump right after landing does nothing, while 1 s later, 2.4 s after the first jump, a
		// new one works.
		PressButton("Jump");
		EngineHost.Run(0.2f);
		Assert.Equal(254.58f, body.position.y, 2);
		EngineHost.Run(1f);
		PressButton("Jump");
		EngineHost.Run(0.2f);
		Assert.True(body.position.y > 255.5f);
	}

	[Fact]
	public void OnATouchScreenTheStickMovesAndTheButtonsAreTapped()
	{
		Open();
		// Switched to Android after Open so the touch controls are used; the stick moves at about
		// 6 units a second.
		EngineHost.platform = RuntimePlatform.Android;
		EngineHost.Step();
		Transform body = Body.transform;
		float z = body.position.z;
		EngineHost.SetAxis("Vertical", 1f);
		EngineHost.Run(1f);
		EngineHost.SetAxis("Vertical", 0f);
		Assert.InRange(body.position.z - z, 5.8f, 6.2f);
		EngineHost.Click(GameObject.Find("RunActionButtonImage").GetComponent<GUITexture>());
		Assert.Equal("Run", Label("RunActionButton"));
		EngineHost.Click(GameObject.Find("JumpActionButtonImage").GetComponent<GUITexture>());
		Assert.True(body.position.y > 254.7f);
	}

	[Fact]
	public void ALongFallHurtsThreeHealthAMetreAndAShortOneNothing()
	{
		Play();
		Transform body = Body.transform;
		// A 5 m drop leaves health at 100.
		body.position = new Vector3(0f, 259.58f, 0f);
		EngineHost.Run(2f);
		Assert.Equal(100, PlayerFunctions.GetPlayerHealth());

		// A drop of about 20.3 m costs 60 health.
		body.position = new Vector3(0f, 274.9f, 0f);
		EngineHost.Run(1.6f);
		Assert.Equal(254.58f, body.position.y, 2);
		Assert.Equal(40, PlayerFunctions.GetPlayerHealth());
	}

	[Fact]
	public void InTheWaterThePlayerSwimsForwardOnlyOnStaminaAndCannotJump()
	{
		Play();
		GameObject body = Body;
		GameObject water = GameObject.Find("SwimFloor");
		// Sends the trigger message directly, which stands in for the body entering the water
		// volume.
		water.SendMessage("OnTriggerEnter", body.GetComponent<Collider>());
		Assert.True(body.GetComponent<CharController>().IsSwimming);
		Assert.True(body.GetComponent<Animator>().GetBool("Swimming"));

		Vector3 start = body.transform.position;
		// Backwards and sideways input and jumping all leave a swimmer where it is.
		EngineHost.SetAxis("Vertical", -1f);
		EngineHost.SetAxis("Horizontal", 1f);
		PressButton("Jump");
		EngineHost.Run(1f);
		Assert.True(Vector3.Distance(start, body.transform.position) < 0.01f);

		EngineHost.SetAxis("Horizontal", 0f);
		EngineHost.SetAxis("Vertical", 1f);
		EngineHost.Run(3.5f);
		Assert.True(body.transform.position.z - start.z > 15f);
		// Swimming forward covers more than 15 units in 3.5 s and uses stamina.
		Assert.InRange(PlayerFunctions.GetPlayerStamina(), 90, 95);

		// With no stamina the swimmer stops.
		PlayerFunctions.SetPlayerStamina(0);
		float z = body.transform.position.z;
		EngineHost.Run(0.5f);
		Assert.Equal(z, body.transform.position.z, 2);

		water.SendMessage("OnTriggerExit", body.GetComponent<Collider>());
		Assert.False(body.GetComponent<CharController>().IsSwimming);
		// On leaving the water the player runs again, so the label offers "Walk".
		Assert.Equal("Walk", Label("RunActionButton"));
	}

	[Fact]
	public void TheCameraFollowsAndOrbitsThePlayerPullsInBeforeAWallAndTheMinimapStaysAbove()
	{
		Play();
		Transform body = Body.transform;
		OrbitCamera orbit = Camera.main.GetComponent<OrbitCamera>();
		EngineHost.SetAxis("Vertical", 1f);
		EngineHost.Run(2f);
		EngineHost.SetAxis("Vertical", 0f);
		EngineHost.Run(1f);
		Vector3 behind = body.position - Camera.main.transform.position;
		// After the body stops, the camera settles 3 to 3.3 units away and behind it.
		Assert.InRange(orbit.GetDistance(), 2.99f, 3.3f);
		Assert.True(behind.z > 2.5f);

		EngineHost.SetAxis("Mouse X", 1f);
		EngineHost.Run(1f);
		Assert.True(orbit.GetYaw() > 5f);
		// While the game main menu is open the camera yaw holds still; after it closes, turning
		// resumes.
		Press(KeyCode.Escape);
		Assert.Equal("GameMainMenu", GameObject.Find("_Manager").GetComponent<MainMenuManager>().WindowString);
		EngineHost.Run(0.5f);
		float yaw = orbit.GetYaw();
		EngineHost.Run(1f);
		Assert.Equal(yaw, orbit.GetYaw(), 1);
		Press(KeyCode.Escape);
		EngineHost.Run(0.5f);
		Assert.True(orbit.GetYaw() > yaw + 2f);
		EngineHost.SetAxis("Mouse X", 0f);
		EngineHost.Run(1f);
		// Once turning stops the body faces the camera's yaw.
		Assert.Equal(orbit.GetYaw(), body.eulerAngles.y, 1);

		GameObject wall = new GameObject("Wall");
		// A collider 1.5 units along the line to the camera makes the camera pull in below 2
		// units.
		wall.transform.position = body.position + (Camera.main.transform.position - body.position).normalized * 1.5f;
		wall.AddComponent<Collider>();
		EngineHost.Run(1f);
		Assert.True(orbit.GetDistance() < 2f);

		Transform minimap = GameObject.Find("Minimap").transform;
		Assert.Equal(body.position.x, minimap.position.x, 2);
		// The minimap follows the body 750 units above it.
		Assert.Equal(body.position.y + 750f, minimap.position.y, 2);
		Assert.Equal(body.position.z, minimap.position.z, 2);
	}

	[Fact]
	public void TheThirdPersonCameraOrbitsItsFocusInDegreesWithinItsLimits()
	{
		Play();
		thirdPersonCamera orbit = new GameObject("ThirdPersonCamera").AddComponent<thirdPersonCamera>();
		orbit.mouseXSensitivity = 90f;
		orbit.mouseYSensitivity = 100f;
		EngineHost.Step();
		Transform focus = orbit.target;
		Vector3 offset = orbit.transform.position - focus.position;
		// The camera starts 3 units away at 45 degrees from vertical, so both the height and the
		// sideways offset are 3 times sin 45, about 2.121.
		Assert.Equal(-2.121f, offset.x, 2);
		Assert.Equal(2.121f, offset.y, 2);
		Assert.Equal(0f, offset.z, 2);

		EngineHost.SetAxis("Mouse Y", -1f);
		EngineHost.Run(2f);
		EngineHost.SetAxis("Mouse Y", 0f);
		// Two seconds at 100 degrees a second would pass the limit; the angle stops at 70 degrees
		// from vertical, so the height is 3 cos 70.
		Assert.Equal(3f * Mathf.Cos(70f * Mathf.Deg2Rad), orbit.transform.position.y - focus.position.y, 2);

		EngineHost.SetAxis("Mouse X", -1f);
		EngineHost.Run(1f);
		EngineHost.SetAxis("Mouse X", 0f);
		offset = orbit.transform.position - focus.position;
		Assert.Equal(0f, offset.x, 1);
		// One second at 90 degrees a second turns the camera a quarter turn, moving the horizontal
		// offset of 3 sin 70 from x onto z.
		Assert.Equal(3f * Mathf.Sin(70f * Mathf.Deg2Rad), offset.z, 1);
	}
}
