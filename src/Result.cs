using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Shows the final score and goes back to the title when Space is pressed.
/// </summary>
public class Result : MonoBehaviour
{

    int Re_score;
    public int kari;
    private int MULTIPLY = 100;
    // Start is called before the first frame update
    void Start()
    {
        // Each stored point counts as 100, so an iScore of 7 shows as "SCORE:700".
        Re_score = StaticValue.iScore*MULTIPLY;

        GameObject.Find("Score").GetComponent<Text>().text = "SCORE:" + Re_score.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            CallScene.CallTitle();
        }
    }
}
