/*
 * Queues mission names from a list or text file and types the next one into missionText, one
 * letter per frame, on each DisplayNextMission call. StartMission only fills the queue; nothing
 * shows until DisplayNextMission runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;


public class MissionName : MonoBehaviour
{
    public Text missionText;
    public TextAsset missionsTxt;
    public string[] ms;

    private Queue<string> missions;

    // Start is called before the first frame update
    void Start()
    {
        missions = new Queue<string>();
        if (missionsTxt != null)
        {
            // ms holds the file's lines for the Inspector; StartMission splits the file again
            // rather than reading ms.
            ms = missionsTxt.text.Split('\n');
        }
    }

    public void StartMission(MissionNameClass missionName)
    {
        if (missionsTxt != null)
        {
            missionName.mission_Name = missionsTxt.text.Split('\n');
        }

        missions.Clear();

        foreach (string mission in missionName.mission_Name)
        {
            missions.Enqueue(mission);
        }


    }

    public void DisplayNextMission()
    {
        // Queue.Dequeue throws when empty, so call only after StartMission while missions remain.
        string mission = missions.Dequeue();

        StopAllCoroutines();
        StartCoroutine(TypeSentence(mission));

    }

    IEnumerator TypeSentence(string sentece)
    {
        missionText.text = "";
        foreach (char letter in sentece.ToCharArray())
        {
            missionText.text += letter;
            yield return null;
        }
    }


}
