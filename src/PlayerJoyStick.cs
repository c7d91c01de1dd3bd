/*
 * Touch joystick that steers the "GermanShepherd" dog. While the game is not paused, Update claims
 * a touch that hits this object's GUITexture. While that touch stays in the left quarter of the
 * screen, it moves the knob and drives the dog. When all touches lift, or the finger leaves that
 * quarter, the knob resets and the idle clip plays. moveJoyStick turns the touch into a clamped
 * knob offset and picks a speed and a walk or run clip. moveHorseWithRotation then turns the dog
 * and moves its CharacterController. StaticVariables.isTouchPressed tells other scripts that the
 * stick is held.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class PlayerJoyStick : MonoBehaviour
{
    public Transform player;
    private CharacterController controller;
    public GameObject MainCamera;

    bool isMovingBackWard;
    private Vector3 joystickOrigionalpos;
    private Vector3 joyDelta;
    private Transform joyTrans;
    public bool isJoyStickTouched;
    private float distanceSpeed;
    string[] AnimationClipsIdle;
    string[] AnimationClipsWalk;
    private float speed = 1;
    public float playerSpeed = 0.5f;
    public float maxJoyDelta = 0.05f;
    private int touchToWatch = -1;
    private int animIndex = 2;
    private AudioScript mAudioScript;
    public bool isWallAppear;



    
    

    // Use this for initialization
    void Start()
    {
        
            player = GameObject.Find("GermanShepherd").transform;
            MainCamera = GameObject.Find("Main Camera");
            // All four clip names must exist on the player's Animation. Each plays at 1.5x speed.
            player.animation["run"].speed = 1.5f;
            player.animation["Run 2"].speed = 1.5f;
            player.animation["walk"].speed = 1.5f;
            player.animation["walk2"].speed = 1.5f;
            joyTrans = this.transform;
            joystickOrigionalpos = transform.position;
            controller = player.gameObject.GetComponent<CharacterController>();
            // All three idle entries are "idle", so runIdleAnim always plays the same clip
            // whatever animIndex is.
            AnimationClipsIdle = new string[3] { "idle", "idle", "idle" };
            AnimationClipsWalk = new string[3] { "walk", "run", "walk" };
            mAudioScript = GameObject.Find("HudCamera").GetComponent<AudioScript>();
            controller = player.GetComponent<CharacterController>();
            
        
    }

    // Update is called once per frame
    void Update()
    {
        
        if (!StaticVariables.game_Pause)
        {
            // A new touch is looked for only while the stick is free. The first touch that hits
            // the texture is kept, and its index in this frame's touch list is stored.
            if (Input.touchCount > 0 && !isJoyStickTouched)
            {
                for (int i = 0; i < Input.touchCount; i++)
                {
                    if (guiTexture != null)
                    {
                        if (guiTexture.HitTest(Input.GetTouch(i).position))
                        {
                            this.isJoyStickTouched = true;
                            StaticVariables.isTouchPressed = true;
                            touchToWatch = i;
                            break;
                        }
                    }
                }
            }
            else if (Input.touchCount == 0 && isJoyStickTouched)
            {
                this.isJoyStickTouched = false;
                StaticVariables.isTouchPressed = false;
                this.joyTrans.position = this.joystickOrigionalpos;
                touchToWatch = -1;
                runIdleAnim();

            }

            if (this.isJoyStickTouched && Input.touchCount > 0)
            {

                // Screen.width / 4 is integer division. On a 1280-pixel-wide screen the limit is x
                // < 320.
                if (Input.GetTouch(touchToWatch).position.x < Screen.width / 4)
                {
                    joyTrans.position = moveJoyStick();
                    moveHorseWithRotation();
                }
                else
                {
                    isJoyStickTouched = false;
                    joyTrans.position = joystickOrigionalpos;
                    
                    runIdleAnim();
                }

               
            }



        }


         
    }
    Vector3 moveJoyStick()
    {
        // Touch pixels are divided by the screen size into 0-1 coordinates, the same space as a
        // GUITexture transform position.
        float xFinger = Input.GetTouch(touchToWatch).position.x / Screen.width;
        float yFinger = Input.GetTouch(touchToWatch).position.y / Screen.height;
        // The offset from the rest position is clamped to maxJoyDelta. With the rest position at
        // (0.1, 0.1) and the finger at (0.2, 0.1), the 0.1 offset becomes 0.05, so Jdelta is
        // (0.15, 0.1).
        Vector3 Jdelta = Vector3.ClampMagnitude(new Vector3(xFinger - joystickOrigionalpos.x, yFinger - joystickOrigionalpos.y, 0.0f), maxJoyDelta) + joystickOrigionalpos;
        // The vertical knob offset, negated, becomes joyDelta.x (forward), and the horizontal
        // offset becomes joyDelta.z (turn and strafe).
        joyDelta = new Vector3((-1) * (Jdelta.y - joystickOrigionalpos.y), 0, Jdelta.x - joystickOrigionalpos.x);

        distanceSpeed = Vector3.Distance(Jdelta, joystickOrigionalpos);

        // This reads the knob position from the previous frame, because the new Jdelta is assigned
        // only after this method returns.
        if (joyTrans.position.y < 0.11)
        {
            isMovingBackWard = true;
        }
        else
        {
            isMovingBackWard = false;
        }

        // A distance under 0.04, or a backward knob, uses speed 3 and clip 2 ("walk"). From 0.04
        // to 0.07 it uses speed 2 and "walk", and above 0.07 speed 3 and "run".
        if (distanceSpeed < 0.04 || (isMovingBackWard))
        {
            speed = 3;
            
            runWalkAnim(2);
        }
        
        else if (distanceSpeed >= 0.04 && distanceSpeed <= 0.07)
        {
            speed = 2;
            
            runWalkAnim(0);
        }
        else if (distanceSpeed > 0.07)
        {
            speed = 3;
            
            runWalkAnim(1);
        }
       
        return Jdelta;
    }

    public void runIdleAnim()
    {

        player.animation.Play(AnimationClipsIdle[animIndex]);
        // animIndex runs 2, then 1, 2, 1 and so on, and never returns to 0.
        animIndex++;

        if (animIndex > 2)
        {
            animIndex = 1;
        }

    }

    public void runWalkAnim(int animIndexX)
    {
        player.animation.Play(AnimationClipsWalk[animIndexX]);


    }


    //*********** moving **********
    public void moveHorseWithRotation()
    {
        // The turn is applied per frame, not scaled by deltaTime. For example, z = 0.05 at speed 3
        // gives 0.05 × 3 × 15 = 2.25 degrees each frame.
        player.Rotate(player.up * joyDelta.z * speed * 15);
        // Pushing up gives joyDelta.x = -0.05. The final -1 flips that to forward, so at
        // playerSpeed 0.5 and speed 3 the dog moves 0.05 × 0.5 × 3 × 10 = 0.75 units per second
        // forward.
        controller.Move((player.forward * joyDelta.x - player.right * joyDelta.z) * playerSpeed * Time.deltaTime * -1 * speed * 10);


    }
}
