/*
 * Copies the static parking level id and scene name into instance fields and loads that scene
 * additively in Awake. In Start it moves POSITION_CREATE_TRUCK to the position of StartPosCar.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LEVEL_PARKING_MANAGER : MonoBehaviour {

    public static int ID_LEVEL_PARKING;
    public int LEVEL_PARKING_INT;
    public GameObject Cars;
    public GameObject StartCar;
    public GameObject Finish;
    public GameObject FinishCar;
    public string NameCurrenLevelP;

    public static string NameCurrenLevelLV;

    public Transform PosPlayer;
    public Transform StartPosCar;


	void Awake () {

       
        LEVEL_PARKING_INT = ID_LEVEL_PARKING;
        NameCurrenLevelP = NameCurrenLevelLV;

       SceneManager.LoadScene(NameCurrenLevelP, LoadSceneMode.Additive);

    }
	
	void Start () {

        // Both objects are found by name and must exist when Start runs.
        PosPlayer = GameObject.Find("POSITION_CREATE_TRUCK").transform;
        StartPosCar = GameObject.Find("StartPosCar").transform;

        PosPlayer.transform.position = StartPosCar.transform.position;

	}

	void Update () {
		
	}
}
