/*
 * Spends one skill point from 属性.sc to raise one of four skills held in 技能.sc. The gain is applied
 * to a player stat and also added to the matching 加成 field on 技能.sc. Nothing happens when no point
 * is left. After each change, 存储, 读取 and 文本 are called on 属性.sc and then on 技能.sc.
 */
using UnityEngine;
using UnityEngine.UI;

public class 升级技能 : MonoBehaviour
{
    public void 升级神力()
    {
        if (属性.sc.技能点 >= 1)
        {
            // The integer form of Random.Range excludes its upper bound, so max attack gains 2 to
            // 5. Min attack always gains 2, so the range never narrows.
            int 随机加成 = Random.Range(2, 6);
            属性.sc.技能点--;
            技能.sc.神力等级++;
            属性.sc.攻击力下限 += 2;
            属性.sc.攻击力上限 += 随机加成;

            技能.sc.神力下加成 += 2;
            技能.sc.神力上加成 += 随机加成;
            属性.sc.存储();
            属性.sc.读取();
            属性.sc.文本();
            技能.sc.存储();
            技能.sc.读取();
            技能.sc.文本();
        }

    }
    public void 升级坚韧()
    {
        if (属性.sc.技能点 >= 1)
        {
            属性.sc.技能点--;
            技能.sc.坚韧等级++;
            属性.sc.防御力 ++;
            技能.sc.坚韧加成 ++;
            属性.sc.存储();
            属性.sc.读取();
            属性.sc.文本();
            技能.sc.存储();
            技能.sc.读取();
            技能.sc.文本();
        }

    }
    public void 升级锻体()
    {
        if (属性.sc.技能点 >= 1)
        {
            // Health gain is 5 to 20, since 21 is excluded.
            int 随机加成 = Random.Range(5, 21);
            属性.sc.技能点--;
            技能.sc.锻体等级++;
            属性.sc.生命 += 随机加成;
            技能.sc.锻体加成 += 随机加成;
            属性.sc.存储();
            属性.sc.读取();
            属性.sc.文本();
            技能.sc.存储();
            技能.sc.读取();
            技能.sc.文本();
        }

    }
    public void 升级极速()
    {
        if (属性.sc.技能点 >= 1)
        {
            // Speed gain is 1 to 3, since 4 is excluded.
            int 随机加成 = Random.Range(1, 4);
            属性.sc.技能点--;
            技能.sc.极速等级 ++;
            属性.sc.先手 += 随机加成;
            技能.sc.极速加成 += 随机加成;
            属性.sc.存储();
            属性.sc.读取();
            属性.sc.文本();
            技能.sc.存储();
            技能.sc.读取();
            技能.sc.文本();
        }
    }
}
