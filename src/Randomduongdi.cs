using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// All methods are empty. The fields only hold Inspector data.
/// </summary>
public class Randomduongdi : MonoBehaviour
{
	public GameObject enemy;
	public int IdEnemy;

	// Use this for initialization
	void Start ()
	{
	}

	void Enemy ()
	{
	}
	// Update is called once per frame
	void Update ()
	{
	}
}
