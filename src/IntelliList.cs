using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lists the scene's knowledge objects for St.
/// </summary>
public class IntelliList : MonoBehaviour
{
    public List<GameObject> getList()
    {
        return new List<GameObject>(GameObject.FindGameObjectsWithTag(Constants.TAG_KNOWLEDGE));
    }
    public int getCount()
    {
        return getList().Count;
    }
}
