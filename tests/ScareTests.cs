/*
 * Scare tests run the timed effects with Engine.Run and Engine.Frame and read sprite alpha, scale,
 * position and activity at chosen times. Alpha reads the SpriteRenderer colour used to check
 * fades. GunAimedAtTheKid builds the gun and kid shared by two tests, where the kid's position
 * when the gun is clicked decides whether the kid fades and its PatchesAndColliders is enabled.
 * Several effects end by re-enabling colliders or a PatchesAndColliders, which the tests check
 * once the animation is over.
 */
using UnityEngine;
using Xunit;

public class ScareTests : Scene
{
	private static float Alpha(GameObject gameObject)
	{
		// GetComponent gives null on an object without a SpriteRenderer, so reading its colour
		// then throws.
		return gameObject.GetComponent<SpriteRenderer>().color.a;
	}

	[Fact]
	public void GhostFadesInThenVanishes()
	{
		GhostController ghost = Add<GhostController>();
		// The ghost stays disabled through the first frame and is enabled after it; at that point
		// alpha is 0 and its sound is playing.
		ghost.enabled = false;

		Engine.Frame();
		ghost.enabled = true;
		Assert.Equal(0, Alpha(ghost.ghost));
		Assert.True(ghost.audio.isPlaying);
		// Alpha is partway at 0.1 s, full by 1.3 s and back to 0 by 3.3 s.
		Engine.Run(0.1f);
		Assert.InRange(Alpha(ghost.ghost), 0.01f, 0.99f);
		Engine.Run(1.2f);
		Assert.Equal(1, Alpha(ghost.ghost));
		Engine.Run(2);
		Assert.Equal(0, Alpha(ghost.ghost));
	}

	[Fact]
	public void EyesBlinkOneAfterTheOther()
	{
		EyesController eyes = Add<EyesController>();
		bool seen1 = false;
		bool seen2 = false;

		// Frames run until Time.time reaches 5: eyes2 must never be active before 1 s, both pairs
		// must have been seen, and both end hidden.
		for (Engine.Frame(); Time.time < 5; Engine.Frame())
		{
			seen1 |= eyes.eyes1.activeSelf;
			seen2 |= eyes.eyes2.activeSelf;
			Assert.False(Time.time < 1 && eyes.eyes2.activeSelf);
		}
		Assert.True(seen1 && seen2);
		Hidden(eyes.eyes1, eyes.eyes2);
	}

	[Fact]
	public void ZombiesAndHandsGrowThenHide()
	{
		ZombieController zombie = Add<ZombieController>();
		Hide(zombie.zombie);
		zombieAnimation zombieHand = Add<zombieAnimation>();
		Hide(zombieHand.hand);
		HandController hand = Add<HandController>();
		hand.enabled = false;
		hand.collidersToActive = new[] { Obj().GetComponent<BoxCollider2D>() };
		hand.collidersToActive[0].enabled = false;
		showZombie shown = Add<showZombie>();
		Hide(shown.patchZombie);
		shown.delay_Seconds = 0.5f;

		// The hand controller is enabled only after the clicks; within 0.2 s all three objects
		// grow above scale 1 and the hand's collider stays off.
		Engine.Frame();
		Click(zombie);
		Click(zombieHand);
		Click(shown);
		hand.enabled = true;
		Shown(zombie.zombie, zombieHand.hand, shown.patchZombie);
		Assert.True(zombie.audio.isPlaying);
		Engine.Run(0.2f);
		Assert.True(zombie.zombie.transform.localScale.x > 1 && zombieHand.hand.transform.localScale.x > 1 && hand.hand.transform.localScale.x > 1);
		Assert.False(hand.collidersToActive[0].enabled);

		// By 0.6 s scales are back to 1, the objects are hidden, the collider is enabled, and
		// showZombie's patch has hidden after its 0.5 s delay.
		Engine.Run(0.4f);
		Hidden(zombie.zombie, zombieHand.hand, zombieHand.gameObject, hand.hand);
		Assert.Equal(new Vector3(1, 1, 1), zombie.zombie.transform.localScale);
		Assert.Equal(new Vector3(1, 1, 1), hand.hand.transform.localScale);
		Assert.True(hand.collidersToActive[0].enabled);
		Hidden(shown.patchZombie);

		// A second click leaves the zombie hidden, so it scares only once.
		Click(zombie);
		Hidden(zombie.zombie);
	}

	private static GunController GunAimedAtTheKid()
	{
		GunController gun = Add<GunController>();
		gun.kidController = Add<KidController>();
		gun.kidController.controllerToActive = Add<PatchesAndColliders>();
		return gun;
	}

	[Fact]
	public void ShootingTheKidBetweenTheMarksFadesItAndEnablesItsPatches()
	{
		GunController gun = GunAimedAtTheKid();
		KidController kid = gun.kidController;

		Engine.Frame();
		// After one frame the kid is at x 0.025 and its patches are off; the first click raises
		// the gun and plays the sound, the click after a frame fires and hides it.
		Assert.Equal(0.025f, kid.getPos().x, 0.001f);
		Assert.False(kid.controllerToActive.enabled);
		Click(gun);
		Shown(gun.gun);
		Assert.True(gun.audio.isPlaying);
		Engine.Frame();
		Click(gun);
		Hidden(gun.gun);
		// After the hit the kid sits at x 0.05 and is fading; by 1.2 s more the kid and red
		// background are transparent and the patches enabled.
		Engine.Run(0.1f);
		Assert.Equal(0.05f, kid.getPos().x, 0.001f);
		Assert.InRange(Alpha(kid.kid), 0.01f, 0.99f);
		Assert.False(kid.controllerToActive.enabled);
		Engine.Run(1.2f);
		Assert.Equal(0, Alpha(kid.kid));
		Assert.Equal(0, Alpha(kid.redBack));
		Assert.True(kid.controllerToActive.enabled);
	}

	[Fact]
	public void ShotMissesTheKidPastTheLastMark()
	{
		GunController gun = GunAimedAtTheKid();
		KidController kid = gun.kidController;

		// By 0.2 s the kid is at x 0.25, past the last mark, and the click is expected only to
		// show the gun.
		Engine.Run(0.2f);
		Assert.Equal(0.25f, kid.getPos().x, 0.001f);
		Click(gun);
		Shown(gun.gun);
	}

	[Fact]
	public void KeyFallsThenCanBeTaken()
	{
		KeyController key = Add<KeyController>();
		key.controllerToActive = Add<PatchesAndColliders>();

		// At 0.3 s the key is still falling below y 0 with its collider and controller off; by 0.8
		// s it rests between y -1.55 and -1.48 with both on.
		Engine.Run(0.3f);
		Assert.False(key.colliderToActive.enabled || key.controllerToActive.enabled);
		Assert.True(key.key.transform.localPosition.y < 0);
		Engine.Run(0.5f);
		Assert.True(key.colliderToActive.enabled && key.controllerToActive.enabled);
		Assert.InRange(key.key.transform.localPosition.y, -1.55f, -1.48f);
	}

	[Fact]
	public void DraggingTheItemInHandOverTheMirrorCleansIt()
	{
		// A camera object is created before the drags; the test expects a drag to screen x 600 to
		// place the item at world x 6.
		new GameObject("camera").AddComponent<Camera>();
		MirrorController mirror = Add<MirrorController>();
		mirror.itemRequired.AddComponent<ClickOnItem>();
		mirror.itemInitPos.transform.position = new Vector3(3, 3, 0);
		mirror.scriptToActive = Add<PatchesAndColliders>();
		mirror.scriptToActive.enabled = false;
		mirror.collidersToRemoveTemp = new[] { Obj().GetComponent<BoxCollider2D>() };

		// Without the required item selected, a drag leaves the mirror at full alpha.
		Engine.MouseDown(mirror.gameObject, new Vector3(0, 0, 0));
		Engine.MouseDrag(mirror.gameObject, new Vector3(100, 0, 0));
		Engine.MouseUp(mirror.gameObject, new Vector3(100, 0, 0));
		Assert.Equal(1, Alpha(mirror.mirror));

		// With the item selected a press turns off the temporary colliders; ten drags from 60 to
		// 600 move the item to (6, 0, 0) and halve alpha, and release returns it to itemInitPos,
		// still selected, with colliders back on.
		mirror.itemRequired.GetComponent<ClickOnItem>().select(true);
		Engine.MouseDown(mirror.gameObject, new Vector3(0, 0, 0));
		Assert.False(mirror.collidersToRemoveTemp[0].enabled);
		for (int x = 60; x <= 600; x += 60)
		{
			Engine.MouseDrag(mirror.gameObject, new Vector3(x, 0, 0));
		}
		Assert.Equal(new Vector3(6, 0, 0), mirror.itemRequired.transform.position);
		Assert.Equal(0.5f, Alpha(mirror.mirror), 0.001f);
		Engine.MouseUp(mirror.gameObject, new Vector3(600, 0, 0));
		Assert.Equal(new Vector3(3, 3, 0), mirror.itemRequired.transform.position);
		Assert.True(mirror.itemRequired.GetComponent<ClickOnItem>().selected && mirror.collidersToRemoveTemp[0].enabled);

		// A second drag to 720 brings alpha from 0.5 to 0 and enables scriptToActive.
		Engine.MouseDown(mirror.gameObject, new Vector3(0, 0, 0));
		for (int x = 60; x <= 720; x += 60)
		{
			Engine.MouseDrag(mirror.gameObject, new Vector3(x, 0, 0));
		}
		Assert.Equal(0, Alpha(mirror.mirror));
		Assert.True(mirror.scriptToActive.enabled && mirror.collidersToRemoveTemp[0].enabled);
	}

	[Fact]
	public void BloodDripsDownToItsEnd()
	{
		bloodController blood = Add<bloodController>();
		blood.final_pos_y = -1;
		blood.velocidad = 2;

		// With velocidad 2 and end y -1, the drip is partway at 0.2 s and stops exactly at -1 by
		// 0.6 s.
		Engine.Run(0.2f);
		Assert.InRange(blood.blood.transform.localPosition.y, -0.9f, -0.1f);
		Engine.Run(0.4f);
		Assert.Equal(-1f, blood.blood.transform.localPosition.y);
	}
}
