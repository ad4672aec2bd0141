using UnityEngine;
using Xunit;

public class ItemTests : Scene
{
	// An inventory item that the player can take in hand, and the UseItem that carries it.
	private static UseItem InventoryItem(Vector3 position)
	{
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
		target.collidersToActive[0].enabled = false;
		target.collidersToRemove = new[] { Obj().GetComponent<BoxCollider2D>() };
		target.audios = new[] { Obj().AddComponent<AudioSource>() };
		target.audiosToStop = new[] { Obj().AddComponent<AudioSource>() };
		target.audiosToStop[0].Play();

		Click(target);
		Engine.Run(2);
		Assert.False(target.patchesToActive[0].activeSelf);
		Assert.False(use.enabled);

		Click(item);
		Click(target);
		Engine.Frame();
		Assert.True(use.enabled);
		Assert.False(item.selected);
		Engine.Run(0.3f);
		Assert.InRange(item.transform.position.x, 0.1f, 4.9f);
		Assert.False(target.patchesToActive[0].activeSelf);

		Engine.Run(0.7f);
		Assert.Equal(target.transform.position, item.transform.position);
		Assert.True(target.patchesToActive[0].activeSelf && target.itemsToActive[0].activeSelf);
		Assert.True(target.collidersToActive[0].enabled && target.audios[0].isPlaying);
		Assert.False(target.patchesToRemove[0].activeSelf || target.collidersToRemove[0].enabled || target.audiosToStop[0].isPlaying);
		Assert.False(item.gameObject.activeSelf || use.enabled);
	}

	[Fact]
	public void DragActsOnlyPastDragPixelsAndGoBackReturnsTheItemToHand()
	{
		UseItem use = InventoryItem(new Vector3(2, 0, 0));
		ClickOnItem item = use.GetComponent<ClickOnItem>();
		item.selected = true;
		use.goBack = true;
		use.collidersToRemoveTemp = new[] { Obj().GetComponent<BoxCollider2D>() };
		PatchesAndColliders target = Add<PatchesAndColliders>();
		use.itemFinal = target.gameObject;
		target.onDrag = true;
		target.dragPixels = 50;
		target.timeDelay = 0.1f;
		target.itemsRequired = new[] { item.gameObject };
		target.patchesToActive = Objs(1, false);

		Engine.MouseDown(target.gameObject, new Vector3(0, 0, 0));
		Engine.MouseUp(target.gameObject, new Vector3(40, 0, 0));
		Engine.Run(1);
		Assert.False(use.enabled || target.patchesToActive[0].activeSelf);

		Engine.MouseDown(target.gameObject, new Vector3(0, 0, 0));
		Engine.MouseUp(target.gameObject, new Vector3(60, 0, 0));
		Engine.Frame();
		Assert.True(use.enabled);
		Assert.False(item.selected || use.collidersToRemoveTemp[0].enabled);

		Engine.Run(1);
		Assert.True(target.patchesToActive[0].activeSelf);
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
		lighter.nivelPatch.SetActive(false);
		useExitKey exitKey = Add<useExitKey>();
		exitKey.itemActive.SetActive(false);
		foreach (dynamic mover in new MonoBehaviour[] { plain, disabling, special, lighter, exitKey })
		{
			mover.itemInactive.SetActive(false);
			mover.final_pos_x = 1f;
			mover.velocidad = 10f;
		}
		foreach (dynamic mover in new MonoBehaviour[] { plain, disabling, lighter, exitKey })
		{
			mover.newZoomToOpen.SetActive(false);
		}

		Engine.Frame();
		Click(exitKey);
		Engine.Run(0.5f);
		Assert.False(exitKey.newZoomToOpen.activeSelf || exitKey.itemInactive.activeSelf);

		exitKey.itemActive.SetActive(true);
		foreach (Component mover in new Component[] { plain, disabling, special, lighter, exitKey })
		{
			Click(mover);
		}
		Assert.False(Collider(plain.backBoton) || Collider(disabling.itemCollider));
		Assert.True(plain.itemInactive.activeSelf && plain.itemSound.isPlaying);
		Assert.False(plain.itemActive.activeSelf);

		Engine.Run(0.5f);
		Assert.Equal(1f, plain.itemInactive.transform.localPosition.x);
		Assert.True(plain.newZoomToOpen.activeSelf && disabling.newZoomToOpen.activeSelf);
		Assert.True(lighter.newZoomToOpen.activeSelf && lighter.nivelPatch.activeSelf && exitKey.newZoomToOpen.activeSelf);
		Assert.True(special.parchesActivar[0].activeSelf);
		Assert.False(special.parchesDisactivar[0].activeSelf);
		Assert.False(plain.itemInactive.activeSelf || Collider(plain.originCollider) || Collider(exitKey.originCollider));
		Assert.True(Collider(plain.backBoton) && Collider(special.backBoton) && Collider(lighter.backBoton));
	}

	[Fact]
	public void KeyOpensTheDoorAndHookHangsTheMeatOrShakesIt()
	{
		useKey key = Add<useKey>();
		key.itemKeyInactive.SetActive(false);
		key.doorAnimation.SetActive(false);
		key.final_pos_x = 1;
		key.velocidad = 10;
		useHook hook = Add<useHook>();
		hook.itemHookInactive.SetActive(false);
		hook.itemHookActive.SetActive(false);
		hook.bigMeatAnimation.SetActive(false);
		hook.shortMeatAnimation.SetActive(false);
		hook.final_pos_x = 1;
		hook.velocidad = 10;

		Engine.Frame();
		Assert.True(key.itemKeyInactive.activeSelf);
		Assert.False(Collider(key.backBoton));
		Click(hook);
		Assert.True(hook.shortMeatAnimation.activeSelf);
		Assert.False(hook.itemHookInactive.activeSelf);

		hook.itemHookActive.SetActive(true);
		Click(hook);
		Assert.False(Collider(hook.originCollider) || Collider(hook.itemHookCollider) || Collider(hook.backBoton));
		Engine.Run(0.5f);
		Assert.True(key.doorAnimation.activeSelf && Collider(key.backBoton));
		Assert.False(key.itemKeyInactive.activeSelf || key.buttons.activeSelf);
		Assert.True(hook.bigMeatAnimation.activeSelf && Collider(hook.backBoton));
		Assert.False(hook.itemHookInactive.activeSelf);
	}

	[Fact]
	public void KnifeGoesAndReturnsOrStaysOnItsLastStep()
	{
		useKnife knife = Add<useKnife>();
		useKnife lastCut = Add<useKnife>();
		lastCut.lastStep = true;
		foreach (useKnife cut in new[] { knife, lastCut })
		{
			cut.knifeInactive.SetActive(false);
			cut.colliderToActivate.SetActive(false);
			cut.colliderToActivate.GetComponent<BoxCollider2D>().enabled = false;
			cut.patchToActivate = Objs(1, false);
			cut.patchToDeactivate = Objs(1);
			cut.moveGoingFinalPos_x = 1;
			cut.velocidad = 10;
		}

		Engine.Frame();
		Click(knife);
		Click(lastCut);
		Assert.True(knife.knifeInactive.activeSelf);
		Assert.False(Collider(knife.backBoton) || Collider(knife.startCollider));
		Engine.Run(0.5f);
		foreach (useKnife cut in new[] { knife, lastCut })
		{
			Assert.True(cut.patchToActivate[0].activeSelf && cut.colliderToActivate.activeSelf && Collider(cut.colliderToActivate));
			Assert.False(cut.patchToDeactivate[0].activeSelf || cut.startCollider.activeSelf);
			Assert.True(Collider(cut.backBoton) && cut.itemSound.isPlaying);
		}
		Assert.Equal(0f, knife.knifeInactive.transform.localPosition.x);
		Assert.True(knife.knifeActive.activeSelf);
		Assert.False(lastCut.knifeActive.activeSelf || lastCut.knifeInactive.activeSelf || Collider(lastCut.knifeCollider));
	}

	[Fact]
	public void ChainsawRunsOnlyWithItsBattery()
	{
		controlletMotoSierraBattery battery = Add<controlletMotoSierraBattery>();
		battery.batterySelect.SetActive(false);
		useMotoSierra saw = Add<useMotoSierra>();
		saw.controller = battery;
		saw.motoSierraInactive.SetActive(false);
		saw.colliderToActivate.SetActive(false);
		saw.previousScenePatchToActivate = Objs(1, false);
		saw.previousScenePatchToDeactivate = Objs(1);
		saw.moveGoingFinalPos_x = 1;
		saw.velocidad = 10;

		Engine.Frame();
		Click(saw);
		Engine.Run(0.5f);
		Assert.True(saw.handPatch.activeSelf && battery.itemBattery.activeSelf);
		Assert.False(saw.motoSierraInactive.activeSelf);

		battery.batterySelect.SetActive(true);
		Engine.Frame();
		Assert.True(battery.checkMotoSierraEncendida() && battery.itemSound.isPlaying);
		Assert.False(battery.itemBattery.activeSelf || Collider(battery.motoSierraCollider));
		Click(saw);
		Assert.False(Collider(saw.backBoton));
		Engine.Run(0.5f);
		Assert.False(saw.handPatch.activeSelf || Collider(saw.handCollider) || saw.previousScenePatchToDeactivate[0].activeSelf);
		Assert.True(saw.colliderToActivate.activeSelf && Collider(saw.colliderToActivate) && Collider(saw.backBoton));
		Assert.True(saw.previousScenePatchToActivate[0].activeSelf);
		Assert.Equal(0f, saw.motoSierraInactive.transform.localPosition.x);
	}

	[Fact]
	public void CandleIsLitOnTheCandelabrum()
	{
		lightCandle candle = Add<lightCandle>();
		candle.candleOffInactive.SetActive(false);
		candle.candleOnInactive.SetActive(false);
		candle.candleOnCollider.SetActive(false);
		candle.candleOffFinalPos_x = 1;
		candle.candleOnFinalPos_x = 2;
		candle.velocidad = 10;

		Engine.Frame();
		Click(candle);
		Assert.True(candle.candleOffInactive.activeSelf);
		Assert.False(candle.candleOffActive.activeSelf || Collider(candle.backBoton));
		Engine.Run(0.5f);
		Assert.False(candle.candleOffInactive.activeSelf || candle.candleOffCollider.activeSelf || Collider(candle.candelabrumCollider));
		Assert.True(candle.candleOnInactive.activeSelf && candle.candleOnCollider.activeSelf && Collider(candle.backBoton));
		Assert.Equal(2f, candle.candleOnInactive.transform.localPosition.x);
	}

	[Fact]
	public void PatchScriptsSwapPatchesAndColliders()
	{
		disableItemCollider itemCollider = Add<disableItemCollider>();
		manageDish dish = Add<manageDish>();
		dish.nextObjectCollider.SetActive(false);
		dish.patchToActivate = Objs(1, false);
		dish.patchToDeactivate = Objs(1);
		openOven oven = Add<openOven>();
		oven.patchOven.SetActive(false);
		nivelPatchModify patches = Add<nivelPatchModify>();
		patches.nivelPatchesToActivate = Objs(1, false);
		patches.nivelPatchesToDisactivate = Objs(1);
		activatePatchIceBlockEmpty iceBlock = Add<activatePatchIceBlockEmpty>();
		iceBlock.patchIceBlockEmpty.SetActive(false);
		nivelDishesPatch dishes = Add<nivelDishesPatch>();
		dishes.nivelDishesPatchObj.SetActive(false);
		MainController main = Add<MainController>();
		main.patchToActive.SetActive(false);
		main.patchesToRemove = Objs(1);
		ColorsController colors = Add<ColorsController>();
		colors.enabled = false;
		colors.patchesToActive = Objs(1, false);
		colors.patchesToRemove = Objs(1);
		colors.collidersToRemove = new[] { Obj().GetComponent<BoxCollider2D>() };

		foreach (Component clicked in new Component[] { itemCollider, dish, oven, patches, iceBlock })
		{
			Click(clicked);
		}
		Engine.Frame();
		colors.enabled = true;
		Assert.False(Collider(itemCollider.itemCollider));
		Assert.True(dish.nextObjectCollider.activeSelf && dish.patchToActivate[0].activeSelf && dish.itemSound.isPlaying);
		Assert.False(dish.currentObject.activeSelf || dish.patchToDeactivate[0].activeSelf || dish.gameObject.activeSelf);
		Assert.True(oven.patchOven.activeSelf && oven.patchOvenNivel.activeSelf);
		Assert.False(Collider(oven.gameObject));
		Assert.True(patches.nivelPatchesToActivate[0].activeSelf);
		Assert.False(patches.nivelPatchesToDisactivate[0].activeSelf);
		Assert.True(iceBlock.patchIceBlockEmpty.activeSelf && dishes.nivelDishesPatchObj.activeSelf);
		Assert.True(main.patchToActive.activeSelf);
		Assert.False(main.patchesToRemove[0].activeSelf);
		Assert.True(colors.patchesToActive[0].activeSelf);
		Assert.False(colors.patchesToRemove[0].activeSelf || colors.collidersToRemove[0].enabled);
	}
}
