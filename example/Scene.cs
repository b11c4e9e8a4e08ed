/*
 * Plays the engine's part for a level. The constructor clears the stub scene and builds the
 * player, zombieCollection and camera objects. It then attaches the script named by scriptName to
 * the player, fills its public fields by reflection and sends Start. AddDino adds dinosaurs whose
 * Status components go into dinos, so a dinosaur's number is its index there. Hit, Ragdoll, Frame
 * and Click then drive those dinosaurs and the player's script.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

// Does the engine's part: builds a level from the real scripts and wires their fields.
public class Scene {

	public GameObject player;
	public GameObject zombieCollection;
	public AS_ActionCamera actionCamera;
	public MonoBehaviour script;
	public List<Status> dinos = new List<Status> ();

	public Scene (string scriptName) {
		// A fresh level: the scene then holds only what is built here.
		Application.LoadLevel (1);
		player = new GameObject ("player");
		zombieCollection = new GameObject ("zombieCollection");
		actionCamera = new GameObject ("actionCamera").AddComponent<AS_ActionCamera> ();
		player.AddComponent<AudioSource> ();
		// The type is looked up by name in the assembly that holds Status. A name that matches no
		// type there gives null, and AddComponent's Activator.CreateInstance then throws.
		script = (MonoBehaviour)player.AddComponent (typeof(Status).Assembly.GetType (scriptName));
		// Fields are matched in this order of tests. Any GameObject gets zombieCollection, a
		// GUISkin gets a skin with three custom styles, and a Component type gets a new component
		// on the player. Any other engine Object gets a fresh instance named after the field, so a
		// field named levelClear prints as "draw levelClear". Fields of other types stay as they
		// are.
		foreach (FieldInfo field in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			Type type = field.FieldType;
			if (type == typeof(GameObject))
				field.SetValue (script, zombieCollection);
			else if (type == typeof(GUISkin))
				field.SetValue (script, new GUISkin { customStyles = new[] { new GUIStyle (), new GUIStyle (), new GUIStyle () } });
			else if (type.IsSubclassOf (typeof(Component)))
				field.SetValue (script, player.AddComponent (type));
			else if (type.IsSubclassOf (typeof(UnityEngine.Object))) {
				UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance (type);
				asset.name = field.Name;
				field.SetValue (script, asset);
			}
		}
		// Start is sent only after every field is filled. It reaches each MonoBehaviour on the
		// player, including components added for fields.
		player.SendMessage ("Start");
	}

	public Status AddDino (int hp) {
		// The index doubles as name suffix and x position, so dino 2 stands at (2, 0, 10) with its
		// Root at (2, 1, 10).
		int number = dinos.Count;
		GameObject dino = new GameObject ("dino" + number);
		dino.tag = "Dino";
		dino.transform.parent = zombieCollection.transform;
		dino.transform.position = new Vector3 (number, 0, 10);
		dino.AddComponent<Animation> ();
		dino.AddComponent<Rigidbody> ();
		dino.AddComponent<CapsuleCollider> ();
		Status status = dino.AddComponent<Status> ();
		status.hp = hp;
		// Status gets two empty corpse slots, clips named die and dieOnBelt, and the three
		// behaviours the tests expect a death to disable.
		status.deadbody = new GameObject[2];
		status.enemyDie = new AnimationClip { name = "die" };
		status.DieOnBelt = new AnimationClip { name = "dieOnBelt" };
		status.patrolBehaviour = dino.AddComponent<PatrolBehavior> ();
		status.marine = dino.AddComponent<MarineTroopHitDownToRun> ();
		status.activationCode = dino.AddComponent<ActivationCodeHitDown> ();
		// The child named Root carries the hit receiver, whose RootObject points back at the
		// dinosaur. Hit and Ragdoll find it by that name.
		GameObject body = new GameObject ("Root");
		body.transform.parent = dino.transform;
		body.transform.position = new Vector3 (number, 1, 10);
		body.AddComponent<HitBodyDina> ().RootObject = dino;
		// The camera's root target always moves to the newest dinosaur.
		actionCamera.ObjectTargetRoot = dino;
		dino.SendMessage ("Start");
		dinos.Add (status);
		return status;
	}

	public void Hit (int number) {
		Transform body = dinos [number].transform.Find ("Root");
		// The hit point is the Root's position, and each call makes a new bullet object.
		body.GetComponent<HitBodyDina> ().OnHit (new RaycastHit { point = body.position }, new GameObject ("bullet").AddComponent<AS_Bullet> ());
	}

	// A ragdoll with the dinosaur's part names, and one part of its own.
	public GameObject Ragdoll (int number) {
		Status dino = dinos [number];
		// The camera is pointed back at this dinosaur, since AddDino may have moved it to a later
		// one.
		actionCamera.ObjectTargetRoot = dino.gameObject;
		// The ragdoll takes the dinosaur's name. Root matches the dinosaur's child, while Saddle
		// has no counterpart there.
		GameObject ragdoll = new GameObject (dino.name);
		ragdoll.AddComponent<Rigidbody> ();
		foreach (string part in new[] { "Root", "Saddle" }) {
			GameObject child = new GameObject (part);
			child.AddComponent<Rigidbody> ();
			child.transform.parent = ragdoll.transform;
		}
		// CopyTransformsRecurse is a Status method, started from the dinosaur's own transform and
		// given the ragdoll as target.
		dino.CopyTransformsRecurse (dino.transform, ragdoll);
		return ragdoll;
	}

	public void Frame () {
		// One GUI pass sends OnGUI to each MonoBehaviour on the player.
		player.SendMessage ("OnGUI");
	}

	public void Click (float x, float y) {
		// Fractions become pixels on the stub screen: (0.5, 0.55) becomes (640, 396). The click is
		// cleared after the pass whether or not a button used it, so it never carries into the
		// next frame.
		GUI.click = new Vector3 (x * Screen.width, y * Screen.height, 0);
		Frame ();
		GUI.click = null;
	}
}
