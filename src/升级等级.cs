/*
 * Raises the level on 属性.sc from experience and spends attribute points. Each point gives a fixed
 * stat gain, and every change is followed by 存储, 读取 and 文本.
 */
using UnityEngine;
using UnityEngine.UI;

public class 升级等级 : MonoBehaviour
{

    public void 升级等级1()
    {
        if (属性.sc.当前经验 >= 属性.sc.需要经验)
        {
            属性.sc.当前经验 -= 属性.sc.需要经验;
            // The requirement grows by 100 times the level before the level is incremented. From
            // level 1 with 需要经验 10, it becomes 110.
            属性.sc.需要经验 += 100 * 属性.sc.等级;
            属性.sc.等级++;
            属性.sc.属性点 += 3;
            属性.sc.技能点++;
            属性.sc.存储();
            属性.sc.读取();
            属性.sc.文本();
        }
        // This check runs even when no level-up happened. At level 2 it replaces the 110 computed
        // above with 100.
        if (属性.sc.等级 == 2)
        {
            属性.sc.需要经验 = 100;
        }
    }
    public void 升级力量()
    {
        if (属性.sc.属性点 >= 1)
        {
            属性.sc.属性点--;
            属性.sc.力量++;
            属性.sc.攻击力下限 +=1;
            属性.sc.攻击力上限 +=2;
            属性.sc.存储();
            属性.sc.读取();
            属性.sc.文本();
        }

    }
    public void 升级体质()
    {
        if (属性.sc.属性点 >= 1)
        {
            属性.sc.属性点--;
            属性.sc.体质++;
            属性.sc.生命 += 5;
            属性.sc.存储();
            属性.sc.读取();
            属性.sc.文本();
        }
    }
    public void 升级敏捷()
    {
        if (属性.sc.属性点 >= 1)
        {
            属性.sc.属性点--;
            属性.sc.敏捷++;
            属性.sc.先手 ++;
            属性.sc.存储();
            属性.sc.读取();
            属性.sc.文本();
        }
    }
}
