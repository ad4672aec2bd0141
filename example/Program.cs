// The start: does the host's part for the first room's keypad, as Unity would load its scene. It wires
// the keypad's scripts as the scene does, clicks the keys given on the command line, runs frames, and
// says whether the keypad opened.
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		if (args.Length == 0)
		{
			Console.WriteLine("usage: dotnet run --project example -- KEY... (the keypad's keys, 1 to 6, e.g. 2 6 4 3 5 1)");
			return 1;
		}

		Engine.Reset();
		GameObject openPatch = new GameObject("keypad open");
		openPatch.SetActive(false);
		PatchesAndColliders opening = new GameObject("keypad opening").AddComponent<PatchesAndColliders>();
		opening.enabled = false;
		opening.onStart = true;
		opening.timeDelay = 0.5f;
		opening.patchesToActive = new[] { openPatch };
		CodeController keypad = new GameObject("keypad").AddComponent<CodeController>();
		keypad.controllerToActive = opening;
		GameObject[] keys = new GameObject[6];
		for (int i = 0; i < keys.Length; i++)
		{
			keys[i] = new GameObject("key " + (i + 1));
			keys[i].AddComponent<BoxCollider2D>();
			ClickOnKey key = keys[i].AddComponent<ClickOnKey>();
			key.codeController = keypad;
			key.index = i;
			key.audio = keys[i].AddComponent<AudioSource>();
			key.on = new GameObject("key " + (i + 1) + " on");
			key.on.transform.parent = keys[i].transform;
			key.on.SetActive(false);
			key.off = new GameObject("key " + (i + 1) + " off");
			key.off.transform.parent = keys[i].transform;
		}

		Engine.Frame();
		string pressed = string.Empty;
		foreach (char digit in string.Concat(args))
		{
			if (digit < '1' || digit > '6')
			{
				Console.Error.WriteLine("not a key: " + digit + " (the keys are 1 to 6)");
				return 2;
			}
			Engine.Click(keys[digit - '1']);
			Engine.Frame();
			pressed += digit;
		}
		Engine.Run(1);

		Console.WriteLine("keys pressed: " + pressed);
		Console.WriteLine(openPatch.activeSelf ? "the keypad opened" : "the keypad stays shut");
		return 0;
	}
}
