using UnityEngine;

// The HUD's audio holder that both joysticks fetch from "HudCamera"; they call none of its members.
public class AudioScript : MonoBehaviour {
}
