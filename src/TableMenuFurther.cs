/*
 * Each physics step, brings this object and its children into view while the menu shows or
 * controll.lose is set. Otherwise children are hidden, and the loss sound plays once.
 */
using UnityEngine;

public class TableMenuFurther : MonoBehaviour {

public BackButtonFurther menuu;
public ControllTables controll;
public bool show = false;
int count = 0;
private AudioSource audioSource;


void Start () {
	audioSource = GetComponent<AudioSource>();
	count = 0;


}

	void FixedUpdate () {

	show = menuu.show;

		if (menuu.show || controll.lose) {
						transform.position = new Vector3 (0, 0.4469005f, -6f);
				
				}

			
			foreach (Transform child in transform) {
						if (!menuu.show) {
								child.gameObject.SetActive (false);	
				}


			if (menuu.show || controll.lose) {	
					child.gameObject.SetActive (true);
					child.transform.position = new Vector3 (-5.320024f, -0.882658f, -3f);
					}
		}

		// count limits the sound to the first step lose is seen.
		if (controll.lose && count == 0) {
			count++;
			audioSource.Play ();		
		}
}
}
