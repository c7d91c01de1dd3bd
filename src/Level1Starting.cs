/*
 * Holds the level opening on a dummy camera for 3 s. It then switches to the main camera and shows
 * the objective canvas with sound. The HUD, controls and boost appear only when ok is called,
 * which also closes the objective.
 */
using System.Collections;
using UnityEngine;

public class Level1Starting : MonoBehaviour
{
    public GameObject canVas, buttons, MainCam,dummyCAm,objectiveCanvas,boost,sound;
    private int counter=0;

    // Use this for initialization
    void Start()
    {
        dummyCAm.SetActive(true);
        canVas.SetActive(false);
        MainCam.SetActive(false);
        buttons.SetActive(false);
        objectiveCanvas.SetActive(false);
        boost.SetActive(false); 
        sound.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        // The counter guard makes the first Update start waiting once; after that, Update does
        // nothing.
        if (counter == 0)
        {
            StartCoroutine(waiting());
            counter = 1;
        }
    }

    IEnumerator waiting()
    {
        dummyCAm.SetActive(true);
        canVas.SetActive(false);
        MainCam.SetActive(false);
        buttons.SetActive(false);
        yield return new WaitForSeconds(3f);
        dummyCAm.SetActive(false);
        MainCam.SetActive(true);
        objectiveCanvas.SetActive(true);
        sound.SetActive(true);
    }

    /// <summary>
    /// Public and never called in this class, so it must be wired to a UI button to leave the
    /// objective screen.
    /// </summary>
    public void ok()
    {
        canVas.SetActive(true);
        MainCam.SetActive(true);
        buttons.SetActive(true);
        boost.SetActive(true);
        objectiveCanvas.SetActive(false);
    }
}
