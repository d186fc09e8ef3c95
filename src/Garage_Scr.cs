/*
 * Lets the player cycle through four car models, shows the chosen one and keeps the choice in
 * PlayerPrefs; the static index is loaded at start, changed by the next and previous buttons,
 * wrapped into 0 to 3 and saved when the select button is pressed.
 */
using UnityEngine;

public class Garage_Scr : MonoBehaviour {

	public static int Select_car;

     public GameObject[] Cars_Model;

	// Use this for initialization
	void Start () {
		Select_car = PlayerPrefs.GetInt("SelectCar", Select_car);
	}
	
	// Update is called once per frame
	void LateUpdate () {
		
		// Models are refreshed only on every 20th frame, so a change can take up to 19 frames to
		// appear.
		if(Time.frameCount % 20 == 0)
		{
			if(Select_car == 0)
            {
                Cars_Model[0].SetActive(true);
                Cars_Model[1].SetActive(false);
                Cars_Model[2].SetActive(false);
                Cars_Model[3].SetActive(false);
            }
            else if (Select_car == 1)
            {
                Cars_Model[0].SetActive(false);
                Cars_Model[1].SetActive(true);
                Cars_Model[2].SetActive(false);
                Cars_Model[3].SetActive(false);
            }
            else if (Select_car == 2)
            {
                Cars_Model[0].SetActive(false);
                Cars_Model[1].SetActive(false);
                Cars_Model[2].SetActive(true);
                Cars_Model[3].SetActive(false);
            }
            else if (Select_car == 3)
            {
                Cars_Model[0].SetActive(false);
                Cars_Model[1].SetActive(false);
                Cars_Model[2].SetActive(false);
                Cars_Model[3].SetActive(true);
            }
		}

        // Wraps the index: for example 3 plus one gives 4 and becomes 0, and 0 minus one becomes
        // 3.
        if (Select_car >= 4)
		{
			Select_car = 0;
		}
		if (Select_car <= -1)
		{
			Select_car = 3;
		}
	}
	public void BACK_MENU()
	{
        Application.LoadLevel(0);
	}


	public void NEXT_CAR()
	{
		Select_car += 1;       
	}

	public void PREV_CAR()
	{
		Select_car -= 1;      
	}
		public void SelectCarsModel()
	{
	PlayerPrefs.SetInt ("SelectCar", Select_car);
	
		PlayerPrefs.Save();
	}
}
