/*
 * Runs a boost meter shown as an Image fill. While boost is held and the button is interactable,
 * the fill drains every frame and the dog and its animations speed up. Otherwise the fill refills
 * and normal speeds return. An empty meter ends the boost and disables the button until the fill
 * is back at 1. A coroutine started in Awake switches a bark sound object on and off on a fixed
 * loop.
 */
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;
using UnityEngine;
using UnityEngine.UI;

public class BoostUp : MonoBehaviour
{
    public Image boost;
    public GameObject booster,joyStick,playerObject,dogBarkSound;
    public bool nosPressed,dogBar;
   

    void Awake()
    {
        StartCoroutine(dogSound());   
        // Both lookups are by name; if an object is missing, Find returns null and Update's
        // accesses fail.
        playerObject = GameObject.Find("GermanShepherd");
        joyStick = GameObject.Find("JoyStick");
    }
	
	// Update is called once per frame
	void Update ()
	{
        if (nosPressed && booster.GetComponent<Button>().interactable)
        {
            // The rates are per frame, so timing follows the frame rate. A full meter drains in
            // about 334 frames (1/0.003), and an empty one refills in about 910 frames (1/0.0011).
            boost.GetComponent<Image>().fillAmount = boost.GetComponent<Image>().fillAmount - 0.003f;
            joyStick.GetComponent<PlayerJoyStick>().playerSpeed = 6f;
            playerObject.animation["run"].speed = 1.5f;
            playerObject.animation["Run 2"].speed = 1.5f;
            playerObject.animation["walk"].speed = 1.5f;
            playerObject.animation["walk2"].speed = 1.5f;
                   
        }
        else if (boost.GetComponent<Image>().fillAmount < 1 && !nosPressed)
        {
            boost.GetComponent<Image>().fillAmount = boost.GetComponent<Image>().fillAmount + 0.0011f;
            joyStick.GetComponent<PlayerJoyStick>().playerSpeed = 4.5f;
            playerObject.animation["run"].speed = 1f;
            playerObject.animation["Run 2"].speed = 1f;
            playerObject.animation["walk"].speed = 1f;
            playerObject.animation["walk2"].speed = 1f;
            
        }
        // Exact comparisons work because Image.fillAmount is clamped to 0..1, so draining and
        // refilling land on exactly 0 and 1.
        if (boost.GetComponent<Image>().fillAmount == 0)
        {
            nos2();
            booster.GetComponent<Button>().interactable = false;
        }
        if (boost.GetComponent<Image>().fillAmount == 1)
        {
            booster.GetComponent<Button>().interactable = true;
        }
    }
    /// <summary>
    /// Starts the boost only while the button is interactable; after the meter empties, presses do
    /// nothing until it refills.
    /// </summary>
    public void nos()
    {
        if (booster.GetComponent<Button>().interactable)
        {
            nosPressed = true;
        }
    }
    public void nos2()
    {
        nosPressed = false;
    }
    IEnumerator dogSound()
    {
        while (true)
        {
            // Each cycle is 25.5 s silent, then 1 s with the sound object active, so a bark starts
            // every 26.5 s.
            yield return new WaitForSeconds(25.5f);
            dogBarkSound.SetActive(true);
            yield return new WaitForSeconds(1f);
            dogBarkSound.SetActive(false);
        }
    }
}
