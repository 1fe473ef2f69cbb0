/*
 * Enters 主界面 only if a nickname has been saved; otherwise it shows the character-creation panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.AI;


public class 开始游戏 : MonoBehaviour
{
    public GameObject 创建角色;
    public void 进入主界面()
    {
        if (ES3.KeyExists("昵称"))
        {
            创建角色.SetActive(false);
            SceneManager.LoadScene("主界面");
        }
        else
        {
            创建角色.SetActive(true);
        }
        
    }
}
