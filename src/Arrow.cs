/*
 * Keeps one arrow waiting at a fixed launch point, turns it toward the mouse while the button is
 * held, and fires it on release. Each arrow is loaded from the Prefab/Arrow resource and held
 * kinematic. On release, the weapon's lastForce of 1 to 6 picks a push of 300 to 800 along the
 * aim. Then lastForce is cleared and limits is set, so the next physics step spawns a replacement.
 */
using UnityEngine;
using System.Collections;

public class Arrow : MonoBehaviour {

private GameObject arrow;
public int launchState = 0;
public InfiniteMouseStatePos mouseState; 
public InfiniteShootWeapon shooting; 
private Rigidbody2D arrows1;
private Vector3 mousePos;
private Vector3 objectPos;
private float angle;
private Vector3 sp;
private Vector3 dir;
private bool start;
/// <summary>
/// True when a new arrow must be spawned; it starts true so the first physics step loads one.
/// </summary>
private bool limits = true;
public float maxY = 0f;
public float RealTimeY = 0f;
public bool end;
public Infinite5points points;
public int rotationState;
private Rigidbody2D arrows;
public bool launch = true;
public int state;
private AudioSource audioSource;

	void Start () {
	audioSource = GetComponent<AudioSource>();
	}

	void FixedUpdate () {




		if (mouseState.mouseX && !start) {


			mousePos = Input.mousePosition;
			mousePos.z = 5.23f;
			
			objectPos = Camera.main.WorldToScreenPoint (transform.position);
			
			
			// Offset of the mouse from the arrow's own screen position, in pixels; 100 right and
			// 100 up gives atan2 = 45 degrees.
			mousePos.x = mousePos.x - objectPos.x;
			mousePos.y = mousePos.y - objectPos.y;
			
			
			angle = Mathf.Atan2 (mousePos.y, mousePos.x) * Mathf.Rad2Deg;
			arrow.transform.rotation = Quaternion.Euler (new Vector3 (0, 0, angle));
			
			// Kept after release so the launch below pushes along the last aim; before any aim it
			// is zero and the push adds nothing.
			dir = new Vector3(mousePos.x, mousePos.y, 0).normalized;
			state = 0;
		}


		
		if (limits) {
			limits = false;
			waits();
			// Spawned at the previous angle, so a new arrow faces the last aim until the mouse is
			// pressed again.
			arrow = Instantiate (Resources.Load("Prefab/Arrow"), new Vector3(-6.25f,-2.03f,0.1f), Quaternion.Euler(0,0,angle)) as GameObject;
			// Kinematic so gravity and collisions leave it in place until launch.
			arrow.GetComponent<Rigidbody2D>().isKinematic = true;
			
		}

		if (!mouseState.mouseX && !end) {
			// Levels differ only in force, 200 + 100 × lastForce, so level 3 pushes 500 along dir.
			if (shooting.lastForce == 1 ) {						
				arrow.GetComponent<Rigidbody2D>().isKinematic = false;				
				arrow.GetComponent<Rigidbody2D>().AddForce (dir * 300f);
				arrow.GetComponent<Rigidbody2D>().gravityScale = 0.5f;
				rotationState = 1;
				// Cleared so the launch runs once; the next step points arrow at a fresh spawn
				// while the launched one keeps flying.
				shooting.lastForce = 0;
				limits = true;	
				audioSource.Play();
				
			}

			if (shooting.lastForce == 2) {
				arrow.GetComponent<Rigidbody2D>().isKinematic = false;				
				arrow.GetComponent<Rigidbody2D>().AddForce (dir * 400f);
				arrow.GetComponent<Rigidbody2D>().gravityScale = 0.5f;
				rotationState = 2;
				shooting.lastForce = 0;
				limits = true;	
				audioSource.Play();
			}

			if (shooting.lastForce == 3) {
				arrow.GetComponent<Rigidbody2D>().isKinematic = false;				
				arrow.GetComponent<Rigidbody2D>().AddForce (dir * 500f);
				arrow.GetComponent<Rigidbody2D>().gravityScale = 0.5f;
				rotationState = 3;
				shooting.lastForce = 0;
				limits = true;	
				audioSource.Play();
			}

			if (shooting.lastForce == 4) {
				arrow.GetComponent<Rigidbody2D>().isKinematic = false;				
				arrow.GetComponent<Rigidbody2D>().AddForce (dir * 600f);
				arrow.GetComponent<Rigidbody2D>().gravityScale = 0.5f;
				rotationState = 4;
				shooting.lastForce = 0;
				limits = true;	
				audioSource.Play();
			}

			if (shooting.lastForce == 5) {
				arrow.GetComponent<Rigidbody2D>().isKinematic = false;				
				arrow.GetComponent<Rigidbody2D>().AddForce (dir * 700f);
				arrow.GetComponent<Rigidbody2D>().gravityScale = 0.5f;
				rotationState = 5;
				shooting.lastForce = 0;
				limits = true;	
				audioSource.Play();
			}

			if (shooting.lastForce == 6) {
				arrow.GetComponent<Rigidbody2D>().isKinematic = false;				
				arrow.GetComponent<Rigidbody2D>().AddForce (dir * 800f);
				arrow.GetComponent<Rigidbody2D>().gravityScale = 0.5f;
				rotationState = 6;
				shooting.lastForce = 0;
				limits = true;	
				audioSource.Play();
			}

		}
	}

	IEnumerator waits() {
				yield return new WaitForSeconds (5);
		}
}
