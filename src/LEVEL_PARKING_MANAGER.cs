/*
 * Copies the static parking level id and scene name into instance fields and loads that scene
 * additively in Awake. Start waits a frame for that scene to load, then moves POSITION_CREATE_TRUCK
 * to the position of StartPosCar.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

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
	
	IEnumerator Start () {

        // Both objects are found by name; StartPosCar is in the level scene, loaded the frame after Awake.
        yield return null;
        PosPlayer = GameObject.Find("POSITION_CREATE_TRUCK").transform;
        StartPosCar = GameObject.Find("StartPosCar").transform;

        PosPlayer.transform.position = StartPosCar.transform.position;

	}

	void Update () {
		
	}
}
