/*
 * Scales this object's GUITexture pixel inset once at start, passing x and width through
 * Utils.getX and y and height through Utils.getY.
 */
using UnityEngine;

public class MultiresolutionObject : MonoBehaviour
{

    GUITexture texture;

    // Use this for initialization
    void Start()
    {

        texture = transform.GetComponent<GUITexture>();
        texture.pixelInset = new Rect(Utils.getX(texture.pixelInset.x), Utils.getY(texture.pixelInset.y),
                                            Utils.getX(texture.pixelInset.width), Utils.getY(texture.pixelInset.height));
    }



}
