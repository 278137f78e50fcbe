/*
 * Keeps seventeen enemy slots filled. Start creates one copy of each prefab at its matching named
 * origin point. Update then watches each slot, so that once its copy is destroyed a replacement
 * appears at the same point four seconds later. Each slot ties together a prefab field, an
 * instance field, a flag and a respawn method, all with the same number. The flag is the only
 * guard against stacking respawns. The respawn methods are reached only through Invoke by their
 * string names, so renaming one stops that slot respawning without a compile error.
 */
using UnityEngine;
using System;

[System.Serializable]
public class EnemySpawner : MonoBehaviour {

	/// <summary>
	/// Prefabs assigned in the inspector. Slot N is always spawned at the object named
	/// Enemy_Origin_ptN, so adding a slot needs both a field here and a scene object with that
	/// name.
	/// </summary>
	public GameObject enemy1;
				public GameObject enemy2;
		public GameObject enemy3;
			public GameObject enemy4;
				public GameObject enemy5;
		public GameObject enemy6;
			public GameObject enemy7;
				public GameObject enemy8;
		public GameObject enemy9;
			public GameObject enemy10;
				public GameObject enemy11;
		public GameObject enemy12;
			public GameObject enemy13;
				public GameObject enemy14;
		public GameObject enemy15;
			public GameObject enemy16;
				public GameObject enemy17;

				/// <summary>
				/// Live copy for each slot. Unity's overloaded == treats a destroyed object as
				/// null, which is how Update notices a kill even though this field is never
				/// cleared.
				/// </summary>
				private GameObject enemyIns1;
				private GameObject enemyIns2;
				private GameObject enemyIns3;
				private GameObject enemyIns4;
				private GameObject enemyIns5;
				private GameObject enemyIns6;
				private GameObject enemyIns7;
				private GameObject enemyIns8;
				private GameObject enemyIns9;
				private GameObject enemyIns10;
				private GameObject enemyIns11;
				private GameObject enemyIns12;
				private GameObject enemyIns13;
				private GameObject enemyIns14;
				private GameObject enemyIns15;
				private GameObject enemyIns16;
				private GameObject enemyIns17;

				/// <summary>
				/// True means no respawn is pending for that slot. Update sets it false when it
				/// schedules one and the respawn method sets it back, so repeated null checks in
				/// between schedule nothing. These fields are public and serialized, so an
				/// inspector value of false stops that slot from ever respawning once its first
				/// copy is gone.
				/// </summary>
				public bool startInsEnemy1=true;
				public bool startInsEnemy2=true;
				public bool startInsEnemy3=true;
				public bool startInsEnemy4=true;
				public bool startInsEnemy5=true;
				public bool startInsEnemy6=true;
				public bool startInsEnemy7=true;
				public bool startInsEnemy8=true;
				public bool startInsEnemy9=true;
				public bool startInsEnemy10=true;
				public bool startInsEnemy11=true;
				public bool startInsEnemy12=true;
				public bool startInsEnemy13=true;
				public bool startInsEnemy14=true;
				public bool startInsEnemy15=true;
				public bool startInsEnemy16=true;
				public bool startInsEnemy17=true;
	
	// Use this for initialization
	void Start () {

				// GameObject.Find searches by name on every call and returns null when no active
				// object has that name. A missing or inactive origin point therefore throws here
				// and leaves the later slots unspawned. Rotation is always identity, whatever the
				// origin point's own rotation.
				enemyIns1 = (GameObject)Instantiate (enemy1, GameObject.Find ("Enemy_Origin_pt1").transform.position, Quaternion.identity);
		enemyIns2 = (GameObject)Instantiate (enemy2, GameObject.Find ("Enemy_Origin_pt2").transform.position, Quaternion.identity);
		enemyIns3 = (GameObject)Instantiate (enemy3, GameObject.Find ("Enemy_Origin_pt3").transform.position, Quaternion.identity);
				enemyIns4 = (GameObject)Instantiate (enemy4, GameObject.Find ("Enemy_Origin_pt4").transform.position, Quaternion.identity);
		enemyIns5 = (GameObject)Instantiate (enemy5, GameObject.Find ("Enemy_Origin_pt5").transform.position, Quaternion.identity);
		enemyIns6 = (GameObject)Instantiate (enemy6, GameObject.Find ("Enemy_Origin_pt6").transform.position, Quaternion.identity);
				enemyIns7 = (GameObject)Instantiate (enemy7, GameObject.Find ("Enemy_Origin_pt7").transform.position, Quaternion.identity);
		enemyIns8 = (GameObject)Instantiate (enemy8, GameObject.Find ("Enemy_Origin_pt8").transform.position, Quaternion.identity);
		enemyIns9 = (GameObject)Instantiate (enemy9, GameObject.Find ("Enemy_Origin_pt9").transform.position, Quaternion.identity);
				enemyIns10 = (GameObject)Instantiate (enemy10, GameObject.Find ("Enemy_Origin_pt10").transform.position, Quaternion.identity);
		enemyIns11 = (GameObject)Instantiate (enemy11, GameObject.Find ("Enemy_Origin_pt11").transform.position, Quaternion.identity);
		enemyIns12 = (GameObject)Instantiate (enemy12, GameObject.Find ("Enemy_Origin_pt12").transform.position, Quaternion.identity);
				enemyIns13 = (GameObject)Instantiate (enemy13, GameObject.Find ("Enemy_Origin_pt13").transform.position, Quaternion.identity);
		enemyIns14 = (GameObject)Instantiate (enemy14, GameObject.Find ("Enemy_Origin_pt14").transform.position, Quaternion.identity);
		enemyIns15 = (GameObject)Instantiate (enemy15, GameObject.Find ("Enemy_Origin_pt15").transform.position, Quaternion.identity);
				enemyIns16 = (GameObject)Instantiate (enemy16, GameObject.Find ("Enemy_Origin_pt16").transform.position, Quaternion.identity);
		enemyIns17 = (GameObject)Instantiate (enemy17, GameObject.Find ("Enemy_Origin_pt17").transform.position, Quaternion.identity);
	}
	
	// Update is called once per frame
	void Update () {

				// Example: slot 1's enemy is destroyed at 10 s. The next frame sees null with the
				// flag true, schedules TopEnemyInvoke1 for 14 s and clears the flag. Frames
				// between 10 and 14 s fail the flag test. At 14 s the new copy exists and the flag
				// is true again.
				if (enemyIns1 == null && startInsEnemy1) {
						// Invoke counts scaled game time, so while Time.timeScale is 0 the
						// four-second wait does not advance.
						Invoke ("TopEnemyInvoke1", 4);
						// Cleared in the same frame as the Invoke. Without this, every frame until
						// the respawn would queue another call, and several enemies would appear
						// at once.
						startInsEnemy1 = false;
		
				}
		
				// Slots 2 to 17 repeat the same test with their own fields. Each check is
				// independent, so several slots can be waiting at once.
				if (enemyIns2 == null && startInsEnemy2) {
						Invoke ("TopEnemyInvoke2", 4);  
			startInsEnemy2 = false;
						//for instantiate enemy function---
				}
				if (enemyIns3 == null && startInsEnemy3) {
						Invoke ("TopEnemyInvoke3", 4);  
			startInsEnemy3 = false;
						//for instantiate enemy function---
				}
				if (enemyIns4 == null && startInsEnemy4) {
						Invoke ("TopEnemyInvoke4", 4);  
			startInsEnemy4 = false;
						//for instantiate enemy function---
				}
				if (enemyIns5 == null && startInsEnemy5) {
						Invoke ("TopEnemyInvoke5", 4);  
			startInsEnemy5 = false;
						//for instantiate enemy function---
				}
		
				if (enemyIns6 == null && startInsEnemy6) {
						Invoke ("TopEnemyInvoke6", 4);  
			startInsEnemy6 = false;
						//for instantiate enemy function---
				}
				if (enemyIns7 == null && startInsEnemy7) {
						Invoke ("TopEnemyInvoke7", 4);  
			startInsEnemy7 = false;
						//for instantiate enemy function---
				}
				if (enemyIns8 == null && startInsEnemy8) {
						Invoke ("TopEnemyInvoke8", 4);  
			startInsEnemy8 = false;
						//for instantiate enemy function---
				}
				if (enemyIns9 == null && startInsEnemy9) {
						Invoke ("TopEnemyInvoke9", 4);  
			startInsEnemy9 = false;
						//for instantiate enemy function---
				}

				if (enemyIns10 == null && startInsEnemy10) {
						Invoke ("TopEnemyInvoke10", 4);  
			startInsEnemy10 = false;
						//for instantiate enemy function---
				}
				if (enemyIns11 == null && startInsEnemy11) {
						Invoke ("TopEnemyInvoke11", 4);  
			startInsEnemy11 = false;
						//for instantiate enemy function---
				}
				if (enemyIns12 == null && startInsEnemy12) {
						Invoke ("TopEnemyInvoke12", 4);  
			startInsEnemy12 = false;
						//for instantiate enemy function---
				}
				if (enemyIns13 == null && startInsEnemy13) {
						Invoke ("TopEnemyInvoke13", 4);  
			startInsEnemy13 = false;
						//for instantiate enemy function---
				}
		
				if (enemyIns14 == null && startInsEnemy14) {
						Invoke ("TopEnemyInvoke14", 4);  
			startInsEnemy14 = false;
						//for instantiate enemy function---
				}
				if (enemyIns15 == null && startInsEnemy15) {
						Invoke ("TopEnemyInvoke15", 4);  
			startInsEnemy15 = false;
						//for instantiate enemy function---
				}
				if (enemyIns16 == null && startInsEnemy16) {
						Invoke ("TopEnemyInvoke16", 4);  
			startInsEnemy16 = false;
						//for instantiate enemy function---
				}
				// Last slot. A new slot needs its own block here, since nothing loops over the
				// slots.
				if (enemyIns17 == null && startInsEnemy17) {
						Invoke ("TopEnemyInvoke17", 4);  
			startInsEnemy17 = false;
						//for instantiate enemy function---
				}
	}
	
	/// <summary>
	/// Runs only through the delayed Invoke in Update. It rebuilds the slot the same way Start
	/// does, then sets the flag back to true, which re-arms Update's check for the next kill.
	/// </summary>
	public void TopEnemyInvoke1 () {
				enemyIns1 = (GameObject)Instantiate (enemy1, GameObject.Find ("Enemy_Origin_pt1").transform.position, Quaternion.identity);
				// Set after Instantiate, so if Find or Instantiate throws, the flag stays false
				// and this slot is never scheduled again.
				startInsEnemy1 = true;
				//for instantiate enemy function---
		}
	public void TopEnemyInvoke2 () {
		
				enemyIns2 = (GameObject)Instantiate (enemy2, GameObject.Find ("Enemy_Origin_pt2").transform.position, Quaternion.identity);
				startInsEnemy2 = true;
				//for instantiate enemy function---
	}
	public void TopEnemyInvoke3 () {
		
				enemyIns3 = (GameObject)Instantiate (enemy3, GameObject.Find ("Enemy_Origin_pt3").transform.position, Quaternion.identity);
				startInsEnemy3 = true;
				//for instantiate enemy function---
	}

	/// <summary>
	/// Invoke finds these methods by exact name and needs them to take no parameters, so the string
	/// in Update and this signature must stay in step.
	/// </summary>
	public void TopEnemyInvoke4 () {
				enemyIns4 = (GameObject)Instantiate (enemy4, GameObject.Find ("Enemy_Origin_pt4").transform.position, Quaternion.identity);
				startInsEnemy4 = true;
				//for instantiate enemy function---
		}
	public void TopEnemyInvoke5 () {
		
				enemyIns5 = (GameObject)Instantiate (enemy5, GameObject.Find ("Enemy_Origin_pt5").transform.position, Quaternion.identity);
				startInsEnemy5 = true;
				//for instantiate enemy function---
	}
	public void TopEnemyInvoke6 () {
		
				enemyIns6 = (GameObject)Instantiate (enemy6, GameObject.Find ("Enemy_Origin_pt6").transform.position, Quaternion.identity);
				startInsEnemy6 = true;
				//for instantiate enemy function---
	}

	public void TopEnemyInvoke7 () {
				enemyIns7 = (GameObject)Instantiate (enemy7, GameObject.Find ("Enemy_Origin_pt7").transform.position, Quaternion.identity);
				startInsEnemy7 = true;
				//for instantiate enemy function---
		}
	public void TopEnemyInvoke8 () {
		
				enemyIns8 = (GameObject)Instantiate (enemy8, GameObject.Find ("Enemy_Origin_pt8").transform.position, Quaternion.identity);
				startInsEnemy8 = true;
				//for instantiate enemy function---
	}
	public void TopEnemyInvoke9 () {
		
				enemyIns9 = (GameObject)Instantiate (enemy9, GameObject.Find ("Enemy_Origin_pt9").transform.position, Quaternion.identity);
				startInsEnemy9 = true;
				//for instantiate enemy function---
	}


	public void TopEnemyInvoke10 () {
				enemyIns10 = (GameObject)Instantiate (enemy10, GameObject.Find ("Enemy_Origin_pt10").transform.position, Quaternion.identity);
				startInsEnemy10 = true;
				//for instantiate enemy function---
		}
	public void TopEnemyInvoke11 () {
		
				enemyIns11 = (GameObject)Instantiate (enemy11, GameObject.Find ("Enemy_Origin_pt11").transform.position, Quaternion.identity);
				startInsEnemy11 = true;
				//for instantiate enemy function---
	}
	public void TopEnemyInvoke12 () {
		
				enemyIns12 = (GameObject)Instantiate (enemy12, GameObject.Find ("Enemy_Origin_pt12").transform.position, Quaternion.identity);
				startInsEnemy12 = true;
				//for instantiate enemy function---
	}

	public void TopEnemyInvoke13 () {
				enemyIns13 = (GameObject)Instantiate (enemy13, GameObject.Find ("Enemy_Origin_pt13").transform.position, Quaternion.identity);
				startInsEnemy13 = true;
				//for instantiate enemy function---
		}
	public void TopEnemyInvoke14 () {
		
				enemyIns14 = (GameObject)Instantiate (enemy14, GameObject.Find ("Enemy_Origin_pt14").transform.position, Quaternion.identity);
				startInsEnemy14 = true;
				//for instantiate enemy function---
	}
	public void TopEnemyInvoke15 () {
		
				enemyIns15 = (GameObject)Instantiate (enemy15, GameObject.Find ("Enemy_Origin_pt15").transform.position, Quaternion.identity);
				startInsEnemy15 = true;
				//for instantiate enemy function---
	}

	public void TopEnemyInvoke16 () {
				enemyIns16 = (GameObject)Instantiate (enemy16, GameObject.Find ("Enemy_Origin_pt16").transform.position, Quaternion.identity);
				startInsEnemy16 = true;
				//for instantiate enemy function---
		}
	/// <summary>
	/// Slot 17 is the highest. Within this class, enemyIns fields are read only by Update's null
	/// checks.
	/// </summary>
	public void TopEnemyInvoke17 () {
		
				// Overwrites enemyIns17 with the new copy. The destroyed copy it replaces has no
				// other reference here.
				enemyIns17 = (GameObject)Instantiate (enemy17, GameObject.Find ("Enemy_Origin_pt17").transform.position, Quaternion.identity);
				startInsEnemy17 = true;
				//for instantiate enemy function---
	}
}
