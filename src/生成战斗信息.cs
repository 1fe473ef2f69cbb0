/*
 * Appends each message that other scripts write into 信息 through the static sc instance to the
 * scrolling log, and empties the log three seconds after 消除 passes ten.
 */
using UnityEngine;
using UnityEngine.UI;
public class 生成战斗信息 : MonoBehaviour {
    public static 生成战斗信息 sc;
    public string 信息;
    public Text 显示信息;
    public ScrollRect 滑动;
    public int 消除;
    float 消除计时;
    int 提示次数;
    void Start () {
        sc = this;
    }
	void Update () {
       

        if(信息!="")
        {
            显示信息.text += "\n" + 信息;
            信息 = "";
            Canvas.ForceUpdateCanvases();
            滑动.verticalNormalizedPosition = 0;
            Canvas.ForceUpdateCanvases();
        }

        if (消除>10)
        {
           // The notice is appended once per frame until 提示次数 reaches 4, so it shows four times
           // before the clear.
           if(提示次数<4)
            {
                显示信息.text += "\n3秒后销毁战斗信息\n";
                信息 = "";
                Canvas.ForceUpdateCanvases();
                滑动.verticalNormalizedPosition = 0;
                Canvas.ForceUpdateCanvases();
                提示次数++;
            }

            消除计时+=Time.deltaTime;
            if (消除计时>3)
            {
                显示信息.text = "";
                消除 = 0;
                提示次数 = 0;
                消除计时 = 0;
            }
            
        }
    }
}
