/*
 * Room tests check navigation inside a level: zooms that open over the room and turn off the
 * camera's BackMenuPressed while open, GoTo view switches, furniture that reveals the next views,
 * level controllers that toggle room colliders around open zooms, and items that fly to their
 * inventory slot. Each test wires the components' fields together by hand and then checks shown or
 * hidden objects, collider state and the loaded level. The back key is sent with Engine.PressKey
 * and followed by Engine.Frame before any check.
 */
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
		Hide(zoom.zoomImagen, zoom.backButton);

		// Opening the zoom hides the room buttons and disables the back-key component on the
		// camera, so Escape loads nothing and loadedLevel stays -1.
		Click(zoom);
		Shown(zoom.zoomImagen, zoom.backButton);
		Hidden(zoom.buttons);
		Assert.False(backKey.enabled);
		Engine.PressKey(KeyCode.Escape);
		Engine.Frame();
		Assert.Equal(-1, Application.loadedLevel);

		// Exit is added on the zoom's back button; leaving the zoom restores the room buttons and
		// the back key, after which Escape loads the main menu.
		Click(exit);
		Hidden(zoom.zoomImagen, zoom.backButton);
		Shown(zoom.buttons);
		Assert.True(backKey.enabled);
		Engine.PressKey(KeyCode.Escape);
		Engine.Frame();
		Assert.Equal(GameController.Scene_MainMenu, Application.loadedLevel);
	}

	[Fact]
	public void GoToSwitchesTheViewOnClickOnTheBackKeyOrAfterItsDelay()
	{
		GoTo onClick = Add<GoTo>();
		GoTo onBackKey = Add<GoTo>();
		// One GoTo switches on click, one on the back key after 0.5 s, and one on start after 1 s
		// with clicks turned off.
		onBackKey.backTouch = true;
		onBackKey.timeDelay = 0.5f;
		GoTo onStart = Add<GoTo>();
		onStart.onStart = true;
		onStart.onClick = false;
		onStart.timeDelay = 1;
		Hide(onClick.newElement, onBackKey.newElement, onStart.newElement);

		// A click switches onClick's view by the next frame and leaves the back-key GoTo's view as
		// it was.
		Engine.Frame();
		Click(onClick);
		Engine.Frame();
		Hidden(onClick.oldElement);
		Shown(onClick.newElement);
		Shown(onBackKey.oldElement);

		// 0.8 s plus the earlier frames is still under onStart's 1 s delay; 0.2 s more passes it.
		Engine.Run(0.8f);
		Shown(onStart.oldElement);
		Engine.Run(0.2f);
		Hidden(onStart.oldElement);
		Shown(onStart.newElement);

		// Escape starts the back-key GoTo's 0.5 s delay: one frame later the old view is still
		// shown, and after 0.5 s it has switched.
		Engine.PressKey(KeyCode.Escape);
		Engine.Frame();
		Shown(onBackKey.oldElement);
		Engine.Run(0.5f);
		Shown(onBackKey.newElement);
		Hidden(onBackKey.oldElement);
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
		Hide(zoom.zoomImagen, zoom.backButton, local.zoomImagen, local.LocalBackButton);

		Click(zoom);
		Shown(zoom.zoomImagen, zoom.backButton);
		Hidden(zoom.nivelSwapButton, zoom.buttons);
		Assert.False(backKey.enabled);

		// The local zoom opens inside the main zoom and hides the main zoom's back button, so only
		// the local back closes it; closing brings that button back.
		Click(local);
		Shown(local.zoomImagen, local.LocalBackButton);
		Hidden(zoom.backButton);
		Click(closeLocal);
		Hidden(local.zoomImagen, local.LocalBackButton);
		Shown(zoom.backButton);

		// Leaving the main zoom restores the level swap button, the room buttons and the back key.
		Click(exit);
		Hidden(zoom.zoomImagen, zoom.backButton);
		Shown(zoom.nivelSwapButton, zoom.buttons);
		Assert.True(backKey.enabled);
	}

	[Fact]
	public void RoomFurnitureOpensTheNextViews()
	{
		openNextZoom next = Add<openNextZoom>();
		next.toActivate = Objs(2, false);
		exitFromDoorHandle handle = Add<exitFromDoorHandle>();
		Hide(handle.previousBackButton, handle.openDoor);
		DisableDrawerUpper drawer = Add<DisableDrawerUpper>();
		Hide(drawer.DrawerBottomCollider, drawer.zoomDoorPatchDrawerClosed);
		disableWardrobeDoor wardrobe = Add<disableWardrobeDoor>();
		Hide(wardrobe.zoomWardrobeShelfCollider);
		swap_nivel swap = Add<swap_nivel>();
		Hide(swap.nivelDestination);

		// Each piece of furniture is clicked once before any check.
		foreach (Component furniture in new Component[] { next, handle, drawer, wardrobe, swap })
		{
			Click(furniture);
		}
		// openNextZoom activates all its targets, then hides itself and turns off its collider.
		Assert.All(next.toActivate, zoom => Assert.True(zoom.activeSelf));
		Hidden(next.gameObject);
		Assert.False(Collider(next.gameObject));
		Shown(handle.previousBackButton, handle.openDoor);
		Hidden(handle.localBack, handle.localZoom, handle.previousZoomCollider, handle.gameObject);
		Shown(drawer.DrawerBottomCollider, drawer.zoomDoorPatchDrawerClosed);
		Hidden(drawer.zoomDoorPatchDrawerOpen, drawer.gameObject);
		Assert.False(Collider(drawer.gameObject));
		Shown(wardrobe.zoomWardrobeShelfCollider);
		Hidden(wardrobe.gameObject);
		Assert.False(Collider(wardrobe.gameObject));
		// swap_nivel shows the destination, plays its walking sound and hides the origin.
		Shown(swap.nivelDestination);
		Assert.True(swap.walking.isPlaying);
		Hidden(swap.nivelOrigin);
	}

	[Fact]
	public void DoorZoomOpensOnlyWithTheKeyInHand()
	{
		GameObject camera = Obj("camera");
		BackMenuPressed backKey = camera.AddComponent<BackMenuPressed>();
		ZoomObjBackDoor door = Add<ZoomObjBackDoor>();
		door.camara = camera;
		door.controller = Add<Level4Controller>();
		Hide(door.zoomImagen, door.itemKeyActive);

		// With itemKeyActive hidden the click opens nothing and the back key stays on; once the
		// key item is active and itemKeyInactive hidden, the zoom opens and the back key turns
		// off.
		Engine.Frame();
		Click(door);
		Hidden(door.zoomImagen);
		Assert.True(backKey.enabled);

		door.itemKeyActive.SetActive(true);
		Hide(door.itemKeyInactive);
		Click(door);
		Shown(door.zoomImagen);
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
		Hide(level2.nivelOther);
		Level4Controller level4 = Add<Level4Controller>();
		level4.nivelMainColliders = Objs(1, false);
		level4.nivelMainZooms = Objs(1);

		// Level 2's only main zoom is inactive, so its main colliders show after one frame; level
		// 4's main zoom is active, so its collider stays hidden, and level 2's other-room collider
		// is hidden while that room is.
		Engine.Frame();
		Assert.All(level2.nivelMainColliders, collider => Assert.True(collider.activeSelf));
		Hidden(level2.nivelOtherColliders[0]);
		Hidden(level4.nivelMainColliders[0]);

		// Swapping which zoom is open flips both levels' main colliders on the next frame.
		level2.nivelMainZooms[0].SetActive(true);
		Hide(level4.nivelMainZooms[0]);
		Engine.Frame();
		Assert.All(level2.nivelMainColliders, collider => Assert.False(collider.activeSelf));
		Shown(level4.nivelMainColliders[0]);

		// With level 2 moved to nivelOther, the same rule applies to that room's colliders and
		// zooms.
		Hide(level2.nivelMain);
		level2.nivelOther.SetActive(true);
		Engine.Frame();
		Shown(level2.nivelOtherColliders[0]);
		level2.nivelOtherZooms[0].SetActive(true);
		Engine.Frame();
		Hidden(level2.nivelOtherColliders[0]);
	}

	[Fact]
	public void FoundItemsFlyToTheirSlotThenSwapColliders()
	{
		RecogerItem item = Add<RecogerItem>();
		Hide(item.itemAlmacenado, item.itemSelectoCollider);
		item.final_pos_x = 2;
		item.final_pos_y = 1;
		item.velocidad = 10;
		RecogerAbreLata canOpener = Add<RecogerAbreLata>();
		Hide(canOpener.itemAlmacenado);
		canOpener.itemParcheOculto = true;
		Hide(canOpener.itemParche, canOpener.nivelItemParcheToEnable);
		canOpener.final_pos_x = 2;
		canOpener.velocidad = 10;
		recogerKey key = Add<recogerKey>();
		Hide(key.itemKeyStored, key.itemKeyCollider, key.HideCan);
		key.final_pos_x = 2;
		key.velocidad = 10;

		// Right after the clicks the stored item shows, its sound plays and the back button's
		// collider is off; with itemParcheOculto set, the can opener's patch shows at once.
		Engine.Frame();
		Click(item);
		Click(canOpener);
		Click(key);
		Shown(item.itemAlmacenado);
		Assert.True(item.itemSound.isPlaying);
		Hidden(item.itemParche);
		Assert.False(Collider(item.backBoton));
		Shown(canOpener.itemParche);

		// By 0.3 s the item sits at (2, 1, 0), its selection collider and the back button's
		// collider are back and its own collider is hidden; the can opener and key swap their
		// objects the same way.
		Engine.Run(0.3f);
		Assert.Equal(new Vector3(2, 1, 0), item.itemAlmacenado.transform.localPosition);
		Shown(item.itemSelectoCollider);
		Assert.True(Collider(item.backBoton));
		Hidden(item.itemCollider);
		Shown(canOpener.nivelItemParcheToEnable);
		Assert.True(Collider(canOpener.backBoton));
		Hidden(canOpener.nivelItemParcheToDisable, canOpener.itemCollider);
		Shown(key.itemKeyCollider, key.HideCan);
		Assert.True(Collider(key.backBoton));
		Hidden(key.originCollider);
	}

	[Fact]
	public void InventoryItemsAreTakenInHandAndToggled()
	{
		ClickOnItem item = Add<ClickOnItem>();
		manageItem toggled = Add<manageItem>();
		Hide(toggled.itemActive);

		// ClickOnItem flips selected on each click; manageItem swaps itemActive and itemInactive
		// on each click.
		Click(item);
		Assert.True(item.selected);
		Click(item);
		Assert.False(item.selected);

		Click(toggled);
		Shown(toggled.itemActive);
		Hidden(toggled.itemInactive);
		Click(toggled);
		Hidden(toggled.itemActive);
		Shown(toggled.itemInactive);
	}
}
