/*
 * Loads game scenes by name. Three methods load their scene directly, and three first check the
 * player level in 属性.sc, showing the 提示 object instead of loading when the level is too low.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.AI;

public class 切换场景 : MonoBehaviour
{
    public GameObject 提示;

    public void 进入主界面()
    {
        SceneManager.LoadScene("主界面");
    }
    public void 进入战斗场景()
    {
        SceneManager.LoadScene("战斗");
    }
    public void 进入屠宰场()
    {
        SceneManager.LoadScene("训练场");
    }
    public void 进入大森林()
    {
        // 属性.sc must already be set by a 属性 in the current scene. Thresholds here and below are
        // levels 2, 5 and 10, so at level 4 this scene loads but 绿野平原 only shows 提示.
        if (属性.sc.等级 >= 2)
        {
            SceneManager.LoadScene("大森林");
        }
        else
        {
            提示.SetActive(true);
        }
       
    }
    public void 进入绿野平原()
    {
        if (属性.sc.等级 >= 5)
        {
            SceneManager.LoadScene("绿野平原");
        }
        else
        {
            提示.SetActive(true);
        }

    }
    public void 进入山脉()
    {
        if (属性.sc.等级 >= 10)
        {
            SceneManager.LoadScene("山脉");
        }
        else
        {
            提示.SetActive(true);
        }

    }

}
