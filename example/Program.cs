/*
 * Each input line splits on spaces: the first word picks the command, and the second, read as an
 * integer, is the hp for dino and the dinosaur's index in scene.dinos for hit, damage, belt and
 * ragdoll. Click takes two screen fractions instead. With no argument the script is PlayerFire2,
 * and a line that matches no command does nothing.
 */
using System;
using UnityEngine;

// Builds the level for the script named by the argument, then runs one command a line from standard input.
public static class Program {

	public static void Main (string[] args) {
		Scene scene = new Scene (args.Length > 0 ? args [0] : "PlayerFire2");
		string line;
		while ((line = Console.ReadLine ()) != null) {
			string[] word = line.Split (' ');
			int number;
			// If the second word is missing or is not an integer, TryParse leaves number at 0. So
			// a bare "hit" acts on the first dinosaur and a bare "dino" gets 0 hp.
			int.TryParse (word.Length > 1 ? word [1] : null, out number);
			switch (word [0]) {
			case "dino":
				scene.AddDino (number);
				break;
			case "hit":
				scene.Hit (number);
				PrintStatus (scene.dinos [number]);
				break;
			case "damage":
				// The third word is the damage amount, and the fixed vector goes in as
				// ApplyDamage's second argument.
				scene.dinos [number].ApplyDamage (int.Parse (word [2]), new Vector3 (0, 1, 10));
				PrintStatus (scene.dinos [number]);
				break;
			case "belt":
				scene.dinos [number].animation.Play ("MG_run");
				break;
			case "ragdoll":
				Transform root = scene.Ragdoll (number).transform.Find ("Root");
				Console.WriteLine ("Root at " + root.position + " velocity " + root.rigidbody.velocity + " camera on " + scene.actionCamera.ObjectTarget.name);
				break;
			case "frame":
				scene.Frame ();
				break;
			case "click":
				scene.Click (float.Parse (word [1]), float.Parse (word [2]));
				break;
			}
		}
	}

	static void PrintStatus (Status dino) {
		Console.WriteLine ("hp " + dino.hp + " score " + GamePlay.score);
	}
}
