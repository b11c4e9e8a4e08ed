/*
 * Only every third bullet hit on this object applies damage, plays audio and runs the base hit
 * handling.
 */
using UnityEngine;

public class HitBodyDina : AS_BulletHiter {

    public int count = 0;

    public static bool hitted_object = true;

     public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
            // Hits arriving at count 0 and 1 only increment it, so the third hit lands and resets
            // count to 0.
            if (count == 2)
            {
        if (RootObject.GetComponent<Status>()) {
                    RootObject.GetComponent<Status>().ApplyDamage(100, bullet.transform.forward * Random.Range(50,150), Random.Range(0,2));
                }

                AddAudio(hit.point);
                base.OnHit(hit, bullet);
                count = 0;
            }
            else
                count++;
        
    }
}
