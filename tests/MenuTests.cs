/*
 * Drives the scene that Scene.Build makes, frame by frame through Host, and checks the scripts'
 * statics, the objects' states and the captured console output. Each test starts with Load, which
 * resets the statics that scripts and earlier tests leave set, rebuilds the scene and runs its
 * first frame; most tests then call Pass to leave New Player. Because all this state is static,
 * the assembly attribute turns off parallel runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test loads the menu scene as the example builds it and drives it frame by frame.
public class MenuTests {
	/// <summary>
	/// Shorter names for the skus, so InlineData can take them as constants.
	/// </summary>
	const int amazon = O_Menu.skuAmazonFire, lorvoza = O_Menu.skuAndroidLORVOZA, elvinex = O_Menu.skuAndroidELVINEX;
	/// <summary>
	/// Collects what the scene writes, such as native calls, opened URLs and sounds; xUnit makes an
	/// instance per test, so each test gets its own writer.
	/// </summary>
	StringWriter output = new StringWriter();

	void Load(int build, bool cheats = false, bool moreGames = true, bool resolutionValue = false) {
		O_Menu.ourPlatform = build;
		O_Menu.cheats = cheats;
		O_Menu.moreGames = moreGames;
		O_Menu.resolutionValue = resolutionValue;
		// Statics outlive a test, so each Load puts these back even when the same test loads
		// twice.
		O_Menu.findMenuObClonesVar = false;
		CallNativeCode.purchased = CallNativeCode.subscribed = CallNativeCode.rated = false;
		O_Cursor.globalClickedObject = null;
		Player.profiles.Clear();
		Player.arcadeLock = Player.adventureCurrentLevel = 0;
		Console.SetOut(output);
		Scene.Build();
		// This first frame runs every Start, which opens New Player at menu level 3.
		Host.Frame();
	}

	// New Player, which the program opens first.
	void Pass() {
		Host.Type("Ann");
		// The name is typed one frame ahead of Return; Wait(40) then outlasts New Player's
		// 30-frame slide, so that screen is off when the test goes on.
		Host.Frame();
		Host.Press(KeyCode.Return);
		Wait(40);
	}

	static void Wait(int frames) {
		for (int i = 0; i < frames; i++) Host.Frame();
	}

	static void Click(string name) {
		// A null name points at nothing, so the raycast misses and the click hits no object.
		Host.Point(name == null ? null : Scene.Find(name));
		Host.Click();
		// Input lasts one frame: Host clears the click at the end of it.
		Host.Frame();
	}

	static void Hover(string name) {
		Host.Point(Scene.Find(name));
		Host.Frame();
	}

	static Transform Tr(string name) {
		return Scene.Find(name).transform;
	}

	// The largest swing of Buy Now about its place, over one and a third seconds.
	static float BuyNowSwing() {
		float swing = 0;
		for (int i = 0; i < 40; i++) {
			Host.Frame();
			swing = Math.Max(swing, Math.Abs(Tr("bBuyNow").localPosition.y + 2.284f));
		}
		return swing;
	}

	[Theory]
	[InlineData(amazon, "bRateItNow biSplash bExtras bFreeGames bBuyNow buyNowSparks bMoreGames", "bProfiles bScores bQuit bElvinexGames bElvinexGamesLight")]
	[InlineData(lorvoza, "bProfiles bScores bQuit bMoreGames", "biSplash bRateItNow bExtras bFreeGames bBuyNow buyNowSparks borderFreeGamesLORVOZA bElvinexGames")]
	[InlineData(elvinex, "bProfiles bScores bQuit bBuyNow buyNowSparks bElvinexGames bElvinexGamesLight", "biSplash bRateItNow bExtras bFreeGames")]
	public void StartKeepsOnlyTheBuildsButtons(int build, string kept, string gone) {
		Load(build);
		// Scene.Find also returns inactive objects, so a null here means the object was destroyed
		// and taken out of the scene, not just switched off.
		foreach (string name in kept.Split(' ')) Assert.NotNull(Scene.Find(name));
		foreach (string name in gone.Split(' ')) Assert.Null(Scene.Find(name));
		Assert.Equal("Arcade", Scene.Find("bArcade").GetComponent<TextMesh>().text);
		Assert.Equal("Welcome", O_M_Menu.stringWelcome);
	}

	[Fact]
	public void WithoutMoreGamesItsButtonGoesAndTheMenuStillWorks() {
		Load(lorvoza, moreGames: false);
		Assert.Null(Scene.Find("bMoreGames"));
		Assert.Null(Scene.Find("borderMoreGames"));
		Pass();
		Click("bOptions");
		Assert.Equal(5, O_Menu.menuLevel);
	}

	[Theory]
	[InlineData(false, false)]
	[InlineData(true, true)]
	public void AmazonShowsRateAndBuyOnlyWhileNotRatedOrPurchased(bool rated, bool purchased) {
		Load(amazon);
		CallNativeCode.rated = rated;
		CallNativeCode.purchased = purchased;
		Pass();
		// Rate It Now is hidden by scale and Buy Now by active, so the two are checked
		// differently.
		Assert.Equal(rated ? 0 : 1, Tr("bRateItNow").localScale.x);
		Assert.Equal(!purchased, Scene.Find("bBuyNow").active);
		Assert.Equal(!purchased, Scene.Find("buyNowSparks").active);
	}

	[Fact]
	public void ElvinexWithResolutionValueLosesBuyNow() {
		Load(elvinex, resolutionValue: true);
		Pass();
		O_M_Menu.U_M_Menu();
		// Destroy takes effect at the end of a frame, so one frame must pass before the objects
		// are gone.
		Wait(1);
		Assert.Null(Scene.Find("bBuyNow"));
		Assert.Null(Scene.Find("buyNowSparks"));
		Click("bOptions");
		Assert.Equal(5, O_Menu.menuLevel);
	}

	[Fact]
	public void LockedArcadeTipsGrowOnClickShrinkOnAnyClickAndResetOnRefresh() {
		Load(lorvoza);
		Pass();
		Assert.Equal(1, Tr("arcadeLock").localScale.x);
		Click("bArcade");
		// Easing only nears its target, so the scale is checked against thresholds after 30
		// frames.
		Wait(30);
		Assert.True(Tr("borderTips").localScale.x > 0.9f);
		Assert.Equal(1, O_Menu.menuLevel);
		// Even a click on no object shrinks the tips again.
		Click(null);
		Wait(30);
		Assert.True(Tr("borderTips").localScale.x < 0.01f);
		Click("bArcade");
		Wait(5);
		O_M_Menu.U_M_Menu();
		Wait(5);
		Assert.Equal(0, Tr("textArcadeTips").localScale.x);
		Player.arcadeLock = 1;
		// With the arcade unlocked, the refresh hides the lock at once, without a frame.
		O_M_Menu.U_M_Menu();
		Assert.Equal(0, Tr("arcadeLock").localScale.x);
	}

	[Fact]
	public void ButtonsLightOnHover() {
		Load(elvinex);
		Pass();
		Hover("bOptions");
		Color plain = Scene.Find("bHelp").renderer.material.color;
		// ButtonLight draws a hovered button brighter than the plain 0.7 grey.
		Assert.True(Scene.Find("bOptions").renderer.material.color.r > plain.r);
		Assert.False(Scene.Find("bElvinexGamesLight").renderer.enabled);
		Hover("bElvinexGames");
		Assert.True(Scene.Find("bElvinexGamesLight").renderer.enabled);
		Assert.Equal(plain, Scene.Find("bOptions").renderer.material.color);
		Hover("bOptions");
		Assert.False(Scene.Find("bElvinexGamesLight").renderer.enabled);
	}

	[Fact]
	public void BuyNowBobsOnTheMenuAndEasesDownUnderAnOverlay() {
		Load(amazon);
		Pass();
		// 150 frames, five seconds at the fixed 1/30 step, let the menu settle before the swing is
		// measured.
		Wait(150);
		Assert.InRange(BuyNowSwing(), 0.04f, 0.046f);
		Click("bMoreGames");
		// While More Games is open the swing dies down: it is still over 0.02 at first and under
		// 0.006 five seconds later.
		Assert.True(BuyNowSwing() > 0.02f);
		Wait(150);
		Assert.True(BuyNowSwing() < 0.006f);
	}

	[Fact]
	public void CheatUnlocksArcadeOnlyWithCheats() {
		Load(lorvoza);
		Pass();
		Click("bArcadeUnlock");
		Assert.Equal(0, Player.arcadeLock);
		Load(lorvoza, cheats: true);
		Pass();
		Assert.True(Scene.Find("arcadeLock").active);
		Click("bArcadeUnlock");
		Assert.Equal(1, Player.arcadeLock);
		Assert.False(Scene.Find("arcadeLock").active);
		Assert.False(Scene.Find("bArcadeUnlock").active);
		Click("bArcade");
		// With the arcade unlocked, Arcade leaves for gameplay: the menu is off, the level is 15,
		// and the profile keeps the unlock.
		Assert.Equal(15, O_Menu.menuLevel);
		Assert.False(O_Menu.M_Menu.active);
		Assert.Equal(1, Player.current.profileArcadeLock);
	}

	[Fact]
	public void SplashHidesOnceSubscribedAndOtherBuildsDoNotMind() {
		Load(amazon);
		Pass();
		CallNativeCode.subscribed = true;
		// On Amazon the splash is hidden within one frame of the flag turning on.
		Wait(1);
		Assert.Equal(0, Tr("biSplash").localScale.x);
		Load(lorvoza);
		CallNativeCode.subscribed = true;
		Pass();
		Assert.Equal(1, O_Menu.menuLevel);
	}

	[Theory]
	[InlineData(amazon, "bRateItNow", 18, "M_RateItNow")]
	[InlineData(amazon, "bBuyNow", 17, "M_BuyNow")]
	[InlineData(elvinex, "bBuyNow", 23, "M_Menu M_BuyNowELVINEX")]
	[InlineData(amazon, "bExtras", 16, "M_Extras")]
	[InlineData(lorvoza, "bMoreGames", 24, "M_Menu M_MoreGames")]
	[InlineData(lorvoza, "bProfiles", 2, "M_Profiles")]
	[InlineData(lorvoza, "bOptions", 5, "M_Options")]
	[InlineData(lorvoza, "bScores", 6, "M_Scores")]
	[InlineData(lorvoza, "bAchievements", 11, "M_Achievements")]
	[InlineData(lorvoza, "bHelp", 7, "M_Help")]
	[InlineData(lorvoza, "bAdventure", 9, "M_Difficulty")]
	[InlineData(lorvoza, "bStump", 19, "screenChange")]
	[InlineData(lorvoza, "bQuit", 10, "M_Quit")]
	public void MenuClickOpensItsScreen(int build, string button, int level, string on) {
		Load(build);
		Pass();
		Click(button);
		Wait(40);
		Assert.Equal(level, O_Menu.menuLevel);
		// Overlays (More Games, ELVINEX Buy Now) leave M_Menu on while the other screens replace
		// it; screenChange is listed because Scene.On names every active child of _Menu.
		Assert.Equal(on, Scene.On());
		// The menu clears the clicked object once it has acted on it.
		Assert.Null(O_Cursor.globalClickedObject);
	}

	[Fact]
	public void MenuClicksThatAskTheNativeSideOrSetFlags() {
		Load(amazon);
		Pass();
		Click("biSplash");
		Click("bFreeGames");
		Click("bRateItNow");
		Load(elvinex);
		Pass();
		Click("bElvinexGames");
		Click("bHelp");
		Assert.True(O_Menu.findMenuObClonesVar);
		string said = output.ToString();
		// Each of these lines must appear in the output, showing that the clicks reached their
		// native calls or opened a URL.
		foreach (string line in new[] { "analytics event 3", "splash screen", "free games page", "open URL: http://www.studio-site.example/" })
			Assert.Contains(line, said);
	}

	[Fact]
	public void AdventureStartedGoesStraightToGameplay() {
		Load(lorvoza);
		Pass();
		Player.adventureCurrentLevel = 4;
		Click("bAdventure");
		// A started adventure skips Difficulty, goes to gameplay at level 12 and writes the level
		// into the profile.
		Assert.Equal(12, O_Menu.menuLevel);
		Assert.False(O_Menu.M_Menu.active);
		Assert.Equal(4, Player.current.profileAdventureLevel);
	}

	[Fact]
	public void MenuTakesNoClicksUnderAnOverlayAndTakesThemAgainAtLevelOne() {
		Load(lorvoza);
		Click("bOptions");
		// Before Pass, New Player is open at level 3, so the menu ignores the click.
		Assert.Equal(3, O_Menu.menuLevel);
		Pass();
		Click("bMoreGames");
		Click("bOptions");
		Click("bStump");
		// Under the More Games overlay, at level 24, the Options and Stump clicks are ignored.
		Assert.Equal(24, O_Menu.menuLevel);
		Click("bClose");
		Wait(40);
		Click("bOptions");
		Assert.Equal(5, O_Menu.menuLevel);
	}

	[Fact]
	public void MoreGamesLinkWobblesWhileHoveredAndOpensItsPage() {
		Load(lorvoza);
		Pass();
		Click("bMoreGames");
		Hover("bSM1c");
		Wait(20);
		Transform link = Tr("bSM");
		// Mid-wobble, the link's scale stays within 0.09 of 1 and its tilt within 3 degrees, yet
		// it is not at rest.
		Assert.InRange(link.localScale.x, 0.91f, 1.09f);
		Assert.InRange(link.localEulerAngles.z, -3f, 3f);
		Assert.NotEqual(1f, link.localScale.x);
		Assert.True(O_M_MoreGames.sparksSM1.emit);
		Assert.False(O_M_MoreGames.sparksSM2.emit);
		Assert.Equal(1f, Tr("bSM2").localScale.x);
		Hover("bClose");
		Wait(60);
		// The third argument is a precision in decimal places: 60 frames after the pointer leaves,
		// the link is back at rest.
		Assert.Equal(1f, link.localScale.x, 3);
		Assert.Equal(0f, link.localEulerAngles.z, 3);
		Assert.False(O_M_MoreGames.sparksSM1.emit);
		Click("bSM1c");
		Click("bSM2c");
		Assert.Contains(O_Menu.moreGamesURL1, output.ToString());
		Assert.Contains(O_Menu.moreGamesURL2, output.ToString());
	}

	[Fact]
	public void MoreGamesClosesUpwardAndReopensInPlace() {
		Load(lorvoza);
		Pass();
		Click("bMoreGames");
		Click("bClose");
		Wait(5);
		// Five frames after Close the screen is still sliding up, yet the level is already 1.
		Assert.True(O_Menu.M_MoreGames.transform.localPosition.y > 1f);
		Assert.Equal(1, O_Menu.menuLevel);
		Wait(40);
		Assert.Equal("M_Menu", Scene.On());
		Click("bMoreGames");
		Assert.Equal("M_Menu M_MoreGames", Scene.On());
		// UMenu put the screen back at its home when it switched it off, so it reopens at y 0.
		Assert.Equal(0f, O_Menu.M_MoreGames.transform.localPosition.y);
	}

	[Fact]
	public void NewPlayerTypesANameAndOkMakesTheProfile() {
		Load(lorvoza);
		Assert.Equal(3, O_Menu.menuLevel);
		Assert.Equal("M_Menu M_NewPlayer", Scene.On());
		// 12 characters, of which only the first 9 are kept.
		Host.Type("Annabelle99X");
		HashSet<string> shown = new HashSet<string>();
		// Reads the text before each frame; over 12 frames the blinking cursor shows both as a bar
		// and as a space after "Annabelle".
		for (int i = 0; i < 12; i++, Host.Frame()) shown.Add(Scene.Find("playerName").GetComponent<TextMesh>().text);
		Assert.Superset(new HashSet<string> { "Annabelle|", "Annabelle " }, shown);
		// The backspace drops the last letter, leaving "Annabell".
		Host.Type("\b");
		Host.Frame();
		Click("bOk");
		Wait(40);
		Assert.Equal(1, O_Menu.menuLevel);
		Assert.Equal("M_Menu", Scene.On());
		Assert.Equal("Annabell", Player.current.name);
		Assert.Single(Player.profiles);
		Assert.Equal(0, Player.arcadeLock);
		Assert.True(Scene.Find("arcadeLock").active);
	}

	[Fact]
	public void NewPlayerRefusesAnEmptyName() {
		Load(lorvoza);
		Hover("bOk");
		// The test expects OK to stay dim while hovered when no name has been typed.
		Assert.True(Scene.Find("bOk").renderer.material.color.r < Scene.Find("textEnterName").renderer.material.color.r / 2);
		Host.Press(KeyCode.Return);
		Host.Frame();
		// Resources names the loaded clip after its path, so the refusal sound shows up in the
		// output.
		Assert.Contains("sound: Sound/menu_No", output.ToString());
		Assert.Empty(Player.profiles);
		Assert.Equal(3, O_Menu.menuLevel);
	}

	[Fact]
	public void NewPlayerJudgesOkOnTheNameOfTheSameFrame() {
		Load(lorvoza);
		Host.Type("A");
		Host.Frame();
		Host.Type("\b");
		// The backspace and the click fall in the same frame; OK sees the name already empty and
		// makes no profile.
		Click("bOk");
		Assert.Empty(Player.profiles);
		Host.Type("Ann");
		// Keypad Enter accepts the name just as Return does.
		Host.Press(KeyCode.KeypadEnter);
		Host.Frame();
		Assert.Equal("Ann", Player.current.name);
		Load(lorvoza);
		// A new Load leaves no typed name behind.
		Assert.Equal(string.Empty, O_M_NewPlayer.newName);
	}
}
