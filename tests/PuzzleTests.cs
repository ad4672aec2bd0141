/*
 * Puzzle tests build each puzzle's controller and its buttons in code, enter wrong and right
 * answers through the Press helpers, and check that only the right answer reveals the reward.
 * Several puzzles report success by enabling a disabled PatchesAndColliders made by Opening, whose
 * patch appears only after its 0.1 second delay, so those tests run the engine half a second
 * before asserting. The safe tests set the reset component's button fields by reflection and
 * expect a wrong entry to keep the safe shut and the right key, entered after a reset, to open it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PuzzleTests : Scene
{
	// The PatchesAndColliders that a solved puzzle enables: after a short delay it shows its patch.
	private static PatchesAndColliders Opening()
	{
		PatchesAndColliders opening = Add<PatchesAndColliders>();
		// It starts disabled, so the patch can appear only after the puzzle under test enables it.
		opening.enabled = false;
		opening.onStart = true;
		opening.timeDelay = 0.1f;
		opening.patchesToActive = Objs(1, false);
		return opening;
	}

	// Clicks each button so many times.
	private static void Press(Component[] buttons, params int[] times)
	{
		// times[i] is the click count for buttons[i], so Press(buttons, 1, 3, 2) clicks button 0
		// once, button 1 three times and button 2 twice; buttons past times.Length get no clicks,
		// and times must not be longer than buttons.
		for (int button = 0; button < times.Length; button++)
		{
			for (int i = 0; i < times[button]; i++)
			{
				Click(buttons[button]);
			}
		}
	}

	// Types a code on keys 1 to n.
	private static void Press(Component[] keys, string code)
	{
		foreach (char digit in code)
		{
			// Digit '1' maps to keys[0], so "264351" clicks keys 1, 5, 3, 2, 4, 0; a '0' or a
			// digit above the key count would fall outside the array.
			Click(keys[digit - '1']);
		}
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
			Hide(keys[i].on);
		}

		// Pressing a key shows its on sprite, plays its sound and hides off; releasing restores
		// them.
		Down(keys[0]);
		Shown(keys[0].on);
		Assert.True(keys[0].audio.isPlaying);
		Hidden(keys[0].off);
		Up(keys[0]);
		Hidden(keys[0].on);
		Shown(keys[0].off);
		// Five presses of the first key are wrong and leave the patch hidden after the delay; the
		// six-digit code typed afterwards still reveals it.
		Press(keys, "11111");
		Engine.Run(0.5f);
		Hidden(keypad.controllerToActive.patchesToActive[0]);

		Press(keys, "264351");
		Engine.Run(0.5f);
		Shown(keypad.controllerToActive.patchesToActive[0]);
	}

	[Fact]
	public void TypewriterOpensOnlyOnItsCode()
	{
		TypeMachineController typewriter = Add<TypeMachineController>();
		Hide(typewriter.patchToActive);
		KeyTypeMachineController[] keys = new KeyTypeMachineController[6];
		for (int i = 0; i < keys.Length; i++)
		{
			keys[i] = Add<KeyTypeMachineController>();
			keys[i].typeMachineController = typewriter;
			keys[i].index = i;
		}

		Down(keys[2]);
		Shown(keys[2].on);
		Assert.True(keys[2].audio.isPlaying);
		Hidden(keys[2].off);
		Up(keys[2]);
		Hidden(keys[2].on);
		// "23456" is one key short of the code and leaves the patch hidden.
		Press(keys, "23456");
		Hidden(typewriter.patchToActive);

		// The typewriter's object is switched off and on between attempts; the full code then
		// shows the patch and disables colliderToRemove.
		Hide(typewriter.gameObject);
		typewriter.gameObject.SetActive(true);
		Press(keys, "123456");
		Shown(typewriter.patchToActive);
		Assert.False(typewriter.colliderToRemove.enabled);
	}

	[Fact]
	public void HangersOpenOnTheirCodeOnlyWhileTheirPatchIsShown()
	{
		HangController hangers = Add<HangController>();
		hangers.controller = Opening();
		hangers.hangLeft = Objs(2);
		hangers.hangRight = Objs(2);
		Hide(hangers.patchActivated);
		ClickOnHang left = Add<ClickOnHang>();
		left.hangController = hangers;
		ClickOnHang right = Add<ClickOnHang>();
		right.hangController = hangers;
		right.leftOrRight = 1;
		// Enter clicks left for each 'L' and right for any other character.
		void Enter(string code)
		{
			foreach (char side in code)
			{
				Click(side == 'L' ? left : right);
			}
		}

		// After one frame every hanger is hidden; left clicks step the left side through hanger 0,
		// hanger 1 and then none.
		Engine.Frame();
		Assert.All(hangers.hangLeft.Concat(hangers.hangRight), hanger => Assert.False(hanger.activeSelf));
		Click(left);
		Shown(hangers.hangLeft[0]);
		Click(left);
		Hidden(hangers.hangLeft[0]);
		Shown(hangers.hangLeft[1]);
		Click(left);
		Hidden(hangers.hangLeft[1]);

		// The code entered while patchActivated is hidden opens nothing; with it shown the same
		// code reveals the reward.
		Hide(hangers.gameObject);
		hangers.gameObject.SetActive(true);
		Enter("LRRLLRRLR");
		Engine.Run(0.5f);
		Hidden(hangers.controller.patchesToActive[0]);

		hangers.patchActivated.SetActive(true);
		Enter("LRRLLRRLR");
		Engine.Run(0.5f);
		Shown(hangers.controller.patchesToActive[0]);
	}

	[Fact]
	public void ColourButtonsOpenOn2031AndLightLoseOnAFullWrongAnswer()
	{
		ButtonController board = Add<ButtonController>();
		Hide(board.newElement);
		board.patchesToRemove = Objs(1);
		board.collidersToActive = new[] { Obj().GetComponent<BoxCollider2D>() };
		board.collidersToActive[0].enabled = false;
		// Each button gets four colour objects, each with a pressed and a released child, and the
		// board keeps the buttons' objects.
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

		// After one frame each button shows colour 0; pressing shows the pressed child of the
		// current colour and plays the sound, and releasing moves to colour 1.
		Engine.Frame();
		Assert.Equal(new[] { true, false, false, false }, buttons[0].colors.Select(color => color.activeSelf));
		Down(buttons[0]);
		Assert.True(buttons[0].colors[0].transform.GetChild(0).gameObject.activeSelf && buttons[0].audio.isPlaying);
		Up(buttons[0]);
		Assert.Equal(new[] { false, true, false, false }, buttons[0].colors.Select(color => color.activeSelf));
		Hidden(board.loseButton);
		// Button 0 already sits at colour 1, so clicks 0, 1, 1, 1 give 1111, a full wrong answer
		// that lights lose.
		Press(buttons, 0, 1, 1, 1);
		Shown(board.loseButton);
		Hidden(board.winButton);

		// Adding 1, 3, 2 clicks gives 2, then 1+3 wrapping past colour 3 to 0, then 3, with button
		// 3 still at 1: 2031, the winning answer.
		Press(buttons, 1, 3, 2);
		Shown(board.winButton);
		Assert.True(board.collidersToActive[0].enabled);
		Hidden(board.loseButton, board.patchesToRemove[0]);
		// After the win a click leaves button 0 at colour 2, and 1.6 s later the board swaps
		// oldElement for newElement.
		Click(buttons[0]);
		Assert.Equal(2, buttons[0].getIndexColor());
		Engine.Run(1.6f);
		Hidden(board.oldElement);
		Shown(board.newElement);
	}

	[Fact]
	public void DrawerSafeOpensOnItsKeyAfterAReset()
	{
		DrawerSafeController safe = Add<DrawerSafeController>();
		safe.correctKey = "1200021";
		Hide(safe.zoomDrawerCandles);
		resetDrawerSafeButtons reset = Add<resetDrawerSafeButtons>();
		manageDrawerSafeButton[] buttons = new manageDrawerSafeButton[7];
		for (int i = 0; i < buttons.Length; i++)
		{
			buttons[i] = Add<manageDrawerSafeButton>();
			buttons[i].Buttons = Objs(2);
			buttons[i].buttonNum = i + 1;
			// Reflection sets reset's fields button1 to button7 to the matching buttons; a field
			// name that isn't found makes GetField return null and SetValue throw.
			typeof(resetDrawerSafeButtons).GetField("button" + (i + 1)).SetValue(reset, buttons[i]);
		}
		safe.buttons = buttons.Select(button => button.gameObject).ToArray();

		Engine.Frame();
		Assert.All(buttons, button => Assert.False(button.Buttons[0].activeSelf || button.Buttons[1].activeSelf));
		// Against key "1200021" the last button gets five clicks where the key asks for 1, so
		// after the next frame the safe stays shut.
		Press(buttons, 1, 2, 0, 0, 0, 2, 5);
		Shown(buttons[1].Buttons[1], buttons[6].Buttons[1]);
		Engine.Frame();
		Hidden(safe.zoomDrawerCandles);

		// After extra clicks a reset clears button 2's image; the counts 1, 2, 0, 0, 0, 2, 1 then
		// open the drawer, hide the closed-door patch and turn off the first button's collider.
		Press(buttons, 0, 0, 1);
		Click(reset);
		Hidden(buttons[1].Buttons[1]);
		Press(buttons, 1, 2, 0, 0, 0, 2, 1);
		Engine.Frame();
		Shown(safe.zoomDrawerCandles);
		Hidden(safe.zoomDoorPatchDrawerClosed);
		Assert.False(Collider(buttons[0].gameObject));
	}

	[Fact]
	public void MetalBoxSafeOpensOnItsKeyAfterAReset()
	{
		metalBoxSafeController safe = Add<metalBoxSafeController>();
		safe.correctKey = "4071";
		Hide(safe.PatchMotoSierraCollider);
		resetMetalBoxSafeButtons reset = Add<resetMetalBoxSafeButtons>();
		metalBoxSafeButtonManager[] buttons = new metalBoxSafeButtonManager[4];
		for (int i = 0; i < buttons.Length; i++)
		{
			buttons[i] = Add<metalBoxSafeButtonManager>();
			buttons[i].buttonNum = i + 1;
			typeof(resetMetalBoxSafeButtons).GetField("button" + (i + 1)).SetValue(reset, buttons[i]);
		}
		safe.buttons = buttons.Select(button => button.gameObject).ToArray();

		Engine.Frame();
		Assert.Equal("0", buttons[0].buttonText.text);
		// Each text starts at "0"; clicks 4, 10, 8 show button 1 at "4" and button 2 back at "0",
		// so ten clicks wrap a digit past 9 to 0, and 408 is not the key "4071".
		Press(buttons, 4, 10, 8);
		Assert.Equal("4", buttons[0].buttonText.text);
		Assert.Equal("0", buttons[1].buttonText.text);
		Engine.Frame();
		Hidden(safe.PatchMotoSierraCollider);

		// Reset returns the texts to "0"; clicks 4, 0, 7, 1 then match "4071" and the box opens.
		Click(reset);
		Assert.Equal("0", buttons[0].buttonText.text);
		Press(buttons, 4, 0, 7, 1);
		Engine.Frame();
		Shown(safe.PatchMotoSierraCollider);
		Hidden(safe.zoomMetalBoxPatchClosed, safe.zoomMetalBoxSafe);
		Assert.False(Collider(buttons[3].gameObject));
	}
}
