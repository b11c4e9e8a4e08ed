using UnityEngine;
using Xunit;

public class StatusTests {

	[Fact]
	public void DamageLowersHpUntilTheEnemyDies () {
		GameObject dino = new GameObject ("dino");
		dino.AddComponent<Animation> ();
		Status status = dino.AddComponent<Status> ();
		status.hp = 150;
		status.deadbody = new GameObject[2];
		status.enemyDie = new AnimationClip { name = "die" };
		status.patrolBehaviour = dino.AddComponent<PatrolBehavior> ();
		status.marine = dino.AddComponent<MarineTroopHitDownToRun> ();
		status.activationCode = dino.AddComponent<ActivationCodeHitDown> ();
		status.ApplyDamage (100, new Vector3 ());
		Assert.Equal (50, status.hp);
		status.ApplyDamage (100, new Vector3 ());
		Assert.True (status.checkDeath);
		Assert.True (dino.animation.IsPlaying ("die"));
	}
}
