/*
 * Drives a menu tile for a parking level. It reads the "LEVEL_PARKING"+ID key, where a missing key
 * means locked, to pick the sprite and show or hide the number label. Clicking an open tile writes
 * static choices for the level code and loads the "ParkingMode" scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class SELECT_LEVEL_PARKING : MonoBehaviour 
{
	
	public AudioClip Clip_Close;
	public Image ImageLevel;
	public Sprite[] SpriteLevel;
	
	
 
   public int ID;
   public int CLOSED;
   public GameObject money_panel;
   public Text TextNumbLv;
   public string NameLV_P;

	private void Start()
	 {
		// Level 1 is always open; later levels are opened by SaveLEVEL_PARKING writing the next
		// ID.
		if (ID == 1)
		{
			PlayerPrefs.SetInt("LEVEL_PARKING1", 0);
		}
		CLOSED = PlayerPrefs.GetInt("LEVEL_PARKING" + ID, 1);
		if (CLOSED == 0)
		{
			ImageLevel.sprite = SpriteLevel[0];
			if (TextNumbLv)
            {
                TextNumbLv.gameObject.SetActive(true);
            }
		}
		else
		{
			ImageLevel.sprite = SpriteLevel[1];
            if (TextNumbLv)
            {
                TextNumbLv.gameObject.SetActive(false);
            }
            
		}
	 }

	private void Update()
	 {
	 }

	 public  void SELECT_LEVELS_PARKING()
	 {
			if (CLOSED == 0)
			{
				 Menu_RCS.LOADING_SCREEN = 1;
				 money_panel.SetActive(false);
				 // These statics outlive the scene load and carry the chosen level ID and name
				 // into ParkingMode.
				 LEVEL_PARKING_MANAGER.ID_LEVEL_PARKING = ID;
				 LEVEL_MANAGER_TDCR2.ParkingModes = true;
                    LEVEL_PARKING_MANAGER.NameCurrenLevelLV = NameLV_P;
                Application.LoadLevel("ParkingMode");
			}
			else
			{
                AudioSource.PlayClipAtPoint(Clip_Close, Camera.main.transform.position);
			}
	 }
}
