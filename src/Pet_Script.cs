/*
 * Boundary holds x and y limits. Pet_Script fires at most one shot from shotSpawn1 every fireRate
 * seconds, skipping shots once the win screen shows.
 */
using System;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine;

[Serializable]
public class Boundary
{
	public float xMin;
	public float xMax;
	public float yMin;
	public float yMax;
}
public class Pet_Script : MonoBehaviour
{
	public float speed;
	public Boundary boundary;
	public GameObject shot;
	public Transform shotSpawn1;
	public Transform shotSpawn2;
	public Transform shotSpawn3;
	private float nextFire;
	public float fireRate = .5F;
	public Vector2 oldPos;
	public Vector2 newPos;
	public Vector2 distance;
	public Vector3 playerPos;
	public Vector2 PlayerPos;

	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Time.time > nextFire) {
			// Example: firing at time 2.0 with fireRate 0.5 sets the next at 2.5; the timer
			// advances even when a shot is skipped.
			nextFire = Time.time + fireRate;

			if (!ManagerController.Instance.isShowWin) {
				Instantiate (shot, shotSpawn1.position, shotSpawn1.rotation);
			}
		}
	}

	void FixedUpdate ()
	{
	}
}
