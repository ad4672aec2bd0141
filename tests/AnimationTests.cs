/*
 * Tests of the scene's frame animations. Each test builds its scripts with the Scene helpers,
 * gives them short delays and drives them with Engine frames of 0.02 s. The assertions check which
 * frames, patches, colliders and sounds are up at set times, and what each animation leaves behind
 * once it is done. Times in the comments below are counted from the first frame that the test
 * runs.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class AnimationTests : Scene
{
	[Fact]
	public void FrameAnimationsPlayTheirFramesThenTheirEnd()
	{
		// Each animation gets four frame objects, all hidden at first, so that the assertions can
		// follow which frame is up; the objects passed to Hide are the ones the assertions expect
		// to appear only at the end.
		exitDoorAnimController exitDoor = Add<exitDoorAnimController>();
		exitDoor.exitDoorFrames = Objs(4, false);
		Hide(exitDoor.nivelExitDoor, exitDoor.goToNextLevel);
		iceBlockAnimController iceBlock = Add<iceBlockAnimController>();
		iceBlock.iceBlockFrames = Objs(4, false);
		canAnimationController can = Add<canAnimationController>();
		can.canFrames = Objs(4, false);
		balanceAnimationController balance = Add<balanceAnimationController>();
		balance.balanceFrames = Objs(4, false);
		Hide(balance.canCollider);
		meatAnimationController meat = Add<meatAnimationController>();
		meat.meatFrames = Objs(4, false);
		bigMeatAnimController bigMeat = Add<bigMeatAnimController>();
		bigMeat.bigMeatFrames = Objs(4, false);
		Hide(bigMeat.shutterAnimation);
		shortAnimController shortMeat = Add<shortAnimController>();
		shortMeat.shortMeatFrames = Objs(4, false);
		shutterAnimController shutter = Add<shutterAnimController>();
		shutter.shutterFrames = Objs(4, false);
		Hide(shutter.patchShutterOpened);
		zombieAnimationController zombie = Add<zombieAnimationController>();
		zombie.zombieFrames = Objs(4, false);
		Hide(zombie.finalDoorBackGround, zombie.backButton);
		hideCan hiddenCan = Add<hideCan>();
		Hide(hiddenCan.CanHidden);
		// The can waits 0.2 s while the animations wait 0.1 s, so the can changes between the
		// checks at 0.16 s and at 0.26 s below.
		hiddenCan.delay_Seconds = 0.2f;
		MonoBehaviour[] animations = { exitDoor, iceBlock, can, balance, meat, bigMeat, shortMeat, shutter, zombie };
		GameObject[][] frames = { exitDoor.exitDoorFrames, iceBlock.iceBlockFrames, can.canFrames, balance.balanceFrames,
			meat.meatFrames, bigMeat.bigMeatFrames, shortMeat.shortMeatFrames, shutter.shutterFrames, zombie.zombieFrames };
		// dynamic resolves delay_Seconds on each script's own type at run time, because the array
		// is typed MonoBehaviour, which has no such field.
		foreach (dynamic animation in animations)
		{
			animation.delay_Seconds = 0.1f;
		}

		// Run(0.16f) runs 0.02 s frames until the clock is within 1e-5 of 0.16 s, which is 8
		// frames. One 0.1 s delay has passed by then but not two, so every animation is expected
		// on its first frame only.
		Engine.Run(0.16f);
		Assert.All(frames, frame => Assert.True(frame[0].activeSelf && !frame[1].activeSelf));
		Assert.True(exitDoor.squeaking.isPlaying && zombie.screamer.isPlaying && shutter.airSound.isPlaying);
		Hidden(hiddenCan.CanHidden);
		Assert.False(Collider(hiddenCan.backBoton));
		// 0.1 s more brings the clock to 0.26 s, past two delays and past the can's 0.2 s. The
		// second frame replaces the first, and the can appears with its back button collider on
		// again.
		Engine.Run(0.1f);
		Assert.All(frames, frame => Assert.True(!frame[0].activeSelf && frame[1].activeSelf));
		Shown(hiddenCan.CanHidden);
		Assert.True(Collider(hiddenCan.backBoton));
		Hidden(hiddenCan.CanEmpty);

		// After another second every four-frame animation is expected to be finished. All of them
		// except bigMeat deactivate their own object, and only the two meat animations keep their
		// last frame up.
		Engine.Run(1);
		Assert.All(animations.Where(animation => animation != bigMeat), animation => Assert.False(animation.gameObject.activeSelf));
		Shown(exitDoor.nivelExitDoor, exitDoor.goToNextLevel);
		Assert.False(exitDoor.squeaking.isPlaying);
		Shown(balance.canCollider, bigMeat.shutterAnimation, shutter.patchShutterOpened);
		Shown(zombie.finalDoorBackGround, zombie.backButton);
		Hidden(zombie.lastFrameDoorAnimation);
		Shown(meat.meatFrames[3], bigMeat.bigMeatFrames[3]);
		Hidden(exitDoor.exitDoorFrames[3], shortMeat.shortMeatFrames[3], shutter.shutterFrames[3]);
	}

	[Fact]
	public void DoorAnimationFreezesTheDoorOpenForItsZoom()
	{
		// The camera carries BackMenuPressed so that the test can see the zoom turn the back key
		// off.
		GameObject camera = Obj("camera");
		BackMenuPressed backKey = camera.AddComponent<BackMenuPressed>();
		doorAnimationController door = Add<doorAnimationController>();
		door.doorFrames = Objs(2, false);
		door.delay_Seconds = 0.1f;
		door.controller = Add<Level4Controller>();
		Hide(door.zombieAnimation, door.nivelPatchDoor);
		ZoomObjBackDoor zoom = Add<ZoomObjBackDoor>();
		zoom.controller = door.controller;
		zoom.camara = camera;
		Hide(zoom.zoomImagen, zoom.backButton, zoom.itemKeyActive);

		// Frame runs once before the click so that every script has had Start; Click alone would
		// send only Awake and OnEnable.
		Engine.Frame();
		// While the door is not yet frozen open, clicking the zoom shows nothing.
		Click(zoom);
		Hidden(zoom.zoomImagen);
		// 0.5 s covers both 0.1 s door frames. By then the door is expected frozen on its last
		// frame, with the zombie and the room's door patch shown.
		Engine.Run(0.5f);
		Shown(door.doorFrames[1]);
		Assert.True(door.controller.getDoorFrozen());
		Shown(door.nivelPatchDoor, door.zombieAnimation);
		Hidden(door.doorFrames[0]);

		// This time the zoom opens. It hides the room's buttons and disables the back key while it
		// is open.
		Click(zoom);
		Shown(zoom.zoomImagen, zoom.backButton);
		Hidden(zoom.buttons);
		Assert.False(backKey.enabled);
	}

	[Fact]
	public void OpenExitsTurnTheRoomsCollidersOff()
	{
		// Both exits start on inactive objects, so they get no Awake, OnEnable or Start until
		// SetActive(true) below.
		enableExitDoor exit4 = Add<enableExitDoor>();
		exit4.controller = Add<Level4Controller>();
		exit4.controller.nivelMainColliders = Objs(1, false);
		Hide(exit4.exitDoorCollider, exit4.gameObject);
		GameObject camera = Obj("camera");
		BackMenuPressed backKey = camera.AddComponent<BackMenuPressed>();
		// The back key starts off, as it would during a zoom, so the test can see exit2 turn it
		// back on.
		backKey.enabled = false;
		openDoorAnimation exit2 = Add<openDoorAnimation>();
		exit2.camara = camera;
		exit2.doorFrames = Objs(2, false);
		exit2.delay_Seconds = 0.1f;
		exit2.nivelPatchsDoorToDectivate = Objs(1);
		exit2.lev1contr = Add<Level2Controller>();
		exit2.lev1contr.nivelMainColliders = Objs(1, false);
		Hide(exit2.lev1contr.nivelOther, exit2.swapNivelButton, exit2.exitCollider, exit2.gameObject);

		Engine.Frame();
		// Until the exits are activated, both rooms keep their main colliders.
		Shown(exit4.controller.nivelMainColliders[0], exit2.lev1contr.nivelMainColliders[0]);

		// SetActive sends Awake and OnEnable at once; Start comes with the next frame.
		exit4.gameObject.SetActive(true);
		exit2.gameObject.SetActive(true);
		// After 0.1 s exit4 has shown its collider, marked the exit open and hidden its room's
		// colliders. exit2 is still squeaking through its frames, and its room's colliders are
		// still up.
		Engine.Run(0.1f);
		Shown(exit4.exitDoorCollider);
		Assert.True(exit4.controller.getExitDoor());
		Hidden(exit4.controller.nivelMainColliders[0]);
		Shown(exit2.lev1contr.nivelMainColliders[0]);
		Assert.True(exit2.squeakingDoor.isPlaying);

		// At 0.4 s exit2's two frames are done: the door stays on its last frame, the back key
		// works again, and the zoom and the door patch are gone. Its room's colliders are expected
		// off only one frame later.
		Engine.Run(0.3f);
		Shown(exit2.doorFrames[1], exit2.swapNivelButton, exit2.exitCollider);
		Assert.True(backKey.enabled);
		Hidden(exit2.zoomDoor, exit2.nivelPatchsDoorToDectivate[0]);
		Assert.False(exit2.squeakingDoor.isPlaying);
		Engine.Frame();
		Hidden(exit2.lev1contr.nivelMainColliders[0]);
	}

	[Fact]
	public void FlamesCycleUntilDisableLLamaStopsThem()
	{
		llamaController flame = Add<llamaController>();
		flame.llamaFrames = Objs(3, false);
		flame.delay_Seconds = 0.1f;
		disableLLama extinguisher = Add<disableLLama>();
		extinguisher.llamas = new[] { flame };
		// Encodes which flame frames are up, for example "010" when only the second one is. This
		// local function hides the inherited Shown inside this method.
		string Shown() => string.Concat(flame.llamaFrames.Select(frame => frame.activeSelf ? "1" : "0"));
		List<string> shown = new List<string> { Shown() };

		// 60 frames of 0.02 s make 1.2 s, which covers more than ten 0.1 s steps. Only changes are
		// recorded, so the list reads as the sequence of frames shown: all hidden first, then
		// cycling through the three.
		for (int i = 0; i < 60; i++)
		{
			Engine.Frame();
			if (Shown() != shown.Last())
			{
				shown.Add(Shown());
			}
		}
		Assert.Equal(new[] { "000", "100", "010", "001", "100", "010", "001", "100", "010", "001", "100" }, shown.Take(11));

		// After the click no frame may change during 150 frames (3 s), whichever frame was up at
		// the time.
		Click(extinguisher);
		string stopped = Shown();
		for (int i = 0; i < 150; i++)
		{
			Engine.Frame();
			Assert.Equal(stopped, Shown());
		}
	}
}
