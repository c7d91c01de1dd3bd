using UnityEngine;
using System.Collections;

public class MyAttackAnimation : MonoBehaviour
{

    public GameObject SideCamera;
    public GameObject MainCamera;
    public GameObject Controls;
    public GameObject AttackButton;
    public GameObject Player;
    public GameObject Skip;

	// Use this for initialization
	void Start ()
    {
        Skip.SetActive(false);
	}
	
	// Update is called once per frame
	void Update ()
    {

    }

    /// <summary>
    /// Switches to the side camera, hides the controls and plays the attack. Normalizing restores
    /// the normal view later.
    /// </summary>
    public void attackButtonCalled()
    {
        SideCamera.SetActive(true);
        MainCamera.SetActive(false);
        Controls.SetActive(false);
        AttackButton.SetActive(false);
        Skip.SetActive(true);
        Player.animation.Play("attackNail");
        // A restore still pending from a skipped attack would end this one early.
        StopCoroutine("Normalizing");
        StartCoroutine("Normalizing");
    }
    /// <summary>
    /// Restores the view straight away. Normalizing is not stopped, so its restore still runs when
    /// its wait ends, unless a new attack starts it again.
    /// </summary>
    public void skipButtonCalled()
    {
        SideCamera.SetActive(false);
        MainCamera.SetActive(true);
        Controls.SetActive(true);
        AttackButton.SetActive(true);
        Skip.SetActive(false);
        Player.animation.Play("idle");
    }

    IEnumerator Normalizing()
    {
        // The wait length comes from the "attack" clip, while attackButtonCalled plays
        // "attackNail".
        yield return new WaitForSeconds(Player.animation["attack"].length);
        Skip.SetActive(false);
        // Also resets timeScale to 1 whenever the attack ends this way.
        Time.timeScale = 1;
        AttackButton.SetActive(true);
        SideCamera.SetActive(false);
        MainCamera.SetActive(true);
        Controls.SetActive(true);
        Player.animation.Play("idle");
    }

}
