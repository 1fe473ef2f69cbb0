/*
 * Turns achievement progress stored in 成就.sc into levels on four tracks, and adds each level's
 * bonus to the player stats in 属性.sc. Every method checks that current progress has reached the
 * requirement and that the level is at most 9, so a track stops at level 10. It then subtracts the
 * cost, multiplies the next requirement by ten, raises the next-level bonus, and calls 存储, 读取 and
 * 文本 on both singletons.
 */
using UnityEngine;
using UnityEngine.UI;

public class 升级成就 : MonoBehaviour
{

    public void 升级死亡()
    {
        if (成就.sc.当前死亡 >= 成就.sc.需要死亡 && 成就.sc.死亡等级 <= 9)
        {
            // Extra progress carries over. With 当前死亡 15 and 需要死亡 10, this leaves 5 toward the new
            // requirement of 100.
            成就.sc.当前死亡 -= 成就.sc.需要死亡;
            成就.sc.死亡等级++;
            成就.sc.需要死亡 *= 10;
            属性.sc.防御力 += 成就.sc.死亡下一级加成;
            成就.sc.死亡加成+= 成就.sc.死亡下一级加成;
            成就.sc.死亡下一级加成++;
            // Saving comes before reading so the reload picks up the values just changed rather
            // than the older stored ones.
            成就.sc.存储();
            成就.sc.读取();
            成就.sc.文本();
            属性.sc.存储();
            属性.sc.读取();
            属性.sc.文本();
        }

    }
    public void 升级尸山血海()
    {
        if (成就.sc.当前尸山血海 >= 成就.sc.需要尸山血海 && 成就.sc.尸山血海等级 <= 9)
        {
            成就.sc.当前尸山血海 -= 成就.sc.需要尸山血海;
            成就.sc.尸山血海等级++;
            成就.sc.需要尸山血海 *= 10;
            // Both attack bounds rise by the same amount, so the width of the damage range stays
            // the same.
            属性.sc.攻击力上限 += 成就.sc.尸山血海下一级加成;
            属性.sc.攻击力下限 += 成就.sc.尸山血海下一级加成;
            成就.sc.尸山血海加成 += 成就.sc.尸山血海下一级加成;
            成就.sc.尸山血海下一级加成++;
            成就.sc.存储();
            成就.sc.读取();
            成就.sc.文本();
            属性.sc.存储();
            属性.sc.读取();
            属性.sc.文本();
        }
    }
    public void 升级M()
    {
        if (成就.sc.当前受 >= 成就.sc.需要受 && 成就.sc.受等级 <= 9)
        {
            成就.sc.当前受 -= 成就.sc.需要受;
            成就.sc.受等级++;
            成就.sc.需要受 *= 10;
            // This bonus grows by 5 per level, not 1, which matches its seeded start of 5 in 成就.
            // The gains therefore run 5, 10, 15.
            属性.sc.生命 += 成就.sc.受下一级加成;
            成就.sc.受加成 += 成就.sc.受下一级加成;
            成就.sc.受下一级加成 += 5;
            成就.sc.存储();
            成就.sc.读取();
            成就.sc.文本();
            属性.sc.存储();
            属性.sc.读取();
            属性.sc.文本();
        }
    }
    public void 升级S()
    {
        if (成就.sc.当前攻 >= 成就.sc.需要攻 && 成就.sc.攻等级 <= 9)
        {
            成就.sc.当前攻 -= 成就.sc.需要攻;
            成就.sc.攻等级++;
            成就.sc.需要攻 *= 10;
            属性.sc.攻击力上限 += 成就.sc.攻下一级加成;
            属性.sc.攻击力下限 += 成就.sc.攻下一级加成;
            成就.sc.攻加成 += 成就.sc.攻下一级加成;
            成就.sc.攻下一级加成++;
            成就.sc.存储();
            成就.sc.读取();
            成就.sc.文本();
            属性.sc.存储();
            属性.sc.读取();
            属性.sc.文本();
        }
    }
}
