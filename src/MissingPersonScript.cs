/*
 * On the player's first entry into this trigger, shows the objective, hides the items and the
 * arrow, and plays the dog's Sniff animation. OkPressed brings the items back and shows dogsense.
 * SenseClicked then switches between the light and the foot object, with this object's sprite
 * shown together with foot.
 */
using UnityEngine;

public class MissingPersonScript : MonoBehaviour {
	public GameObject Objective;
	public GameObject[] Items;
	public GameObject dogsense;
	public GameObject arrow;
	public GameObject foot,dog;
	bool once;
	public GameObject light;
	// Use this for initialization
	void Start () {
		// Found by name at Start, replacing any inspector assignment.
		dog = GameObject.Find("GermanShepherd");
		dogsense.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerEnter(Collider col){
		if (col.transform.root.tag == "Player" && !once) {
			Objective.SetActive (true);
			for(int i=0;i<Items.Length;i++){
				Items[i].SetActive(false);
			}
			arrow.SetActive(false);
			dog.animation.Play("Sniff");
			once = true;
		}
	}
	public void OkPressed(){
		for(int i=0;i<Items.Length;i++){
			Items[i].SetActive(true);
		}
		dogsense.SetActive (true);
		Objective.SetActive (false);
	}
	public void SenseClicked(){
		if (foot.activeSelf) {
			light.SetActive (true);
			foot.SetActive (false);
			gameObject.GetComponent<SpriteRenderer> ().enabled = false;
		}
		else if(!foot.activeSelf){
			light.SetActive (false);
			foot.SetActive (true);
			gameObject.GetComponent<SpriteRenderer> ().enabled = true;
		}
	}
}
