/*
 * Runs the opening of level 2. Start leaves only the dummy camera on. Any trigger entry makes the
 * suspect fire; after a pause, the suspect runs along path2 at speed 12. Calling doneAnimating
 * sets doneAni, and the next Update switches to the main camera, shows the HUD, controls and
 * clues, and flashes the mission objective for 2 s.
 */
using System.Collections;
using UnityEngine;

public class Level2Start : MonoBehaviour
{
    public GameObject suspect,canVas,buttons,mainCam,dummyCam,Clues,missionObjective,sound1,gunfire;
    public SWS.PathManager path2;
    public bool doneAni=false;
     public GameObject fireParticle;

    // Use this for initialization
    void Start()
    {
        canVas.SetActive(false);
        buttons.SetActive(false);
        mainCam.SetActive(false);
        Clues.SetActive(false);
        fireParticle.SetActive(false);
        dummyCam.SetActive(true);
        fireParticle.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // doneAni is cleared inside the block, so this switch runs once per doneAnimating call.
        if (doneAni)
        {
            canVas.SetActive(true);
            buttons.SetActive(true);
            mainCam.SetActive(true);
            Clues.SetActive(true);
            dummyCam.SetActive(false);
            missionObjective.SetActive(false);
            fireParticle.SetActive(false);
           
            suspect.GetComponent<LODGroup>().enabled = false;
            
            StartCoroutine(MissionObjective());
            doneAni = false;
        }
    }

    /// <summary>
    /// Reacts to any collider, not only the player, and each entry starts another firing sequence.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        StartCoroutine(waitTillFire());
    }

    IEnumerator waitTillFire()
    {
        gunfire.SetActive(true);
        suspect.animation.Play("Gun Fire");
        fireParticle.SetActive(true);
        // The fire effects last the "Gun Fire" clip's length; then 3.5 s pass before the suspect
        // takes path2.
        yield return new WaitForSeconds(suspect.animation["Gun Fire"].length);
        gunfire.SetActive(false);
        fireParticle.SetActive(false);
        yield return new WaitForSeconds(3.5f);

        suspect.GetComponent<SWS.splineMove>().currentPoint = 0;
        suspect.GetComponent<SWS.splineMove>().SetPath(path2);
         fireParticle.SetActive(false);
        suspect.animation.Play("female run");
        suspect.GetComponent<SWS.splineMove>().speed = 12f;
    }

    IEnumerator MissionObjective()
    {
        missionObjective.SetActive(true);
        yield return new WaitForSeconds(2f);
        missionObjective.SetActive(false);
    }

    /// <summary>
    /// Nothing in this class calls it; it sets the flag that Update acts on and turns on sound1.
    /// </summary>
    void doneAnimating()
    {
        doneAni = true;
        sound1.SetActive(true);
    }
}
