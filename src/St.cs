using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds a list of objects and an index into it, changed by the M and N keys.
/// </summary>
public class St : MonoBehaviour
{
    IntelliList list;
    [SerializeField] private List<GameObject> Intelli;
    [SerializeField] private int count;
    // Start is called before the first frame update
    void Start()
    {
        list = GameObject.Find("GameObject").GetComponent<IntelliList>();
    }

    // Update is called once per frame
    void Update()
    {

        //Mを押すとオブジェクトが落ちるコード
        if (Input.GetKeyDown(KeyCode.M) && count >= 0)
        {
            // M detaches the element at count and moves count down, so each press releases the
            // next one toward the front, until none is left.
            GameObject action = Intelli[count];
            action.transform.parent = null;
            count -= 1;
        }


        if (Input.GetKeyDown(KeyCode.N))
        {
            // N loads the list and count from IntelliList, then steps count back one so it points
            // at the last element.
            Intelli = list.getList();
            count = list.getCount();
            count -= 1;
        }
    }
}
