/*
 * Handles blow colliders the same way as DryerCollider: it fades chair2 by 0.09 per entry and
 * poses the dryer toward the side that hit. Unlike DryerCollider, it starts the shower sound when
 * that sound is not already playing, and it leaves the grey hair and drop sprites untouched. When
 * chair2's alpha is already zero, an entry stops the smoke and shower sound and disables the
 * entering collider. It also acts only on an object named DryerCollider.
 */
using UnityEngine;

public class DryerColliderGirl : MonoBehaviour
{
	void Start ()
	{
		
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if(gameObject.name == "DryerCollider")
		{
			if (other.tag == "RightBlow") {
				print ("Blower collide");
				if (GameObject.Find ("chair2").GetComponent<SpriteRenderer> ().color.a > 0) {
					GameObject.Find ("Smoke").GetComponent<ParticleSystem> ().Play ();
					// Checking isPlaying first keeps repeated entries from restarting the clip
					// from its beginning.
					if (!GameObject.Find ("ShowerSound").GetComponent<AudioSource>().isPlaying) {
						GameObject.Find ("ShowerSound").GetComponent<AudioSource> ().Play ();
                     }
					GameObject.Find ("chair2").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("chair2").GetComponent<SpriteRenderer> ().color.a - 0.09f);
					GameObject.Find ("BlowerAnim").GetComponent<Animator> ().enabled = true;
					GameObject.Find ("BlowerAnim").GetComponent<Animator> ().Play ("BlowerAnimLeft");
					GameObject.Find ("Dryer").transform.localScale = new Vector3 (0.805f, 0.805f, 1f);
					// These values match the RightBlow pose in DryerCollider, so both variants
					// leave the dryer in the same orientation.
					GameObject.Find ("Dryer").transform.localRotation = Quaternion.Euler (0, 0, -46.36f);


				}else
				{
					GameObject.Find ("Smoke").GetComponent<ParticleSystem> ().Stop ();
					other.GetComponent<BoxCollider2D> ().enabled = false;
					if (GameObject.Find ("ShowerSound").GetComponent<AudioSource> ().isPlaying) {                        
						GameObject.Find ("ShowerSound").GetComponent<AudioSource> ().Stop ();                       
                    }

				}

			}else if (other.tag == "LeftBlow") {
				print ("Blower collide");
				if (GameObject.Find ("chair2").GetComponent<SpriteRenderer> ().color.a > 0) {
					GameObject.Find ("Smoke").GetComponent<ParticleSystem> ().Play ();
					if (!GameObject.Find ("ShowerSound").GetComponent<AudioSource>().isPlaying) {
						GameObject.Find ("ShowerSound").GetComponent<AudioSource> ().Play ();
                    }
					GameObject.Find ("chair2").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("chair2").GetComponent<SpriteRenderer> ().color.a - 0.09f);
					GameObject.Find ("BlowerAnim").GetComponent<Animator> ().enabled = true;
					GameObject.Find ("BlowerAnim").GetComponent<Animator> ().Play ("BlowerAnim");
					// Negative x scale mirrors the sprite horizontally and is paired with the
					// opposite rotation for the left side.
					GameObject.Find ("Dryer").transform.localScale = new Vector3 (-0.805f, 0.805f, 1f);
					GameObject.Find ("Dryer").transform.localRotation = Quaternion.Euler (0, 0, 46.36f);


				}else
				{
					GameObject.Find ("Smoke").GetComponent<ParticleSystem> ().Stop ();
					// Turning off this collider means later passes from this side raise no more
					// trigger events.
					other.GetComponent<BoxCollider2D> ().enabled = false;

					if (GameObject.Find ("ShowerSound").GetComponent<AudioSource> ().isPlaying) {
						
						GameObject.Find ("ShowerSound").GetComponent<AudioSource> ().Stop ();
                       }
				}

			}

		}
	}

	void Update ()
	{
		
	}
}
