/*
 * Tests of the scripts that use an inventory item. UseItem and PatchesAndColliders carry the item
 * in hand to its target, by a click or by a drag. Other movers slide an item into place, then open
 * the next view or swap patches and colliders. Each test builds its objects with the Scene helpers
 * and drives Engine frames and clicks. It then checks which objects are active, which colliders
 * are enabled, which sounds are playing and where the items stand.
 */
using UnityEngine;
using Xunit;

public class ItemTests : Scene
{
	// An inventory item that the player can take in hand, and the UseItem that carries it.
	private static UseItem InventoryItem(Vector3 position)
	{
		// UseItem sits on the item's own object, so GetComponent<ClickOnItem> called on it finds
		// the item. It starts disabled and runs only once a target enables it.
		ClickOnItem item = Add<ClickOnItem>();
		item.transform.position = position;
		UseItem use = Add<UseItem>(item.gameObject);
		use.item = item.gameObject;
		use.enabled = false;
		return use;
	}

	[Fact]
	public void ItemInHandIsCarriedToItsTargetThenPatchesCollidersAndSoundsChange()
	{
		// The item starts 5 units to the right of the target, which stays at the origin.
		UseItem use = InventoryItem(new Vector3(5, 0, 0));
		ClickOnItem item = use.GetComponent<ClickOnItem>();
		PatchesAndColliders target = Add<PatchesAndColliders>();
		use.itemFinal = target.gameObject;
		target.timeDelay = 1;
		target.itemsRequired = target.itemsToRemove = new[] { item.gameObject };
		target.patchesToActive = Objs(1, false);
		target.itemsToActive = Objs(1, false);
		target.patchesToRemove = Objs(1);
		target.collidersToActive = new[] { Obj().GetComponent<BoxCollider2D>() };
		// This collider is turned off first, so that the test can see the target enable it.
		target.collidersToActive[0].enabled = false;
		target.collidersToRemove = new[] { Obj().GetComponent<BoxCollider2D>() };
		target.audios = new[] { Obj().AddComponent<AudioSource>() };
		target.audiosToStop = new[] { Obj().AddComponent<AudioSource>() };
		target.audiosToStop[0].Play();

		// A click on the target with no item in hand changes nothing, even after 2 s.
		Click(target);
		Engine.Run(2);
		Hidden(target.patchesToActive[0]);
		Assert.False(use.enabled);

		// ClickOnItem toggles selected, so this click takes the item in hand. The click on the
		// target then starts UseItem and puts the item down.
		Click(item);
		Click(target);
		Engine.Frame();
		Assert.True(use.enabled);
		Assert.False(item.selected);
		Engine.Run(0.3f);
		// After 0.3 s the item is on its way, strictly between its start at 5 and the target at 0,
		// and the delayed patch is not up yet.
		Assert.InRange(item.transform.position.x, 0.1f, 4.9f);
		Hidden(target.patchesToActive[0]);

		Engine.Run(0.7f);
		// Assert.Equal uses Vector3.Equals, which compares components exactly. It holds because
		// MoveTowards returns the target itself once the target is within reach.
		Assert.Equal(target.transform.position, item.transform.position);
		Shown(target.patchesToActive[0], target.itemsToActive[0]);
		Assert.True(target.collidersToActive[0].enabled && target.audios[0].isPlaying);
		Hidden(target.patchesToRemove[0]);
		Assert.False(target.collidersToRemove[0].enabled || target.audiosToStop[0].isPlaying);
		Hidden(item.gameObject);
		Assert.False(use.enabled);
	}

	[Fact]
	public void DragActsOnlyPastDragPixelsAndGoBackReturnsTheItemToHand()
	{
		UseItem use = InventoryItem(new Vector3(2, 0, 0));
		ClickOnItem item = use.GetComponent<ClickOnItem>();
		// Setting selected directly puts the item in hand without a click.
		item.selected = true;
		// With goBack the item is expected back where it started, and in hand again, once it has
		// acted.
		use.goBack = true;
		use.collidersToRemoveTemp = new[] { Obj().GetComponent<BoxCollider2D>() };
		PatchesAndColliders target = Add<PatchesAndColliders>();
		use.itemFinal = target.gameObject;
		target.onDrag = true;
		// With onDrag, a press and a release on the target act only after the mouse moves far
		// enough: the test checks 40 pixels, which does nothing, and 60 pixels, which acts.
		target.dragPixels = 50;
		target.timeDelay = 0.1f;
		target.itemsRequired = new[] { item.gameObject };
		target.patchesToActive = Objs(1, false);

		// The drag is 40 pixels, short of 50, so even after a second the patch stays hidden and
		// UseItem stays off.
		Engine.MouseDown(target.gameObject, new Vector3(0, 0, 0));
		Engine.MouseUp(target.gameObject, new Vector3(40, 0, 0));
		Engine.Run(1);
		Hidden(target.patchesToActive[0]);
		Assert.False(use.enabled);

		// A 60-pixel drag passes the threshold. On the next frame UseItem runs, the item leaves
		// the hand and the temporary colliders go off.
		Engine.MouseDown(target.gameObject, new Vector3(0, 0, 0));
		Engine.MouseUp(target.gameObject, new Vector3(60, 0, 0));
		Engine.Frame();
		Assert.True(use.enabled);
		Assert.False(item.selected || use.collidersToRemoveTemp[0].enabled);

		// Once the 0.1 s delay and the return are over, the patch is up. The item is back at (2,
		// 0, 0) and selected, with those colliders on again.
		Engine.Run(1);
		Shown(target.patchesToActive[0]);
		Assert.Equal(new Vector3(2, 0, 0), item.transform.position);
		Assert.True(item.selected && use.collidersToRemoveTemp[0].enabled);
		Assert.False(use.enabled);
	}

	[Fact]
	public void ItemMoversCarryTheItemInHandAndOpenTheNextView()
	{
		useItem plain = Add<useItem>();
		useItemyDisable disabling = Add<useItemyDisable>();
		useItemSpecial2 special = Add<useItemSpecial2>();
		special.parchesActivar = Objs(1, false);
		special.parchesDisactivar = Objs(1);
		useLighter lighter = Add<useLighter>();
		Hide(lighter.nivelPatch);
		useExitKey exitKey = Add<useExitKey>();
		Hide(exitKey.itemActive);
		// dynamic is needed because these five scripts are typed MonoBehaviour here, which lacks
		// itemInactive, final_pos_x and velocidad.
		foreach (dynamic mover in new MonoBehaviour[] { plain, disabling, special, lighter, exitKey })
		{
			Hide(mover.itemInactive);
			mover.final_pos_x = 1f;
			mover.velocidad = 10f;
		}
		Hide(plain.newZoomToOpen, disabling.newZoomToOpen, lighter.newZoomToOpen, exitKey.newZoomToOpen);

		Engine.Frame();
		// exitKey is clicked while its itemActive is hidden, that is with no key in hand, and
		// nothing follows even after 0.5 s.
		Click(exitKey);
		Engine.Run(0.5f);
		Hidden(exitKey.newZoomToOpen, exitKey.itemInactive);

		exitKey.itemActive.SetActive(true);
		// With exitKey's item now shown, every mover is clicked. At once the in-hand item gives
		// way to the moving copy with its sound, and the back button and item colliders go off
		// during the move.
		foreach (Component mover in new Component[] { plain, disabling, special, lighter, exitKey })
		{
			Click(mover);
		}
		Assert.False(Collider(plain.backBoton) || Collider(disabling.itemCollider));
		Shown(plain.itemInactive);
		Assert.True(plain.itemSound.isPlaying);
		Hidden(plain.itemActive);

		// The test expects each move to x 1 to be done within 0.5 s, compared exactly since
		// MoveTowards ends on the target. By then the views open, patches swap and the back
		// buttons work again.
		Engine.Run(0.5f);
		Assert.Equal(1f, plain.itemInactive.transform.localPosition.x);
		Shown(plain.newZoomToOpen, disabling.newZoomToOpen);
		Shown(lighter.newZoomToOpen, lighter.nivelPatch, exitKey.newZoomToOpen);
		Shown(special.parchesActivar[0]);
		Hidden(special.parchesDisactivar[0]);
		Hidden(plain.itemInactive);
		Assert.False(Collider(plain.originCollider) || Collider(exitKey.originCollider));
		Assert.True(Collider(plain.backBoton) && Collider(special.backBoton) && Collider(lighter.backBoton));
	}

	[Fact]
	public void KeyOpensTheDoorAndHookHangsTheMeatOrShakesIt()
	{
		useKey key = Add<useKey>();
		Hide(key.itemKeyInactive, key.doorAnimation);
		key.final_pos_x = 1;
		key.velocidad = 10;
		useHook hook = Add<useHook>();
		Hide(hook.itemHookInactive, hook.itemHookActive, hook.bigMeatAnimation, hook.shortMeatAnimation);
		hook.final_pos_x = 1;
		hook.velocidad = 10;

		// useKey acts from its first frame without a click: its moving key is shown and the back
		// button is off.
		Engine.Frame();
		Shown(key.itemKeyInactive);
		Assert.False(Collider(key.backBoton));
		// Clicking the hook while its active item is hidden, that is with no hook in hand, only
		// shows the short meat animation.
		Click(hook);
		Shown(hook.shortMeatAnimation);
		Hidden(hook.itemHookInactive);

		hook.itemHookActive.SetActive(true);
		// With the hook in hand, the click disables the hook's colliders and the back button
		// during the move. After 0.5 s the big meat animation is shown instead.
		Click(hook);
		Assert.False(Collider(hook.originCollider) || Collider(hook.itemHookCollider) || Collider(hook.backBoton));
		Engine.Run(0.5f);
		Shown(key.doorAnimation);
		Assert.True(Collider(key.backBoton));
		Hidden(key.itemKeyInactive, key.buttons);
		Shown(hook.bigMeatAnimation);
		Assert.True(Collider(hook.backBoton));
		Hidden(hook.itemHookInactive);
	}

	[Fact]
	public void KnifeGoesAndReturnsOrStaysOnItsLastStep()
	{
		useKnife knife = Add<useKnife>();
		useKnife lastCut = Add<useKnife>();
		// lastStep is the only difference between the two knives. The first knife is expected back
		// at x 0 with its active knife shown. The last one is expected to leave both knife objects
		// hidden and its collider off.
		lastCut.lastStep = true;
		foreach (useKnife cut in new[] { knife, lastCut })
		{
			Hide(cut.knifeInactive, cut.colliderToActivate);
			cut.colliderToActivate.GetComponent<BoxCollider2D>().enabled = false;
			cut.patchToActivate = Objs(1, false);
			cut.patchToDeactivate = Objs(1);
			cut.moveGoingFinalPos_x = 1;
			cut.velocidad = 10;
		}

		Engine.Frame();
		Click(knife);
		Click(lastCut);
		Engine.Run(0.5f);
		foreach (useKnife cut in new[] { knife, lastCut })
		{
			Shown(cut.patchToActivate[0], cut.colliderToActivate);
			Assert.True(Collider(cut.colliderToActivate));
			Hidden(cut.patchToDeactivate[0], cut.startCollider);
			Assert.True(Collider(cut.backBoton) && cut.itemSound.isPlaying);
		}
		Assert.Equal(0f, knife.knifeInactive.transform.localPosition.x);
		Shown(knife.knifeActive);
		Hidden(lastCut.knifeActive, lastCut.knifeInactive);
		Assert.False(Collider(lastCut.knifeCollider));
	}

	[Fact]
	public void ChainsawRunsOnlyWithItsBattery()
	{
		controlletMotoSierraBattery battery = Add<controlletMotoSierraBattery>();
		Hide(battery.batterySelect);
		useMotoSierra saw = Add<useMotoSierra>();
		saw.controller = battery;
		Hide(saw.motoSierraInactive, saw.colliderToActivate);
		saw.previousScenePatchToActivate = Objs(1, false);
		saw.previousScenePatchToDeactivate = Objs(1);
		saw.moveGoingFinalPos_x = 1;
		saw.velocidad = 10;

		Engine.Frame();
		// The first click, made without the battery, brings the saw to the hand and shows the
		// battery item, but the saw does not run.
		Click(saw);
		Engine.Run(0.5f);
		Shown(saw.handPatch, battery.itemBattery);
		Hidden(saw.motoSierraInactive);

		// The battery in hand is shown by activating batterySelect. One frame later the controller
		// reports the saw running, plays its sound and hides the battery item.
		battery.batterySelect.SetActive(true);
		Engine.Frame();
		Assert.True(battery.checkMotoSierraEncendida() && battery.itemSound.isPlaying);
		Hidden(battery.itemBattery);
		Assert.False(Collider(battery.motoSierraCollider));
		// The second click runs the saw. The back button is off during the move. Then the hand
		// patch and collider go, the next collider and the previous scene's patches swap, and the
		// saw ends at x 0.
		Click(saw);
		Assert.False(Collider(saw.backBoton));
		Engine.Run(0.5f);
		Hidden(saw.handPatch, saw.previousScenePatchToDeactivate[0]);
		Assert.False(Collider(saw.handCollider));
		Shown(saw.colliderToActivate);
		Assert.True(Collider(saw.colliderToActivate) && Collider(saw.backBoton));
		Shown(saw.previousScenePatchToActivate[0]);
		Assert.Equal(0f, saw.motoSierraInactive.transform.localPosition.x);
	}

	[Fact]
	public void CandleIsLitOnTheCandelabrum()
	{
		lightCandle candle = Add<lightCandle>();
		Hide(candle.candleOffInactive, candle.candleOnInactive, candle.candleOnCollider);
		candle.candleOffFinalPos_x = 1;
		candle.candleOnFinalPos_x = 2;
		candle.velocidad = 10;

		Engine.Frame();
		// The click shows the moving unlit candle and turns the back button off. After 0.5 s the
		// lit candle stands at x 2, its own final position, and the unlit candle and the
		// candelabrum's collider are gone.
		Click(candle);
		Shown(candle.candleOffInactive);
		Hidden(candle.candleOffActive);
		Assert.False(Collider(candle.backBoton));
		Engine.Run(0.5f);
		Hidden(candle.candleOffInactive, candle.candleOffCollider);
		Assert.False(Collider(candle.candelabrumCollider));
		Shown(candle.candleOnInactive, candle.candleOnCollider);
		Assert.True(Collider(candle.backBoton));
		Assert.Equal(2f, candle.candleOnInactive.transform.localPosition.x);
	}

	[Fact]
	public void PatchScriptsSwapPatchesAndColliders()
	{
		disableItemCollider itemCollider = Add<disableItemCollider>();
		manageDish dish = Add<manageDish>();
		Hide(dish.nextObjectCollider);
		dish.patchToActivate = Objs(1, false);
		dish.patchToDeactivate = Objs(1);
		openOven oven = Add<openOven>();
		Hide(oven.patchOven);
		nivelPatchModify patches = Add<nivelPatchModify>();
		patches.nivelPatchesToActivate = Objs(1, false);
		patches.nivelPatchesToDisactivate = Objs(1);
		activatePatchIceBlockEmpty iceBlock = Add<activatePatchIceBlockEmpty>();
		Hide(iceBlock.patchIceBlockEmpty);
		nivelDishesPatch dishes = Add<nivelDishesPatch>();
		Hide(dishes.nivelDishesPatchObj);
		MainController main = Add<MainController>();
		Hide(main.patchToActive);
		main.patchesToRemove = Objs(1);
		ColorsController colors = Add<ColorsController>();
		// ColorsController starts disabled. Enabling it after the frame sends OnEnable at once
		// through the Behaviour.enabled setter, so its swap is checked without a further frame.
		colors.enabled = false;
		colors.patchesToActive = Objs(1, false);
		colors.patchesToRemove = Objs(1);
		colors.collidersToRemove = new[] { Obj().GetComponent<BoxCollider2D>() };

		// Only these five are clicked. MainController is not, and its patch change is expected by
		// the end of the single frame that follows.
		foreach (Component clicked in new Component[] { itemCollider, dish, oven, patches, iceBlock })
		{
			Click(clicked);
		}
		Engine.Frame();
		colors.enabled = true;
		Assert.False(Collider(itemCollider.itemCollider));
		Shown(dish.nextObjectCollider, dish.patchToActivate[0]);
		Assert.True(dish.itemSound.isPlaying);
		Hidden(dish.currentObject, dish.patchToDeactivate[0], dish.gameObject);
		Shown(oven.patchOven, oven.patchOvenNivel);
		Assert.False(Collider(oven.gameObject));
		Shown(patches.nivelPatchesToActivate[0]);
		Hidden(patches.nivelPatchesToDisactivate[0]);
		Shown(iceBlock.patchIceBlockEmpty, dishes.nivelDishesPatchObj);
		Shown(main.patchToActive);
		Hidden(main.patchesToRemove[0]);
		Shown(colors.patchesToActive[0]);
		Hidden(colors.patchesToRemove[0]);
		Assert.False(colors.collidersToRemove[0].enabled);
	}
}
