using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class AnimationTests : Scene
{
	[Fact]
	public void FrameAnimationsPlayTheirFramesThenTheirEnd()
	{
		exitDoorAnimController exitDoor = Add<exitDoorAnimController>();
		exitDoor.exitDoorFrames = Objs(4, false);
		exitDoor.nivelExitDoor.SetActive(false);
		exitDoor.goToNextLevel.SetActive(false);
		iceBlockAnimController iceBlock = Add<iceBlockAnimController>();
		iceBlock.iceBlockFrames = Objs(4, false);
		canAnimationController can = Add<canAnimationController>();
		can.canFrames = Objs(4, false);
		balanceAnimationController balance = Add<balanceAnimationController>();
		balance.balanceFrames = Objs(4, false);
		balance.canCollider.SetActive(false);
		meatAnimationController meat = Add<meatAnimationController>();
		meat.meatFrames = Objs(4, false);
		bigMeatAnimController bigMeat = Add<bigMeatAnimController>();
		bigMeat.bigMeatFrames = Objs(4, false);
		bigMeat.shutterAnimation.SetActive(false);
		shortAnimController shortMeat = Add<shortAnimController>();
		shortMeat.shortMeatFrames = Objs(4, false);
		shutterAnimController shutter = Add<shutterAnimController>();
		shutter.shutterFrames = Objs(4, false);
		shutter.patchShutterOpened.SetActive(false);
		zombieAnimationController zombie = Add<zombieAnimationController>();
		zombie.zombieFrames = Objs(4, false);
		zombie.finalDoorBackGround.SetActive(false);
		zombie.backButton.SetActive(false);
		hideCan hiddenCan = Add<hideCan>();
		hiddenCan.CanHidden.SetActive(false);
		hiddenCan.delay_Seconds = 0.2f;
		MonoBehaviour[] animations = { exitDoor, iceBlock, can, balance, meat, bigMeat, shortMeat, shutter, zombie };
		GameObject[][] frames = { exitDoor.exitDoorFrames, iceBlock.iceBlockFrames, can.canFrames, balance.balanceFrames,
			meat.meatFrames, bigMeat.bigMeatFrames, shortMeat.shortMeatFrames, shutter.shutterFrames, zombie.zombieFrames };
		foreach (dynamic animation in animations)
		{
			animation.delay_Seconds = 0.1f;
		}

		Engine.Run(0.16f);
		Assert.All(frames, frame => Assert.True(frame[0].activeSelf && !frame[1].activeSelf));
		Assert.True(exitDoor.squeaking.isPlaying && zombie.screamer.isPlaying && shutter.airSound.isPlaying);
		Assert.False(Collider(hiddenCan.backBoton) || hiddenCan.CanHidden.activeSelf);
		Engine.Run(0.1f);
		Assert.All(frames, frame => Assert.True(!frame[0].activeSelf && frame[1].activeSelf));
		Assert.True(Collider(hiddenCan.backBoton) && hiddenCan.CanHidden.activeSelf);
		Assert.False(hiddenCan.CanEmpty.activeSelf);

		Engine.Run(1);
		Assert.All(animations.Where(animation => animation != bigMeat), animation => Assert.False(animation.gameObject.activeSelf));
		Assert.True(exitDoor.nivelExitDoor.activeSelf && exitDoor.goToNextLevel.activeSelf);
		Assert.False(exitDoor.squeaking.isPlaying);
		Assert.True(balance.canCollider.activeSelf && bigMeat.shutterAnimation.activeSelf && shutter.patchShutterOpened.activeSelf);
		Assert.True(zombie.finalDoorBackGround.activeSelf && zombie.backButton.activeSelf);
		Assert.False(zombie.lastFrameDoorAnimation.activeSelf);
		Assert.True(meat.meatFrames[3].activeSelf && bigMeat.bigMeatFrames[3].activeSelf);
		Assert.False(exitDoor.exitDoorFrames[3].activeSelf || shortMeat.shortMeatFrames[3].activeSelf || shutter.shutterFrames[3].activeSelf);
	}

	[Fact]
	public void DoorAnimationFreezesTheDoorOpenForItsZoom()
	{
		GameObject camera = Obj("camera");
		BackMenuPressed backKey = camera.AddComponent<BackMenuPressed>();
		doorAnimationController door = Add<doorAnimationController>();
		door.doorFrames = Objs(2, false);
		door.delay_Seconds = 0.1f;
		door.controller = Add<Level4Controller>();
		door.zombieAnimation.SetActive(false);
		door.nivelPatchDoor.SetActive(false);
		ZoomObjBackDoor zoom = Add<ZoomObjBackDoor>();
		zoom.controller = door.controller;
		zoom.camara = camera;
		zoom.zoomImagen.SetActive(false);
		zoom.backButton.SetActive(false);
		zoom.itemKeyActive.SetActive(false);

		Engine.Frame();
		Click(zoom);
		Assert.False(zoom.zoomImagen.activeSelf);
		Engine.Run(0.5f);
		Assert.True(door.controller.getDoorFrozen() && door.doorFrames[1].activeSelf);
		Assert.True(door.nivelPatchDoor.activeSelf && door.zombieAnimation.activeSelf);
		Assert.False(door.doorFrames[0].activeSelf);

		Click(zoom);
		Assert.True(zoom.zoomImagen.activeSelf && zoom.backButton.activeSelf);
		Assert.False(zoom.buttons.activeSelf || backKey.enabled);
	}

	[Fact]
	public void OpenExitsTurnTheRoomsCollidersOff()
	{
		enableExitDoor exit4 = Add<enableExitDoor>();
		exit4.controller = Add<Level4Controller>();
		exit4.controller.nivelMainColliders = Objs(1, false);
		exit4.exitDoorCollider.SetActive(false);
		exit4.gameObject.SetActive(false);
		GameObject camera = Obj("camera");
		BackMenuPressed backKey = camera.AddComponent<BackMenuPressed>();
		backKey.enabled = false;
		openDoorAnimation exit2 = Add<openDoorAnimation>();
		exit2.camara = camera;
		exit2.doorFrames = Objs(2, false);
		exit2.delay_Seconds = 0.1f;
		exit2.nivelPatchsDoorToDectivate = Objs(1);
		exit2.lev1contr = Add<Level2Controller>();
		exit2.lev1contr.nivelMainColliders = Objs(1, false);
		exit2.lev1contr.nivelOther.SetActive(false);
		exit2.swapNivelButton.SetActive(false);
		exit2.exitCollider.SetActive(false);
		exit2.gameObject.SetActive(false);

		Engine.Frame();
		Assert.True(exit4.controller.nivelMainColliders[0].activeSelf && exit2.lev1contr.nivelMainColliders[0].activeSelf);

		exit4.gameObject.SetActive(true);
		exit2.gameObject.SetActive(true);
		Engine.Run(0.1f);
		Assert.True(exit4.controller.getExitDoor() && exit4.exitDoorCollider.activeSelf);
		Assert.False(exit4.controller.nivelMainColliders[0].activeSelf);
		Assert.True(exit2.squeakingDoor.isPlaying && exit2.lev1contr.nivelMainColliders[0].activeSelf);

		Engine.Run(0.3f);
		Assert.True(exit2.doorFrames[1].activeSelf && exit2.swapNivelButton.activeSelf && exit2.exitCollider.activeSelf && backKey.enabled);
		Assert.False(exit2.zoomDoor.activeSelf || exit2.nivelPatchsDoorToDectivate[0].activeSelf || exit2.squeakingDoor.isPlaying);
		Engine.Frame();
		Assert.False(exit2.lev1contr.nivelMainColliders[0].activeSelf);
	}

	[Fact]
	public void FlamesCycleUntilDisableLLamaStopsThem()
	{
		llamaController flame = Add<llamaController>();
		flame.llamaFrames = Objs(3, false);
		flame.delay_Seconds = 0.1f;
		disableLLama extinguisher = Add<disableLLama>();
		extinguisher.llamas = new[] { flame };
		string Shown() => string.Concat(flame.llamaFrames.Select(frame => frame.activeSelf ? "1" : "0"));
		List<string> shown = new List<string> { Shown() };

		for (int i = 0; i < 60; i++)
		{
			Engine.Frame();
			if (Shown() != shown.Last())
			{
				shown.Add(Shown());
			}
		}
		Assert.Equal(new[] { "000", "100", "010", "001", "100", "010", "001", "100", "010", "001", "100" }, shown.Take(11));

		Click(extinguisher);
		string stopped = Shown();
		for (int i = 0; i < 150; i++)
		{
			Engine.Frame();
			Assert.Equal(stopped, Shown());
		}
	}
}
