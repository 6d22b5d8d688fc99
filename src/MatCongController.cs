/*
 * A trigger zone that links itself to the player while the player is inside it and shows the down
 * button for that time.
 */
using UnityEngine;

public class MatCongController : MonoBehaviour
{
	public TypeMatCong typeMatCong;
	public int numLevelNext;
	public bool isNgang;
	public bool isDoc;

	void Start()
	{
		// Only the Ngang_N and Doc values set a flag. Any other value leaves both false.
		if (typeMatCong == TypeMatCong.Ngang_N)
			isNgang = true;
		else if (typeMatCong == TypeMatCong.Doc)
			isDoc = true;
	}
	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.CompareTag (EncryptManager.getInstance ().decode ("FlwlI1AR")))
		{
			// The player keeps a reference to this zone. On exit it is set to null, regardless of
			// any other zone the player may be inside.
			col.GetComponent<PlayerController>().matCongTrigger = this.gameObject;
			MainScene.Instance.btn_PlayerDown.gameObject.SetActive(true);
		}
	}
	void OnTriggerExit2D(Collider2D col)
	{
		if(col.CompareTag (EncryptManager.getInstance ().decode ("FlwlI1AR")))
		{
			col.GetComponent<PlayerController>().matCongTrigger = null;
			MainScene.Instance.btn_PlayerDown.gameObject.SetActive(false);
		}
	}
}
