/*
 * Moves the catcher between four corners when the corner buttons are tapped, and starts game A or
 * B from two other buttons. Each tap casts a ray from the mouse position and acts on the tag of
 * the collider it hits. A corner tap hides every sprite through zeroScale, shows one catcher body
 * (left for corners 1–2, right for 3–4) and one pose, and records the corner in the static
 * wolfPosition. Corner taps only count while Game.gameOver and Game.pause are both true, which
 * AllClear and the game buttons set. AllClear also resets the running animations and destroys all
 * active eggs.
 */
using UnityEngine;

public class Wolf : MonoBehaviour
{
		public GameObject WolfL;
		public GameObject WolfR;
		public GameObject BugLU;
		public GameObject BugLD;
		public GameObject BugRU;
		public GameObject BugRD;
		public GameObject ButtonLD;
		public GameObject ButtonLU;
		public GameObject ButtonRD;
		public GameObject ButtonRU;
		public GameObject buttonGameA;
		public GameObject buttonGameB;
		/// <summary>
		/// Corner of the catcher: 1 LD, 2 LU, 3 RU, 4 RD; it starts at 2, the pose a reset
		/// restores.
		/// </summary>
		public static int wolfPosition = 2;
		/// <summary>
		/// Shared by every raycast in Update; each cast overwrites it before its tag is read.
		/// </summary>
		private RaycastHit hit;
		public static int count = 0;

		void Start ()
		{
				ButtonLD = GameObject.Find ("ButtonLD");
				ButtonLU = GameObject.Find ("ButtonLU");
				ButtonRD = GameObject.Find ("ButtonRD");
				ButtonRU = GameObject.Find ("ButtonRU");
				buttonGameA = GameObject.Find("ButtonGameA");
				buttonGameB = GameObject.Find("ButtonGameB");

		}

		void Update ()
		{
				// With no game chosen, holds the catcher at LU and clears gameOver and pause, so
				// corner taps are ignored.
				if (Game.setGame == 0) {
						Game.pause = false;
						WolfL.transform.localScale = new Vector3 (0.1715268f, 0.2f, 0.2635288f);
						BugLU.transform.localScale = new Vector3 (0.1434424f, 1, 0.1298469f);
						wolfPosition = 2;
						Game.gameOver = false;	
				}
				// These are the same values AllClear writes, so they are held every frame until a
				// game button sets gameOver.
				if (Game.gameOver == false) {
						Game.speed = 0.7f;
						Game.cd = 0;
						Game.cs = 1;
						Game.ce = 0;
						Game.cp = 0;
						Game.difficult = 4;
						Game.control = 2;
				}
				if (Game.gameOver == true) {

						// Each corner block casts its own ray from the same mouse position, so at
						// most one corner tag matches per click.
						if (Input.GetMouseButtonDown (0)) {
								if (Game.pause == true) {
										Ray mr1 = Camera.main.ScreenPointToRay (Input.mousePosition);
										Physics.Raycast (mr1, out hit, Mathf.Infinity);

										if (hit.collider != null && hit.collider.gameObject.tag == "LD") {
												zeroScale ();
												WolfL.transform.localScale = new Vector3 (0.1715268f, 0.2f, 0.2635288f);
												BugLD.transform.localScale = new Vector3 (0.13f, 0.3f, 0.13f);
												wolfPosition = 1;
												ButtonLD.renderer.material.mainTexture = (Texture)Resources.Load ("button_red_tap");
										}
								}
						}
						// Any release while gameOver is true restores the untapped texture,
						// wherever the pointer is.
						if (Input.GetMouseButtonUp (0)) {
								ButtonLD.renderer.material.mainTexture = (Texture)Resources.Load ("button_red");
						}
				}
				if (Game.gameOver == true) {
						if (Input.GetMouseButtonDown (0)) {
								if (Game.pause == true) {
										Ray mr2 = Camera.main.ScreenPointToRay (Input.mousePosition);
										Physics.Raycast (mr2, out hit, Mathf.Infinity);
			
										if (hit.collider != null && hit.collider.gameObject.tag == "LU") {
												zeroScale ();

												WolfL.transform.localScale = new Vector3 (0.1715268f, 0.2f, 0.2635288f);
												BugLU.transform.localScale = new Vector3 (0.1434424f, 1, 0.1298469f);
												wolfPosition = 2;
												ButtonLU.renderer.material.mainTexture = (Texture)Resources.Load ("button_red_tap");
										}
								}
						}
						if (Input.GetMouseButtonUp (0)) {
								ButtonLU.renderer.material.mainTexture = (Texture)Resources.Load ("button_red");
						}
				}
				if (Game.gameOver == true) {
						if (Input.GetMouseButtonDown (0)) {
								if (Game.pause == true) {
										Ray mr3 = Camera.main.ScreenPointToRay (Input.mousePosition);
										Physics.Raycast (mr3, out hit, Mathf.Infinity);
										if (hit.collider != null && hit.collider.gameObject.tag == "RU") {
												zeroScale ();
												wolfPosition = 3;
												WolfR.transform.localScale = new Vector3 (0.1598523f, 1f, 0.2702309f);
												BugRU.transform.localScale = new Vector3 (0.11f, 1f, 0.11f);
												ButtonRU.renderer.material.mainTexture = (Texture)Resources.Load ("button_red_tap");
										}
								}
						}
						if (Input.GetMouseButtonUp (0)) {
								ButtonRU.renderer.material.mainTexture = (Texture)Resources.Load ("button_red");
						}
				}
				if (Game.gameOver == true) {
						if (Input.GetMouseButtonDown (0)) {
								if (Game.pause == true) {
										Ray mr4 = Camera.main.ScreenPointToRay (Input.mousePosition);
										Physics.Raycast (mr4, out hit, Mathf.Infinity);
										if (hit.collider != null && hit.collider.gameObject.tag == "RD") {
												zeroScale ();
												WolfR.transform.localScale = new Vector3 (0.1598523f, 1f, 0.2702309f);
												BugRD.transform.localScale = new Vector3 (0.114125f, 0.11f, 0.1072504f);
												wolfPosition = 4;
												ButtonRD.renderer.material.mainTexture = (Texture)Resources.Load ("button_red_tap");
										}
								}
						}
						if (Input.GetMouseButtonUp (0)) {
								ButtonRD.renderer.material.mainTexture = (Texture)Resources.Load ("button_red");
						}
				}
				// Game buttons respond whatever the gameOver and pause state, but only while
				// Game.cesc is 0.
				if (Input.GetMouseButtonDown (0)) {
						Ray mr6 = Camera.main.ScreenPointToRay (Input.mousePosition);
						Physics.Raycast (mr6, out hit, Mathf.Infinity);
						if (Game.cesc == 0 && hit.collider != null) {
								if (hit.collider.tag == "GA") {
										Game.pause = true;
										Game.brokenEgg = 0;
										// AllClear sets gameOver true after this frame's corner
										// checks have already run, so corner taps start counting
										// from the next frame.
										AllClear();
										// 1 for game A, 2 for game B; any nonzero value stops the
										// reset branch at the top of Update.
										Game.setGame = 1;
										buttonGameA.renderer.material.mainTexture = (Texture)Resources.Load("button_white_tap");	
								}
								if (hit.collider.tag == "GB") {
										Game.pause = true;
										Game.brokenEgg = 0;
										AllClear();
										Game.setGame = 2;
										buttonGameB.renderer.material.mainTexture = (Texture)Resources.Load("button_white_tap");
								}
						}
				}
				if(Input.GetMouseButtonUp(0)){
					buttonGameA.renderer.material.mainTexture = (Texture)Resources.Load ("button_white");
					buttonGameB.renderer.material.mainTexture = (Texture)Resources.Load ("button_white");
				}
		}
		/// <summary>
		/// Hides all six catcher and pose sprites by zero scale; every pose change calls it first,
		/// so only one body and one pose stay visible.
		/// </summary>
		void zeroScale ()
		{
				WolfL.transform.localScale = new Vector3 (0, 0, 0);
				WolfR.transform.localScale = new Vector3 (0, 0, 0);
				BugLU.transform.localScale = new Vector3 (0, 0, 0);
				BugLD.transform.localScale = new Vector3 (0, 0, 0);
				BugRU.transform.localScale = new Vector3 (0, 0, 0);
				BugRD.transform.localScale = new Vector3 (0, 0, 0);
		}

		/// <summary>
		/// Shows the catcher at a corner (1 LD, 2 LU, 3 RU, 4 RD) with the poses of that corner's tap.
		/// </summary>
		public void ShowPose (int position)
		{
				zeroScale ();
				// Values outside 1–4 show a body with no pose: 0 or below uses the left body, 5
				// and up the right, and the value is still stored.
				if (position <= 2) {
						WolfL.transform.localScale = new Vector3 (0.1715268f, 0.2f, 0.2635288f);
				} else {
						WolfR.transform.localScale = new Vector3 (0.1598523f, 1f, 0.2702309f);
				}
				if (position == 1) {
						BugLD.transform.localScale = new Vector3 (0.13f, 0.3f, 0.13f);
				}
				if (position == 2) {
						BugLU.transform.localScale = new Vector3 (0.1434424f, 1, 0.1298469f);
				}
				if (position == 3) {
						BugRU.transform.localScale = new Vector3 (0.11f, 1f, 0.11f);
				}
				if (position == 4) {
						BugRD.transform.localScale = new Vector3 (0.114125f, 0.11f, 0.1072504f);
				}
				wolfPosition = position;
		}

		/// <summary>
		/// Resets a round: stops both running animations and the RabbitHahd counter, zeroes score,
		/// restores the default speed and control values, puts the catcher back at LU and removes
		/// all eggs.
		/// </summary>
		public void AllClear ()
		{
				Game.RabbitT = 3;
				RunChikenLeft.go = 0;
				RunChickenRight.go = 0;
				RabbitHahd.count = 0;
				RunChikenLeft.count = 0;
				RunChickenRight.count = 0;
				Game.RabitState = false;
				Game.RabitTime = false;
				Game.score = 0;
				// Setting gameOver true here is what lets corner taps register once pause is also
				// true.
				Game.gameOver = true;
				Game.speed = 0.7f;
				Game.score = 0;
				Game.cd = 0;
				Game.cs = 1;
				Game.ce = 0;
				Game.cp = 0;
				Game.difficult = 4;
				Game.control = 2;
				Chicken.ago = 0;
				zeroScale ();
				WolfL.transform.localScale = new Vector3 (0.1715268f, 0.2f, 0.2635288f);
				BugLU.transform.localScale = new Vector3 (0.1434424f, 1, 0.1298469f);
				wolfPosition = 2;
				Game.cst = 0;
				// Every egg object is destroyed while the list is still being walked, and
				// EggPos.Clear runs only after the loop.
				foreach (GameObject egg in EggPos.allActiveEggs) {
						Destroy (egg);				
				}
				EggPos.Clear ();
		}
}
