using UnityEngine;
using UnityEngine.UI;
public class 生成战斗信息 : MonoBehaviour {
    /// <summary>
    /// Set in Start; other scripts write 信息 and 消除 through it.
    /// </summary>
    public static 生成战斗信息 sc;
    public string 信息;
    public Text 显示信息;
    public ScrollRect 滑动;
    public int 消除;
    string vv;
    float a;
    int b;
    void Start () {
        sc = this;
    }
	void Update () {
       

        // One pending line; a second write before this runs replaces the first.
        if(信息!="")
        {
            vv = "\n" + 信息;
            显示信息.text += vv;
            信息 = "";
            Canvas.ForceUpdateCanvases();
            滑动.verticalNormalizedPosition = 0;
            Canvas.ForceUpdateCanvases();
        }

        // After 11 finished fights the warning is appended on up to 4 frames, then the log clears
        // after 3 s.
        if (消除>10)
        {
           if(b<4)
            {
                vv = "\n3秒后销毁战斗信息\n";
                显示信息.text += vv;
                信息 = "";
                Canvas.ForceUpdateCanvases();
                滑动.verticalNormalizedPosition = 0;
                Canvas.ForceUpdateCanvases();
                b++;
            }

            a+=Time.deltaTime;
            if (a>3)
            {
                vv = "";
                显示信息.text = "";
                消除 = 0;
                b = 0;
                a = 0;
            }
            
        }
    }
}
