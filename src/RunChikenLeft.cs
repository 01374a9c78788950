/*
 * Plays a four-frame left-side running animation by scaling up one of four scene objects at a time
 * while the static go is 1, moving on one frame per 0.15 s of FixedUpdate time. The statics count
 * and go are shared with Wolf.AllClear, which resets them; finishing clears both and sets
 * Game.RabitState to false, and Update hides all four frames whenever Game.brokenEgg is 0.
 */
using UnityEngine;

public class RunChikenLeft : MonoBehaviour
{
		public GameObject RunChiken1L;
		public GameObject RunChiken2L;
		public GameObject RunChiken3L;
		public GameObject RunChiken4L;
		public static int count = 0;
		public static int go = 0;
		/// <summary>
		/// Seconds left before the next frame: frames appear at 0, 0.15, 0.3 and 0.45 s after go is
		/// set, and the run ends at 0.6 s.
		/// </summary>
		float leftTime = 0.15f;

		void Start ()
		{
				RunChiken1L = GameObject.Find ("ChickenRun1L");
				RunChiken2L = GameObject.Find ("ChickenRun2L");
				RunChiken3L = GameObject.Find ("ChickenRun3L");
				RunChiken4L = GameObject.Find ("ChickenRun4L");
		}

		void Update ()
		{
				if (Game.brokenEgg == 0) {
						RunChiken1L.transform.localScale = new Vector3 (0, 0, 0);
						RunChiken2L.transform.localScale = new Vector3 (0, 0, 0);
						RunChiken3L.transform.localScale = new Vector3 (0, 0, 0);
						RunChiken4L.transform.localScale = new Vector3 (0, 0, 0);				
				}
		}

		void FixedUpdate ()
		{
				leftTime = leftTime - Time.deltaTime;
				if (go == 1) {
						// Frame 1 appears on the first tick with no wait; resetting leftTime stops
						// the count == 1 check below from advancing in the same tick.
						if (count == 0) {
								RunChiken1L.transform.localScale = new Vector3 (0.05909043f, 0.1f, 0.04993849f);
								count++;
								leftTime = 0.15f;
						}
						if (count == 1) {
								if (leftTime <= 0) {
										RunChiken1L.transform.localScale = new Vector3 (0, 0, 0);
										RunChiken2L.transform.localScale = new Vector3 (0.04053638f, 1f, 0.04945028f);
										count++;
										leftTime = 0.15f;
								}
						}
						if (count == 2) {
								if (leftTime <= 0) {
										RunChiken2L.transform.localScale = new Vector3 (0, 0, 0);
										RunChiken3L.transform.localScale = new Vector3 (0.04000516f, 1f, 0.0518003f);
										count++;
										leftTime = 0.15f;
								}
						}
						if (count == 3) {
								if (leftTime <= 0) {
										RunChiken3L.transform.localScale = new Vector3 (0, 0, 0);
										RunChiken4L.transform.localScale = new Vector3 (0.03420367f, 1f, 0.0419149f);
										count++;
										leftTime = 0.15f;
								}
						}	
						if (count == 4) {
								if (leftTime <= 0) {
										RunChiken4L.transform.localScale = new Vector3 (0, 0, 0);
										count = 0;
										go = 0;
										leftTime = 0.15f;
										Game.RabitState = false;
								}
						}
				} 
		}
}
