/*
 * A click freezes the Cursor's animation and activates Collider_Cursor.
 */
using UnityEngine;

public class ComboE5 : MonoBehaviour
{
	public GameObject Cursor;
	public GameObject Collider_Cursor;


	void OnMouseDown()
	{
		Cursor.GetComponent<Animator>().enabled = false;
		this.Collider_Cursor.SetActive(true);
	}
}
