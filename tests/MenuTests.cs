/*
 * Plays the splash, menu and store scenes through Play, with the same typed commands that
 * Game.Command accepts. It checks texts, shown flags, button sprites, the loaded scene and saved
 * prefs after each step.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void SplashBlinksLoadingAndOpensTheMenuAfterFiveSeconds ()
	{
		// The waits add up to 0.3, 0.8 and 1.3 seconds, at which the text alternates blank,
		// "Loading....", blank. At 4.9 seconds it is still the splash and at 5.1 the menu, which
		// brackets the five-second switch.
		Load ("SplashScreen");
		Do ("wait 0.3");
		Assert.Equal ("", Text ("flashingText"));
		Do ("wait 0.5");
		Assert.Equal ("Loading....", Text ("flashingText"));
		Do ("wait 0.5");
		Assert.Equal ("", Text ("flashingText"));
		Do ("wait 3.6");
		Assert.Equal ("SplashScreen", Application.loadedLevelName);
		Do ("wait 0.2");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Theory]
	[InlineData ("playScreen", "StartScreen")]
	[InlineData ("Storescreen", "CharacterLockScreen")]
	public void MenuButtonsLoadTheirScenes (string button, string scene)
	{
		Load ("MainMenu");
		// The first wait lets Start run before the click. LoadLevel from the click's frame takes
		// effect at the end of that same frame, so the new scene name is set when Do returns.
		Do ("wait 0.1", "click MainMenuScripts." + button);
		Assert.Equal (scene, Application.loadedLevelName);
	}

	[Fact]
	public void CreditsShowAndGoBackToTheMenu ()
	{
		Load ("MainMenu");
		Do ("wait 0.1", "click MainMenuScripts.Credits");
		Assert.True (Shown ("CreditsCanavas"));
		Assert.False (Shown ("MainMenuCanavas"));
		Do ("click MainMenuScripts.CreditsBackbutton");
		Assert.False (Shown ("CreditsCanavas"));
		Assert.True (Shown ("MainMenuCanavas"));
	}

	[Fact]
	public void MusicSwitchIsSavedAndRestoredAtTheNextStart ()
	{
		Load ("MainMenu");
		Do ("wait 0.1");
		Assert.Equal ("musicoffsprite", Sprite ("musicbutton"));
		Do ("click MainMenuScripts.MusicOnOff");
		Assert.Equal ("musiconsprite", Sprite ("musicbutton"));
		Assert.Equal ("aud", Get<AudioSource> ("manager").playing.name);
		// Reloading rebuilds the scene, but the MusicOn state saved by the first switch is seen
		// again. With music on, the fresh menu plays Welcomaud rather than aud.
		Load ("MainMenu");
		Do ("wait 0.1");
		Assert.Equal ("musiconsprite", Sprite ("musicbutton"));
		Assert.Equal ("Welcomaud", Get<AudioSource> ("manager").playing.name);
		Do ("click MainMenuScripts.MusicOnOff");
		Assert.Equal ("musicoffsprite", Sprite ("musicbutton"));
		Assert.Null (Get<AudioSource> ("manager").playing);
		Assert.Equal (0, PlayerPrefs.GetInt ("MusicOn"));
	}

	[Theory]
	[InlineData ("MainMenu", "MainMenuScripts.noexit", "MainMenuScripts.yesexit", "MainMenuCanavas")]
	[InlineData ("CharacterLockScreen", "CharacterScreenManager.NoExit", "CharacterScreenManager.YesExit", null)]
	[InlineData ("StartScreen", "Tilting.noexit", "Tilting.yesexit", "scroecanvas")]
	[InlineData ("StartScreen 1", "Tilting1.noexit", "Tilting1.yesexit", "scroecanvas")]
	[InlineData ("StartScreen 2", "Tilting2.noexit", "Tilting2.yesexit", "scroecanvas")]
	[InlineData ("StartScreen 3", "Tilting3.noexit", "Tilting3.yesexit", "scroecanvas")]
	public void EscapeAsksBeforeQuitting (string scene, string no, string yes, string back)
	{
		Load (scene);
		// Escape on each scene shows the exit canvas. No hides it and, where back is given,
		// restores that canvas. Yes then stops the engine, which Engine.running reports directly.
		Do ("wait 0.1", "key Escape");
		Assert.True (Shown ("ExitconformCanvas"));
		Do ("click " + no);
		Assert.False (Shown ("ExitconformCanvas"));
		if (back != null)
			Assert.True (Shown (back));
		Assert.True (Engine.running);
		Do ("key Escape", "click " + yes);
		Assert.False (Engine.running);
	}

	[Fact]
	public void MenuShowsTheLargerOfSavedAndStartingScores ()
	{
		// Saved values of 500000 and 12 show as 500000 and 5740.
		Save ("Heighscore", 500000);
		Save ("coinscore", 12);
		Load ("MainMenu");
		Do ("wait 0.1");
		Assert.Equal ("HIGH SCORE  500000", Text ("mytext"));
		Assert.Equal ("GEMS              5740", Text ("mycointext"));
	}

	[Fact]
	public void MenuRunnerMovesAndItsGroundLeapfrogs ()
	{
		Load ("MainMenu");
		Do ("wait 2");
		// Two seconds is 60 frames, in which the runner goes from -85 to about -78; the check is
		// rounded to one decimal place.
		Assert.Equal (-78, Runner.z, 1);
		// Putting the runner 150 units past its start moves ground1 from -85 to 285, that is 370
		// ahead, while ground2 stays at 110.
		Runner = new Vector3 (0, 1.06f, -85 + 150);
		Do ("wait 0.1");
		Assert.Equal (-85 + 370, Find ("ground1").transform.position.z);
		Assert.Equal (110, Find ("ground2").transform.position.z);
	}

	[Fact]
	public void StoreCyclesCharactersWithPriceAndLock ()
	{
		Save ("coinscore", 5000);
		Load ("CharacterLockScreen");
		Do ("wait 0.1");
		Assert.Equal ("5000", Text ("coinuhave"));
		string[] prices = { "Price : 4050", "Price : 7000", "Price : 10000", "\tPrice : 20000", "" };
		// Click i shows character (i + 1) % 5 + 1, so 2, 3, 4, 5, then 1 again. Only characters 3
		// to 5 (i from 1 to 3) show the lock panel and the Buysprit sprite when 5000 gems are
		// saved.
		for (int i = 0; i < 5; i++) {
			Do ("click CharacterScreenManager.next");
			for (int c = 1; c <= 5; c++)
				Assert.Equal (c == (i + 1) % 5 + 1, Shown ("character" + c));
			Assert.Equal (prices[i], Text ("mytext"));
			Assert.Equal (i > 0 && i < 4, Shown ("lockpanel"));
			Assert.Equal (i > 0 && i < 4 ? "Buysprit" : "playsprite", Sprite ("playbuybutton"));
		}
	}

	[Fact]
	public void StorePlaysUnlockedCharactersAndGoesHome ()
	{
		Load ("CharacterLockScreen");
		// With no gems saved, Play on characters 2 and 3 shows the sorry panel. The store reopened
		// from the menu starts on character 1, whose Play loads StartScreen.
		Do ("wait 0.1", "click CharacterScreenManager.next", "click CharacterScreenManager.Play");
		Assert.True (Shown ("sorrypanel"));
		Do ("click CharacterScreenManager.next", "click CharacterScreenManager.Play");
		Assert.True (Shown ("sorrypanel"));
		Do ("click CharacterScreenManager.Home");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Do ("click MainMenuScripts.Storescreen", "click CharacterScreenManager.Play");
		Assert.Equal ("StartScreen", Application.loadedLevelName);
	}

	[Fact]
	public void CharacterPlayedInTheStoreIsShownInTheRun ()
	{
		Save ("coinscore", 5000);
		Load ("CharacterLockScreen");
		// Playing the third character shows player2 in the run, and playing the first after going
		// back shows player1. The choice therefore carries across the scene loads.
		Do ("wait 0.1", "click CharacterScreenManager.next", "click CharacterScreenManager.next", "click CharacterScreenManager.Play", "wait 0.1");
		Assert.Equal ("StartScreen", Application.loadedLevelName);
		Assert.True (Shown ("player2"));
		Assert.False (Shown ("player1"));
		Do ("click Tilting.mainmenu", "click MainMenuScripts.Storescreen", "wait 0.1", "click CharacterScreenManager.Play", "wait 0.1");
		Assert.True (Shown ("player1"));
		Assert.False (Shown ("player2"));
	}
}
