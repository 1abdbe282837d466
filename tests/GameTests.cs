/*
 * Exercises the game through xUnit tests that drive it with text commands such as frames, click,
 * drag, flash and online. Game.Start wipes the static state the tests share, seeds the random
 * generator and loads the WorldMap scene through the host's scene builder. The tests then assert
 * on saved PlayerPrefs, on the scene's objects and on Value.calls, the log of calls made to the
 * Flash side. Because that state is static and shared, the assembly turns off parallel test runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Scaleform;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the world map afresh through the example's host, with its seed, as the program starts.
/// </summary>
static class Game
{
	/// <summary>
	/// Pass 0 to change prefs or fields before the first frame runs, and then run the frames
	/// yourself.
	/// </summary>
	public static void Start(int _frames = 3)
	{
		// Every reset here clears static state left by an earlier test, and it must happen before
		// the scene loads so the new scene starts empty.
		PlayerPrefs.DeleteAll();
		AnimalData.animals.Clear();
		HospitalMovie.DestroySwf();
		Value.calls.Clear();
		ScaleformClickRayCast.worldClicks = true;
		Application.quitRequested = false;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		// A fixed seed keeps spawns and coin positions the same on every run, which is what makes
		// fixed click points such as 540 60 land on an object.
		UnityEngine.Random.InitState(1);
		// The builder has to be set before LoadLevel, which uses it to build the scene.
		Application.sceneBuilder = Host.BuildScene;
		Application.LoadLevel("WorldMap");
		Run("frames " + _frames);
	}

	public static void Run(params string[] _commands) { foreach (string c in _commands) Host.Run(c); }
	/// <summary>
	/// Matching on a prefix lets an assertion ignore trailing arguments, so "close" also counts any
	/// logged call whose text starts with that word.
	/// </summary>
	public static int Calls(string _start) { return Value.calls.Count(c => c.StartsWith(_start)); }
	public static int Pref(string _key) { return PlayerPrefs.GetInt(_key); }
	/// <summary>
	/// Single throws unless exactly one animal of that type is walking.
	/// </summary>
	public static WorldAnimal Walking(AnimalType _type) { return Object.FindObjectsOfType<WorldAnimal>().Single(a => a.animalType == _type); }

	public static void Queue(AnimalType _type)
	{
		((List<AnimalType>)typeof(WorldMap).GetField("animalQueue", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Add(_type);
		// The queue is a private static field reached by reflection, and one frame has to run
		// before the queued animal is spawned and can be found.
		Run("frames 1");
	}
}

public class WorldMapTests
{
	[Fact]
	public void MusicFadesInAndOut()
	{
		MusicTheme music = new GameObject("Music").AddComponent<MusicTheme>();
		music.maxVolume = 0.8f;
		music.FadeIn();
		// Last picks the newest object with that name, in case an earlier music object is still
		// listed.
		AudioSource source = GameObject.all.Last(g => g.name == "advs_music_Theme").audio;
		MonoBehaviour.RunFrame(0.5f);
		// With maxVolume 0.8, half a second of fading in gives 0.4, which is half of the maximum.
		Assert.Equal(0.4f, source.volume, 3);
		music.FadeOut();
		// Two further half-second frames bring the volume down to zero and stop the source.
		MonoBehaviour.RunFrame(0.5f);
		MonoBehaviour.RunFrame(0.5f);
		Assert.Equal(0f, source.volume);
		Assert.False(source.isPlaying);
		// A second MusicTheme must not create a second music object.
		new GameObject("Music").AddComponent<MusicTheme>();
		Assert.Single(GameObject.all, g => g.name == "advs_music_Theme");
	}

	[Fact]
	public void DragTurnsTheGlobe()
	{
		Game.Start();
		Game.Run("drag 100 300 150 300");
		// A 50-pixel horizontal drag turns the globe 5 degrees.
		Assert.Equal(5f, Object.FindObjectOfType<WorldMap>().globe.eulerAngles.y, 3);
	}

	[Fact]
	public void BuildingsStackOwnedFloorsAndAClickEntersTheSideView()
	{
		Game.Start(0);
		PlayerPrefs.SetString("floors_Alaska", "Examination,Surgery");
		Game.Run("frames 3");
		// The two owned floors stack 20 units apart, at y 120 and 140.
		Assert.Equal(new[] { 120f, 140f }, GameObject.all.Where(g => g.name == "Floor(Clone)").Select(g => g.transform.position.y));
		Assert.Contains(GameObject.all, g => g.name == "Roof(Clone)" && g.transform.position.x == 200 && g.transform.position.y == 120);
		// Clicking the building loads the side view and saves the clicked continent as an int.
		Game.Run("click 400 170");
		Assert.Equal("SideView", Application.loadedLevelName);
		Assert.Equal((int)Continent.Alaska, Game.Pref("continent"));
	}

	[Fact]
	public void CoinsPayWhenClickedAndXpLevelsUp()
	{
		Game.Start();
		// Three coin clicks are expected to end with 100 money, 50 xp and level 2, and to show the
		// level-up fly-in once.
		Game.Run("click 340 60", "click 140 60", "click 260 60");
		Assert.Equal(new[] { 100, 50, 2 }, new[] { Game.Pref("money"), Game.Pref("xp"), Game.Pref("level") });
		Assert.Equal(1, Game.Calls("showLevelUpFlyIn(, deco_africa_ceilingfan"));
		Assert.Equal(2, Object.FindObjectOfType<WorldMap>().collectibleContainer.childCount);
	}

	[Fact]
	public void NoMoreCoinsThanTheCap()
	{
		Game.Start(0);
		// The cap is set after Start(0), so it already limits the first spawns.
		Object.FindObjectOfType<WorldMap>().maxCollectibles = 2;
		Game.Run("frames 3");
		Assert.Equal(2, Object.FindObjectOfType<WorldMap>().collectibleContainer.childCount);
	}

	[Fact]
	public void ClickedLionBecomesAPatientAndLeavesTheMap()
	{
		Game.Start();
		// The same point is clicked twice, and afterwards the lion exists only as patient data and
		// no longer walks on the map.
		Game.Run("click 540 60", "click 540 60");
		AnimalData patient = Assert.Single(AnimalData.animals);
		Assert.Equal(AnimalType.Lion, patient.animalType);
		Assert.Equal(MovementState.WaitingAtEntrance, patient.movementState);
		Assert.Empty(Object.FindObjectsOfType<WorldAnimal>());
	}

	[Fact]
	public void SpeciesNotBoughtWalksAsHalfTransparentShopAnimal()
	{
		Game.Start();
		Game.Queue(AnimalType.Zebra);
		WorldAnimal zebra = Game.Walking(AnimalType.Zebra);
		Assert.True(zebra.isShopAnimal);
		// A species that has not been bought walks at alpha 0.5.
		Assert.Equal(0.5f, zebra.GetComponent<Renderer>().material.color.a);
		zebra.OnUserClick();
		Assert.Equal(2, Game.Calls("showInAppShop"));
		Assert.Empty(AnimalData.animals);
	}

	[Fact]
	public void NewsUiHidesTheQuestTextWhileAHintInRangeShowsAndItsButtonsCount()
	{
		Game.Start();
		NewsGUI.SetVisible(true);
		Game.Run("frames 1");
		Assert.Equal(1, Game.Calls("onNewsSystemVisible(True)"));
		Assert.Equal(1, Game.Calls("setTutorialText(quest_100"));
		NewsGUI.Click(NewsGUI.ButtonName.Facebook);
		Assert.Equal(1, Game.Calls("showAchievementUpFlyIn(icon_facebook, 20"));
	}

	[Fact]
	public void BillboardMatchesTheCameraOnceEachTimeItIsEnabled()
	{
		Game.Start();
		Billboard sign = Object.FindObjectOfType<Billboard>();
		// The billboard starts disabled, so the camera's later roll reaches it only when it is
		// enabled again.
		Assert.False(sign.enabled);
		Camera.main.transform.eulerAngles = new Vector3(0, 0, 15);
		sign.enabled = true;
		Game.Run("frames 1");
		Assert.Equal(15f, sign.transform.eulerAngles.z);
	}

	[Fact]
	public void TilesScrollLeftBySpeedPerSecond()
	{
		Game.Start();
		Material clouds = Object.FindObjectOfType<TileAni>().GetComponent<Renderer>().material;
		Assert.Equal(4f, clouds.mainTextureScale.x);
		// After the three frames run by Start, the expected offset is -0.5 * 3 / 30 = -0.05.
		Assert.Equal(-0.5f * 3 / 30, clouds.mainTextureOffset.x, 4);
	}
}

public class QuestAndAchievementTests
{
	[Fact]
	public void ClickedAnimalFinishesTheQuestAndSkipStartsTheNext()
	{
		Game.Start();
		Assert.Equal(1, Game.Calls("setTutorialText(quest_0"));
		Game.Run("click 540 60", "click 540 60");
		Assert.Equal(1, Game.Calls("setTutorialText(quest_1"));
		// Setting the skip flag moves on to the next quest on the next frame and saves its index
		// as activeQuest.
		Object.FindObjectOfType<QuestHandler>().skipCurrentQuest = true;
		Game.Run("frames 1");
		Assert.Equal(1, Game.Calls("setTutorialText(quest_2"));
		Assert.Equal(2, Game.Pref("activeQuest"));
	}

	[Fact]
	public void ExactLevelNeedsTheLevelToChangeWhilePlainOnlyNeedsIt()
	{
		PlayerPrefs.SetInt("level", 2);
		GameObject quest = new GameObject("Quest");
		quest.AddComponent<Quest>();
		RequireLevel plain = quest.AddComponent<RequireLevel>(), exact = quest.AddComponent<RequireLevel>();
		plain.level = exact.level = 2;
		exact.requireExactLevel = true;
		Assert.True(plain.IsFulfilled());
		Assert.False(exact.IsFulfilled());
		// Turning the quest off and on while the level is 1 makes the later rise to 2 count as a
		// change, so the exact check then holds.
		PlayerPrefs.SetInt("level", 1);
		quest.SetActive(false);
		quest.SetActive(true);
		PlayerPrefs.SetInt("level", 2);
		Assert.True(exact.IsFulfilled());
	}

	[Theory]
	[InlineData(3, 2, true)]
	[InlineData(6, 2, false)]
	[InlineData(3, 9, false)]
	public void HintRangeHoldsOnlyWithinItsQuestsAndDays(int _quest, int _day, bool _holds)
	{
		PlayerPrefs.SetInt("activeQuest", _quest);
		PlayerPrefs.SetInt("daysPlayed", _day);
		RequireQuestRange range = new GameObject("Hint").AddComponent<RequireQuestRange>();
		// The quest range and the day range are both 1 to 5. Quest 6 and day 9 each fall outside,
		// so only quest 3 on day 2 holds.
		range.showFromQuestId = range.startDay = 1;
		range.showUntilQuestId = range.endDay = 5;
		Assert.Equal(_holds, range.IsFulfilled());
	}

	[Fact]
	public void BoughtFloorUnlocksItsAchievementOnceAndPaysAndStaysCompleted()
	{
		Game.Start();
		PlayerPrefs.SetInt("money", 600);
		// The expected balance is 600 - 100 + 50 - 200 - 300 = 50. It counts the achievement's 50
		// only once, even though a third floor is bought after going back to the map.
		Game.Run("flash BuyFloor 3 2", "flash BuyFloor 4 2", "click 200 120", "flash OnBackButton", "frames 3", "flash BuyFloor 5 2");
		Assert.Equal(1, Game.Calls("showAchievementUpFlyIn(icon_floors, 50, 0"));
		Assert.Equal(600 - 100 + 50 - 200 - 300, Game.Pref("money"));
	}

	[Theory]
	[InlineData(-1, 4)]
	[InlineData(0, 3)]
	[InlineData(-2, 1)]
	public void LoginStreakGrowsOnTheNextDayAndStartsAgainAfterAGap(int _lastLogin, int _streak)
	{
		// lastLoginDay counts whole days. Yesterday (-1) raises the streak from 3 to 4, today (0)
		// leaves it at 3, and a two-day gap (-2) starts it again at 1.
		PlayerPrefs.SetInt("lastLoginDay", (int)(DateTime.Today.Ticks / TimeSpan.TicksPerDay) + _lastLogin);
		PlayerPrefs.SetInt("DailyLogin", 3);
		DailyLogin.OnLogin();
		Assert.Equal(_streak, Game.Pref("DailyLogin"));
	}
}

public class FlashBridgeTests
{
	[Fact]
	public void RegisteredSwfGetsItsArraysAndLevelsLoadAndLeave()
	{
		Game.Start();
		// The sizes are listed in registration order. Later tests index this list: 1 holds
		// treatment items, 2 shrinks by one when a floor is bought, and 7 holds movement icons.
		Assert.Equal(new[] { 20, 0, 7, 5, 0, 7, 5, 0, 5, 8 }, Host.arrays.Select(a => a.GetArraySize()));
		Assert.Equal(1, Game.Calls("onLevelLoaded(WorldMap)"));
		Game.Run("click 200 120");
		Assert.Equal(1, Game.Calls("onLoadingLevel()"));
		Assert.Equal(1, Game.Calls("onLevelLoaded(SideView)"));
	}

	[Fact]
	public void FloorsAndDecoAreBoughtWithMoneyAndRefusedWithout()
	{
		Game.Start();
		string[] buy = { "flash BuyFloor 4 2", "flash OnDecoItemDropped 1 300 200" };
		Game.Run(buy);
		// With no money, neither the floor nor the deco item is bought.
		Assert.Empty(HospitalMovie.OwnedFloors(Continent.Africa));
		Assert.DoesNotContain(GameObject.all, g => g.name == "deco_africa_aloe");
		PlayerPrefs.SetInt("money", 220);
		Game.Run(buy);
		Assert.Equal(new[] { FloorType.Stationary }, HospitalMovie.OwnedFloors(Continent.Africa));
		Assert.Equal(6, Host.arrays[2].GetArraySize());
		Assert.Contains(GameObject.all, g => g.name == "deco_africa_aloe" && g.transform.position.x == 300);
		// Expected money is 220 - 200 + 50 - 20 + 20 = 70.
		Assert.Equal(220 - 200 + 50 - 20 + 20, Game.Pref("money"));
	}

	[Fact]
	public void TreatmentDropsOnThePatientHealIt()
	{
		Game.Start();
		Game.Run("click 540 60", "click 540 60", "click 200 120", "flash ShowTreatmentItems 1", "flash OnTreatmentItemDropped 300 300");
		// A drop at 300 300 misses the patient and shows negative feedback.
		Assert.Equal(1, Game.Calls("showTreatmentItemFeedback(False)"));
		Assert.Equal(3, Host.arrays[1].GetArraySize());
		// Two drops on the patient at 100 100 take the treatment list from 3 to 1.
		Game.Run("flash OnTreatmentItemDropped 100 100", "flash OnTreatmentItemDropped 100 100");
		Assert.Equal(1, Host.arrays[1].GetArraySize());
		Game.Run("flash OnTreatmentItemDropped 100 100", "flash ShowStrokeGameAni TreatmentEcg Lion");
		Assert.Equal(1, Game.Calls("updateStatusIconOnClipBoard(1, diagnosis_healthy)"));
		Assert.Equal(new[] { 1, 1 }, new[] { Game.Pref("HealedAnimals_Lion"), Game.Pref("HealedAnimals_All") });
		Assert.Equal(1, Game.Calls("showAchievementUpFlyIn(icon_minigame"));
	}

	[Fact]
	public void MovementIconSendsThePatientOnlyToAnOwnedFloor()
	{
		Game.Start();
		Game.Run("click 540 60", "click 540 60", "click 200 120");
		SentToCorrectDoor condition = new GameObject("Quest").AddComponent<SentToCorrectDoor>();
		Assert.Equal(1, Host.arrays[7].GetArraySize());
		// With no owned floor, clicking the movement icon gives the patient no target.
		Game.Run("flash OnMovementIconClicked 1");
		Assert.Null(AnimalData.animals[0].target);
		PlayerPrefs.SetString("floors_Africa", "Examination");
		Game.Run("flash OnMovementIconClicked 1");
		Assert.Equal(FloorType.Examination, AnimalData.animals[0].target.floorType);
		Assert.Equal(0, Host.arrays[7].GetArraySize());
		Assert.True(condition.IsFulfilled());
	}

	[Fact]
	public void OnlineChangesReachFlashOnceAndPurchasesAnswerUnpaid()
	{
		Game.Start();
		// Going offline for two frames must report the change only once, and then once more when
		// back online.
		Game.Run("online off", "frames 2", "online on", "flash BuyInApp 4");
		Assert.Equal(new[] { 1, 1 }, new[] { Game.Calls("onInternetChanged(False)"), Game.Calls("onInternetChanged(True)") });
		// A purchase that was not paid saves nothing.
		Assert.Equal(0, Game.Pref("inapp_Elephant"));
	}

	[Fact]
	public void PaidPurchaseIsSavedAndItsSpeciesWalksFree()
	{
		Game.Start();
		// Marking Hippo as paid lets BuyInApp 3 save inapp_Hippo, and hippos then walk without
		// being shop animals.
		InAppBilling.PayForTest("Hippo");
		Game.Run("flash BuyInApp 3");
		Assert.Equal(1, Game.Pref("inapp_Hippo"));
		Game.Queue(AnimalType.Hippo);
		Assert.False(Game.Walking(AnimalType.Hippo).isShopAnimal);
	}

	[Fact]
	public void BackButtonLeavesTheSideViewAndQuitsFromTheMap()
	{
		Game.Start();
		Game.Run("click 200 120", "flash OnBackButton");
		Assert.Equal("WorldMap", Application.loadedLevelName);
		// On the map, the back button requests quit and the movie instance is cleared.
		Game.Run("frames 3", "flash OnBackButton");
		Assert.True(Application.quitRequested);
		Assert.Null(HospitalMovie.instance);
	}

	[Fact]
	public void EmptyClickClosesPopupsWhileAnOpenPopupKeepsClicksFromTheWorld()
	{
		Game.Start();
		// The empty click closes popups, and the open floor popup then blocks the coin click, so
		// money stays 0 and four close calls are logged.
		Game.Run("click 100 300", "flash OnFloorPopupChanged true", "click 340 60");
		Assert.Equal(4, Game.Calls("close"));
		Assert.Equal(0, Game.Pref("money"));
		// Once the popup closes, the same coin click pays 100.
		Game.Run("flash OnFloorPopupChanged false", "click 340 60");
		Assert.Equal(100, Game.Pref("money"));
	}
}
