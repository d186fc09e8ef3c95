/*
 * Shows a level tile as open or locked from the "LEVEL"+ID key. Clicking an open tile stores ID +
 * 1 in Menu_RCS.GAME_ID and loads scene ID; clicking a locked one does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectLevel : MonoBehaviour 
{
	
	public Image Obj;
	public Sprite[] ObjS;
	
 
   public int ID;
   private int CLOSED;
	
	// Use this for initialization
	 private void Start()
	 {
		CLOSED = PlayerPrefs.GetInt("LEVEL" + ID, 1);
		if (CLOSED == 0)
		{
			Obj.sprite = ObjS[0];
		}
		else
		{
			Obj.sprite = ObjS[1];
		}
	 }

	 // Update is called once per frame
	private void Update()
	 {
	 }

	 public void SELECT_LEVEL()
	 {
			if (CLOSED == 0)
			{
				Menu_RCS.GAME_ID = ID + 1;
				Application.LoadLevel(ID);
			}
			else
			{
			}
	}
}
