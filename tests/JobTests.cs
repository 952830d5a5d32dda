// One test a job of ../shared/JOBS.md, through the scripts as the game joins them: the scene built with
// the stand-in's scene call, started as the engine starts it, the clock run and the states checked.
using System;
using UnityEngine;
using Xunit;

// The stand-in's state is one engine: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests {

	/// <summary>
	/// xUnit builds a fresh instance for each test, so every test starts from an empty scene, trace
	/// and clock at real and game second 0 with time scale 1. Reset does not touch FadeInOut's
	/// static fadeSpeed and fadeDir or the PlayerPrefs values, so these carry over from earlier
	/// tests.
	/// </summary>
	public JobTests () { Engine.Reset(); }

	/// <summary>
	/// Runs to an absolute real second, not for a span. With 0.01 s frames, At(2.05) from 0 runs
	/// 205 frames; a target at or before Now runs none.
	/// </summary>
	static void At (double seconds) { Engine.Run(seconds - Engine.Now); }

	/// <summary>
	/// Seen drops the first 8 characters of each trace line, the six-wide time and two spaces, so a
	/// change is matched without its time; the change text is the failure message.
	/// </summary>
	static void Shown (params string[] changes) { foreach (var c in changes) Assert.True(Engine.Seen(c), c); }

	static void NotShown (params string[] changes) { foreach (var c in changes) Assert.False(Engine.Seen(c), c); }

	/// <summary>Checks that off turns off and each of on turns on at the given second, and not before.</summary>
	static void Turns (double at, GameObject off, params GameObject[] on) {
		// Checks 0.05 s either side of the expected second, five frames of slack. Turns(0.8, …)
		// runs to 0.75, checks, then runs to 0.85 and checks again.
		At(at - 0.05);
		// A null off means only turning on is checked.
		Assert.True(off == null || off.activeSelf, off?.name);
		foreach (var o in on) Assert.False(o.activeSelf, o.name);
		At(at + 0.05);
		Assert.False(off != null && off.activeSelf, off?.name);
		foreach (var o in on) Assert.True(o.activeSelf, o.name);
	}

	[Fact]
	public void DoorOpensThenCloses () {
		// Add gives each public GameObject field a new inactive object and each clip a blank one
		// of length 1, so OpenDoorTrigger1 starts off until the script turns it on.
		var door = Engine.Add<ey>();
		door.openvolum = 0.8f;
		door.closevolum = 0.6f;
		door.DoorOpen.length = 2;
		// This is sent before any frame has run, so the script's Start has not been called yet. A
		// coroutine it begins runs at once up to its first yield.
		door.gameObject.SendMessage("opendoor");
		Assert.False(door.DoorOFFpicap.GetComponent<Collider>().enabled);
		Shown("DoorAnimationRoot sounds openSound at volume 0.8", "DoorAnimationRoot plays DoorOpen");
		At(1.95);
		Assert.False(door.OpenDoorTrigger1.activeSelf);
		At(2.05);
		Assert.True(door.OpenDoorTrigger1.activeSelf);
		Shown("OpenDoorTrigger2 off");
		Assert.True(door.DoorOFFpicap.GetComponent<Collider>().enabled);
		// A second opendoor on the same object is expected to close it, with the close sound at
		// the set closevolum.
		door.gameObject.SendMessage("opendoor");
		Shown("DoorAnimationRoot sounds closeSound at volume 0.6", "DoorAnimationRoot plays DoorClose");
		At(3.1);
		Assert.False(door.OpenDoorTrigger1.activeSelf);
		Assert.True(door.OpenDoorTrigger2.activeSelf);
		Assert.True(door.DoorOFFpicap.GetComponent<Collider>().enabled);
	}

	[Fact]
	public void Level1CaptionsRunOnTheirTimes () {
		var text = Engine.Add<TextStart>();
		// Objects that Add creates carry a Collider, so this lookup finds one to watch.
		var pause = text.Pause.GetComponent<Collider>();
		Turns(0.8, null, text.TextLebel1);
		Shown("TextAnimationRoot plays TextOpen");
		Assert.False(pause.enabled);
		Turns(6.3, text.TextLebel1, text.TextLabel2);
		Turns(8.3, null, text.Telefon);
		Turns(12.3, text.TextLabel2, text.TextLabel3);
		NotShown("TextAnimationRoot plays TextClose");
		Turns(16.5, text.TextLabel3, text.UnFreez);
		Shown("TextAnimationRoot plays TextClose");
		Assert.False(pause.enabled);
		Turns(17.5, null, text.StartLogo);
		Assert.True(pause.enabled);
	}

	[Fact]
	public void PickingUpThePhoneShowsItsCaption () {
		var pickup = Engine.Add<TelefonPicapL1>();
		pickup.gameObject.SendMessage("Picap");
		Shown("Telefon off");
		Assert.True(pickup.TextLevel.activeSelf);
		Assert.True(pickup.Saund.activeSelf);
	}

	[Fact]
	public void Level1CallRunsItsCaptionsThenGivesTheCamera () {
		var call = Engine.Add<TelefonOtvet>();
		var pause = call.Pause.GetComponent<Collider>();
		At(2.95);
		Assert.False(pause.enabled);
		NotShown("TextAnimationRoot plays TextOpen");
		At(3.05);
		Shown("TextAnimationRoot plays TextOpen");
		GameObject[] labels = { call.Label1, call.Label2, call.Label3, call.Label4, call.Label5, call.Label6, call.Label7, call.Label8, call.Label9, call.Label10, call.Label11 };
		double[] times = { 3.5, 10.5, 16.5, 21.2, 29.2, 40.2, 47.1, 54.6, 68.6, 76.6, 82.6 };
		// Chains the captions: at each time the previous label turns off as the next turns on; the
		// first has nothing to turn off.
		for (var i = 0; i < labels.Length; i++) Turns(times[i], i > 0 ? labels[i - 1] : null, labels[i]);
		Assert.False(pause.enabled);
		Turns(90.6, call.Label11, call.CameraON, call.Batt1, call.Batt2, call.OFFTelefon, call.CameraPoisk, call.Zadanie);
		Shown("TextAnimationRoot plays TextClose", "CameraOFF off");
		Assert.True(pause.enabled);
	}

	[Fact]
	public void PickingUpTheCameraSwapsTheObjects () {
		var pickup = Engine.Add<CameraPicap>();
		pickup.gameObject.SendMessage("Picap");
		Shown("DoorWin off", "CameraPoisk off", "sb off");
		Assert.True(pickup.CameraBatt.activeSelf);
		Assert.True(pickup.CameraCnopca.activeSelf);
	}

	[Theory]
	[InlineData("Brake", "ZvukSource")]
	[InlineData("ActiveTelefon", "TelefonUpravlenie")]
	public void HangingUpLocksThePhoneForThreeSeconds (string message, string source) {
		var phone = Engine.Add<TelefonUpravlenie>();
		// The lengths are set before the message, while the script has not yet run; the unlock
		// animation is checked only after the lock time.
		phone.SpriteBGNizBloc.length = 0.5f;
		phone.SpriteBGNizUnloc.length = 0.7f;
		GameObject[] controls = { phone.TelefonZvonokAnimation, phone.Otvet, phone.Polojit, phone.TelefonText };
		// The controls start inactive as Add made them, so they are turned on to see the message
		// turn them off.
		foreach (var o in controls) o.SetActive(true);
		phone.gameObject.SendMessage(message);
		Shown(source + " sounds PolojitSound at volume 1", "ObjectRootAnimationBG plays SpriteBGNizBloc");
		foreach (var o in controls) Assert.False(o.activeSelf, o.name);
		Turns(0.5, null, phone.Zamok);
		NotShown("ObjectRootAnimationBG plays SpriteBGNizUnloc");
		Turns(3.5, phone.Zamok);
		Shown("ObjectRootAnimationBG plays SpriteBGNizUnloc");
		Turns(4.2, null, phone.TelefonZvonokAnimation, phone.Otvet, phone.Polojit);
		Turns(4.5, null, phone.TelefonText);
	}

	[Theory]
	[InlineData(typeof(LevelWin1II), "Picap", 0.3f, 3, "LoadLevel2")]
	[InlineData(typeof(LWIIURII), null, 0.3f, 1, "LoadLevel3")]
	[InlineData(typeof(ENDL3), null, 0.6f, 2, "LoadLevel4")]
	[InlineData(typeof(ENDLevel4), null, 0.6f, 2, "LoadLevel5")]
	public void LevelEndFadesThenLoadsTheNextLevel (Type script, string message, float speed, double after, string level) {
		var end = Engine.Add(script);
		// A null message means the script acts on its own, so the one frame of At(0.01) must be
		// enough to start it.
		if (message != null) end.gameObject.SendMessage(message);
		At(0.01);
		Shown("SaveBatt on");
		// No FadeInOut is in this scene; the assertions read its static fields straight, so they
		// hold the last value written by any test.
		Assert.Equal(1, FadeInOut.fadeDir);
		Assert.Equal(speed, FadeInOut.fadeSpeed);
		At(after - 0.05);
		NotShown("Player destroyed", "level " + level + " loads");
		At(after + 0.05);
		Shown("Player destroyed", "PlayerNGUI destroyed", "level " + level + " loads");
		Assert.Equal(level, Application.loadedLevelName);
	}

	[Fact]
	public void Level2ExitRunsThroughItsScripts () {
		var door = Engine.Add<LevelWinIIDoor>();
		var win = Engine.Add<LeWin2>();
		var stop = Engine.Add<CameraStopEffect>();
		stop.Saund.SetActive(true);
		door.gameObject.SendMessage("DoorWin");
		win.gameObject.SendMessage("Picap");
		Shown("DoorClose off", "ElisSaund1 sounds ElisSound at volume 1", "DoorCol off", "PlayerCamera Camera disabled");
		foreach (var o in new[] { win.Freez, win.CameraStop, win.Intro, win.LevelWin }) Assert.True(o.activeSelf, o.name);
		Turns(7, stop.Saund, stop.Saund2, stop.SV);
		Shown("RebonokAnimationRoot plays RebenokRun");
		// Resets mid-test: the second scene's trace holds only its own lines, so RebenokRun must
		// be shown again by RebenokRUUN alone.
		Engine.Reset();
		Engine.Add<RebenokRUUN>();
		At(0.01);
		Shown("RebonokAnimationRoot plays RebenokRun");
	}

	[Theory]
	[InlineData(typeof(PrefLevel2), 2)]
	[InlineData(typeof(PrefSinema), 9)]
	public void LevelReachedIsSaved (Type script, int level) {
		Engine.Add(script);
		At(0.01);
		// PlayerPrefs survives Reset, so this reads the value the script saved or one an earlier
		// test left.
		Assert.Equal(level, PlayerPrefs.GetInt("Level"));
	}

	[Fact]
	public void SceneOpensFromBlackThenCameraMAxDarkensAndClears () {
		// Set here because fadeSpeed is static and another test may have left a different speed.
		FadeInOut.fadeSpeed = 0.3f;
		Engine.Add<FadeInOut>();
		Engine.Add<CameraMAx>();
		At(0.01);
		// In the first frame FadeInOut's Start sets fadeDir to -1 and Update gives 1 - 0.3 × 0.01
		// = 0.997, within the 0.01 tolerance of 1.
		Assert.Equal(1, Engine.Darkness, 0.01);
		At(1.5);
		// 1 - 0.3 × 1.5 = 0.55: by 1.5 s the screen is still clearing at speed 0.3.
		Assert.Equal(0.55, Engine.Darkness, 0.01);
		At(3.5);
		Assert.Equal(0.95, Engine.Darkness, 0.01);
		At(4.5);
		Assert.Equal(0.45, Engine.Darkness, 0.01);
		At(6);
		// Exact 0, because Clamp01 stops alpha at clear.
		Assert.Equal(0, Engine.Darkness);
	}

	[Fact]
	public void FadeStopsAtBlack () {
		Engine.Add<FadeInOut>();
		At(0.01);
		// After the first frame alpha is about 0.997; at any speed above about 0.003 per second
		// the next 0.99 s reach 1 and Clamp01 holds it there, whatever speed an earlier test left.
		FadeInOut.fadeDir = 1;
		At(1);
		Assert.Equal(1, Engine.Darkness);
	}

	[Fact]
	public void CutsceneHandsBackToThePlayerCameras () {
		Engine.Add<FadeInOut>();
		var cut = Engine.Add<SinemaScrept>();
		cut.gameObject.SendMessage("StartScen");
		Shown("VideoCamera off");
		At(9.95);
		Assert.True(cut.MaxScen.activeSelf);
		// Still -1 from FadeInOut's own Start until the cutscene changes it.
		Assert.Equal(-1, FadeInOut.fadeDir);
		At(10.05);
		Assert.Equal(1, FadeInOut.fadeDir);
		Assert.Equal(0.5f, FadeInOut.fadeSpeed);
		Turns(10.5, cut.MaxScen, cut.TextScen);
		Shown("PlayerCamera Camera enabled", "PlayerCamera1 Camera enabled", "PlayerCamera2 Camera enabled");
		Assert.Equal(-1, FadeInOut.fadeDir);
		Assert.Equal(0.3f, FadeInOut.fadeSpeed);
	}

	[Theory]
	[InlineData(typeof(AlmaBeg), 5, "Effect on", 4)]
	[InlineData(typeof(AlmaBegv2), 5, "ElisSaund1 sounds ElisSound at volume 1", 0)]
	[InlineData(typeof(AlmaL4), 2, "Saund on", 0)]
	public void GhostAppearsThenIsRemoved (Type script, double gone, string shows, double at) {
		Engine.Add(script);
		At(0.01);
		Shown("Elis Animator enabled");
		// When the change is expected within the first 0.05 s there is no earlier moment to check
		// it was absent.
		if (at > 0) {
			At(at - 0.05);
			NotShown(shows);
		}
		At(at + 0.05);
		Shown(shows);
		At(gone - 0.05);
		NotShown("Elis destroyed", script.Name + " destroyed");
		At(gone + 0.05);
		Shown("Elis destroyed", script.Name + " destroyed");
	}

	[Fact]
	public void ClockOpensWithItsSound () {
		var clock = Engine.Add<ClockAnim>();
		clock.gameObject.SendMessage("Picap");
		Assert.False(clock.TriggerClock.GetComponent<Collider>().enabled);
		Shown("ClockAnimationRoot plays ClockOpen", "ClockAnimationRoot sounds openSound at volume 1");
	}

	[Fact]
	public void DustComesEveryThreeSeconds () {
		var dust = Engine.Add<DustTimer>();
		At(0.01);
		Assert.True(dust.Dust1.activeSelf);
		GameObject[] later = { dust.Dust2, dust.Dust3, dust.Dust4, dust.Dust5 };
		for (var i = 0; i < later.Length; i++) Turns(3 * (i + 1), null, later[i]);
	}

	[Fact]
	public void GramophonePlaysForSeventeenAndAHalfSeconds () {
		var gramophone = Engine.Add<GramafonL3>();
		gramophone.Saund1S.SetActive(true);
		// The first Turns runs no frames before its first check, so Saund1S is still on as set
		// above; by 0.06 it must be off and Saund2S on.
		Turns(0.01, gramophone.Saund1S, gramophone.Saund2S);
		Turns(17.5, gramophone.Saund2S, gramophone.Saund1S);
	}

	[Fact]
	public void Level10TouchComesAtTwentySeconds () {
		Turns(20, null, Engine.Add<LL10Pause>().Touch);
	}

	[Fact]
	public void MonsterEndingShowsAtOnce () {
		var ending = Engine.Add<MonstrEND>();
		At(0.01);
		Assert.True(ending.ENDGame.activeSelf);
	}

	[Fact]
	public void Level3IntroShowsTheTargets () {
		var intro = Engine.Add<StartIntroL3>();
		intro.gameObject.SendMessage("Picap");
		Shown("Object1 off");
		foreach (var o in new[] { intro.Intro, intro.TargetM, intro.TartetM2 }) Assert.True(o.activeSelf, o.name);
	}

	[Fact]
	public void Level11CallStartsTheDialogueThenEndsTheGame () {
		var up = Engine.Add<TelefonUPL11>();
		// Added to the inactive DialgStart object, the dialogue script is not live until that
		// object turns on, so its Start waits for the call.
		var talk = Engine.Add<TelefonRazgovorL11>(up.DialgStart);
		// Both scripts share one Pause object, so the collider checked below is the one each of
		// them switches.
		talk.Pause = up.Pause;
		var pause = up.Pause.GetComponent<Collider>();
		up.gameObject.SendMessage("Picap");
		Shown("TelefonUP off");
		Assert.True(up.ZVUKTelefon.activeSelf);
		At(2.95);
		NotShown("TextAnimationRoot plays TextOpen");
		At(3.05);
		Shown("TextAnimationRoot plays TextOpen");
		GameObject[] labels = { talk.Label1, talk.Label2, talk.Label3, talk.Label4, talk.Label5, talk.Label6, talk.Label7, talk.Label8, talk.Label9, talk.Label10, talk.Label11, talk.Label12 };
		double[] times = { 3.5, 7.5, 15.5, 21, 28, 35, 40, 45, 52, 55.5, 62.5, 65 };
		for (var i = 0; i < labels.Length; i++) Turns(times[i], i > 0 ? labels[i - 1] : null, labels[i]);
		Turns(72, talk.Label12, talk.SaundON, talk.Anfriz, talk.SaundENDTelefon);
		Shown("SaundOFF off");
		Assert.False(pause.enabled);
		Turns(73, null, talk.ENDGame);
		Shown("TextAnimationRoot plays TextClose");
		Assert.True(pause.enabled);
	}

	[Fact]
	public void FinalCutsceneSlowsForThreeGameSecondsThenLoadsDead2 () {
		Engine.Add<FadeInOut>();
		var end = Engine.Add<TheENDLL11>();
		end.gameObject.SendMessage("Picap");
		Shown("Spher off", "DoorOPEN off", "PlayerCamera Camera disabled", "PlayerCamera1 Camera disabled", "PlayerCamera2 Camera disabled");
		foreach (var o in new[] { end.Freez, end.MaxSinema, end.AllesaSinema }) Assert.True(o.activeSelf, o.name);
		Assert.False(end.Pause.GetComponent<Collider>().enabled);
		At(0.95);
		Assert.Equal(1, Time.timeScale);
		At(1.05);
		// Time scale 0.3 shortens deltaTime and slows game time; WaitForSeconds counts game time,
		// so the script's waits take longer in real seconds from here.
		foreach (var pitch in new[] { Time.timeScale, end.Saund1.pitch, end.Saund2.pitch, end.Saund3.pitch }) Assert.Equal(0.3f, pitch);
		Turns(11, null, end.AllesaCrash);
		// Back to scale 1 by the time AllesaCrash turns on at real second 11.
		foreach (var pitch in new[] { Time.timeScale, end.Saund1.pitch, end.Saund2.pitch, end.Saund3.pitch }) Assert.Equal(1, pitch);
		At(12.95);
		Assert.Equal(-1, FadeInOut.fadeDir);
		At(13.05);
		Assert.Equal(1, FadeInOut.fadeDir);
		// The final fade darkens at 0.15 a second.
		Assert.Equal(0.15f, FadeInOut.fadeSpeed);
		At(18.25);
		NotShown("level Dead2 loads");
		At(18.35);
		// The level load also unloads every script and coroutine, so nothing runs after this line.
		Shown("MaxCamera Camera disabled", "Player destroyed", "PlayerNGUI destroyed", "level Dead2 loads");
		Assert.Equal("Dead2", Application.loadedLevelName);
	}
}
