/*
 * Ends the level 2 chase when the player reaches this trigger. It hides the controls and plays the
 * dog's claw and the suspect's trip on the runner camera. The suspect's path movement is stopped
 * and the dog howls on top of it. Completion is then shown, and in scene "level 2" the level 3
 * unlock is stored.
 */
using System.Collections;
using UnityEngine;

public class Level2TakeDown : MonoBehaviour
{
    public GameObject player, suspect, runnerCam,canVas,buTTon,objectiveComplete, pauseButton, mainCam,dogPlaced,
                     dogHowl;
    public bool caught = false;

    // Use this for initialization
    void Start()
    {
        runnerCam.SetActive(false);
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.transform.root.tag == "Player")
        {
            buTTon.SetActive(false);
            canVas.SetActive(false);
            player.animation.Play("Claw");
            StartCoroutine(StopTheifCaught());
        }
    }

    IEnumerator StopTheifCaught()
    {
        suspect.animation.Play("trip");
        mainCam.SetActive(false);
        runnerCam.SetActive(true);
        yield return new WaitForSeconds(0.35f);
        suspect.animation.Play("stay down");
        canVas.SetActive(false);
        buTTon.SetActive(false);
        suspect.GetComponent<SWS.splineMove>().Stop();
        // Copying the suspect's position puts the dog on the downed suspect.
        player.transform.position = new Vector3(suspect.transform.position.x, suspect.transform.position.y, suspect.transform.position.z);
        player.animation.Play("Howl");
        dogHowl.SetActive(true);
        // Waits only the howl clip's length, without the extra second CatchTheBadGuy adds.
        yield return new WaitForSeconds(player.animation["Howl"].length);
        pauseButton.SetActive(false);
        objectiveComplete.SetActive(true);
        if (Application.loadedLevelName == "level 2")
        {
            PlayerPrefs.SetString("Level_3_Unlocked", "true");
        }
    }
}
