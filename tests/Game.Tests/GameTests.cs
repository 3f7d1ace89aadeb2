using System.Linq;
using System.Reflection;
using Assets.Scripts;
using SDK.Api;
using UnityEngine;
using Xunit;
using static Game;

public class GameTests
{
	[Fact]
	public void MenuTweensTheLogoAndStartsTheSdkOncePerRun()
	{
		// countPlay is private and static, so it survives earlier tests and is zeroed by
		// reflection. The two menu loads that follow must still log "SDKNew.start(" only once.
		typeof(MenuScript).GetField("countPlay", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
		Play(0);
		// 0.6 s is 30 frames, which outlasts the 0.5 s logo tween.
		Do("wait 0.6");
		Assert.Equal(new Vector3(0, 2, 0), At("logo"));
		Assert.Equal(new Vector3(1, 1, 0), Find("logo").transform.localScale);
		Engine.LoadLevel(0);
		Do("wait 0.1");
		Assert.Equal(1, Count("SDKNew.start("));
		bool finished = false;
		SDKControl control = new SDKControl();
		control.SDKFinishedListener += (sender, args) => finished = true;
		control.startSDK();
		Assert.True(finished);
	}

	[Fact]
	public void StartGameLoadsTheSavedLevel()
	{
		Play(0);
		// With level 3 saved, StartGame loads build index 3. After DeleteAll nothing is saved and
		// it loads 1.
		Util.SetLevelToStorage(3);
		Do("send Menu StartGame");
		Assert.Equal(3, Application.loadedLevel);
		PlayerPrefs.DeleteAll();
		Engine.LoadLevel(0);
		Do("send Menu StartGame");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ShareStartsTheChooserWithTheStoreLink()
	{
		Play(0);
		Do("send Menu ShareGame");
		Assert.Equal(1, Count("startActivity Intent { act=android.intent.action.CHOOSER extras={android.intent.extra.TITLE=YO BRO! WANNA SHARE?, android.intent.extra.INTENT=Intent { act=android.intent.action.SEND typ=text/plain extras={android.intent.extra.SUBJECT=, android.intent.extra.TEXT=https://play.google.com/store/apps/details?id=com.example.puzzleapp} }} }"));
	}

	[Fact]
	public void BackKeyQuitsFromTheMenuAndGoesToTheMenuElsewhere()
	{
		Play(0);
		Do("key escape");
		Assert.True(Engine.quit);
		Assert.Equal(1, Count("exit prompt: yes"));
		// A one-tile map is enough for the back key to return to index 0, and the same happens
		// from Win at 21.
		Play(1, "P");
		Do("key escape");
		Assert.Equal(0, Application.loadedLevel);
		Play(21);
		Do("key escape");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void PlayerStepsOneTileTurnsAtWallsAndRepeatsWhileHeld()
	{
		// 'P' is in row 3 of 5 rows, so it starts at (1, 1). Stepping right lands on (2, 1).
		// Stepping down meets the wall at (2, 0) and only changes playerstate. Holding up for 1.5
		// s repeats steps until the wall row at y 4 stops the player at (2, 3).
		Play(1, "####", "#..#", "#..#", "#P.#", "####");
		Step("Right");
		Assert.Equal(new Vector3(2, 1, 0), At("Player"));
		Assert.Equal(-1.3f, Find("Player").transform.localScale.x);
		Step("Down");
		Assert.Equal(new Vector3(2, 1, 0), At("Player"));
		Assert.Equal(3, Anim("player").GetInteger("playerstate"));
		Do("send Player MoveUp", "wait 1.5", "send Player MoveUpRelease", "wait 1");
		Assert.Equal(new Vector3(2, 3, 0), At("Player"));
	}

	[Fact]
	public void LabelsShowTheLevelAndCarrotsAndAThemeSongPlays()
	{
		Play(3, "P");
		Assert.Equal("Level 3", Find("lblLevel").GetComponent<UILabel>().text);
		// The map has no carrots, yet the total reads 10, so the total comes with level 3 rather
		// than from the tiles.
		Assert.Equal("0/ 10", Find("lblCarot").GetComponent<UILabel>().text);
		Assert.Equal(1, Count("play themesong"));
	}

	[Fact]
	public void CarrotsCountOnceAndOpenTheFinishAtTheTotal()
	{
		// Carrots sit at x 2 to 5. Going right, left, then right lands on x 2 twice but counts it
		// once, giving 1/4. Two more steps give 3/4, and the carrot at x 5 makes 4/4, which sets
		// flagDichDen.
		Play(1, "#P****F#");
		Step("Right");
		Step("Left");
		Step("Right");
		Assert.Equal("1/ 4", Find("lblCarot").GetComponent<UILabel>().text);
		Step("Right", 2);
		Assert.Equal("3/ 4", Find("lblCarot").GetComponent<UILabel>().text);
		Assert.False(Anim("finishpoint").GetBool("flagDichDen"));
		Step("Right");
		Assert.True(Anim("finishpoint").GetBool("flagDichDen"));
	}

	[Fact]
	public void OpenFinishSavesAndLoadsTheNextLevel()
	{
		Play(1, "FP****#");
		// The finish at x 0 is still closed, so stepping onto it keeps level 1.
		Step("Left");
		Assert.Equal(1, Application.loadedLevel);
		Do("send Player MoveRight", "wait 3", "send Player MoveRightRelease", "send Player MoveLeft", "wait 3");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(2, Util.GetLevel());
		Play(1, "P****F");
		// Finishing level 1 with level 5 saved loads level 2 but leaves the saved level at 5.
		Util.SetLevelToStorage(5);
		Do("send Player MoveRight", "wait 3");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(5, Util.GetLevel());
		// Thirty carrots and the finish lie in one row, and 16 s (800 frames) is enough to cross
		// to Win at 21.
		Play(20, "P" + new string('*', 30) + "F");
		Do("send Player MoveRight", "wait 16");
		Assert.Equal(21, Application.loadedLevel);
	}

	[Fact]
	public void GotoHomeAsksForTheAdOnceAndReplayReloads()
	{
		Play(1, "P.");
		GameObject player = Find("Player");
		// Two GotoHome messages in the same frame must produce only one interstitial request.
		Engine.Frame(0.02f, () => { player.SendMessage("GotoHome"); player.SendMessage("GotoHome"); });
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Count("showIntersAds(back_to_menu"));
		Play(1, "P.");
		Step("Right");
		Do("send Player ReplayGame", "wait 0.1");
		Assert.Equal(new Vector3(0, 0, 0), At("Player"));
	}

	[Fact]
	public void IceSlidesOnePastWhenFreeAndStopsOtherwise()
	{
		// The player starts at (0, 1). Ice at (1, 1) has a wall beyond it, so the player stops on
		// the ice. Ice at (1, 0) has nothing below it, so the player slides one tile past to (1,
		// -1).
		Play(1, "Pi#", ".i.");
		Step("Right");
		Assert.Equal(new Vector3(1, 1, 0), At("Player"));
		Step("Down");
		Assert.Equal(new Vector3(1, -1, 0), At("Player"));
	}

	[Fact]
	public void TrapClosesBehindThePlayerAndThenBlocks()
	{
		// The trap at x 1 arms only once the player steps off it to x 2. After that it blocks the
		// way back.
		Play(1, "Pt.");
		Step("Right");
		Assert.False(Anim("trap").GetBool("flagEnableTrap"));
		Step("Right");
		Assert.True(Anim("trap").GetBool("flagEnableTrap"));
		Step("Left");
		Assert.Equal(new Vector3(2, 0, 0), At("Player"));
	}

	[Fact]
	public void TurningTilesToggleAndTurnAsThePlayerLeaves()
	{
		// The bottom row holds P, 'o', 'O' and 'z' at x 0 to 3, and 'O' starts with flagXoay1 set.
		// Passing over both xoay1 tiles toggles them. Each time the player leaves 'z' upward, z
		// turns 90 degrees back: 270, 180, 90, 0.
		Play(1, "....", "PoOz");
		Assert.False(Anim("xoay1").GetBool("flagXoay1"));
		Assert.True(Engine.Objects.Last(o => o.tag == "xoay1").GetComponent<Animator>().GetBool("flagXoay1"));
		Step("Right", 3);
		Assert.True(Anim("xoay1").GetBool("flagXoay1"));
		Assert.False(Engine.Objects.Last(o => o.tag == "xoay1").GetComponent<Animator>().GetBool("flagXoay1"));
		float[] angles = new float[4];
		for (int i = 0; i < 4; i++)
		{
			Step("Up");
			angles[i] = Find("xoay2").transform.eulerAngles.z;
			Step("Down");
		}
		Assert.Equal(new float[] { 270, 180, 90, 0 }, angles);
	}

	[Fact]
	public void KeyOpensOneLockOfItsColour()
	{
		// The yellow key at (1, 0) does not open the red lock at (2, 0). Moving up opens the
		// yellow lock at (1, 1) and uses up the key, so the second yellow lock at (1, 2) stops the
		// player.
		Play(1, ".Y", ".Y", "PyR");
		Step("Right");
		Step("Right");
		Assert.Equal(new Vector3(1, 0, 0), At("Player"));
		Step("Up", 2);
		Assert.Equal(new Vector3(1, 1, 0), At("Player"));
		Assert.Equal(0, Constant.chiaVang);
		Assert.Null(Find("chiavang"));
		Assert.Single(Engine.Objects, o => o.tag == "khoavang");
		Assert.NotNull(Find("khoado"));
	}

	[Fact]
	public void BlueSwitchTurnsTilesAndFlipsTheSwitches()
	{
		// The disabled 'b' at (1, 2) does nothing. The enabled 'B' turns 'o' and 'z' and swaps
		// both switch states.
		Play(1, "PbB", "..o", "..z");
		Step("Right");
		Assert.False(Anim("xoay1").GetBool("flagXoay1"));
		Step("Right");
		Assert.True(Anim("xoay1").GetBool("flagXoay1"));
		Assert.Equal(270, Find("xoay2").transform.eulerAngles.z);
		Assert.Equal(new[] { true, false }, Engine.Objects.Where(o => o.tag == "buttonCam").Select(o => o.GetComponent<Animator>().GetBool("flagEnableButtonCam")));
	}

	[Fact]
	public void YellowSwitchFlipsConveyorsAndTheSwitches()
	{
		// The enabled 'W' flips both conveyors to y scale -1 and swaps the two switch states.
		Play(1, "PWw", ".kK");
		Step("Right");
		Assert.Equal(new[] { -1f, -1f }, Engine.Objects.Where(o => o.tag.StartsWith("bangchuyen")).Select(o => o.transform.localScale.y));
		Assert.Equal(new[] { false, true }, Engine.Objects.Where(o => o.tag == "buttonVang").Select(o => o.GetComponent<Animator>().GetBool("flagEnableButtonVang")));
	}

	[Fact]
	public void DiamondBeamGrowsToTheCapAndStopsAtAMirrorBack()
	{
		Play(1, "P^.>..1");
		Step("Right");
		Do("wait 2");
		// Tiles are built left to right, and the mirror's lines start inactive. Index 0 is
		// therefore the '^' beam and index 1 the '>' beam, which starts at x 3, points along +x,
		// and meets the mirror 3 tiles away.
		GameObject[] beams = Engine.Objects.Where(o => o.tag == "laser" && o.activeInHierarchy).ToArray();
		Assert.Equal(15, beams[0].transform.localScale.y);
		Step("Right", 2);
		Assert.Equal(0.1f, beams[0].transform.localScale.y);
		Do("wait 2");
		Assert.InRange(beams[1].transform.localScale.y, 2.5f, 3f);
		Assert.False(Find("line1").activeSelf || Find("line2").activeSelf);
	}

	[Fact]
	public void MirrorTurnsAndSendsAMatchingBeamThatMeltsIce()
	{
		// The '^' at (1, 0) shines up into mirror '1' at (1, 1). line1 carries the beam on to the
		// ice at (2, 1), which loses its tag and lets the player stand there. Each push from the
		// right raises guongstate by 1, wrapping 4 to 1, and turns line1 back 90 degrees.
		Play(1, ".1i", "P^.");
		Step("Right");
		Do("wait 1");
		Assert.True(Find("line1").activeSelf);
		Assert.Equal("Untagged", Find("ice").tag);
		Step("Right");
		Assert.Equal(0.1f, Find("line1").transform.GetChild(0).localScale.y);
		Step("Up");
		Assert.Equal(new Vector3(2, 1, 0), At("Player"));
		int[] states = new int[4];
		float[] angles = new float[4];
		for (int i = 0; i < 4; i++)
		{
			Step("Left");
			states[i] = Anim("guong").GetInteger("guongstate");
			angles[i] = Find("line1").transform.eulerAngles.z;
			Step("Right");
		}
		Assert.Equal(new[] { 2, 3, 4, 1 }, states);
		Assert.Equal(new float[] { 180, 90, 0, 270 }, angles);
	}

	[Fact]
	public void CameraFollowsThePlayerBetweenTheEdges()
	{
		// The edges are at x 1 and x 3. The camera starts at x 1 although the player is at x 0,
		// follows the player to x 2, and stays at x 3 when the player reaches x 4.
		Play(1, "P[.].");
		Assert.Equal(1, At("Main Camera").x);
		Step("Right", 2);
		Assert.Equal(2, At("Main Camera").x);
		Step("Right", 2);
		Assert.Equal(3, At("Main Camera").x);
	}

	[Fact]
	public void WinButtonsReplayFromLevelOneAndOpenTheStore()
	{
		Play(21);
		Util.SetLevelToStorage(5);
		// (400, 400) maps to world (0, 3.33), where there is no button, so nothing happens. The
		// other two taps hit btmore at (2, -2) and btnreplay at (-2, -2).
		Do("tap 400 400");
		Assert.Equal(21, Application.loadedLevel);
		Do("tap 496 144");
		Assert.Equal(1, Count("OpenURL market://details?id=Example+Studio"));
		Do("tap 304 144");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1, Util.GetLevel());
	}

	[Fact]
	public void RateGameOpensTheMarketLink()
	{
		Play(0);
		Do("send Menu RateGame");
		Assert.Equal(1, Count("OpenURL market://details?id=com.example.puzzleapp"));
	}

	[Fact]
	public void QuadScrollsLineDrawsAndLogoTweensBack()
	{
		Play(0);
		GameObject line = new GameObject("line");
		line.AddComponent<LineRenderer>();
		LineDraw draw = line.AddComponent<LineDraw>();
		draw.p1 = new GameObject("p1").transform;
		draw.p2 = new GameObject("p2").transform;
		draw.p2.position = new Vector3(3, 4, 0);
		// After 0.6 s the LineDraw has drawn from p1 at the origin to p2 at (3, 4).
		// ChangeColorToRed sets the end colour and ChangeColorToGray later sets the start colour.
		Do("wait 0.6", "send line ChangeColorToRed");
		Assert.Equal(-Time.time * 0.1f, Find("background").GetComponent<Renderer>().material.mainTextureOffset.y, 4);
		LineRenderer renderer = line.GetComponent<LineRenderer>();
		Assert.Equal(new[] { 0.15f, 0.15f }, new[] { renderer.startWidth, renderer.endWidth });
		Assert.Equal(new[] { Vector3.zero, new Vector3(3, 4, 0) }, renderer.positions);
		Assert.Equal("player 1", renderer.sortingLayerName + " " + renderer.sortingOrder);
		Assert.Equal(Color.red, renderer.endColor);
		Do("send line ChangeColorToGray", "send logo KetThuc", "wait 0.6");
		Assert.Equal(Color.gray, renderer.startColor);
		Assert.Equal(new Vector3(0, 7, 0), At("logo"));
		Assert.Equal(new Vector3(0, 0, 0), Find("logo").transform.localScale);
	}
}
