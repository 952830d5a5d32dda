// One test a job of ../shared/JOBS.md, through the scripts as the game joins them: the scene built with
// the stand-in's scene call, started as the engine starts it, the clock run and the states checked.
using UnityEngine;
using Xunit;

// The stand-in's state is one engine: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests {

	public JobTests () { Engine.Reset(); }

	static void At (double seconds) { Engine.Run(seconds - Engine.Now); }

	static void Shown (params string[] changes) { foreach (var c in changes) Assert.True(Engine.Seen(c), c); }

	static void NotShown (params string[] changes) { foreach (var c in changes) Assert.False(Engine.Seen(c), c); }

	[Fact]
	public void DoorOpensThenCloses () {
		var door = Engine.Add<ey>();
		door.openvolum = 0.8f;
		door.closevolum = 0.6f;
		door.DoorOpen.length = 2;
		door.gameObject.SendMessage("opendoor");
		Assert.False(door.DoorOFFpicap.GetComponent<Collider>().enabled);
		Shown("DoorAnimationRoot sounds openSound at volume 0.8", "DoorAnimationRoot plays DoorOpen");
		At(1.95);
		Assert.False(door.OpenDoorTrigger1.activeSelf);
		At(2.05);
		Assert.True(door.OpenDoorTrigger1.activeSelf);
		Shown("OpenDoorTrigger2 off");
		Assert.True(door.DoorOFFpicap.GetComponent<Collider>().enabled);
		door.gameObject.SendMessage("opendoor");
		Shown("DoorAnimationRoot sounds closeSound at volume 0.6", "DoorAnimationRoot plays DoorClose");
		At(3.1);
		Assert.False(door.OpenDoorTrigger1.activeSelf);
		Assert.True(door.OpenDoorTrigger2.activeSelf);
		Assert.True(door.DoorOFFpicap.GetComponent<Collider>().enabled);
	}
}
