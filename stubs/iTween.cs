// Replacement for the iTween plug-in: the argument table and ScaleTo, which sets the scale at once.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
    public enum EaseType { easeInCubic }

    /// <summary>A table from key and value pairs.</summary>
    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    /// <summary>Sets the object's scale x and y to the table's "x" and "y"; nothing is eased.</summary>
    public static void ScaleTo(GameObject target, Hashtable args)
    {
        var scale = target.transform.localScale;
        target.transform.localScale = new Vector3(Convert.ToSingle(args["x"]), Convert.ToSingle(args["y"]), scale.z);
    }
}
