/*
 * Tests Status.ApplyDamage on dinosaurs built by Scene. With two arguments, a kill plays die on
 * layer 13 at speed 0.7 and stops other clips. It also disables the patrol, marine and activation
 * behaviours, clears the attack flag and the Dino tag, and leaves no collider under
 * zombieCollection, but scores nothing. With three arguments, a kill scores 10 only once. A
 * dinosaur on the belt plays only dieOnBelt, and a ragdoll copies pose, velocity and the last
 * push.
 */
using UnityEngine;
using Xunit;

public class StatusTests {

	/// <summary>
	/// This push is the second argument of each ApplyDamage here. The ragdoll test expects it back
	/// as the Root's velocity.
	/// </summary>
	static readonly Vector3 push = new Vector3 (0, 2, 5);

	[Fact]
	public void TwoArgumentDamageKillsWithoutScore () {
		GamePlay.score = 0;
		MarineTroopHitDownToRun.isAttck = true;
		Scene scene = new Scene ("PlayerFire2");
		Status dino = scene.AddDino (150);
		dino.animation.Play ("walk");
		dino.ApplyDamage (100, push);
		Assert.Equal (50, dino.hp);
		Assert.False (dino.checkDeath);
		dino.ApplyDamage (100, push);
		AnimationState die = dino.animation ["die"];
		Assert.True (die.enabled);
		Assert.Equal (13, die.layer);
		Assert.Equal (0.7f, die.speed);
		Assert.False (dino.animation.IsPlaying ("walk"));
		Assert.False (dino.patrolBehaviour.enabled || dino.marine.enabled || dino.activationCode.enabled || MarineTroopHitDownToRun.isAttck);
		Assert.Equal ("Untagged", dino.gameObject.tag);
		Assert.Empty (scene.zombieCollection.GetComponentsInChildren (typeof(CapsuleCollider)));
		Assert.Equal (0, GamePlay.score);
		// Damage after death still lowers hp, here from 50 past zero to -50.
		dino.ApplyDamage (100, push);
		Assert.Equal (-50, dino.hp);
	}

	[Fact]
	public void ThreeArgumentDamageScoresTheKillOnce () {
		GamePlay.score = 0;
		Status dino = new Scene ("PlayerFire2").AddDino (100);
		dino.ApplyDamage (100, push, 1);
		dino.ApplyDamage (100, push, 1);
		Assert.Equal (10, GamePlay.score);
		Assert.True (dino.checkDeath);
	}

	[Fact]
	public void AnEnemyOnTheBeltOnlyPlaysTheBeltDeath () {
		Scene scene = new Scene ("PlayerFire2");
		Status dino = scene.AddDino (100);
		dino.animation.Play ("MG_run");
		dino.ApplyDamage (100, push);
		Assert.True (dino.animation.IsPlaying ("dieOnBelt"));
		Assert.False (dino.animation.IsPlaying ("die"));
		Assert.True (dino.patrolBehaviour.enabled);
		Assert.Single (scene.zombieCollection.GetComponentsInChildren (typeof(CapsuleCollider)));
	}

	[Fact]
	public void RagdollTakesThePoseAndTheLastPush () {
		Scene scene = new Scene ("PlayerFire2");
		Status dino = scene.AddDino (100);
		// A second dinosaur moves the camera's root target away, so Ragdoll has to point it back
		// at dinosaur 0.
		scene.AddDino (100);
		// A unit rotation about y (0.36 + 0.64 = 1), so the copy must carry a pose other than the
		// identity.
		dino.transform.rotation = new Quaternion (0, 0.6f, 0, 0.8f);
		dino.rigidbody.velocity = new Vector3 (1, 0, 0);
		dino.ApplyDamage (10, push);
		GameObject ragdoll = scene.Ragdoll (0);
		Transform root = ragdoll.transform.Find ("Root");
		Assert.Equal (dino.transform.position, ragdoll.transform.position);
		Assert.Equal (dino.transform.rotation, ragdoll.transform.rotation);
		Assert.Equal (dino.rigidbody.velocity, ragdoll.rigidbody.velocity);
		Assert.Equal (dino.transform.Find ("Root").position, root.position);
		Assert.Equal (push, root.rigidbody.velocity);
		// Saddle has no counterpart on the dinosaur, so it stays at the origin.
		Assert.Equal (new Vector3 (), ragdoll.transform.Find ("Saddle").position);
		Assert.Same (root.gameObject, scene.actionCamera.ObjectTarget);
	}
}
