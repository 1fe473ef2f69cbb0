/*
 * Lets the player build a display name by cycling or randomising a surname and a given name from
 * fixed lists, then saves it with ES3 and loads the 主界面 scene. The indices x and m drive
 * everything: 下一个姓 and 下一个名 advance them and pick the string, 文本 shows the current pair, and 0
 * means that part is unset. 金币修改昵称 deducts 10000 from 属性.sc.金币 before handing off to 保存昵称, which
 * refuses and shows 提示 while either index is 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class 昵称 : MonoBehaviour
{
    /// <summary>
    /// Shown whenever saving is refused, and hidden after a paid save.
    /// </summary>
    public GameObject 提示;
    public string 姓;
    public string 名;
    public Text 显示姓;
    public Text 显示名;
    /// <summary>
    /// x indexes the surname list (0 for none, 1..33 valid); m indexes the given names (0 for none,
    /// 1..35 valid).
    /// </summary>
    public int x;
    public int m;
    public void 下一个姓()
    {
        // Increments before choosing, so each call moves one step forward; past 33 the else branch
        // wraps to 0 with an empty surname, e.g. x goes 33 to 34, resets to 0, and the next call
        // yields 1 again. The cycle has 34 states, one of them empty, which 保存昵称 treats as
        // unchosen.
        x += 1;
        if (x == 1)
        {
            姓 = "龙";
        }
        else if (x == 2)
        {
            姓 = "南宫";
        }
        else if (x == 3)
        {
            姓 = "欧阳";
        }
        else if (x == 4)
        {
            姓 = "上官";
        }
        else if (x == 5)
        {
            姓 = "西门";
        }
        else if (x == 6)
        {
            姓 = "公孙";
        }
        else if (x == 7)
        {
            姓 = "慕容";
        }
        else if (x == 8)
        {
            姓 = "孤独";
        }
        else if (x == 9)
        {
            姓 = "皇甫";
        }
        else if (x == 10)
        {
            姓 = "东方";
        }
        else if (x == 11)
        {
            姓 = "千叶";
        }
        else if (x == 12)
        {
            姓 = "樱井";
        }
        else if (x == 13)
        {
            姓 = "浅川";
        }
        else if (x == 14)
        {
            姓 = "小岛";
        }
        else if (x == 15)
        {
            姓 = "晚";
        }
        else if (x == 16)
        {
            姓 = "红";
        }
        else if (x == 17)
        {
            姓 = "黄";
        }
        else if (x == 18)
        {
            姓 = "蓝";
        }
        else if (x == 19)
        {
            姓 = "绿";
        }
        else if (x == 20)
        {
            姓 = "青";
        }
        else if (x == 21)
        {
            姓 = "橙";
        }
        else if (x == 22)
        {
            姓 = "紫";
        }
        else if (x == 23)
        {
            姓 = "宇文";
        }
        else if (x == 24)
        {
            姓 = "司马";
        }
        else if (x == 25)
        {
            姓 = "骆";
        }
        else if (x == 26)
        {
            姓 = "冰";
        }
        else if (x == 27)
        {
            姓 = "秀";
        }
        else if (x == 28)
        {
            姓 = "黎";
        }
        else if (x == 29)
        {
            姓 = "颜";
        }
        else if (x == 30)
        {
            姓 = "花";
        }
        else if (x == 31)
        {
            姓 = "嘤";
        }
        else if (x == 32)
        {
            姓 = "咸鱼";
        }
        else if (x == 33)
        {
            姓 = "和";
        }
        else
        {
            x = 0;
            姓 = "";
        }
        // Refreshes both labels, not just the surname.
        文本();
    }
    public void 下一个名()
    {
        // Same stepping as 下一个姓 over 35 names: m 35 becomes 36, wraps to 0 with an empty name, so
        // saving is refused until the player steps once more.
        m += 1;
        if (m == 1)
        {
            名 = "傲天";
        }
        else if (m == 2)
        {
            名 = "止水";
        }
        else if (m == 3)
        {
            名 = "雪";
        }
        else if (m == 4)
        {
            名 = "星";
        }
        else if (m == 5)
        {
            名 = "儿";
        }
        else if (m == 6)
        {
            名 = "麒麟";
        }
        else if (m == 7)
        {
            名 = "霜";
        }
        else if (m == 8)
        {
            名 = "林";
        }
        else if (m == 9)
        {
            名 = "风";
        }
        else if (m == 10)
        {
            名 = "海";
        }
        else if (m == 11)
        {
            名 = "战";
        }
        else if (m == 12)
        {
            名 = "睛";
        }
        else if (m == 13)
        {
            名 = "坤坤";
        }
        else if (m == 14)
        {
            名 = "直树";
        }
        else if (m == 15)
        {
            名 = "天";
        }
        else if (m == 16)
        {
            名 = "晶";
        }
        else if (m == 17)
        {
            名 = "铁";
        }
        else if (m == 18)
        {
            名 = "花儿";
        }
        else if (m == 19)
        {
            名 = "樱";
        }
        else if (m == 20)
        {
            名 = "嘤嘤";
        }
        else if (m == 21)
        {
            名 = "茜";
        }
        else if (m == 22)
        {
            名 = "茜茜";
        }
        else if (m == 23)
        {
            名 = "化及";
        }
        else if (m == 24)
        {
            名 = "筱";
        }
        else if (m == 25)
        {
            名 = "星河";
        }
        else if (m == 26)
        {
            名 = "憨B";
        }
        else if (m == 27)
        {
            名 = "翻天";
        }
        else if (m == 28)
        {
            名 = "翻地";
        }
        else if (m == 29)
        {
            名 = "神";
        }
        else if (m == 30)
        {
            名 = "冰";
        }
        else if (m == 31)
        {
            名 = "美";
        }
        else if (m == 32)
        {
            名 = "君";
        }
        else if (m == 33)
        {
            名 = "尚";
        }
        else if (m == 34)
        {
            名 = "凝梦";
        }
        else if (m == 35)
        {
            名 = "紫嫣";
        }
        else
        {
            m = 0;
            名 = "";
        }
        文本();
    }
    /// <summary>
    /// The indices are set one below the target because the next-functions increment first. x
    /// becomes 1..33 and m becomes 1..35.
    /// </summary>
    public void 随机()
    {
        x = Random.Range(0, 33);
        m = Random.Range(0, 35);
        // Calling both after the ranges keeps the strings and labels in step with x and m.
        下一个姓();
        下一个名();
    }
    public void 文本()
    {
        // Shows the strings as stored, so an empty part leaves its label blank.
        显示姓.text = 姓;
        显示名.text = 名;
    }
    public void 金币修改昵称()
    {
        // Renaming costs 10000 gold and needs both parts chosen. The deduction is saved and reloaded
        // before 保存昵称, because that call loads another scene.
        if (属性.sc.金币 >= 10000 && x > 0 && m > 0)
        {
            // 保存昵称 itself deducts nothing; the price applies only on this path.
            属性.sc.金币 -= 10000;
            属性.sc.存储();
            属性.sc.读取();
            属性.sc.文本();
            保存昵称();
            // Still runs after 保存昵称, since LoadScene completes on the following frame rather than
            // inside the call.
            提示.SetActive(false);
        }
        else
        {
            提示.SetActive(true);
        }
    }
    public void 保存昵称()
    {
        if (x > 0 && m > 0)
        {
            // Stored as the plain concatenation, e.g. 南宫 and 雪 give 南宫雪, under the ES3 key 昵称.
            ES3.Save<string>("昵称", 姓 + 名);
            SceneManager.LoadScene("主界面");
        }
        else
        {
            提示.SetActive(true);
        }
    }
}
