using UnityEngine;
using Xunit;

public class RoomTests : Scene
{
	[Fact]
	public void BackKeyGoesToTheMainMenuUnlessAZoomIsOpen()
	{
		GameObject camera = Obj("camera");
		BackMenuPressed backKey = camera.AddComponent<BackMenuPressed>();
		ZoomObjBack zoom = Add<ZoomObjBack>();
		zoom.camara = camera;
		SalirZoomBack exit = Add<SalirZoomBack>(zoom.backButton);
		exit.camara = camera;
		exit.padre = zoom.zoomImagen;
		exit.buttons = zoom.buttons;
		zoom.zoomImagen.SetActive(false);
		zoom.backButton.SetActive(false);

		Click(zoom);
		Assert.True(zoom.zoomImagen.activeSelf && zoom.backButton.activeSelf);
		Assert.False(zoom.buttons.activeSelf || backKey.enabled);
		Engine.PressKey(KeyCode.Escape);
		Engine.Frame();
		Assert.Equal(-1, Application.loadedLevel);

		Click(exit);
		Assert.False(zoom.zoomImagen.activeSelf || zoom.backButton.activeSelf);
		Assert.True(zoom.buttons.activeSelf && backKey.enabled);
		Engine.Frame();
		Assert.Equal(-1, Application.loadedLevel);
		Engine.PressKey(KeyCode.Escape);
		Engine.Frame();
		Assert.Equal(GameController.Scene_MainMenu, Application.loadedLevel);
	}

	[Fact]
	public void GoToSwitchesTheViewOnClickOnTheBackKeyOrAfterItsDelay()
	{
		GoTo onClick = Add<GoTo>();
		GoTo onBackKey = Add<GoTo>();
		onBackKey.backTouch = true;
		GoTo onStart = Add<GoTo>();
		onStart.onStart = true;
		onStart.onClick = false;
		onStart.timeDelay = 1;
		foreach (GoTo goTo in new[] { onClick, onBackKey, onStart })
		{
			goTo.newElement.SetActive(false);
		}

		Engine.Frame();
		Click(onClick);
		Engine.Frame();
		Assert.False(onClick.oldElement.activeSelf);
		Assert.True(onClick.newElement.activeSelf);
		Assert.True(onBackKey.oldElement.activeSelf);

		Engine.PressKey(KeyCode.Escape);
		Engine.Frame();
		Assert.True(onBackKey.newElement.activeSelf);
		Assert.False(onBackKey.oldElement.activeSelf);

		Engine.Run(0.8f);
		Assert.True(onStart.oldElement.activeSelf);
		Engine.Run(0.2f);
		Assert.False(onStart.oldElement.activeSelf);
		Assert.True(onStart.newElement.activeSelf);
	}

	[Fact]
	public void ZoomsOpenAndCloseInsideARoom()
	{
		GameObject camera = Obj("camera");
		BackMenuPressed backKey = camera.AddComponent<BackMenuPressed>();
		zoomMainNivel zoom = Add<zoomMainNivel>();
		zoom.camara = camera;
		salirZoomMainNivel exit = Add<salirZoomMainNivel>(zoom.backButton);
		exit.padre = zoom.zoomImagen;
		exit.swapNivelButton = zoom.nivelSwapButton;
		exit.camara = camera;
		exit.buttons = zoom.buttons;
		OpenLocalZoom local = Add<OpenLocalZoom>();
		local.PreviousBackButton = zoom.backButton;
		closeLocalZoom closeLocal = Add<closeLocalZoom>(local.LocalBackButton);
		closeLocal.localZoom = local.zoomImagen;
		closeLocal.previousBackButton = zoom.backButton;
		foreach (GameObject closed in new[] { zoom.zoomImagen, zoom.backButton, local.zoomImagen, local.LocalBackButton })
		{
			closed.SetActive(false);
		}

		Click(zoom);
		Assert.True(zoom.zoomImagen.activeSelf && zoom.backButton.activeSelf);
		Assert.False(zoom.nivelSwapButton.activeSelf || zoom.buttons.activeSelf || backKey.enabled);

		Click(local);
		Assert.True(local.zoomImagen.activeSelf && local.LocalBackButton.activeSelf);
		Assert.False(zoom.backButton.activeSelf);
		Click(closeLocal);
		Assert.False(local.zoomImagen.activeSelf || local.LocalBackButton.activeSelf);
		Assert.True(zoom.backButton.activeSelf);

		Click(exit);
		Assert.False(zoom.zoomImagen.activeSelf || zoom.backButton.activeSelf);
		Assert.True(zoom.nivelSwapButton.activeSelf && zoom.buttons.activeSelf && backKey.enabled);
	}

	[Fact]
	public void RoomFurnitureOpensTheNextViews()
	{
		openNextZoom next = Add<openNextZoom>();
		next.toActivate = Objs(2, false);
		exitFromDoorHandle handle = Add<exitFromDoorHandle>();
		handle.previousBackButton.SetActive(false);
		handle.openDoor.SetActive(false);
		DisableDrawerUpper drawer = Add<DisableDrawerUpper>();
		drawer.DrawerBottomCollider.SetActive(false);
		drawer.zoomDoorPatchDrawerClosed.SetActive(false);
		disableWardrobeDoor wardrobe = Add<disableWardrobeDoor>();
		wardrobe.zoomWardrobeShelfCollider.SetActive(false);
		swap_nivel swap = Add<swap_nivel>();
		swap.nivelDestination.SetActive(false);

		foreach (Component furniture in new Component[] { next, handle, drawer, wardrobe, swap })
		{
			Click(furniture);
		}
		Assert.All(next.toActivate, zoom => Assert.True(zoom.activeSelf));
		Assert.False(next.gameObject.activeSelf || Collider(next.gameObject));
		Assert.True(handle.previousBackButton.activeSelf && handle.openDoor.activeSelf);
		Assert.False(handle.localBack.activeSelf || handle.localZoom.activeSelf || handle.previousZoomCollider.activeSelf || handle.gameObject.activeSelf);
		Assert.True(drawer.DrawerBottomCollider.activeSelf && drawer.zoomDoorPatchDrawerClosed.activeSelf);
		Assert.False(drawer.zoomDoorPatchDrawerOpen.activeSelf || drawer.gameObject.activeSelf || Collider(drawer.gameObject));
		Assert.True(wardrobe.zoomWardrobeShelfCollider.activeSelf);
		Assert.False(wardrobe.gameObject.activeSelf || Collider(wardrobe.gameObject));
		Assert.True(swap.nivelDestination.activeSelf && swap.walking.isPlaying);
		Assert.False(swap.nivelOrigin.activeSelf);
	}

	[Fact]
	public void DoorZoomOpensOnlyWithTheKeyInHand()
	{
		GameObject camera = Obj("camera");
		BackMenuPressed backKey = camera.AddComponent<BackMenuPressed>();
		ZoomObjBackDoor door = Add<ZoomObjBackDoor>();
		door.camara = camera;
		door.controller = Add<Level4Controller>();
		door.zoomImagen.SetActive(false);
		door.itemKeyActive.SetActive(false);

		Engine.Frame();
		Click(door);
		Assert.False(door.zoomImagen.activeSelf);
		Assert.True(backKey.enabled);

		door.itemKeyActive.SetActive(true);
		door.itemKeyInactive.SetActive(false);
		Click(door);
		Assert.True(door.zoomImagen.activeSelf);
		Assert.False(backKey.enabled);
	}

	[Fact]
	public void RoomCollidersStayOnOnlyWhileNoneOfItsZoomsIsOpen()
	{
		Level2Controller level2 = Add<Level2Controller>();
		level2.nivelMainColliders = Objs(2, false);
		level2.nivelMainZooms = Objs(1, false);
		level2.nivelOtherColliders = Objs(1);
		level2.nivelOtherZooms = Objs(1, false);
		level2.nivelOther.SetActive(false);
		Level4Controller level4 = Add<Level4Controller>();
		level4.nivelMainColliders = Objs(1, false);
		level4.nivelMainZooms = Objs(1);

		Engine.Frame();
		Assert.All(level2.nivelMainColliders, collider => Assert.True(collider.activeSelf));
		Assert.False(level2.nivelOtherColliders[0].activeSelf);
		Assert.False(level4.nivelMainColliders[0].activeSelf);

		level2.nivelMainZooms[0].SetActive(true);
		level4.nivelMainZooms[0].SetActive(false);
		Engine.Frame();
		Assert.All(level2.nivelMainColliders, collider => Assert.False(collider.activeSelf));
		Assert.True(level4.nivelMainColliders[0].activeSelf);

		level2.nivelMain.SetActive(false);
		level2.nivelOther.SetActive(true);
		Engine.Frame();
		Assert.True(level2.nivelOtherColliders[0].activeSelf);
		level2.nivelOtherZooms[0].SetActive(true);
		Engine.Frame();
		Assert.False(level2.nivelOtherColliders[0].activeSelf);
	}

	[Fact]
	public void FoundItemsFlyToTheirSlotThenSwapColliders()
	{
		RecogerItem item = Add<RecogerItem>();
		item.itemAlmacenado.SetActive(false);
		item.itemSelectoCollider.SetActive(false);
		item.final_pos_x = 2;
		item.final_pos_y = 1;
		item.velocidad = 10;
		RecogerAbreLata canOpener = Add<RecogerAbreLata>();
		canOpener.itemAlmacenado.SetActive(false);
		canOpener.itemParcheOculto = true;
		canOpener.itemParche.SetActive(false);
		canOpener.nivelItemParcheToEnable.SetActive(false);
		canOpener.final_pos_x = 2;
		canOpener.velocidad = 10;
		recogerKey key = Add<recogerKey>();
		key.itemKeyStored.SetActive(false);
		key.itemKeyCollider.SetActive(false);
		key.HideCan.SetActive(false);
		key.final_pos_x = 2;
		key.velocidad = 10;

		Engine.Frame();
		Click(item);
		Click(canOpener);
		Click(key);
		Assert.True(item.itemAlmacenado.activeSelf && item.itemSound.isPlaying);
		Assert.False(item.itemParche.activeSelf || Collider(item.backBoton));
		Assert.True(canOpener.itemParche.activeSelf);

		Engine.Run(0.3f);
		Assert.Equal(new Vector3(2, 1, 0), item.itemAlmacenado.transform.localPosition);
		Assert.True(item.itemSelectoCollider.activeSelf && Collider(item.backBoton));
		Assert.False(item.itemCollider.activeSelf);
		Assert.True(canOpener.nivelItemParcheToEnable.activeSelf && Collider(canOpener.backBoton));
		Assert.False(canOpener.nivelItemParcheToDisable.activeSelf || canOpener.itemCollider.activeSelf);
		Assert.True(key.itemKeyCollider.activeSelf && key.HideCan.activeSelf && Collider(key.backBoton));
		Assert.False(key.originCollider.activeSelf);
	}

	[Fact]
	public void InventoryItemsAreTakenInHandAndToggled()
	{
		ClickOnItem item = Add<ClickOnItem>();
		manageItem toggled = Add<manageItem>();
		toggled.itemActive.SetActive(false);

		Click(item);
		Assert.True(item.selected);
		Click(item);
		Assert.False(item.selected);

		Click(toggled);
		Assert.True(toggled.itemActive.activeSelf);
		Assert.False(toggled.itemInactive.activeSelf);
		Click(toggled);
		Assert.False(toggled.itemActive.activeSelf);
		Assert.True(toggled.itemInactive.activeSelf);
	}
}
