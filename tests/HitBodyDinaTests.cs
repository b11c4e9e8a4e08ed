/*
 * Drives HitBodyDina through Scene.Hit. A 300 hp dinosaur should lose 100 on every third hit, with
 * a hit sound and the bullet destroyed on that hit only, and the kill on the ninth should score
 * 10. A Root whose RootObject has no Status still sounds but deals no damage.
 */
using UnityEngine;
using Xunit;

public class HitBodyDinaTests {

	[Fact]
	public void EveryThirdHitDamagesWithSoundAndTheNinthKills () {
		// The score is static and survives earlier scenes, so it is reset first.
		GamePlay.score = 0;
		Scene scene = new Scene ("PlayerFire2");
		Status dino = scene.AddDino (300);
		int[] hp = new int[9];
		string[] output = new string[9];
		for (int i = 0; i < 9; i++) {
			output [i] = Output.Of (() => scene.Hit (0));
			hp [i] = dino.hp;
		}
		Assert.Equal (new[] { 300, 300, 200, 200, 200, 100, 100, 100, 0 }, hp);
		Assert.Equal ("", output [3]);
		Assert.Contains ("play hit sound at (0.0, 1.0, 10.0)", output [5]);
		Assert.Contains ("destroy bullet", output [5]);
		Assert.Equal (10, GamePlay.score);
		Assert.True (dino.checkDeath);
	}

	[Fact]
	public void ARootWithNoStatusTakesNoDamage () {
		Scene scene = new Scene ("PlayerFire2");
		Status dino = scene.AddDino (100);
		dino.transform.Find ("Root").GetComponent<HitBodyDina> ().RootObject = new GameObject ("rock");
		string output = Output.Of (() => {
			for (int i = 0; i < 3; i++)
				scene.Hit (0);
		});
		Assert.Equal (100, dino.hp);
		Assert.Contains ("play hit sound", output);
	}
}
