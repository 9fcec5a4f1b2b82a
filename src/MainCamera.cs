/*
 * Pans the camera out to a target and back, one stage per value of controll.move from 1 to 13. In
 * each stage the camera steps right while toMove equals n - 1 until it passes gmobject[n]. Then
 * toMove becomes n, and after a one-second pause the camera steps left toward x = -5.2. During
 * that return phase the mouse-state object is switched on only while arrows remain. Everything
 * halts while menu.show is true.
 */
using UnityEngine;

public class MainCamera : MonoBehaviour {

/// <summary>
/// Supplies the stage number, the targets at gmobject indexes 1 to 13, and the arrow count and
/// mouse-state object used on the way back.
/// </summary>
public ControllTables controll;
public BackButtonFurther menu;
/// <summary>
/// Number of stages whose target the camera has passed; stage n only pans out while this equals n -
/// 1, so stages must come in order.
/// </summary>
private int toMove = 0;
/// <summary>
/// Seconds since the camera passed the current target; the return pan waits until this exceeds 1.
/// </summary>
private float time = 0f;

	void Start () {
	}

	/// <summary>
	/// Each step is a fixed 0.08 units per frame, not scaled by Time.deltaTime, so pan speed
	/// follows frame rate: 4.8 units per second at 60 fps.
	/// </summary>
	void Update () {
		
		if (controll.move == 1 && !menu.show) {
						// The two branches split on toMove: n - 1 means heading out, n means
						// heading home, and any other value leaves the camera still.
						if (transform.position.x < controll.gmobject [1].transform.position.x && toMove == 0) {
								transform.Translate (Vector2.right * 0.08f);
							// Checked after the step, so the stage flips once x is strictly past
							// the target; from -5.2 to a target at 4.8 takes about 125 steps.
							if (transform.position.x > controll.gmobject [1].transform.position.x) {
							toMove += 1;
							}
						} else if (toMove == 1) {
								// Stage 1 never resets time here and relies on the field's initial
								// 0.
								time += Time.deltaTime;
								if (time > 1) {
							// Steps only while x is above -5.2, so the camera can stop up to 0.08
							// below it and then stays put.
							if (transform.position.x > -5.2f) {
								transform.Translate (Vector2.left * 0.08f);
							}
										
								}
								
						// Re-enabled every frame of the return phase while arrows remain, including the
						// waiting second, so aiming comes back before the camera is home.
						controll.mouseState.gameObject.SetActive(controll.arrow.temporary > 0);
					}


				
		}


		// Same as stage 1 with target gmobject[2]; each stage's return phase keeps running every
		// frame until move takes the next value.
		if (controll.move == 2 && !menu.show) {
			if (transform.position.x < controll.gmobject [2].transform.position.x && toMove == 1) {
				transform.Translate (Vector2.right * 0.08f);
				if (transform.position.x > controll.gmobject [2].transform.position.x) {
					toMove += 1;
					// Restarting the timer gives every stage from 2 on its own one-second pause.
					time = 0f;
				}
			} else if (toMove == 2) {
				time += Time.deltaTime;
				if (time > 1) {
					if (transform.position.x > -5.2f) {
						transform.Translate (Vector2.left * 0.08f);
					}
					
				}
				
				// With temporary at 0 or below, aiming stays off even once the camera is home.
				controll.mouseState.gameObject.SetActive(controll.arrow.temporary > 0);
			}
			
			
			
		}

		if (controll.move == 3 && !menu.show) {
			if (transform.position.x < controll.gmobject [3].transform.position.x && toMove == 2) {
				transform.Translate (Vector2.right * 0.08f);
				if (transform.position.x > controll.gmobject [3].transform.position.x) {
					toMove += 1;
					time = 0f;
				}
			} else if (toMove == 3) {
				time += Time.deltaTime;
				if (time > 1) {
					if (transform.position.x > -5.2f) {
						transform.Translate (Vector2.left * 0.08f);
					}
					
				}
				
				controll.mouseState.gameObject.SetActive(controll.arrow.temporary > 0);
			}
			
			
			
		}

		// If the menu opens mid-pan, the camera freezes and later resumes with the same toMove and
		// time.
		if (controll.move == 4 && !menu.show) {
			if (transform.position.x < controll.gmobject [4].transform.position.x && toMove == 3) {
				transform.Translate (Vector2.right * 0.08f);
				if (transform.position.x > controll.gmobject [4].transform.position.x) {
					toMove += 1;
					time = 0f;
				}
			} else if (toMove == 4) {
				time += Time.deltaTime;
				if (time > 1) {
					if (transform.position.x > -5.2f) {
						transform.Translate (Vector2.left * 0.08f);
					}
					
				}
				
				controll.mouseState.gameObject.SetActive(controll.arrow.temporary > 0);
			}
			
			
			
		}

		if (controll.move ==5 && !menu.show) {
			if (transform.position.x < controll.gmobject [5].transform.position.x && toMove == 4) {
				transform.Translate (Vector2.right * 0.08f);
				if (transform.position.x > controll.gmobject [5].transform.position.x) {
					toMove += 1;
					time = 0f;
				}
			} else if (toMove == 5) {
				time += Time.deltaTime;
				if (time > 1) {
					if (transform.position.x > -5.2f) {
						transform.Translate (Vector2.left * 0.08f);
					}
					
				}
				
				controll.mouseState.gameObject.SetActive(controll.arrow.temporary > 0);
			}
			
			
			
		}

		if (controll.move == 6 && !menu.show) {
			if (transform.position.x < controll.gmobject [6].transform.position.x && toMove == 5) {
				transform.Translate (Vector2.right * 0.08f);
				if (transform.position.x > controll.gmobject [6].transform.position.x) {
					toMove += 1;
					time = 0f;
				}
			} else if (toMove == 6) {
				time += Time.deltaTime;
				if (time > 1) {
					if (transform.position.x > -5.2f) {
						transform.Translate (Vector2.left * 0.08f);
					}
					
				}
				
				controll.mouseState.gameObject.SetActive(controll.arrow.temporary > 0);
			}
			
			
			
		}


		if (controll.move == 7 && !menu.show) {
			if (transform.position.x < controll.gmobject [7].transform.position.x && toMove == 6) {
				transform.Translate (Vector2.right * 0.08f);
				if (transform.position.x > controll.gmobject [7].transform.position.x) {
					toMove += 1;
					time = 0f;
				}
			} else if (toMove == 7) {
				time += Time.deltaTime;
				if (time > 1) {
					if (transform.position.x > -5.2f) {
						transform.Translate (Vector2.left * 0.08f);
					}
					
				}
				
				controll.mouseState.gameObject.SetActive(controll.arrow.temporary > 0);
			}
			
			
			
		}

		if (controll.move == 8 && !menu.show) {
			if (transform.position.x < controll.gmobject [8].transform.position.x && toMove == 7) {
				transform.Translate (Vector2.right * 0.08f);
				if (transform.position.x > controll.gmobject [8].transform.position.x) {
					toMove += 1;
					time = 0f;
				}
			} else if (toMove == 8) {
				time += Time.deltaTime;
				if (time > 1) {
					if (transform.position.x > -5.2f) {
						transform.Translate (Vector2.left * 0.08f);
					}
					
				}
				
				controll.mouseState.gameObject.SetActive(controll.arrow.temporary > 0);
			}
			
			
			
		}

		if (controll.move == 9 && !menu.show) {
			if (transform.position.x < controll.gmobject [9].transform.position.x && toMove == 8) {
				transform.Translate (Vector2.right * 0.08f);
				if (transform.position.x > controll.gmobject [9].transform.position.x) {
					toMove += 1;
					time = 0f;
				}
			} else if (toMove == 9) {
				time += Time.deltaTime;
				if (time > 1) {
					if (transform.position.x > -5.2f) {
						transform.Translate (Vector2.left * 0.08f);
					}
					
				}
				
				controll.mouseState.gameObject.SetActive(controll.arrow.temporary > 0);
			}
			
			
			
		}

		if (controll.move == 10 && !menu.show) {
			if (transform.position.x < controll.gmobject [10].transform.position.x && toMove == 9) {
				transform.Translate (Vector2.right * 0.08f);
				if (transform.position.x > controll.gmobject [10].transform.position.x) {
					toMove += 1;
					time = 0f;
				}
			} else if (toMove == 10) {
				time += Time.deltaTime;
				if (time > 1) {
					if (transform.position.x > -5.2f) {
						transform.Translate (Vector2.left * 0.08f);
					}
					
				}
				
				controll.mouseState.gameObject.SetActive(controll.arrow.temporary > 0);
			}
			
			
			
		}


		
		if (controll.move == 11 && !menu.show) {
			if (transform.position.x < controll.gmobject [11].transform.position.x && toMove == 10) {
				transform.Translate (Vector2.right * 0.08f);
				if (transform.position.x > controll.gmobject [11].transform.position.x) {
					toMove += 1;
					time = 0f;
				}
			} else if (toMove == 11) {
				time += Time.deltaTime;
				if (time > 1) {
					if (transform.position.x > -5.2f) {
						transform.Translate (Vector2.left * 0.08f);
					}
					
				}
				
				controll.mouseState.gameObject.SetActive(controll.arrow.temporary > 0);
			}
			
			
			
		}


		// Stage 13 reads index 13, so gmobject needs at least 14 entries.
		if (controll.move == 12 && !menu.show) {
			if (transform.position.x < controll.gmobject [12].transform.position.x && toMove == 11) {
				transform.Translate (Vector2.right * 0.08f);
				if (transform.position.x > controll.gmobject [12].transform.position.x) {
					toMove += 1;
					time = 0f;
				}
			} else if (toMove == 12) {
				time += Time.deltaTime;
				if (time > 1) {
					if (transform.position.x > -5.2f) {
						transform.Translate (Vector2.left * 0.08f);
					}
					
				}
				
				controll.mouseState.gameObject.SetActive(controll.arrow.temporary > 0);
			}
			
			
			
		}


		if (controll.move == 13 && !menu.show) {
			if (transform.position.x < controll.gmobject [13].transform.position.x && toMove == 12) {
				transform.Translate (Vector2.right * 0.08f);
				if (transform.position.x > controll.gmobject [13].transform.position.x) {
					toMove += 1;
					time = 0f;
				}
			} else if (toMove == 13) {
				time += Time.deltaTime;
				if (time > 1) {
					if (transform.position.x > -5.2f) {
						transform.Translate (Vector2.left * 0.08f);
					}
					
				}
				
				controll.mouseState.gameObject.SetActive(controll.arrow.temporary > 0);
			}
			
			
			
		}


	}
}
