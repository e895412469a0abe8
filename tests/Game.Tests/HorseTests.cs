/*
 * These tests check horse taming, riding, the fall of taming over time and how horses are saved.
 * Each test seeds Random, so the chance-based taming takes the same number of feeds on every run.
 * Setup goes through the WorldTest helpers: Play starts the world with the given bag, Reach walks
 * to a target, Click uses the held item and Restart reloads from the save. Time is advanced with
 * MobTests.Wait, and horses are fetched fresh from their spawners because a restart creates new
 * objects.
 */
using UnityEngine;
using Xunit;

/// <summary>W-J23 tame, feed and ride a horse; horses and their taming persist.</summary>
public class HorseTests : WorldTest
{
	/// <summary>
	/// Returns whatever mob spawner i currently holds, so call it again after Restart rather than
	/// keeping the old object.
	/// </summary>
	static GameObject Horse(int i = 0)
	{
		return GameObject.Find("_HorseController/AnimalSpawner_Horse " + i).GetComponent<MobSpawner>().currentSpawnedMob;
	}

	static int Taming(GameObject horse)
	{
		return horse.GetComponent<HorseStatController>().TamingValue;
	}

	static Inventory_Item Strawberries(int amount)
	{
		Inventory_Item strawberries = new Inventory_Strawberry();
		strawberries.ItemAmount = amount;
		return strawberries;
	}

	/// <summary>Strawberries fed one by one until the horse is tame; returns how many it took.</summary>
	static int Tame(GameObject horse)
	{
		Reach(horse);
		int feeds = 0;
		// TamingValue stays 0 until a feed succeeds, so the loop stops on the first success. The
		// cap of 40 equals the strawberries these tests give, so the loop also ends if taming
		// never happens.
		while (Taming(horse) == 0 && feeds < 40)
		{
			Click(0);
			feeds++;
		}
		return feeds;
	}

	[Fact]
	public void StrawberriesTameAHorseByChanceRaiseItsTamingAndATameHorseCarriesTheRiderAndCamera()
	{
		// With seed 5 the horse needs more than one feed. The failed feeds post the "more relaxed"
		// line.
		Random.InitState(5);
		Play(Strawberries(40), new Inventory_StoneHatchet());
		GameObject horse = Horse(1);
		Assert.True(horse.GetComponent<MobBrain>().DoesRoam);
		int feeds = Tame(horse);
		Assert.True(feeds > 1);
		Assert.Contains("This horse feels more relaxed.", Chat());
		Assert.Contains("Successfully tamed this animal.", Chat());
		// A successful taming sets taming to 3 and stops the horse from roaming.
		Assert.Equal(3, Taming(horse));
		Assert.False(horse.GetComponent<MobBrain>().DoesRoam);
		// Every feed uses one strawberry whether it tamed the horse or not.
		Assert.Equal(40 - feeds, InventoryItemFunctions.GetInventoryItems()[0].ItemAmount);

		// Feeding a tame horse adds 3 (3 to 6), and the HUD shows this as a percent.
		Click(0);
		Assert.Equal(6, Taming(horse));
		Assert.Equal("You feed the horse Strawberry.", Chat()[Chat().Count - 1]);
		Assert.Equal("6%", GameObject.Find("HorseTamingText").GetComponent<GUIText>().text);

		GameObject walker = Body;
		// After pressing 2, the same click mounts the horse rather than feeding it. The walking
		// body is disabled, the horse is renamed, and Body now points at the rider inside it.
		Press(KeyCode.Alpha2);
		Click(0);
		Assert.False(walker.activeSelf);
		Assert.Equal("ACTIVE_HORSE", horse.name);
		Assert.True(GameObject.Find("_PlayerManager").GetComponent<Player>().IsRidingHorse);
		Assert.Equal(horse.transform.Find("FemaleRider").gameObject, Body);
		Vector3 start = horse.transform.position;
		EngineHost.SetAxis("Vertical", 1f);
		EngineHost.Run(2f);
		EngineHost.SetAxis("Vertical", 0f);
		Assert.True(Vector3.Distance(start, horse.transform.position) > 3f);
		// The camera has to stay within 5 units of the horse's CameraFocus while the horse moves.
		Assert.InRange(Vector3.Distance(Camera.main.transform.position, horse.transform.Find("CameraFocus").position), 0f, 5f);
	}

	[Fact]
	public void TamingFallsOverTimeUntilTheHorseRoamsAndThrowsTheRiderThenItRefusesOne()
	{
		Random.InitState(7);
		Play(Strawberries(40), new Inventory_StoneHatchet());
		GameObject horse = Horse();
		Tame(horse);
		Press(KeyCode.Alpha2);
		Click(0);
		Assert.Equal("ACTIVE_HORSE", horse.name);

		// Taming falls from 3 to 1 after 372 seconds and reaches 0 after another 185. At 0 the
		// horse roams again, gets its name back and puts the rider down as the walking body.
		MobTests.Wait(372f);
		Assert.Equal(1, Taming(horse));
		Assert.Equal("ACTIVE_HORSE", horse.name);
		MobTests.Wait(185f);
		Assert.Equal(0, Taming(horse));
		Assert.True(horse.GetComponent<MobBrain>().DoesRoam);
		Assert.Equal("Horse", horse.name);
		Assert.False(GameObject.Find("_PlayerManager").GetComponent<Player>().IsRidingHorse);
		Assert.Equal("FemaleCharacter", Body.name);

		Reach(horse);
		Click(0);
		Assert.Equal("You need to tame this horse before riding.", Chat()[Chat().Count - 1]);
		Assert.Equal("Horse", horse.name);
	}

	[Fact]
	public void HorsesAndTheirTamingAreSavedAndBackAfterARestart()
	{
		// Horse 0 is never fed, so it serves as the untamed control after the restart.
		Random.InitState(9);
		Play(Strawberries(40));
		GameObject horse = Horse(1);
		Assert.Equal(0, Taming(Horse(0)));
		Tame(horse);
		MobTests.Wait(70f);
		Vector3 place = horse.transform.localPosition;

		Restart();
		Play(Strawberries(10));
		horse = Horse(1);
		Assert.Equal(3, Taming(horse));
		Assert.False(horse.GetComponent<MobBrain>().DoesRoam);
		// After the restart the tamed horse must come back within 0.5 units of its saved local
		// position.
		Assert.InRange(Vector3.Distance(place, horse.transform.localPosition), 0f, 0.5f);
		Assert.Equal(0, Taming(Horse(0)));
		Assert.True(Horse(0).GetComponent<MobBrain>().DoesRoam);
	}

	[Fact]
	public void UnderACommaDecimalLocaleAHorseIsBackWhereItWasSaved()
	{
		System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
		// Under de-DE, decimals are written with commas, so saved positions have to read back
		// correctly under that culture. The finally block restores the culture so other tests are
		// not affected.
		System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
		try
		{
			Random.InitState(9);
			Play(Strawberries(40));
			Tame(Horse(1));
			MobTests.Wait(70f);
			Vector3 place = Horse(1).transform.localPosition;
			Restart();
			Play();
			Assert.InRange(Vector3.Distance(place, Horse(1).transform.localPosition), 0f, 0.5f);
		}
		finally
		{
			System.Globalization.CultureInfo.CurrentCulture = culture;
		}
	}
}
