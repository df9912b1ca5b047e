/*
 * Static helpers that each load one named scene in place of the current one, so any script can
 * call them without an instance.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class CallScene : MonoBehaviour
{
    public static void CallTitle() //LoadTitle
    {
        SceneManager.LoadScene("Title");
    }
    public static void CallMainLearn()
    {
        SceneManager.LoadScene("MainLearn");
    }
    public static void CallMain()
    {
        SceneManager.LoadScene("Main");
    }
    public static void CallResult()
    {
        SceneManager.LoadScene("Result");
    }
    public static void CallGameOver()
    {
        SceneManager.LoadScene("GameOver");
    }
}
