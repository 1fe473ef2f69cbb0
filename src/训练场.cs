/*
 * Runs an automatic training fight from countdowns in Update: a wait timer spawns a random monster
 * scaled by 强度, the player strikes once a second until it dies or, for boss and elite, a challenge
 * timer runs out, and the wait restarts. Player stats come from 属性.sc and battle text goes to
 * 生成战斗信息.sc.信息, so both statics must be set first. 强度 is kept with ES3 and rises by one per boss
 * kill.
 */
using UnityEngine;
using UnityEngine.UI;

public class 训练场 : MonoBehaviour
{
    /// <summary>
    /// Seconds until the next player hit; reset to 1 after each hit.
    /// </summary>
    public float 攻击倒计时;
    float 挑战时间;
    int 回合;
    /// <summary>
    /// Doubles as the phase flag: values of 9999 or more mean a fight is running, lower values
    /// count down to the next spawn.
    /// </summary>
    public float 遇到怪物时间;
    public int 怪物;
    /// <summary>
    /// Starts at 0 and goes negative each frame; each hit sets it to 0.1, so the death and timeout
    /// checks wait that long after a hit.
    /// </summary>
    float 特效时间;
    [Header("玩家属性显示")]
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
    public int 怪物当前生命;
    public int 怪物先手;
    public int 怪物暴击;
    public int 怪物暴伤;
    public int 强度;
    public Image 怪物血条;
    void Start()
    {
        显示昵称.text = 属性.sc.昵称;
        遇到怪物时间 = 属性.sc.遇到怪物时间;
        // Large values keep the hit and timeout checks idle until the first spawn sets real
        // values.
        攻击倒计时 = 99999;
        挑战时间 = 1000000000;
        玩家文本();
        回合 = 1;
        if (ES3.KeyExists("强度"))
        {
            强度 = ES3.Load<int>("强度");
        }
        else
        {
            ES3.Save<int>("强度", 1);
            强度 = ES3.Load<int>("强度");
        }
    }
    void Update()
    {
        遇到怪物时间 = 遇到怪物时间 - Time.deltaTime;
        攻击倒计时 = 攻击倒计时 - Time.deltaTime;
        挑战时间 -= Time.deltaTime;
        特效时间 -= Time.deltaTime;
        // Rolled every frame but used only when a hit lands; the +1 makes the upper bound
        // inclusive, since integer Random.Range excludes its maximum.
        int 玩家攻击 = Random.Range(属性.sc.攻击力下限, 属性.sc.攻击力上限 + 1);
        int 随机暴击 = Random.Range(1, 101);
        if (遇到怪物时间 <= 0)
        {
            // The roll 怪物 is in 1..10. A value of 10 gives a boss (10%), 7-9 gives an elite (30%),
            // and 1-6 gives a scarecrow (60%). The value of 怪物 is kept for the reward and timeout
            // checks later.
            怪物 = Random.Range(1, 11);
            if (怪物 == 10)
            {              
                显示怪物昵称.text = "BOSS H-666";
                // Example with 强度 2: defense 10 and HP 1040.
                怪物防御力 = 5 * 强度;
                怪物生命 = 520 * 强度;
                生成战斗信息.sc.信息 = "\n遇到 BOSS H-666";
                // The boss gets 30 seconds and the elite gets 60. The scarecrow leaves 挑战时间
                // unchanged, and the timeout check below only acts on 怪物==10 or 怪物 in 7..9.
                挑战时间 = 30;
            }
            else if (怪物 >= 7 && 怪物 <= 9)
            {//29%
                显示怪物昵称.text = "精英 机器人";
                怪物防御力 = 2 * 强度;
                怪物生命 = 123 * 强度;
                生成战斗信息.sc.信息 = "\n遇到 精英-机器人";
                挑战时间 = 60;
            }
            else if (怪物 < 7)
            {//60%
                显示怪物昵称.text = "稻草人";
                怪物防御力 = 0;
                怪物生命 = 20 * 强度;
                生成战斗信息.sc.信息 = "\n遇到 稻草人";
            }
            // Monster attack is zero, so the player takes no damage and 当前生命 is only reset to full
            // here.
            怪物攻击力下限 = 0;
            怪物攻击力上限 = 0;
            怪物当前生命 = 怪物生命;
            怪物先手 = 0;
            怪物暴击 = 0;
            怪物暴伤 = 200;
            属性.sc.当前生命 = 属性.sc.生命;
            怪物文本();
            玩家文本();
            攻击倒计时 = 1; 
            // Enters the fight phase; deltaTime shrinks this value but it stays above 9999 for
            // hours.
            遇到怪物时间 = 9999999;
        }
        else if (遇到怪物时间 >= 9999)
        {
            if (攻击倒计时 <= 0)
            {
                // Crits when the 1..100 roll is at most 暴击几率, so 30 crits on 30 of 100 rolls and
                // 100 or more always crits.
                if (属性.sc.暴击几率 >= 随机暴击)
                {
                    // Integer math: attack 15 with 暴击伤害 150 gives 15*150/100 = 22, minus defense
                    // 10 deals 12; a negative result deals nothing.
                    if (玩家攻击 * 属性.sc.暴击伤害 / 100 - 怪物防御力 >= 0)
                    {
                        怪物当前生命 -= (玩家攻击 * 属性.sc.暴击伤害 / 100 - 怪物防御力);
                        生成战斗信息.sc.信息 = "\n回合 " + 回合.ToString() + "\n" + 属性.sc.显示昵称.text + " 对 " + 显示怪物昵称.text + "造成" + (玩家攻击 * 属性.sc.暴击伤害 / 100 - 怪物防御力).ToString() + "点暴击伤害";
                    }
                    else
                    {
                        生成战斗信息.sc.信息 = "\n回合 " + 回合.ToString() + "\n" + 属性.sc.显示昵称.text + " 对 " + 显示怪物昵称.text + "造成 0 点暴击伤害";
                    }
                }
                else
                {
                    if (玩家攻击 - 怪物防御力 >= 0)
                    {
                        怪物当前生命 -= (玩家攻击 - 怪物防御力);
                        生成战斗信息.sc.信息 = "\n回合 " + 回合.ToString() + "\n" + 属性.sc.显示昵称.text + " 对 " + 显示怪物昵称.text + "造成" + (玩家攻击 - 怪物防御力).ToString() + "点伤害";
                    }
                    else
                    {
                        生成战斗信息.sc.信息 = "\n回合 " + 回合.ToString() + "\n" + 属性.sc.显示昵称.text + " 对 " + 显示怪物昵称.text + "造成 0 点伤害";
                    }
                }
                回合++;
                攻击倒计时 = 1;
                特效时间 = 0.1f;
                怪物文本();
                玩家文本();
            }
            if (特效时间 < 0)
            {
                // The kill resets 遇到怪物时间 below, which leaves the fight branch next frame if
                // 属性.sc.遇到怪物时间 is under 9999, so the reward is granted once.
                if (怪物当前生命 <= 0)
                {
                    if (怪物 == 10)
                    {
                        // Uses 强度 before it rises, e.g. 强度 3 gives 150, then 强度 becomes 4 and is
                        // saved, scaling every later spawn.
                        属性.sc.当前经验 += 50 * 强度;
                        生成战斗信息.sc.信息 = "\n经验+ " + (50 * 强度).ToString() + " \n全体怪物加强\n全体怪物加强\n全体怪物加强\n全体怪物加强\n全体怪物加强\n全体怪物加强\n";
                        强度 += 1;
                        ES3.Save<int>("强度", 强度);
                    }
                    else if (怪物 >= 7 && 怪物 <= 9)
                    {
                        属性.sc.当前经验 += 2 * 强度;
                        生成战斗信息.sc.信息 = "\n经验+ " + (2 * 强度).ToString() + " \n";
                    }
                    else if (怪物 < 7)
                    {
                        属性.sc.当前经验 += 1 * 强度;
                        生成战斗信息.sc.信息 = "\n经验+ " + (1 * 强度).ToString() + " \n";
                    }
                    if (怪物当前生命 <= 0)
                    {
                        遇到怪物时间 = 属性.sc.遇到怪物时间;
                        属性.sc.存储();
                        回合 = 1;
                        生成战斗信息.sc.消除++;
                    }
                }
                // Failure gives no experience and leaves 强度 and 消除 unchanged.
                if (挑战时间 < 0)
                {
                    if (怪物 == 10)
                    {
                        生成战斗信息.sc.信息 = "\n失败\n";
                        遇到怪物时间 = 属性.sc.遇到怪物时间;
                        属性.sc.存储();
                        回合 = 1;
                    }
                    else if (怪物 >= 7 && 怪物 <= 9)
                    {
                        生成战斗信息.sc.信息 = "\n失败\n";
                        遇到怪物时间 = 属性.sc.遇到怪物时间;
                        属性.sc.存储();
                        回合 = 1;
                    }
                }
            }
        }
    }
    public void 玩家文本()
    {
        显示攻击力.text = "攻击力:" + 属性.sc.攻击力下限.ToString() + "-" + 属性.sc.攻击力上限.ToString();
        显示防御力.text = "防御力:" + 属性.sc.防御力.ToString();
        显示生命.text = "生命:" + 属性.sc.当前生命.ToString() + "/" + 属性.sc.生命.ToString();
        显示先手.text = "先手:" + 属性.sc.先手.ToString();
        显示暴击几率.text = "暴击:" + 属性.sc.暴击几率.ToString() + "%";
        显示暴击伤害.text = "暴伤:" + 属性.sc.暴击伤害.ToString() + "%";
        // The float cast avoids integer division, e.g. 50/100 gives 0.5 instead of 0.
        玩家血条.fillAmount = 属性.sc.当前生命 / (float)属性.sc.生命;
    }
    public void 怪物文本()
    {
        显示怪物攻击力.text = "攻击力:" + 怪物攻击力下限.ToString() + "-" + 怪物攻击力上限.ToString();
        显示怪物防御力.text = "防御力:" + 怪物防御力.ToString();
        // Damage is not capped at the remaining HP, so the monster's current HP can show below
        // zero.
        显示怪物生命.text = "生命:" + 怪物当前生命.ToString() + "/" + 怪物生命.ToString();
        显示怪物先手.text = "先手:" + 怪物先手.ToString();
        显示怪物暴击几率.text = "暴击:" + 怪物暴击.ToString() + "%";
        显示怪物暴击伤害.text = "暴伤:" + 怪物暴伤.ToString() + "%";
        怪物血条.fillAmount = 怪物当前生命 / (float)怪物生命;
    }
}
