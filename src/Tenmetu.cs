using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades the Image's alpha up and down between 0 and 1, one speed step per frame.
/// </summary>
public class Tenmetu : MonoBehaviour
{
    private float red, green, blue, alfa;
    Image img;
    bool Im = true;
    public float speed = 0.02f;
    // Start is called before the first frame update
    void Start()
    {
        //変更対象の画像
        img = GetComponent<Image>();

        //imgの色を格納する
        red = img.color.r;
        green = img.color.g;
        blue = img.color.b;
        alfa = img.color.a;
    }

    // Update is called once per frame
    void Update()
    {
        //透明度をspeedだけ増加させる処理 ＆ しきい値判定
        if ( Im == true) {
            alfa += speed;
            SetAlpha();
            // Alpha may overshoot 1 by up to one step before the direction flips; SetAlpha has
            // already applied that value.
            if (alfa >= 1.0f ) {
                Im = false;
            }

        }
        //透明度をspeedだけ減少させる処理 ＆ しきい値判定
        else {
            alfa -= speed;
            SetAlpha();
            if (alfa <= 0.0f) {
                Im = true;
            }
        }
    }
    //実際に透明度を上下させるメソッド
    void SetAlpha() {
        // Keeps the original RGB read in Start and replaces only the alpha.
        img.color = new Color(red, green, blue, alfa);
    }
}
