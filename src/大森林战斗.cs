/*
 * Runs an idle battle loop: a countdown brings one of ten random monsters, then the player and the
 * monster trade one hit per second until one side's health drops to zero. The result pays rewards
 * and restarts the countdown. Player stats live on the shared 属性.sc object, and battle text goes
 * to 生成战斗信息.sc.信息 one message at a time. Damage, kills and deaths are tallied on 成就.sc. 遇到怪物时间
 * doubles as the fight state: while it counts down there is no monster, and a value at or above
 * 9999 means a fight is running. 玩家文本 and 怪物文本 copy the current numbers to the UI after each
 * change.
 */
using UnityEngine;
using UnityEngine.UI;
public class 大森林战斗 : MonoBehaviour {
    
    /// <summary>
    /// Seconds left before the next hit in a fight; it is set to 1 after every hit and to a large
    /// value outside a fight.
    /// </summary>
    public float 攻击倒计时;
    /// <summary>
    /// Whose turn it is: 1 means the side with the higher 先手 (the player on a tie) and 2 means the
    /// other side, so its meaning depends on the 先手 comparison in Update.
    /// </summary>
    public int 攻击;
    /// <summary>
    /// Round number printed in the log; it grows after the first attacker's hit, so one round
    /// covers one hit from each side.
    /// </summary>
    int 回合;
    /// <summary>
    /// Seconds until the next monster; during a fight it holds 9999999, which the at-least-9999
    /// test in Update reads as a monster being present.
    /// </summary>
    public float 遇到怪物时间;
    /// <summary>
    /// Kind of the current monster, 1 to 10; after a fight it is set to 99999 so none of the reward
    /// branches match.
    /// </summary>
    public int 怪物;
    /// <summary>
    /// Short delay after each hit before the win and loss checks may run.
    /// </summary>
    float 特效时间;
    /// <summary>
    /// Fractional idle seconds, turned into whole minutes in sj.
    /// </summary>
    float 挂机秒数;
    /// <summary>
    /// sj, sl, sb, jy and jb are this session's minutes, wins, losses, experience and gold; Start
    /// zeroes them and 玩家文本 shows them.
    /// </summary>
    public Text 挂机时间; public int sj;
    public Text 胜利; public int sl;
    public Text 失败; public int sb;
    public Text 经验; public int jy;
    public Text 金币; public int jb;
    
    [Header ("玩家属性显示")]
    public Text 显示昵称;
    public Text 显示攻击力;
    public Text 显示防御力;
    public Text 显示生命;
    public Text 显示先手;
    public Text 显示暴击几率;
    public Text 显示暴击伤害;
    public Image 玩家血条;

    [Header("怪物属性显示")]
    public Text 显示怪物昵称;
    public Text 显示怪物攻击力;
    public Text 显示怪物防御力;
    public Text 显示怪物生命;
    public Text 显示怪物先手;
    public Text 显示怪物暴击几率;
    public Text 显示怪物暴击伤害;
    [Header("怪物属性")]
    public int 怪物攻击力下限;
    public int 怪物攻击力上限;
    public int 怪物防御力;
    public int 怪物生命;
    /// <summary>
    /// Health left in the current fight; each encounter resets it to 怪物生命.
    /// </summary>
    public int 怪物当前生命;
    public int 怪物先手;
    public int 怪物暴击;  //暴击几率
    public int 怪物暴伤;  //暴击伤害
    public Image 怪物血条;
    /// <summary>
    /// Relies on 属性.sc already being assigned; the large attack countdown keeps any hit from firing
    /// before the first monster appears.
    /// </summary>
    void Start () {
        显示昵称.text = 属性.sc.昵称;
        遇到怪物时间 = 属性.sc.遇到怪物时间;
        攻击倒计时 = 99999;

        玩家文本();

        回合 = 1;

        sj = 0;
        sl = 0;
        sb = 0;
        jy = 0;
        jb = 0;
    }
	void Update () {
        遇到怪物时间 -= Time.deltaTime;
        攻击倒计时 -= Time.deltaTime;
        特效时间 -= Time.deltaTime;

        挂机秒数 += Time.deltaTime;
        // Every 60 accumulated seconds adds one minute; resetting to 0 drops the excess, so 60.02
        // seconds gives one minute and loses 0.02.
        if (挂机秒数 >=60)
        {
            sj++;
            挂机秒数 = 0;
        }
        //攻击力随机
        int 随机玩家攻击力 = Random.Range(属性.sc.攻击力下限, 属性.sc.攻击力上限 + 1);
        int 随机怪物攻击力 = Random.Range(怪物攻击力下限, 怪物攻击力上限 + 1);

        // One roll from 1 to 100 serves both crit checks: a side crits when its chance is at least
        // the roll, so chance 5 crits on rolls 1 to 5 (5%), and chance 0 never crits.
        int 随机玩家暴击 = Random.Range(1, 101);  //玩家暴击几率
        //遇到怪物
        if (遇到怪物时间 <= 0)
        {
            // Each kind from 1 to 10 is equally likely; the matching branch below sets the full
            // monster stat block and logs the encounter.
            怪物 = Random.Range(1, 11);   //随机怪物
            if (怪物 == 1)   //小鸟
            {
                显示怪物昵称.text = "小鸟";
                怪物攻击力下限 = 1;
                怪物攻击力上限 = 5;
                怪物防御力 = 0;
                怪物生命 = 50;
                怪物当前生命 = 怪物生命;
                怪物先手 = 1;
                怪物暴击 = 0;
                怪物暴伤 = 200;
                生成战斗信息.sc.信息 = "\n遇到怪物 小鸟";
            }
            if (怪物 == 2)   //蜘蛛
            {
                显示怪物昵称.text = "蜘蛛";
                怪物攻击力下限 = 1;
                怪物攻击力上限 = 5;
                怪物防御力 = 0;
                怪物生命 = 50;
                怪物当前生命 = 怪物生命;
                怪物先手 = 1;
                怪物暴击 = 0;
                怪物暴伤 = 200;
                生成战斗信息.sc.信息 = "\n遇到怪物 蜘蛛";
            }
            if (怪物 == 3)   //梅花鹿
            {
                显示怪物昵称.text = "梅花鹿";
                怪物攻击力下限 = 2;
                怪物攻击力上限 = 6;
                怪物防御力 = 1;
                怪物生命 = 60;
                怪物当前生命 = 怪物生命;
                怪物先手 = 2;
                怪物暴击 = 0;
                怪物暴伤 = 200;
                生成战斗信息.sc.信息 = "\n遇到怪物 梅花鹿";
            }
            if (怪物 == 4)   //食人鱼
            {
                显示怪物昵称.text = "食人鱼";
                怪物攻击力下限 = 2;
                怪物攻击力上限 = 7;
                怪物防御力 = 1;
                怪物生命 = 66;
                怪物当前生命 = 怪物生命;
                怪物先手 = 1;
                怪物暴击 = 1;
                怪物暴伤 = 200;
                生成战斗信息.sc.信息 = "\n遇到怪物 食人鱼";
            }
            if (怪物 == 5)   //食人花
            {
                显示怪物昵称.text = "食人花";
                怪物攻击力下限 = 2;
                怪物攻击力上限 = 7;
                怪物防御力 = 0;
                怪物生命 = 88;
                怪物当前生命 = 怪物生命;
                怪物先手 = 2;
                怪物暴击 = 1;
                怪物暴伤 = 200;
                生成战斗信息.sc.信息 = "\n遇到怪物 食人花";
            }
            if (怪物 == 6)   //大蟒蛇
            {
                显示怪物昵称.text = "大蟒蛇";
                怪物攻击力下限 = 2;
                怪物攻击力上限 = 10;
                怪物防御力 = 2;
                怪物生命 = 100;
                怪物当前生命 = 怪物生命;
                怪物先手 = 2;
                怪物暴击 = 2;
                怪物暴伤 = 200;
                生成战斗信息.sc.信息 = "\n遇到怪物 大蟒蛇";
            }
            if (怪物 == 7)   //诡异的树
            {
                显示怪物昵称.text = "诡异的树";
                怪物攻击力下限 = 3;
                怪物攻击力上限 = 10;
                怪物防御力 = 3;
                怪物生命 = 200;
                怪物当前生命 = 怪物生命;
                怪物先手 = 1;
                怪物暴击 = 1;
                怪物暴伤 = 200;
                生成战斗信息.sc.信息 = "\n遇到怪物 诡异的树";
            }
            if (怪物 == 8)   //野猪
            {
                显示怪物昵称.text = "野猪";
                怪物攻击力下限 = 2;
                怪物攻击力上限 = 10;
                怪物防御力 = 4;
                怪物生命 = 166;
                怪物当前生命 = 怪物生命;
                怪物先手 = 2;
                怪物暴击 = 3;
                怪物暴伤 = 200;
                生成战斗信息.sc.信息 = "\n遇到怪物 野猪";
            }
            if (怪物 == 9)   //孤狼
            {
                显示怪物昵称.text = "孤狼";
                怪物攻击力下限 = 3;
                怪物攻击力上限 = 15;
                怪物防御力 = 1;
                怪物生命 = 110;
                怪物当前生命 = 怪物生命;
                怪物先手 = 3;
                怪物暴击 = 5;
                怪物暴伤 = 200;
                生成战斗信息.sc.信息 = "\n遇到怪物 孤狼";
            }
            if (怪物 == 10)   //沼泽鳄鱼
            {
                显示怪物昵称.text = "沼泽鳄鱼";
                怪物攻击力下限 = 5;
                怪物攻击力上限 = 15;
                怪物防御力 = 5;
                怪物生命 = 200;
                怪物当前生命 = 怪物生命;
                怪物先手 = 3;
                怪物暴击 = 5;
                怪物暴伤 = 200;
                生成战斗信息.sc.信息 = "\n遇到怪物 沼泽鳄鱼";
            }

            // Every fight starts with the player at full health, and this is also where health is
            // restored after a loss.
            属性.sc.当前生命 = 属性.sc.生命;  //玩家当前生命等于生命
            怪物文本();
            玩家文本();
            // The first hit comes one second later, made by whichever side 攻击 = 1 selects.
            攻击倒计时 = 1;  //攻击倒计时设置为1秒
            攻击 = 1;  //开始战斗
            遇到怪物时间 = 9999999;  //销毁怪物计时器
            // Returning skips combat this frame, so no one hits in the frame the monster appears.
            return;
        }


        if (遇到怪物时间 >= 9999)    //怪物存在
        {
            //攻击倒计时
            if (攻击倒计时 <= 0)
            {
                //谁先手
                if (属性.sc.先手 >= 怪物先手)
                {
                    if (攻击 == 1)   //如果是玩家攻击
                    {
                        if (属性.sc.暴击几率 >= 随机玩家暴击)  //玩家暴击
                        {
                            // Crit damage is attack times the 暴击伤害 percent with integer division,
                            // minus defense: attack 7, 暴击伤害 150 and defense 2 give 7*150/100 = 10,
                            // then 8. A negative result logs 0 and leaves health unchanged.
                            if (随机玩家攻击力 * 属性.sc.暴击伤害 / 100 - 怪物防御力 >= 0)
                            {
                                怪物当前生命 -= (随机玩家攻击力 * 属性.sc.暴击伤害 / 100 - 怪物防御力);
                                生成战斗信息.sc.信息 = "\n回合 " + 回合 + "\n" + 属性.sc.显示昵称.text + " 对 " + 显示怪物昵称.text + "造成" + (随机玩家攻击力 * 属性.sc.暴击伤害 / 100 - 怪物防御力) + "点暴击伤害";
                                // 成就 totals grow only on hits that deal positive damage.
                                成就.sc.当前攻 += 随机玩家攻击力 * 属性.sc.暴击伤害 / 100 - 怪物防御力;
                            }
                            else
                            {
                                生成战斗信息.sc.信息 = "\n回合 " + 回合 + "\n" + 属性.sc.显示昵称.text + " 对 " + 显示怪物昵称.text + "造成 0 点暴击伤害";
                            }
                        }
                        else               //玩家未暴击
                        {
                            // Normal hits are attack minus defense: attack 4 against defense 1
                            // deals 3, and attack 1 against defense 3 deals nothing.
                            if (随机玩家攻击力 - 怪物防御力 >= 0)
                            {
                                怪物当前生命 -= (随机玩家攻击力 - 怪物防御力);
                                生成战斗信息.sc.信息 = "\n回合 " + 回合 + "\n" + 属性.sc.显示昵称.text + " 对 " + 显示怪物昵称.text + "造成" + (随机玩家攻击力 - 怪物防御力) + "点伤害";
                                成就.sc.当前攻 += 随机玩家攻击力 - 怪物防御力;
                            }
                            else
                            {
                                生成战斗信息.sc.信息 = "\n回合 " + 回合 + "\n" + 属性.sc.显示昵称.text + " 对 " + 显示怪物昵称.text + "造成 0 点伤害";
                            }
                        }

                        // The round count rises after the first attacker's hit, because that hit's
                        // message carries the round header.
                        回合++;
                        攻击 = 2;  //攻击变为怪物的攻击
                        攻击倒计时 = 1;  //攻击倒计时设置为1秒
                    }
                    else       //如果是怪物攻击
                    {
                        
                        // The monster uses the player's crit roll, so 怪物暴击 0 never crits and 5
                        // crits on rolls 1 to 5.
                        if (怪物暴击 >= 随机玩家暴击)  //怪物暴击
                        {
                            // Here the percent is divided before multiplying: with 怪物暴伤 200 the
                            // factor is 2, so attack 6 against defense 1 deals 11.
                            if (随机怪物攻击力 * (怪物暴伤 / 100) - 属性.sc.防御力 >= 0)
                            {
                                属性.sc.当前生命 -= (随机怪物攻击力 * (怪物暴伤 / 100) - 属性.sc.防御力);
                                生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成" + (随机怪物攻击力 * 怪物暴伤 / 100 - 属性.sc.防御力) + "点暴击伤害";
                                成就.sc.当前受 += 随机怪物攻击力 * 怪物暴伤 / 100 - 属性.sc.防御力;
                            }
                            else
                            {
                                生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成 0 点暴击伤害";
                            }
                        }
                        else  //怪物未暴击
                        {
                            if (随机怪物攻击力 - 属性.sc.防御力 >= 0)
                            {
                                属性.sc.当前生命 -= (随机怪物攻击力 - 属性.sc.防御力);
                                生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成" + (随机怪物攻击力 - 属性.sc.防御力) + "点伤害";
                                成就.sc.当前受 += 随机怪物攻击力 - 属性.sc.防御力;
                            }
                            else
                            {
                                生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成 0 点伤害";
                            }
                        }
                        攻击 = 1;  //攻击变为玩家自己
                        攻击倒计时 = 1;  //攻击倒计时设置为1秒
                    }
                    怪物文本();
                    玩家文本();
                    // Checking for a result in this same frame would overwrite the hit message in
                    // 信息 before the log reads it, so the check waits about 0.1 seconds.
                    特效时间 = 0.1f;
                }
                else
                {
                    // The monster moves first here, so 攻击 = 1 is a monster hit and 2 is a player
                    // hit.
                    if (攻击 == 1)   //如果是怪物攻击
                    {
                        if (怪物暴击 >= 随机玩家暴击)  //怪物暴击
                        {
                            if (随机怪物攻击力 * (怪物暴伤 / 100) - 属性.sc.防御力 >= 0)
                            {
                                属性.sc.当前生命 -= (随机怪物攻击力 * (怪物暴伤 / 100) - 属性.sc.防御力);
                                生成战斗信息.sc.信息 = "\n回合 " + 回合 + "\n" + 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成" + (随机怪物攻击力 * 怪物暴伤 / 100 - 属性.sc.防御力) + "点暴击伤害";
                                成就.sc.当前受 += 随机怪物攻击力 * 怪物暴伤 / 100 - 属性.sc.防御力;
                            }
                            else
                            {
                                生成战斗信息.sc.信息 = "\n回合 " + 回合 + "\n" + 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成 0 点暴击伤害";
                            }
                        }
                        else                  //怪物未暴击
                        {
                            if (随机怪物攻击力 - 属性.sc.防御力 >= 0)
                            {
                                属性.sc.当前生命 -= (随机怪物攻击力 - 属性.sc.防御力);
                                生成战斗信息.sc.信息 = "\n回合 " + 回合 + "\n" + 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成" + (随机怪物攻击力 - 属性.sc.防御力) + "点伤害";
                                成就.sc.当前受 += 随机怪物攻击力 - 属性.sc.防御力;
                            }
                            else
                            {
                                生成战斗信息.sc.信息 = "\n回合 " + 回合 + "\n" + 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成 0 点伤害";
                            }
                        }
                        // In this order the round count rises after the monster's opening hit.
                        回合++;
                        攻击 = 2;  //攻击变为玩家的攻击
                        攻击倒计时 = 1;  //攻击倒计时设置为1秒
                    }
                    else       //如果是玩家攻击
                    {
                        if (属性.sc.暴击几率 >= 随机玩家暴击)  //玩家暴击
                        {
                            if (随机玩家攻击力 * 属性.sc.暴击伤害 / 100 - 怪物防御力 >= 0)
                            {
                                怪物当前生命 -= (随机玩家攻击力 * 属性.sc.暴击伤害 / 100 - 怪物防御力);
                                生成战斗信息.sc.信息 = 属性.sc.显示昵称.text + " 对 " + 显示怪物昵称.text + "造成" + (随机玩家攻击力 * 属性.sc.暴击伤害 / 100 - 怪物防御力) + "点暴击伤害";
                                成就.sc.当前攻 += 随机玩家攻击力 * 属性.sc.暴击伤害 / 100 - 怪物防御力;
                            }
                            else
                            {
                                生成战斗信息.sc.信息 = 属性.sc.显示昵称.text + " 对 " + 显示怪物昵称.text + "造成 0 点暴击伤害";
                            }

                        }
                        else   //玩家未暴击
                        {
                            if (随机玩家攻击力 - 怪物防御力 >= 0)
                            {
                                怪物当前生命 -= (随机玩家攻击力 - 怪物防御力);
                                生成战斗信息.sc.信息 = 属性.sc.显示昵称.text + " 对 " + 显示怪物昵称.text + "造成" + (随机玩家攻击力 - 怪物防御力) + "点伤害";
                                成就.sc.当前攻 += 随机玩家攻击力 - 怪物防御力;
                            }
                            else
                            {
                                生成战斗信息.sc.信息 = 属性.sc.显示昵称.text + " 对 " + 显示怪物昵称.text + "造成 0 点伤害";
                            }
                        }

                        攻击 = 1;  //攻击变为怪物的攻击
                        攻击倒计时 = 1;  //攻击倒计时设置为1秒
                    }
                    怪物文本();
                    玩家文本();
                    特效时间 = 0.1f;
                }
            }


            //单场战斗结束，战斗信息可以输出
            if (特效时间 < 0)   //等于0的时候是死亡的时候，大于0是特效时间
            {
                {

                    // A win pays by monster kind from the table below, adding to 属性.sc and to this
                    // session's jy and jb.
                    if (怪物当前生命 <= 0)   //玩家胜利？
                    {
                        if (怪物 == 1)
                        {
                            属性.sc.当前经验 += 2;   //玩家经验增加
                            属性.sc.金币 += 1;
                            jy += 2;
                            jb++;
                            生成战斗信息.sc.信息 = "\n经验+ 2\n金币+ 1\n";
                        }
                        if (怪物 == 2)
                        {
                            属性.sc.当前经验 += 2;   //玩家经验增加
                            属性.sc.金币 += 1;
                            jy += 2;
                            jb++;

                            生成战斗信息.sc.信息 = "\n经验+ 2\n金币+ 1\n";
                        }
                        if (怪物 == 3)
                        {
                            属性.sc.当前经验 += 3;   //玩家经验增加
                            属性.sc.金币 += 3;
                            jy += 3;
                            jb += 3;

                            生成战斗信息.sc.信息 = "\n经验+ 3\n金币+ 3\n";
                        }
                        if (怪物 == 4)
                        {
                            属性.sc.当前经验 += 3;   //玩家经验增加
                            属性.sc.金币 += 1;
                            jy += 3;
                            jb++;

                            生成战斗信息.sc.信息 = "\n经验+ 3\n金币+ 1\n";
                        }
                        if (怪物 == 5)
                        {
                            属性.sc.当前经验 += 3;   //玩家经验增加
                            属性.sc.金币 += 1;
                            jy += 3;
                            jb++;

                            生成战斗信息.sc.信息 = "\n经验+ 3\n金币+ 1\n";
                        }
                        if (怪物 == 6)
                        {
                            属性.sc.当前经验 += 5;   //玩家经验增加
                            属性.sc.金币 += 3;
                            jy += 5;
                            jb += 3;

                            生成战斗信息.sc.信息 = "\n经验+ 5\n金币+ 3\n";
                        }
                        if (怪物 == 7)
                        {
                            属性.sc.当前经验 += 5;   //玩家经验增加
                            属性.sc.金币 += 5;
                            jy += 5;
                            jb += 5;

                            生成战斗信息.sc.信息 = "\n经验+ 5\n金币+ 5\n";
                        }
                        if (怪物 == 8)
                        {
                            属性.sc.当前经验 += 7;   //玩家经验增加
                            属性.sc.金币 += 8;
                            jy += 7;
                            jb += 8;

                            生成战斗信息.sc.信息 = "\n经验+ 7\n金币+ 8\n";
                        }
                        if (怪物 == 9)
                        {
                            属性.sc.当前经验 += 10;   //玩家经验增加
                            属性.sc.金币 += 6;
                            jy += 10;
                            jb += 6;

                            生成战斗信息.sc.信息 = "\n经验+ 10\n金币+ 6\n";
                        }
                        if (怪物 == 10)
                        {
                            属性.sc.当前经验 += 12;   //玩家经验增加
                            属性.sc.金币 += 15;
                            jy += 12;
                            jb += 15;

                            生成战斗信息.sc.信息 = "\n经验+ 12\n金币+ 15\n";
                        }

                        // The configured delay replaces the 9999999 fight marker, so the next
                        // monster comes when this countdown runs out.
                        遇到怪物时间 = 属性.sc.遇到怪物时间;  //计时器重新设置为遇见怪物时间
                        成就.sc.当前尸山血海++;
                        // 成就 and 属性 are asked to save after every win, and again after every loss.
                        成就.sc.存储();
                        属性.sc.存储();
                        攻击倒计时 = 9999999;  //销毁玩家攻击倒计时
                        怪物 = 99999;  //销毁怪物
                        回合 = 1;  //回合次数重新变为1
                        sl++;

                        玩家文本();

                        // Each finished fight raises the log's 消除 counter, and the log clears
                        // itself once the counter passes ten.
                        生成战斗信息.sc.消除 ++;
                    }
                    // A loss still gives 1 experience; player health stays at or below zero until
                    // the next encounter refills it.
                    if (属性.sc.当前生命 <= 0)   //怪物胜利
                    {
                        属性.sc.当前经验 += 1;   //玩家经验增加
                        jy += 1;
                        生成战斗信息.sc.信息 = "\n胜败乃兵家常事，经验+ 1\n";
                        成就.sc.当前死亡++;

                        遇到怪物时间 = 属性.sc.遇到怪物时间;  //计时器重新设置为遇见怪物时间
                        成就.sc.存储();
                        属性.sc.存储();
                        攻击倒计时 = 9999999;  //销毁玩家攻击倒计时
                        怪物 = 99999;  //销毁怪物
                        回合 = 1;  //回合次数重新变为1
                        sb++;

                        生成战斗信息.sc.消除++;
                        玩家文本();
                    }
                }


            }

        }
    }
    /// <summary>
    /// Refreshes the player panel from 属性.sc and the session tally; it runs at start, on each
    /// encounter, after each hit and after each result.
    /// </summary>
    public void 玩家文本()
    {
        显示攻击力.text = "攻击力:" + 属性.sc.攻击力下限 + "-" + 属性.sc.攻击力上限;
        显示防御力.text = "防御力:" + 属性.sc.防御力;
        显示生命.text = "生命:" + 属性.sc.当前生命 + "/" + 属性.sc.生命;
        显示先手.text = "先手:" + 属性.sc.先手;
        显示暴击几率.text = "暴击:" + 属性.sc.暴击几率 + "%";
        显示暴击伤害.text = "暴伤:" + 属性.sc.暴击伤害 + "%";

        // The float cast avoids integer division: 30 of 50 health fills the bar to 0.6.
        玩家血条.fillAmount = (float)属性.sc.当前生命 / 属性.sc.生命;

        挂机时间.text = "已挂机:" + sj + "分钟";
        胜利.text = "胜利:" + sl;
        失败.text = "失败:" + sb;
        经验.text = "获得经验:" + jy;
        金币.text = "获得金币:" + jb;
    }
    /// <summary>
    /// Refreshes the monster panel; its bar uses 怪物当前生命, which can drop below zero on the killing
    /// hit.
    /// </summary>
    public void 怪物文本()
    {
        显示怪物攻击力.text = "攻击力:" + 怪物攻击力下限 + "-" + 怪物攻击力上限;
        显示怪物防御力.text = "防御力:" + 怪物防御力;
        显示怪物生命.text = "生命:" + 怪物当前生命 + "/" + 怪物生命;
        显示怪物先手.text = "先手:" + 怪物先手;
        显示怪物暴击几率.text = "暴击:" + 怪物暴击 + "%";
        显示怪物暴击伤害.text = "暴伤:" + 怪物暴伤 + "%";
        怪物血条.fillAmount = (float)怪物当前生命 / 怪物生命;
    }
}
