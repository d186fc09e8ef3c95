/*
 * In the editor, draws each listed brake zone as a translucent red box the size of its
 * BoxCollider.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Contains all brake zones in the scene.
/// </summary>
[AddComponentMenu("BoneCracker Games/Realistic Car Controller/AI/RCC AI Brake Zones Container")]
public class RCC_AIBrakeZonesContainer : MonoBehaviour {

    public List<Transform> brakeZones = new List<Transform>();

    void OnDrawGizmos() {

        for (int i = 0; i < brakeZones.Count; i++) {

            Gizmos.matrix = brakeZones[i].transform.localToWorldMatrix;
            Gizmos.color = new Color(1f, 0f, 0f, .25f);
            // Each entry needs a BoxCollider. Its size is drawn centred on the zone's own origin,
            // because Gizmos.matrix was set to that transform.
            Vector3 boundsCenter = brakeZones[i].GetComponent<BoxCollider>().size;
            Gizmos.DrawCube(Vector3.zero, boundsCenter);

        }

    }

}
