/*
 * Boards, rows and leaves a wooden boat placed from the hot bar, and reloads a game saved on
 * board. Row holds the Vertical axis and sends OnTriggerStay with the Sea collider each frame.
 * Boarding renames the boat to ACTIVE_BOAT, deactivates the walking body and makes the boat's
 * FemaleBoatChar the Body. It also stores the boat's DeploySaving id in IsInBoat and ActiveBoatID,
 * which go back to -1 on getting out.
 */
using UnityEngine;
using Xunit;

/// <summary>W-J22 use a boat: board with a paddle, row, get out, and come back in it after a restart.</summary>
public class BoatTests : WorldTest
{
	/// <summary>A boat placed from the bag in front of the player, then reached.</summary>
	static GameObject Launch()
	{
		// The boat is in slot 0, which is selected at the start, so the left click places it.
		Click(0);
		GameObject boat = GameObject.Find("Boatx");
		Reach(boat);
		return boat;
	}

	/// <summary>Frames on the sea: the physics engine reports its foam to the boat every step.</summary>
	static void Row(GameObject boat, float vertical, int frames)
	{
		EngineHost.SetAxis("Vertical", vertical);
		Collider foam = GameObject.Find("Sea").GetComponent<Collider>();
		for (int i = 0; i < frames; i++)
		{
			// The message is sent before each step so the boat has the foam during that frame.
			boat.SendMessage("OnTriggerStay", foam);
			EngineHost.Step();
		}
		// Resetting the axis stops later frames from rowing.
		EngineHost.SetAxis("Vertical", 0f);
	}

	[Fact]
	public void APaddleGetsThePlayerInTheKeysRowOnTheWaterAndGettingOutLeavesHimBesideTheBoat()
	{
		Play(new Inventory_WoodenBoat(), new Inventory_WoodenPaddle());
		GameObject walker = Body;
		GameObject boat = Launch();
		// The paddle is not selected yet, so boarding is refused and the boat keeps its name.
		Click(0);
		Assert.Equal("You must be wearing a paddle to use this.", Chat()[Chat().Count - 1]);
		Assert.Equal("Boatx", boat.name);

		Press(KeyCode.Alpha2);
		Click(0);
		Player player = GameObject.Find("_PlayerManager").GetComponent<Player>();
		Assert.True(player.IsBoating);
		Assert.Equal("ACTIVE_BOAT", boat.name);
		Assert.False(walker.activeSelf);
		// No gender is set, so the female character is used.
		Assert.Equal(boat.transform.Find("FemaleBoatChar").gameObject, Body);
		Assert.Equal("Get out", Label("MainActionButton"));
		int id = boat.GetComponent<DeploySaving>().myID;
		Assert.Equal(id, GameMemory.GetInt(Id, "IsInBoat"));
		Assert.Equal(id, GameMemory.GetInt(Id, "ActiveBoatID"));

		Rigidbody body = boat.GetComponent<Rigidbody>();
		Row(boat, 1f, 25);
		// After 25 foam frames the boat moves forward faster than 0.5 along its facing and rises.
		Assert.True(Vector3.Dot(body.velocity, boat.transform.forward) > 0.5f);
		Assert.True(body.velocity.y > 0f);
		Assert.True(Body.GetComponent<Animator>().GetBool("isMoving"));
		// Assert.Equal compares the components exactly. Half a second of held forward without foam
		// messages must leave the velocity unchanged.
		Vector3 velocity = body.velocity;
		EngineHost.SetAxis("Vertical", 1f);
		EngineHost.Run(0.5f);
		Assert.Equal(velocity, body.velocity);

		Click(0);
		Assert.False(player.IsBoating);
		Assert.Equal("Boatx", boat.name);
		Assert.Equal(walker, Body);
		// Getting out leaves the walker 0.5 to 2 units from the boat.
		Assert.InRange(Vector3.Distance(walker.transform.position, boat.transform.position), 0.5f, 2f);
		Assert.Equal("Interact", Label("MainActionButton"));
		Assert.Equal(-1, GameMemory.GetInt(Id, "IsInBoat"));
		Assert.Equal(-1, GameMemory.GetInt(Id, "ActiveBoatID"));
	}

	[Fact]
	public void OnATouchScreenAHotBarTapInTheBoatChangesNothing()
	{
		Open(new Inventory_WoodenBoat(), new Inventory_WoodenPaddle(), new Inventory_WorldMap());
		// The platform is switched to Android and one frame run before the touch taps.
		EngineHost.platform = RuntimePlatform.Android;
		EngineHost.Step();
		// The first tap uses the selected slot 0 and places the boat.
		Tap("MainActionButton");
		Reach(GameObject.Find("Boatx"));
		Tap("ConstantCell 1");
		Tap("MainActionButton");
		Assert.Equal("Get out", Label("MainActionButton"));

		// Tapping the world map slot while boating neither changes the selection from 1 nor opens
		// the map.
		Tap("ConstantCell 2");
		Assert.Equal("Get out", Label("MainActionButton"));
		Assert.Null(GameObject.Find("WorldMap"));
		Assert.Equal(1, GameMemory.GetInt(Id, "SelectedConstantInventoryCellNum"));
	}

	static void Tap(string button)
	{
		// Each tap first runs a second of play, then clicks the GUITexture found in the button's
		// children.
		EngineHost.Run(1f);
		EngineHost.Click(GameObject.Find(button).GetComponentInChildren<GUITexture>());
	}

	[Fact]
	public void AGameSavedInTheBoatLoadsWithThePlayerBackInItAtItsSpeed()
	{
		Play(new Inventory_WoodenBoat(), new Inventory_WoodenPaddle());
		GameObject boat = Launch();
		Press(KeyCode.Alpha2);
		Click(0);
		Row(boat, 1f, 25);
		Vector3 velocity = boat.GetComponent<Rigidbody>().velocity;
		// After 30 seconds on board the boat's z speed must be in GameMemory.
		MobTests.Wait(30f);
		Assert.Equal(velocity.z, GameMemory.GetFloat(Id, "VehicleVelocityZ"));

		Restart();
		// Slot 0 is empty this time, so the ACTIVE_BOAT found is the saved one, with the player
		// aboard at the saved velocity.
		Play(new Inventory_Empty(), new Inventory_WoodenPaddle());
		boat = GameObject.Find("ACTIVE_BOAT");
		Assert.True(GameObject.Find("_PlayerManager").GetComponent<Player>().IsBoating);
		Assert.Equal(boat.transform.Find("FemaleBoatChar").gameObject, Body);
		Assert.Equal(velocity, boat.GetComponent<Rigidbody>().velocity);
		Assert.Equal(boat.GetComponent<DeploySaving>().myID, GameMemory.GetInt(Id, "IsInBoat"));

		// Getting out restores FemaleCharacter as the Body and clears IsInBoat.
		Click(0);
		Assert.Equal("FemaleCharacter", Body.name);
		Assert.Equal(-1, GameMemory.GetInt(Id, "IsInBoat"));
	}
}
