/*
 * Logs "player" when this object's collider first touches an object tagged Player.
 */
using UnityEngine;
using System;

[System.Serializable]
public class bullet : MonoBehaviour {
	public Transform targetTransform;
	
	void OnCollisionEnter(Collision collision) {
		if (collision.gameObject.tag == "Player")
			print ("player");
	}
}
