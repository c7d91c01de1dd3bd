/*
 * Gives a one-time clue the first time the player enters this trigger. The dog sniffs with sound,
 * and then the clue text shows for 2 s. After that the clue and its pointer are hidden, and the
 * pointer to the runner appears.
 */
using System.Collections;
using UnityEngine;

public class HideClue : MonoBehaviour {
    public GameObject clue, cluePointer,runnerPointer, clueText,suspect2,player,buttons,sounds;
    private int counter=0;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter(Collider col)
    {
        // counter becomes 1 after the first entry, so later entries are ignored.
        if (col.transform.root.tag == "Player" && counter == 0)
        {
            StartCoroutine(giveClueForSniff());
            counter++;
        }
    }

    IEnumerator giveClueForSniff()
    {
        // The buttons stay hidden for the sniff clip's length plus 2 s.
        buttons.SetActive(false);
        player.animation.Play("Sniff");
        sounds.SetActive(true);
        yield return new WaitForSeconds(player.animation["Sniff"].length);
        sounds.SetActive(false);
        player.animation.Play("idle");
        clueText.SetActive(true);
        yield return new WaitForSeconds(2f);
        clueText.SetActive(false);
        buttons.SetActive(true);
        clue.SetActive(false);
        cluePointer.SetActive(false);
        runnerPointer.SetActive(true);
    }
}
