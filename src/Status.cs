/*
 * Tracks an enemy's hit points and runs its death. Either ApplyDamage overload subtracts damage
 * and stores the hit velocity. Once hp reaches zero, it calls Dead. Dead plays the belt death clip
 * if "MG_run" is playing. Otherwise it stops the listed clips, plays the death clip, disables the
 * patrol, marine and activation components, untags the object and destroys it after 8 seconds.
 * CopyTransformsRecurse copies a source hierarchy's pose onto a target hierarchy, matching
 * children by name, and pushes the stored velocity into the target root's rigidbody.
 */
using UnityEngine;

public class Status : MonoBehaviour
{

	public int hp = 100;
	public GameObject[] deadbody;
	public AudioClip hitsound;
	private Vector3 velositydamage;
	public AnimationClip enemyDie;
	public AnimationClip DieOnBelt;
	public float dieTimeRunningState;
	float dieTimeAttack = 15;
	public PatrolBehavior patrolBehaviour;
	public MarineTroopHitDownToRun marine;
	public ActivationCodeHitDown activationCode;
	public bool checkDeath=false;
	int counter;
	private AS_ActionCamera actioncam;
	public string deadbodyRootName = "Root";
	// Use this for initialization
	void Start ()
	{
		// Looked up once here; CopyTransformsRecurse reads actioncam without a null check, so it
		// relies on this having been found.
		actioncam = (AS_ActionCamera)FindObjectOfType (typeof(AS_ActionCamera));
	}

	public void ApplyDamage (int damage, Vector3 velosity)
	{
		// Once hp is zero or below, later hits change nothing and cannot trigger Dead a second
		// time.
		if (hp <= 0) 
			return;

		hp -= damage;
		velositydamage = velosity;

		// Integer Random.Range excludes its upper bound, so with three dead bodies the index is 0,
		// 1 or 2.
		if (hp <= 0)
			Dead (Random.Range (0, deadbody.Length));

	}

	public void ApplyDamage (int damage,Vector3 velosity,int deadIndex) {
		if(hp <= 0) 
			return;
		
		hp -= damage;
		velositydamage = velosity;

		// Only this overload adds 10 to the score on a kill.
		if(hp <= 0) {
			GamePlay.score += 10;
			Dead(deadIndex);
		}
	}

	public void Dead (int index)
	{
		// Layer 13 lets the death clip take priority over clips on lower layers.
		animation [enemyDie.name].layer = 13;

		if (gameObject.animation.IsPlaying ("MG_run")) {
			gameObject.animation.Play (DieOnBelt.name);
		} else {
			counter++;
			print ("My Counter" + counter);
			// 0.7 plays the death clip at 70% of normal speed.
			animation [enemyDie.name].speed = .7f;
			gameObject.animation.Stop ("run");
			gameObject.animation.Stop ("bite");
			gameObject.animation.Stop ("roar");
			gameObject.animation.Stop ("standBite");
			gameObject.animation.Stop ("howl");
			gameObject.animation.Stop ("idleLookArround");
			gameObject.animation.Stop ("jumpAttack");
			gameObject.animation.Stop ("walk");
			gameObject.animation.Stop ("biteHigh");
			gameObject.animation.Stop ("biteLow");
			gameObject.animation.Stop ("2LegsBiteAttack");
			gameObject.animation.Stop ("2LegsClawsAttackL");
			gameObject.animation.Stop ("4LegsBiteAttack");
			gameObject.animation.Stop ("4LegsClawsAttackR");
			gameObject.animation.Stop ("getHit");
			gameObject.animation.Stop ("attack3");
			gameObject.animation.Stop ("idle2");
			gameObject.animation.Stop ("swim");
			gameObject.animation.Stop ("idle1");
			gameObject.animation.Stop ("hornAttack2");
			gameObject.animation.Stop ("walking");
			gameObject.animation.Stop ("howl");
			// Static, so this clears the attack flag shared by every MarineTroopHitDownToRun, not
			// just this enemy's.
			MarineTroopHitDownToRun.isAttck = false;
			print ("My Counter2" + counter);
			
			
			gameObject.animation.Play (enemyDie.name);
			patrolBehaviour.enabled = false;
			marine.enabled = false;
			activationCode.enabled = false;
			checkDeath=true;
			// Untagging keeps tag-based searches from finding the corpse during the 8-second delay
			// before Destroy.
			gameObject.tag = "Untagged";
			Destroy (gameObject,8);
		}


	}

	public void CopyTransformsRecurse (Transform src, GameObject dst)
	{
		dst.transform.position = src.position;
		dst.transform.rotation = src.rotation;
		if (dst.rigidbody && src.rigidbody) {
			dst.rigidbody.velocity = src.rigidbody.velocity;
		}
				
		if (actioncam.ObjectTargetRoot == gameObject && dst.name == deadbodyRootName)
			actioncam.ObjectTarget = dst.gameObject;

		if (dst.name == deadbodyRootName && dst.rigidbody)
			dst.rigidbody.AddForce (velositydamage, ForceMode.Impulse);

		// Only children whose names exist directly under src are copied; unmatched children keep
		// their current pose.
		foreach (Transform child in dst.transform) {
			Transform curSrc = src.Find (child.name);
			if (curSrc) {
				CopyTransformsRecurse (curSrc, child.gameObject);
			}
		}
	}

}
