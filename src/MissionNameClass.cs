/*
 * A component holding the mission lines that MissionName.StartMission enqueues.
 */
using UnityEngine;

[System.Serializable]
public class MissionNameClass : MonoBehaviour
{
    [TextArea(3, 50)]
    public string[] mission_Name;
}
