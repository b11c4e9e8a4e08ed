// Stand-in for the shooter kit's classes that the game's scripts use: called members only.
using UnityEngine;

public class AS_Bullet : MonoBehaviour {
}

public class AS_BulletHiter : MonoBehaviour {
	public GameObject RootObject;

	public void AddAudio (Vector3 point) {
		print ("play hit sound at " + point);
	}

	public virtual void OnHit (RaycastHit hit, AS_Bullet bullet) {
		Destroy (bullet.gameObject, 0);
	}
}

public class AS_ActionCamera : MonoBehaviour {
	public GameObject ObjectTargetRoot;
	public GameObject ObjectTarget;
}

public class GunHanddle : MonoBehaviour {
}

public class FPSController : MonoBehaviour {
}

public class FPSInputController : MonoBehaviour {
}
