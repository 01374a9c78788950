using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// An egg on a chute: chute 1 LD, 2 LU, 3 RU, 4 RD (as Wolf.wolfPosition), place 0 by the hen to 4
/// at the chute's end.
/// </summary>
public class EggPos : MonoBehaviour
{
    public static List<GameObject> allActiveEggs = new List<GameObject>();

    public int chute;
    public int place;

    public static void Clear()
    {
        allActiveEggs.Clear();
    }
}
