/*
 * Runs each level script through a clear with one 100 hp dinosaur. A frame prints nothing while
 * the dinosaur lives. After it dies, two frames must set the static goToNext, draw levelClear,
 * show exactly one ad, save the cleared key and disable four player controls. Clicks then probe
 * three buttons: the centre reloads level 1, the left loads level 0, and the right plays a click
 * and loads the next level.
 */
using UnityEngine;
using Xunit;

public class LevelClearTests {

	[Theory]
	[InlineData ("PlayerFire2", 0, "level1cleared")]
	[InlineData ("PlayerFireDinoDay5", 3, "level1cleared")]
	[InlineData ("playerFireDinaDay6", 4, "level2cleared")]
	public void ClearedLevelShowsItsScreen (string scriptName, int nextLevel, string clearedKey) {
		GamePlay.isRedarShowing = false;
		Scene scene = new Scene (scriptName);
		Status dino = scene.AddDino (100);
		Assert.Equal ("", Output.Of (scene.Frame));
		dino.ApplyDamage (100, new Vector3 ());
		string output = Output.Of (() => {
			scene.Frame ();
			scene.Frame ();
		});
		Assert.True ((bool)scene.script.GetType ().GetField ("goToNext").GetValue (null));
		Assert.Contains ("draw levelClear", output);
		Assert.Single (output.Split ('\n'), line => line.StartsWith ("show"));
		Assert.Contains ("saved " + clearedKey + "=true", output);
		Assert.Equal (scriptName == "PlayerFire2", GamePlay.isRedarShowing);
		foreach (string control in new[] { "fpsController", "fpsInputController", "gunHandle", "tankmover" })
			Assert.False (((Behaviour)scene.script.GetType ().GetField (control).GetValue (scene.script)).enabled);
		output = Output.Of (() => scene.Click (0.5f, 0.55f));
		Assert.Contains ("load level 1", output);
		Assert.Equal (scriptName == "PlayerFireDinoDay5", output.Contains ("hide all ads"));
		Assert.Contains ("load level 0", Output.Of (() => scene.Click (0.3f, 0.55f)));
		// Volume is muted first so the right-hand click can be seen to set it back to 1.
		AudioListener.volume = 0;
		output = Output.Of (() => scene.Click (0.7f, 0.55f));
		Assert.Contains ("play buttonClick\nload level " + nextLevel, output);
		Assert.Equal (1, AudioListener.volume);
	}
}
