/*
 * Returns to the title scene on any frame where Space is pressed.
 */
using UnityEngine;

public class MoveTitleScene : MonoBehaviour
{
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            CallScene.CallTitle();
        }
    }
}
