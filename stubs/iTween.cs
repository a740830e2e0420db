// Stand-in for the iTween animation library: MoveTo puts the object at the target at once (nothing is drawn).
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
    public static void Init(GameObject target)
    {
    }

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Vector3 position = target.transform.position;
        if (args.ContainsKey("x"))
        {
            position.x = Convert.ToSingle(args["x"]);
        }
        if (args.ContainsKey("y"))
        {
            position.y = Convert.ToSingle(args["y"]);
        }
        target.transform.position = position;
    }
}
