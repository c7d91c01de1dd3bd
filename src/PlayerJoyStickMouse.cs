/*
 * Drives the "GermanShepherd" dog from the CnControls "Horizontal" and "Vertical" axes, with a
 * mouse or touch press on this object's GUITexture as a second input. Any non-zero horizontal axis
 * value steers and moves the dog through moveJoyStick1 and moveHorseWithRotation. While the stick
 * is held with the pointer in the left quarter of the screen, it also moves when the horizontal
 * axis is zero. moveJoyStick1 picks the speed, walk or run clip and backward flag from the
 * vertical axis. moveHorseWithRotation turns by the horizontal deflection and moves forward or
 * backward. Banners are destroyed in Start and again on every frame, so none stay on screen during
 * play.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class PlayerJoyStickMouse : MonoBehaviour
{
    public Transform player;
    public bool isMovingBackWard;
    public GameObject MainCamera;
    private Vector3 joystickOrigionalpos;
    private Vector3 joyDelta;
    private Transform joyTrans;
    public bool isJoyStickTouched;
    private float distanceSpeed;
    /// <summary>
    /// Both clip arrays are public, but Start overwrites them, so inspector values have no effect.
    /// </summary>
    public string[] AnimationClipsIdle;
    public string[] AnimationClipsWalk;
    private float speed = 1;
    public float playerSpeed = 0.5f;
    public float maxJoyDelta = 0.05f;
    public int animIndex = 1;
    private Vector3 TouchPosition;
    private CharacterController controller;
    private int fingerId;
    private AudioScript mAudioScript;

    

    // Use this for initialization
    void Start()
    {
        GssAdSdk.MelrovikAds.destroyBanners();
        
        player = GameObject.Find("GermanShepherd").transform;
        joyTrans = this.transform;
        joystickOrigionalpos = transform.position;
        controller = player.gameObject.GetComponent<CharacterController>();
        AnimationClipsIdle = new string[3] { "idle", "idle", "idle" };
        AnimationClipsWalk = new string[3] { "walk", "run", "walk2" };
        mAudioScript = GameObject.Find("HudCamera").GetComponent<AudioScript>();
        controller = player.GetComponent<CharacterController>();
    }

    // Update is called once per frame
    void Update()
    {
        GssAdSdk.MelrovikAds.destroyBanners();
        GssAdSdk.MelrovikAds.destroyBanners();
        GssAdSdk.MelrovikAds.destroyBanners();
        GssAdSdk.MelrovikAds.destroyBanners();
        GssAdSdk.MelrovikAds.destroyBanners();
        float heading = CnControls.CnInputManager.GetAxis("Horizontal");
        float height = CnControls.CnInputManager.GetAxis("Vertical");


        if (heading != 0)
        {
            joyTrans.position = moveJoyStick1();
            moveHorseWithRotation();
        }
        // At exactly -0.98 neither test passes, so isMovingBackWard keeps its value from the
        // previous frame.
        if (height < -0.98)
        {
            isMovingBackWard = true;


        }
        if (height > -0.98)
        {
            isMovingBackWard = false;
        }

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // On iPhone the touched state is rebuilt every frame. Only the first touch that hits
            // the texture sets it, and that touch's fingerId is remembered.
            isJoyStickTouched = false;
            for (int i = 0; i < Input.touchCount; i++)
            {
                if (guiTexture != null)
                {
                    if (guiTexture.HitTest(Input.GetTouch(i).position) && !isJoyStickTouched)
                    {
                        TouchPosition = Input.GetTouch(i).position;
                        isJoyStickTouched = true;
                        fingerId = Input.GetTouch(i).fingerId;
                    }


                }
                // A touch ending with the remembered fingerId releases the stick. Setting fingerId
                // to -1 afterwards stops any later ended touch from matching.
                if (Input.GetTouch(i).phase == TouchPhase.Ended)
                {
                    if (Input.GetTouch(i).fingerId == fingerId)
                    {
                        isJoyStickTouched = false;
                        joyTrans.position = joystickOrigionalpos;
                        fingerId = -1;
                        runIdleAnim();
                    }
                }
            }
        }
        else if (Input.GetMouseButtonDown(0))
        {
            if (guiTexture != null)
            {
                if (guiTexture.HitTest(Input.mousePosition))
                {

                    print("Joystick Touch");
                    isJoyStickTouched = true;
                    StaticVariables.isTouchPressed = true;
                }

            }
        }
        else if(Input.GetMouseButtonUp(0))
        {
            isJoyStickTouched = false;
            joyTrans.position = joystickOrigionalpos;
            StaticVariables.isTouchPressed = false;
            print("Joystick Touch Not");
            runIdleAnim();

        }

        
        if (this.isJoyStickTouched)
        {

            // The left-quarter test uses Input.mousePosition with the integer limit Screen.width /
            // 4.
            if (Input.mousePosition.x < Screen.width / 4)
            {
                // Horizontal input has moved the dog already this frame.
                if (heading == 0)
                {
                    joyTrans.position = moveJoyStick1();
                    moveHorseWithRotation();
                }
            }
            else
            {
                isJoyStickTouched = false;
                joyTrans.position = joystickOrigionalpos;
                runIdleAnim();
            }

            
        }

       
       

    }
    Vector3 moveJoyStick1()
    {
        
        float xFinger = CnControls.CnInputManager.GetAxis("Horizontal");
       float yFinger = CnControls.CnInputManager.GetAxis("Vertical");
        if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
             xFinger = CnControls.CnInputManager.GetAxis("Horizontal");
             yFinger = CnControls.CnInputManager.GetAxis("Vertical");
        }
        // The axis values are the stick's deflection, clamped to length maxJoyDelta (0.05), so
        // joyDelta.z stays within ±0.05.
        Vector3 Jdelta = Vector3.ClampMagnitude(new Vector3(xFinger, yFinger, 0.0f), maxJoyDelta) + joystickOrigionalpos;
        joyDelta = new Vector3((-1) * (Jdelta.y - joystickOrigionalpos.y), 0, Jdelta.x - joystickOrigionalpos.x);

        distanceSpeed = Vector3.Distance(Jdelta, joystickOrigionalpos);

        // Here the backward flag is set from the axis passed to moveJoyStick1, which
        // moveHorseWithRotation reads straight after.
        if (yFinger < -0.98)
        {
            isMovingBackWard = true;


        }
        else
        {
            isMovingBackWard = false;
        }

        // Below -0.9 the dog uses speed 2 and clip 2 ("walk2"). From above -0.9 up to 0.9 it uses
        // speed 2 and "run", and above 0.9 speed 3 and "run". At exactly -0.9 no branch runs, so
        // speed and the clip stay as they were.
        if (yFinger < -0.9 || (isMovingBackWard))
        {
            speed = 2f;
            runWalkAnim(2);
        }

        else if (yFinger > -0.9 && yFinger <=0.9)
        {
            speed = 2;

            runWalkAnim(1);
        }
        else if (yFinger > 0.5)
        {
            speed = 3;

            runWalkAnim(1);
        }

        return Jdelta;
    }

    public void runIdleAnim()
    {

        // animIndex starts at 1 and runs 1, 2, 1 and so on. Every entry is "idle".
        player.animation.Play(AnimationClipsIdle[animIndex]);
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
        

        // The turn is applied per frame. For example, z = 0.05 at speed 2 gives 0.05 × 2 × 2 × 10
        // = 2 degrees each frame.
        player.Rotate(player.up * joyDelta.z * 2 * speed * 10);

       
        // The dog always moves when this is called, so a sideways-only input still drives it
        // forward while it turns.
        if (isMovingBackWard)
        {
            // Backward movement is a fixed 10 units per second and ignores playerSpeed and speed.
            // Forward movement uses playerSpeed × speed, for example 0.5 × 3 = 1.5 units per
            // second.
            controller.Move(player.TransformDirection(Vector3.forward * Time.deltaTime * 10 * -1));
        }
        else
        {
            controller.Move(player.TransformDirection(Vector3.forward * Time.deltaTime * playerSpeed * speed));
        }
        
    }
}
