/*
 * Start seeds the shared timer from the limit; each frame shows it to two decimals, subtracts
 * frame time, and loads game over at zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManagerMain : MonoBehaviour
{
    public Text textTimeCount;
    public float fTimeLimit = 90;

    void Start()
    {
        StaticValue.fTime = fTimeLimit;
    }

    void Update()
    {
        textTimeCount.text = StaticValue.fTime.ToString("N2");
        if (StaticValue.fTime > 0)
        {
            StaticValue.fTime -= Time.deltaTime;
        }
        else
        {
            StaticValue.fTime = 0;
            CallScene.CallGameOver();
        }
    }
}
