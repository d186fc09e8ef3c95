/*
 * Drives a menu tile for a delivery level. On Start it permanently unlocks the level once the
 * saved money reaches Open_amount_money, then shows the open or locked look. Clicking an open tile
 * loads the scene whose build index is ID; clicking a locked one plays a sound.
 */
using UnityEngine;
using UnityEngine.UI;


public class SELECT_LEVEL : MonoBehaviour {
	
	public int Open_amount_money;
	public GameObject TextMoneyLV;
	public AudioClip Clip_Close;
	public Image ImageLevel;
	public Sprite[] SpriteLevel;

	
   public int ID;
   public int CLOSED;
   private int moneyALLS;
   public Text TextNumbLv;
	// Use this for initialization
	private void Start()
	{
		moneyALLS = PlayerPrefs.GetInt("Moneyall", Menu_RCS.Money_all);
		// Once "LEVEL"+ID is saved as 0, the level stays open even if money later drops. A missing
		// key reads as 1, which means locked.
		if (moneyALLS >= Open_amount_money)
		{
			PlayerPrefs.SetInt("LEVEL" + ID, 0);
			PlayerPrefs.Save();
		}
		CLOSED = PlayerPrefs.GetInt("LEVEL" + ID, 1);
		if (CLOSED == 0)
		{
			ImageLevel.sprite = SpriteLevel[0];
			TextMoneyLV.SetActive(false);
			TextNumbLv.gameObject.SetActive(true);
		}
		else
		{
			ImageLevel.sprite = SpriteLevel[1];
			TextMoneyLV.SetActive(true);
			TextNumbLv.gameObject.SetActive(false);
		}
	}

	public  void SELECT_LEVELS()
	{
			if (CLOSED == 0)
			{
				 // Clears parking mode and the menu's return panels before the level loads.
				 LEVEL_MANAGER_TDCR2.ParkingModes = false;
				 Menu_RCS.HidePanel = 1;
				 Menu_RCS.LOADING_SCREEN = 1;
				 Menu_RCS.PANEL_SHOW_DOSTAVKA_SESON1 = 0;
				 Menu_RCS.PANEL_SHOW_PARKING_SESON1 = 0;
				 Application.LoadLevel(ID);
			}
			else
			{
				 AudioSource.PlayClipAtPoint(Clip_Close, Camera.main.transform.position);
			}
		
	}
}
