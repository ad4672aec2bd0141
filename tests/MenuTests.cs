/*
 * Menu tests drive the menu button components through the shared Scene helpers, pressing,
 * releasing or clicking each one and then checking Application.loadedLevel, shown and hidden
 * objects, collider state, AudioListener.volume and Engine.OpenedUrls. DataController.saveData
 * sets the saved level that play, level select and restart depend on, so a test saves it before
 * the clicks that read it. Advertisement.nextResult picks the outcome of the next rewarded video,
 * which decides whether the help URL is opened.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class MenuTests : Scene
{
	[Fact]
	public void PlayLoadsTheLevelThatDataControllerHolds()
	{
		pressedPlay play = Add<pressedPlay>();

		// Pressing shows the on sprite and hides the off one; releasing swaps them back and loads
		// a level, which is 1 while no level has been saved.
		Down(play);
		Shown(play.playOn);
		Hidden(play.playOff);
		Up(play);
		Hidden(play.playOn);
		Shown(play.playOff);
		Assert.Equal(1, Application.loadedLevel);

		// After saving level 3, a click loads level 3, so play follows the saved level rather than
		// a fixed one.
		DataController.saveData(3);
		Click(play);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void LevelSelectShowsTheUnlockedLevelsAndLoadsOnlyThose()
	{
		DataController.saveData(2);
		pressedSelectLevel selectLevel = Add<pressedSelectLevel>();
		EnableLevels levels = Add<EnableLevels>();
		levels.NivelesDesbloqueados = Objs(5, false);
		levels.NivelBloqueados = Objs(5);
		LevelSelected level2 = Add<LevelSelected>();
		level2.Level = 2;
		LevelSelected level4 = Add<LevelSelected>();
		level4.Level = 4;

		Click(selectLevel);
		Assert.Equal(GameController.Scene_SeletLevel, Application.loadedLevel);
		// With level 2 saved, one frame is expected to show the first two unlocked markers and the
		// last three locked markers.
		Engine.Frame();
		Assert.Equal(new[] { true, true, false, false, false }, levels.NivelesDesbloqueados.Select(level => level.activeSelf));
		Assert.Equal(new[] { false, false, true, true, true }, levels.NivelBloqueados.Select(level => level.activeSelf));

		// Level 4 is past the saved level 2, so its click leaves the select-level scene loaded;
		// level 2's click loads scene 2.
		Click(level4);
		Assert.Equal(GameController.Scene_SeletLevel, Application.loadedLevel);
		Click(level2);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void LevelSelectShowsAtMostFiveLevels()
	{
		DataController.saveData(7);
		EnableLevels levels = Add<EnableLevels>();
		levels.NivelesDesbloqueados = Objs(5, false);
		levels.NivelBloqueados = Objs(5);

		// Saved level 7 is above the five markers, and the expected result is all five unlocked
		// shown and no locked one.
		Engine.Frame();
		Assert.All(levels.NivelesDesbloqueados, level => Assert.True(level.activeSelf));
		Assert.All(levels.NivelBloqueados, level => Assert.False(level.activeSelf));
	}

	[Fact]
	public void OptionsGoHomeRestartRateAndShare()
	{
		pressedOptions options = Add<pressedOptions>();
		options.sceneNumber = 3;
		pressedBack back = Add<pressedBack>();
		pressedHome home = Add<pressedHome>();
		pressedRestart restart = Add<pressedRestart>();
		pressedRateUs rateUs = Add<pressedRateUs>();
		pressedShare share = Add<pressedShare>();

		// Back before options has been clicked goes to the main menu; once options is clicked with
		// sceneNumber 3, options is scene 8 and back returns to scene 3.
		Click(back);
		Assert.Equal(GameController.Scene_MainMenu, Application.loadedLevel);
		Click(options);
		Assert.Equal(8, Application.loadedLevel);
		Click(back);
		Assert.Equal(3, Application.loadedLevel);
		Click(home);
		Assert.Equal(GameController.Scene_MainMenu, Application.loadedLevel);

		// Restart overwrites the saved level 4 with 1, and back afterwards is expected to lead to
		// the main menu even though options was opened with sceneNumber 3.
		DataController.saveData(4);
		Click(options);
		Click(restart);
		Assert.Equal(1, DataController.loadData());
		Click(back);
		Assert.Equal(GameController.Scene_MainMenu, Application.loadedLevel);

		// Rate opens one store URL; share only swaps its two sprites on press and release, since
		// the URL count stays at one and the main menu stays loaded.
		Click(rateUs);
		Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=com.veldeno.escapehorrorthree" }, Engine.OpenedUrls);
		Down(share);
		Shown(share.shareOff);
		Hidden(share.shareOn);
		Up(share);
		Shown(share.shareOn);
		Hidden(share.shareOff);
		Assert.Single(Engine.OpenedUrls);
		Assert.Equal(GameController.Scene_MainMenu, Application.loadedLevel);
	}

	[Fact]
	public void SoundButtonShowsAndFlipsTheSound()
	{
		Add<MusicManager>();
		pressedSound sound = Add<pressedSound>();

		// After the first frame the button reflects sound on by showing the active up sprite.
		Engine.Frame();
		Shown(sound.soundActive_Up);
		Hidden(sound.soundSilent_Up);

		Down(sound);
		Shown(sound.soundActive_Down);
		// Each release flips AudioListener.volume between 1 and 0 and swaps the up sprite; the
		// down sprite shown on press matches the state before the flip.
		Up(sound);
		Assert.Equal(0, AudioListener.volume);
		Shown(sound.soundSilent_Up);
		Hidden(sound.soundActive_Up);

		Down(sound);
		Shown(sound.soundSilent_Down);
		Up(sound);
		Assert.Equal(1, AudioListener.volume);
		Shown(sound.soundActive_Up);
		Hidden(sound.soundSilent_Up);
	}

	[Fact]
	public void InfoPopUpOpensAndClosesAndStoreButtonsOpenTheirPages()
	{
		pressedInfo info = Add<pressedInfo>();
		closeInfoPopUp close = Add<closeInfoPopUp>();
		// The pop-up and its close button are wired crosswise: info turns the menu button's
		// collider off and close's on, and close does the reverse. Close's collider starts off, so
		// the first assertions show info enabled it.
		GameObject menuButton = Obj("menu button");
		Hide(info.infoPouUp);
		close.GetComponent<BoxCollider2D>().enabled = false;
		info.collidersToDisactivate = close.colliderToActivate = new[] { menuButton };
		info.colliderToActivate = close.collidersToDisactivate = new[] { close.gameObject };
		close.infoPopup = info.infoPouUp;
		pressedMoreGames moreGames = Add<pressedMoreGames>();
		onClickNewGame newGame = Add<onClickNewGame>();

		Click(info);
		Shown(info.infoPouUp);
		Assert.False(Collider(menuButton));
		Assert.True(Collider(close.gameObject));
		Click(close);
		Hidden(info.infoPouUp);
		Assert.True(Collider(menuButton));
		Assert.False(Collider(close.gameObject));

		// More games and new game each open one URL, recorded in click order.
		Click(moreGames);
		Click(newGame);
		Assert.Equal(new[] {
			"https://play.google.com/store/apps/developer?id=veldeno79",
			"https://play.google.com/store/apps/details?id=com.veldeno.escapehorrorfour" }, Engine.OpenedUrls);
	}

	[Fact]
	public void HelpPopUpShowsTheRewardedVideoOrCloses()
	{
		ClickOnYes yes = Add<ClickOnYes>();
		yes.adsController = Add<UnityAdsController>();
		yes.adsController.url = "help page";
		yes.collidersToActive = Objs(1, false);
		ClickOnNo no = Add<ClickOnNo>();
		no.help = yes.help;
		ClickOnExit exit = Add<ClickOnExit>();
		exit.help = yes.help;

		// A finished video hides the help object, activates its collider objects and opens the ads
		// controller's url.
		Advertisement.nextResult = ShowResult.Finished;
		Click(yes);
		Hidden(yes.help);
		Shown(yes.collidersToActive[0]);
		Assert.Equal(new[] { "help page" }, Engine.OpenedUrls);

		yes.help.SetActive(true);
		// A skipped video opens no further URL.
		Advertisement.nextResult = ShowResult.Skipped;
		Click(yes);
		Assert.Single(Engine.OpenedUrls);

		yes.help.SetActive(true);
		// No and exit share yes's help object and only hide it; neither opens a URL.
		Click(no);
		Hidden(yes.help);
		yes.help.SetActive(true);
		Click(exit);
		Hidden(yes.help);
		Assert.Single(Engine.OpenedUrls);
	}

	[Fact]
	public void RewardedAdOpensTheUrlWhenFinishedOrNotReadyOnly()
	{
		UnityAdsController ads = Add<UnityAdsController>();
		ads.url = "help page";

		// The first call with Failed opens nothing; the test then expects a second call to open
		// the url exactly once.
		Advertisement.nextResult = ShowResult.Failed;
		ads.ShowRewardedAd();
		Assert.Empty(Engine.OpenedUrls);
		ads.ShowRewardedAd();
		Assert.Equal(new[] { "help page" }, Engine.OpenedUrls);
	}
}
