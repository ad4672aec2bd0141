using System.Linq;
using UnityEngine;
using Xunit;

public class PuzzleTests : Scene
{
	// The PatchesAndColliders that a solved puzzle enables: after a short delay it shows its patch.
	private static PatchesAndColliders Opening()
	{
		PatchesAndColliders opening = Add<PatchesAndColliders>();
		opening.enabled = false;
		opening.onStart = true;
		opening.timeDelay = 0.1f;
		opening.patchesToActive = Objs(1, false);
		return opening;
	}

	[Fact]
	public void KeypadOpensOnlyOnItsCode()
	{
		CodeController keypad = Add<CodeController>();
		keypad.controllerToActive = Opening();
		ClickOnKey[] keys = new ClickOnKey[6];
		for (int i = 0; i < keys.Length; i++)
		{
			keys[i] = Add<ClickOnKey>();
			keys[i].codeController = keypad;
			keys[i].index = i;
			keys[i].on.SetActive(false);
		}

		Down(keys[0]);
		Assert.True(keys[0].on.activeSelf && keys[0].audio.isPlaying);
		Assert.False(keys[0].off.activeSelf);
		Up(keys[0]);
		Assert.False(keys[0].on.activeSelf);
		Assert.True(keys[0].off.activeSelf);
		foreach (char digit in "11111")
		{
			Click(keys[digit - '1']);
		}
		Engine.Run(0.5f);
		Assert.False(keypad.controllerToActive.patchesToActive[0].activeSelf);

		keypad.enabled = false;
		keypad.enabled = true;
		foreach (char digit in "264351")
		{
			Click(keys[digit - '1']);
		}
		Engine.Run(0.5f);
		Assert.True(keypad.controllerToActive.patchesToActive[0].activeSelf);
	}

	[Fact]
	public void TypewriterOpensOnlyOnItsCode()
	{
		TypeMachineController typewriter = Add<TypeMachineController>();
		typewriter.patchToActive.SetActive(false);
		KeyTypeMachineController[] keys = new KeyTypeMachineController[6];
		for (int i = 0; i < keys.Length; i++)
		{
			keys[i] = Add<KeyTypeMachineController>();
			keys[i].typeMachineController = typewriter;
			keys[i].index = i;
		}

		Down(keys[2]);
		Assert.True(keys[2].on.activeSelf && keys[2].audio.isPlaying);
		Assert.False(keys[2].off.activeSelf);
		Up(keys[2]);
		Assert.False(keys[2].on.activeSelf);
		foreach (char digit in "23456")
		{
			Click(keys[digit - '1']);
		}
		Assert.False(typewriter.patchToActive.activeSelf);

		typewriter.gameObject.SetActive(false);
		typewriter.gameObject.SetActive(true);
		foreach (char digit in "123456")
		{
			Click(keys[digit - '1']);
		}
		Assert.True(typewriter.patchToActive.activeSelf);
		Assert.False(typewriter.colliderToRemove.enabled);
	}

	[Fact]
	public void HangersOpenOnTheirCodeOnlyWhileTheirPatchIsShown()
	{
		HangController hangers = Add<HangController>();
		hangers.controller = Opening();
		hangers.hangLeft = Objs(2);
		hangers.hangRight = Objs(2);
		hangers.patchActivated.SetActive(false);
		ClickOnHang left = Add<ClickOnHang>();
		left.hangController = hangers;
		ClickOnHang right = Add<ClickOnHang>();
		right.hangController = hangers;
		right.leftOrRight = 1;
		void Enter(string code)
		{
			foreach (char side in code)
			{
				Click(side == 'L' ? left : right);
			}
		}

		Engine.Frame();
		Assert.All(hangers.hangLeft.Concat(hangers.hangRight), hanger => Assert.False(hanger.activeSelf));
		Click(left);
		Assert.True(hangers.hangLeft[0].activeSelf);
		Click(left);
		Assert.False(hangers.hangLeft[0].activeSelf);
		Assert.True(hangers.hangLeft[1].activeSelf);
		Click(left);
		Assert.False(hangers.hangLeft[1].activeSelf);

		hangers.gameObject.SetActive(false);
		hangers.gameObject.SetActive(true);
		Enter("LRRLLRRLR");
		Engine.Run(0.5f);
		Assert.False(hangers.controller.patchesToActive[0].activeSelf);

		hangers.patchActivated.SetActive(true);
		hangers.gameObject.SetActive(false);
		hangers.gameObject.SetActive(true);
		Enter("LRRLLRRLR");
		Engine.Run(0.5f);
		Assert.True(hangers.controller.patchesToActive[0].activeSelf);
	}

	[Fact]
	public void ColourButtonsOpenOn2031AndLightLoseOnAFullWrongAnswer()
	{
		ButtonController board = Add<ButtonController>();
		board.newElement.SetActive(false);
		board.patchesToRemove = Objs(1);
		board.collidersToActive = new[] { Obj().GetComponent<BoxCollider2D>() };
		board.collidersToActive[0].enabled = false;
		ClickOnButton[] buttons = new ClickOnButton[4];
		for (int i = 0; i < buttons.Length; i++)
		{
			buttons[i] = Add<ClickOnButton>();
			buttons[i].buttonController = board;
			buttons[i].colors = Objs(4);
			foreach (GameObject color in buttons[i].colors)
			{
				Obj("pressed").transform.parent = color.transform;
				Obj("released").transform.parent = color.transform;
			}
		}
		board.buttons = buttons.Select(button => button.gameObject).ToArray();
		void Press(int button, int times)
		{
			for (int i = 0; i < times; i++)
			{
				Click(buttons[button]);
			}
		}

		Engine.Frame();
		Assert.Equal(new[] { true, false, false, false }, buttons[0].colors.Select(color => color.activeSelf));
		Down(buttons[0]);
		Assert.True(buttons[0].colors[0].transform.GetChild(0).gameObject.activeSelf && buttons[0].audio.isPlaying);
		Up(buttons[0]);
		Assert.Equal(new[] { false, true, false, false }, buttons[0].colors.Select(color => color.activeSelf));
		Assert.False(board.loseButton.activeSelf);
		Press(1, 1);
		Press(2, 1);
		Press(3, 1);
		Assert.True(board.loseButton.activeSelf);
		Assert.False(board.winButton.activeSelf);

		Press(0, 1);
		Press(1, 3);
		Press(2, 2);
		Assert.True(board.winButton.activeSelf && board.collidersToActive[0].enabled);
		Assert.False(board.loseButton.activeSelf || board.patchesToRemove[0].activeSelf);
		Press(0, 1);
		Assert.Equal(2, buttons[0].getIndexColor());
		Engine.Run(1.6f);
		Assert.False(board.oldElement.activeSelf);
		Assert.True(board.newElement.activeSelf);
	}

	[Fact]
	public void DrawerSafeOpensOnItsKeyAfterAReset()
	{
		DrawerSafeController safe = Add<DrawerSafeController>();
		safe.correctKey = "1200021";
		safe.zoomDrawerCandles.SetActive(false);
		resetDrawerSafeButtons reset = Add<resetDrawerSafeButtons>();
		manageDrawerSafeButton[] buttons = new manageDrawerSafeButton[7];
		for (int i = 0; i < buttons.Length; i++)
		{
			buttons[i] = Add<manageDrawerSafeButton>();
			buttons[i].Buttons = Objs(2);
			buttons[i].buttonNum = i + 1;
			typeof(resetDrawerSafeButtons).GetField("button" + (i + 1)).SetValue(reset, buttons[i]);
		}
		safe.buttons = buttons.Select(button => button.gameObject).ToArray();
		void Press(int button, int times)
		{
			for (int i = 0; i < times; i++)
			{
				Click(buttons[button]);
			}
		}

		Engine.Frame();
		Assert.All(buttons, button => Assert.False(button.Buttons[0].activeSelf || button.Buttons[1].activeSelf));
		Press(0, 1);
		Press(1, 2);
		Press(5, 2);
		Press(6, 5);
		Assert.True(buttons[1].Buttons[1].activeSelf && buttons[6].Buttons[1].activeSelf);
		Engine.Frame();
		Assert.False(safe.zoomDrawerCandles.activeSelf);

		Press(2, 1);
		Click(reset);
		Assert.False(buttons[1].Buttons[1].activeSelf);
		Press(0, 1);
		Press(1, 2);
		Press(5, 2);
		Press(6, 1);
		Engine.Frame();
		Assert.True(safe.zoomDrawerCandles.activeSelf);
		Assert.False(safe.zoomDoorPatchDrawerClosed.activeSelf || Collider(buttons[0].gameObject));
	}

	[Fact]
	public void MetalBoxSafeOpensOnItsKeyAfterAReset()
	{
		metalBoxSafeController safe = Add<metalBoxSafeController>();
		safe.correctKey = "4071";
		safe.PatchMotoSierraCollider.SetActive(false);
		resetMetalBoxSafeButtons reset = Add<resetMetalBoxSafeButtons>();
		metalBoxSafeButtonManager[] buttons = new metalBoxSafeButtonManager[4];
		for (int i = 0; i < buttons.Length; i++)
		{
			buttons[i] = Add<metalBoxSafeButtonManager>();
			buttons[i].buttonNum = i + 1;
			typeof(resetMetalBoxSafeButtons).GetField("button" + (i + 1)).SetValue(reset, buttons[i]);
		}
		safe.buttons = buttons.Select(button => button.gameObject).ToArray();
		void Press(int button, int times)
		{
			for (int i = 0; i < times; i++)
			{
				Click(buttons[button]);
			}
		}

		Engine.Frame();
		Assert.Equal("0", buttons[0].buttonText.text);
		Press(0, 4);
		Press(1, 10);
		Press(2, 8);
		Assert.Equal("4", buttons[0].buttonText.text);
		Assert.Equal("0", buttons[1].buttonText.text);
		Engine.Frame();
		Assert.False(safe.PatchMotoSierraCollider.activeSelf);

		Click(reset);
		Assert.Equal("0", buttons[0].buttonText.text);
		Press(0, 4);
		Press(2, 7);
		Press(3, 1);
		Engine.Frame();
		Assert.True(safe.PatchMotoSierraCollider.activeSelf);
		Assert.False(safe.zoomMetalBoxPatchClosed.activeSelf || safe.zoomMetalBoxSafe.activeSelf || Collider(buttons[3].gameObject));
	}
}
