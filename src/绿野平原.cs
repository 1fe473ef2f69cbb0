/*
 * Runs an idle battle loop: a countdown picks one of twenty monster entries at random, the player
 * and that monster trade blows one second apart, and the fight ends once either side's life is
 * zero or below. Update does all the work. It reads 遇到怪物时间 both as the wait before an encounter
 * and, when set huge, as the marker that a fight is on. Player stats, life, experience and gold
 * sit on 属性.sc; log lines go to 生成战斗信息.sc.信息 and tallies go to 成就.sc. 玩家文本 and 怪物文本 push the
 * current numbers into the texts and bars after each change.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps the fight state in plain fields. 遇到怪物时间 and 攻击倒计时 are timers that also act as mode
/// markers, 攻击 says which slot of a round comes next, and 怪物 selects a row of the stat and reward
/// tables inside Update.
/// </summary>
public class 绿野平原 : MonoBehaviour
{
    /// <summary>
    /// Seconds until the next blow; it is only checked inside the combat branch. Each blow sets it
    /// back to exactly 1, so any time a frame overshoots past zero is not carried into the next
    /// wait.
    /// </summary>
    public float 攻击倒计时;
    /// <summary>
    /// Which slot of the current round strikes next, 1 or 2. Who that is depends on the 先手
    /// comparison: 1 means the player when the player is at least as fast, and the monster
    /// otherwise.
    /// </summary>
    public int 攻击;
    /// <summary>
    /// Round number for the log header. It starts at 1 and rises after each slot-1 blow, so one
    /// round is a pair of blows. It goes back to 1 when a fight ends.
    /// </summary>
    int 回合;
    /// <summary>
    /// Three ranges matter. At or below 0 an encounter starts, and from 9999 up a fight is running.
    /// In between, neither branch of Update runs, so the script only counts down. Start overwrites
    /// any value set in the Inspector with the one from 属性.sc.
    /// </summary>
    public float 遇到怪物时间;
    /// <summary>
    /// Monster index from 1 to 20, used by both the encounter table and the reward table. After a
    /// fight it is set to 99999, which matches no branch in either table.
    /// </summary>
    public int 怪物;
    /// <summary>
    /// Delay between a blow and the death checks; each blow sets it to 0.1 seconds.
    /// </summary>
    float 特效时间;
    /// <summary>
    /// Seconds of play not yet counted as a whole minute in sj.
    /// </summary>
    float 挂机秒数;
    /// <summary>
    /// Session counters shown by 玩家文本: sj is minutes, sl wins, sb losses, jy experience and jb gold
    /// gained here. Start zeroes them, and they are kept apart from the totals on 属性.sc.
    /// </summary>
    public Text 挂机时间; public int sj;
    public Text 胜利; public int sl;
    public Text 失败; public int sb;
    /// <summary>
    /// jy includes the 1 experience given on a loss, while jb only grows on wins.
    /// </summary>
    public Text 经验; public int jy;
    public Text 金币; public int jb;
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
    /// <summary>
    /// Compared with the player's 先手 before every blow; the player goes first when theirs is equal
    /// or larger.
    /// </summary>
    public int 怪物先手;
    /// <summary>
    /// Crit chance in percent, matched against a roll from 1 to 100.
    /// </summary>
    public int 怪物暴击;
    public int 怪物暴伤;
    public Image 怪物血条;
    // Start is called before the first frame update
    void Start()
    {
        // Reads 属性.sc directly, so that object must already be set up when this Start runs.
        显示昵称.text = 属性.sc.昵称;
        // The first encounter waits the same configured number of seconds that each later one
        // waits after a fight.
        遇到怪物时间 = 属性.sc.遇到怪物时间;
        // Parks the blow countdown far away; the first encounter sets it to 1.
        攻击倒计时 = 99999f;
        // Fills the player texts once. The monster texts are not touched until the first encounter
        // calls 怪物文本.
        玩家文本();
        回合 = 1;
        sj = 0;
        sl = 0;
        sb = 0;
        jy = 0;
        jb = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Both timers fall every frame, including during a fight, when 遇到怪物时间 sits at the huge
        // marker value.
        遇到怪物时间 -= Time.deltaTime;
        攻击倒计时 -= Time.deltaTime;
        // 特效时间 keeps falling between blows, so once it passes zero the death checks run every frame
        // until the next blow resets it.
        特效时间 -= Time.deltaTime;
        挂机秒数 += Time.deltaTime;
        // Counts whole minutes in sj. The accumulator resets to 0 instead of subtracting 60, so a
        // frame that ends at 60.03 seconds starts the next minute from 0 and the extra 0.03 is not
        // carried.
        if(挂机秒数 >= 60)
        {
            sj += 1;
            挂机秒数 = 0;
        }
        // Random.Range with int arguments excludes its maximum, hence the +1. Example: 攻击力下限 10
        // and 攻击力上限 20 give any whole number from 10 to 20. These rolls are redrawn every frame,
        // and a blow uses the values from the frame it lands in.
        int 随机玩家攻击力 = Random.Range(属性.sc.攻击力下限, 属性.sc.攻击力上限 + 1);
        // Same inclusive roll for the monster, using whatever entry was loaded last.
        int 随机怪物攻击力 = Random.Range(怪物攻击力下限, 怪物攻击力上限 + 1);
        // Crit roll from 1 to 100. A chance of 5 crits when 随机玩家暴击 is 1 to 5, which is 5 in 100. Only
        // one side strikes per frame, so sharing 随机玩家暴击 ties nothing together.
        int 随机玩家暴击 = Random.Range(1, 101);
        // Encounter start: the wait has run out, so a monster entry is loaded, both fighters are
        // reset and the combat marker is set.
        if (遇到怪物时间 <= 0)
        {
            // Random.Range(1, 21) with ints yields 1 to 20, so each entry has a 1 in 20 chance.
            怪物 = Random.Range(1, 21);
            if (怪物 == 1)
            {
                显示怪物昵称.text = ("小绵羊");
                怪物攻击力下限 = 1;
                怪物攻击力上限 = 20;
                怪物防御力 = 0 + 3;
                // Sets maximum and current life together, so each fight starts the monster at full
                // life.
                怪物当前生命 = 怪物生命 = 150;
                怪物先手 = 2;
                怪物暴击 = 3;
                // Every entry uses 200. Crit damage is applied as 随机怪物攻击力 * (怪物暴伤 / 100) with integer
                // division, while the log text computes 随机怪物攻击力 * 怪物暴伤 / 100. Because 200 is a multiple
                // of 100 the two agree: 随机怪物攻击力 = 12 gives 24 either way.
                怪物暴伤 = 200;
                生成战斗信息.sc.信息 = "\n" + ("遇到怪物 小绵羊");
            }
            else if (怪物 == 2)
            {
                显示怪物昵称.text = ("黄金-小绵羊");
                怪物攻击力下限 = 5;
                怪物攻击力上限 = 25;
                怪物防御力 = 0 + 5;
                怪物当前生命 = 怪物生命 = 249;
                怪物先手 = 3;
                怪物暴击 = 5;
                怪物暴伤 = 200;
                生成战斗信息.sc.信息 = "\n" + ("遇到怪物 黄金-小绵羊\n");
            }
            else if (怪物 == 3)
            {
                显示怪物昵称.text = ("长颈鹿");
                怪物攻击力下限 = 10;
                怪物攻击力上限 = 30;
                怪物防御力 = 0 + 4;
                怪物当前生命 = 怪物生命 = 200;
                怪物先手 = 2;
                怪物暴击 = 5;
                怪物暴伤 = 200;
                生成战斗信息.sc.信息 = "\n" + ("遇到怪物 长颈鹿");
            }
            else if (怪物 == 4)
            {
                显示怪物昵称.text = ("变异长颈鹿");
                怪物攻击力下限 = 11;
                怪物攻击力上限 = 35;
                怪物防御力 = 0 + 5;
                怪物当前生命 = 怪物生命 = 251;
                怪物先手 = 10;
                怪物暴击 = 6;
                怪物暴伤 = 200;
                生成战斗信息.sc.信息 = "\n" + ("遇到怪物 变异长颈鹿");
            }
            else if (怪物 == 5)
            {
                显示怪物昵称.text = ("大水牛");
                怪物攻击力下限 = 5;
                怪物攻击力上限 = 20;
                怪物防御力 = 0 + 5;
                怪物当前生命 = 怪物生命 = 400;
                怪物先手 = 10;
                怪物暴击 = 5;
                怪物暴伤 = 200;
                生成战斗信息.sc.信息 = "\n" + ("遇到怪物 大水牛");
            }
            else if (怪物 == 6)
            {
                显示怪物昵称.text = ("超大水牛");
                怪物攻击力下限 = 7;
                怪物攻击力上限 = 22;
                怪物防御力 = 0 + 8;
                怪物当前生命 = 怪物生命 = 800;
                怪物先手 = 10;
                怪物暴击 = 2;
                怪物暴伤 = 200;
                生成战斗信息.sc.信息 = "\n" + ("遇到怪物 超大水牛");
            }
            else if (怪物 == 7)
            {
                // Entry 7 is the one whose blows land four times per turn in the monster code
                // below.
                显示怪物昵称.text = ("一群鬣狗");
                怪物攻击力下限 = 10;
                怪物攻击力上限 = 30;
                怪物防御力 = 0 + 3;
                怪物当前生命 = 怪物生命 = 300;
                怪物先手 = 10;
                怪物暴击 = 5;
                怪物暴伤 = 200;
                生成战斗信息.sc.信息 = "\n" + ("遇到怪物 一群鬣狗");
            }
            else if (怪物 == 8)
            {
                显示怪物昵称.text = ("平头哥");
                怪物攻击力下限 = 10;
                怪物攻击力上限 = 35;
                怪物防御力 = 0 + 4;
                怪物当前生命 = 怪物生命 = 500;
                怪物先手 = 2;
                怪物暴击 = 3;
                怪物暴伤 = 200;
                生成战斗信息.sc.信息 = "\n" + ("遇到怪物 平头哥");
            }
            else if (怪物 == 9)
            {
                显示怪物昵称.text = ("老鹰");
                怪物攻击力下限 = 10;
                怪物攻击力上限 = 30;
                怪物防御力 = 0 + 2;
                怪物当前生命 = 怪物生命 = 200;
                怪物先手 = 8;
                怪物暴击 = 5;
                怪物暴伤 = 200;
                生成战斗信息.sc.信息 = "\n" + ("遇到怪物 老鹰");
            }
            else if (怪物 == 10)
            {
                显示怪物昵称.text = ("狮子");
                怪物攻击力下限 = 10;
                怪物攻击力上限 = 50;
                怪物防御力 = 0 + 5;
                怪物当前生命 = 怪物生命 = 666;
                怪物先手 = 10;
                怪物暴击 = 5;
                怪物暴伤 = 200;
                生成战斗信息.sc.信息 = "\n" + ("遇到怪物 狮子");
            }
            else if (怪物 == 11)
            {
                // Entry 11 reuses the name of entry 10, but it has attack 1 to 123 and 1000 life,
                // and it gives the largest experience reward below.
                显示怪物昵称.text = ("狮子");
                怪物攻击力下限 = 1;
                怪物攻击力上限 = 123;
                怪物防御力 = 0 + 5;
                怪物当前生命 = 怪物生命 = 1000;
                怪物先手 = 10;
                怪物暴击 = 5;
                怪物暴伤 = 200;
                生成战斗信息.sc.信息 = "\n" + ("遇到怪物 狮子");
            }
            else if (怪物 == 12)
            {
                显示怪物昵称.text = ("野山羊");
                怪物攻击力下限 = 10;
                怪物攻击力上限 = 29;
                怪物防御力 = 0 + 5;
                怪物当前生命 = 怪物生命 = 150;
                怪物先手 = 6;
                怪物暴击 = 5;
                怪物暴伤 = 200;
                生成战斗信息.sc.信息 = "\n" + ("遇到怪物 野山羊");
            }
            else if (怪物 == 13)
            {
                显示怪物昵称.text = ("大角羊");
                怪物攻击力下限 = 10;
                怪物攻击力上限 = 30;
                怪物防御力 = 0 + 6;
                怪物当前生命 = 怪物生命 = 170;
                怪物先手 = 6;
                怪物暴击 = 5;
                怪物暴伤 = 200;
                生成战斗信息.sc.信息 = "\n" + ("遇到怪物 大角羊");
            }
            else if (怪物 == 14)
            {
                显示怪物昵称.text = ("马鹿");
                怪物攻击力下限 = 9;
                怪物攻击力上限 = 25;
                怪物防御力 = 0 + 5;
                怪物当前生命 = 怪物生命 = 190;
                怪物先手 = 4;
                怪物暴击 = 5;
                怪物暴伤 = 200;
                生成战斗信息.sc.信息 = "\n" + ("遇到怪物 马鹿");
            }
            else if (怪物 == 15)
            {
                显示怪物昵称.text = ("白尾鹿");
                怪物攻击力下限 = 10;
                怪物攻击力上限 = 26;
                怪物防御力 = 0 + 5;
                怪物当前生命 = 怪物生命 = 210;
                怪物先手 = 4;
                怪物暴击 = 5;
                怪物暴伤 = 200;
                生成战斗信息.sc.信息 = "\n" + ("遇到怪物 白尾鹿");
            }
            else if (怪物 == 16)
            {
                显示怪物昵称.text = ("獾");
                怪物攻击力下限 = 10;
                怪物攻击力上限 = 26;
                怪物防御力 = 0 + 5;
                怪物当前生命 = 怪物生命 = 220;
                怪物先手 = 5;
                怪物暴击 = 5;
                怪物暴伤 = 200;
                生成战斗信息.sc.信息 = "\n" + ("遇到怪物 獾");
            }
            else if (怪物 == 17)
            {
                显示怪物昵称.text = ("地松鼠");
                怪物攻击力下限 = 10;
                怪物攻击力上限 = 20;
                怪物防御力 = 0 + 5;
                怪物当前生命 = 怪物生命 = 220;
                怪物先手 = 5;
                怪物暴击 = 5;
                怪物暴伤 = 200;
                生成战斗信息.sc.信息 = "\n" + ("遇到怪物 地松鼠");
            }
            else if (怪物 == 18)
            {
                显示怪物昵称.text = ("黄鼠狼");
                怪物攻击力下限 = 10;
                怪物攻击力上限 = 20;
                怪物防御力 = 0 + 5;
                怪物当前生命 = 怪物生命 = 220;
                怪物先手 = 5;
                怪物暴击 = 5;
                怪物暴伤 = 200;
                生成战斗信息.sc.信息 = "\n" + ("遇到怪物 黄鼠狼");
            }
            else if (怪物 == 19)
            {
                显示怪物昵称.text = ("凶鹰");
                怪物攻击力下限 = 10;
                怪物攻击力上限 = 30;
                怪物防御力 = 0 + 3;
                怪物当前生命 = 怪物生命 = 220;
                怪物先手 = 8;
                怪物暴击 = 5;
                怪物暴伤 = 200;
                生成战斗信息.sc.信息 = "\n" + ("遇到怪物 凶鹰");
            }
            else if (怪物 == 20)
            {
                显示怪物昵称.text = ("粽熊");
                怪物攻击力下限 = 10;
                怪物攻击力上限 = 50;
                怪物防御力 = 0 + 8;
                怪物当前生命 = 怪物生命 = 500;
                怪物先手 = 4;
                // Entry 20 has the highest monster crit chance in the table, 8 in 100.
                怪物暴击 = 8;
                怪物暴伤 = 200;
                生成战斗信息.sc.信息 = "\n" + ("遇到怪物 粽熊");
            }
            // Each fight starts the player at full life. This is the only line here that restores
            // 当前生命, so after a loss the player keeps a life of zero or below until the next
            // encounter.
            属性.sc.当前生命 = 属性.sc.生命;
            // The first blow lands one second after the encounter.
            攻击倒计时 = 1;
            // Each fight opens on slot 1, so the faster side strikes first.
            攻击 = 1;
            // Combat marker. 9999999 lies between 2^23 and 2^24, where a float's step is 1.
            // Subtracting a frame's deltaTime of under half a second therefore leaves it
            // unchanged, and it stays above 9999 for the whole fight.
            遇到怪物时间 = 9999999;
            // Both displays refresh, so the new monster's stats and the restored player life
            // appear together.
            怪物文本();
            玩家文本();
        }
        else if(遇到怪物时间 >= 9999)
        {
            // Reached only while the combat marker is set. The blow code runs when the one-second
            // countdown is spent, and the death checks further down run separately from it.
            if (攻击倒计时 <= 0)
            {
                // Turn order is read again on every blow, not fixed at the encounter, and ties go
                // to the player. Example: a player 先手 of 5 against 平头哥's 2 puts the player in slot
                // 1; against 大水牛's 10 the monster takes it.
                if (属性.sc.先手 >= 怪物先手)
                {
                    if (攻击 == 1)
                    {
                        // The player crits when 暴击几率 is at least the roll. A 暴击几率 of 30 crits on
                        // rolls 1 to 30, which is 30 in 100.
                        if (属性.sc.暴击几率 >= 随机玩家暴击)
                        {
                            // When defence is larger than the hit, nothing changes and 0 is
                            // logged, so defence never heals. Example: 随机玩家攻击力 = 10, 暴击伤害 200 and
                            // defence 3 deal 17.
                            if (随机玩家攻击力 * (属性.sc.暴击伤害 / 100) - 怪物防御力 >= 0)
                            {
                                怪物当前生命 -= 随机玩家攻击力 * (属性.sc.暴击伤害 / 100) - 怪物防御力;
                                // The round header is added only to the slot-1 message, so each
                                // round's two log lines read as one block.
                                生成战斗信息.sc.信息 = "\n回合 " + 回合.ToString() + "\n" + 属性.sc.显示昵称.text + " 对 " + 显示怪物昵称.text + "造成" + (随机玩家攻击力 * 属性.sc.暴击伤害 / 100 - 怪物防御力).ToString() + "点暴击伤害";
                                // 当前攻 gets the same amount that the log line shows; a 0-damage hit
                                // adds nothing.
                                成就.sc.当前攻 += 随机玩家攻击力 * 属性.sc.暴击伤害 / 100 - 怪物防御力;
                            }
                            else
                            {
                                生成战斗信息.sc.信息 = "\n" + "回合 " + 回合.ToString() + "\n" + 属性.sc.显示昵称.text + " 对 " + 显示怪物昵称.text + "造成 0 " + ("点暴击伤害");
                            }
                            
                        }else
                        if (随机玩家攻击力 - 怪物防御力 >= 0)
                        {
                            // Normal hit: attack minus defence. Example: a roll of 12 against
                            // defence 5 removes 7, while a roll of 4 against defence 5 goes to the
                            // else branch and logs 0.
                            怪物当前生命 -= 随机玩家攻击力 - 怪物防御力;
                            生成战斗信息.sc.信息 = "\n回合 " + 回合.ToString() + "\n" + 属性.sc.显示昵称.text + " 对 " + 显示怪物昵称.text + "造成" + (随机玩家攻击力 - 怪物防御力).ToString() + "点伤害";
                            成就.sc.当前攻 += 随机玩家攻击力 - 怪物防御力;
                        }
                        else
                        {
                            生成战斗信息.sc.信息 = "\n" + "回合 " + 回合.ToString() + "\n" + 属性.sc.显示昵称.text + " 对 " + 显示怪物昵称.text + "造成 0 " + ("点伤害");
                        }
                        // Slot 1 is done: the round advances and slot 2 goes to the monster one
                        // second later.
                        回合 += 1;
                        攻击 = 2;
                        攻击倒计时 = 1;
                    }
                    else if (攻击 == 2)
                    {
                        if (怪物暴击 >= 随机玩家暴击)
                        {
                            // Monster crit example: a roll of 15 with 暴伤 200 against player
                            // defence 6 removes 15 × 2 − 6 = 24 life.
                            if (随机怪物攻击力 * (怪物暴伤 / 100) - 属性.sc.防御力 >= 0)
                            {
                                属性.sc.当前生命 -= 随机怪物攻击力 * (怪物暴伤 / 100) - 属性.sc.防御力;
                                生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成" + (随机怪物攻击力 * 怪物暴伤 / 100 - 属性.sc.防御力).ToString() + "点暴击伤害";
                                // 当前受 sums the damage taken, using the same expression as the log
                                // line.
                                成就.sc.当前受 += 随机怪物攻击力 * 怪物暴伤 / 100 - 属性.sc.防御力;
                            }
                            else
                            {
                                生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成 0 " + ("点暴击伤害");
                            }
                            // Pack: three more hits with the same roll 随机怪物攻击力 and the same crit
                            // result, each against full defence. Example: 随机怪物攻击力 = 20 and defence 5
                            // give 15 × 4 = 60 per turn.
                            if (怪物 == 7)
                            {
                                if (随机怪物攻击力 * (怪物暴伤 / 100) - 属性.sc.防御力 >= 0)
                                {
                                    属性.sc.当前生命 -= 随机怪物攻击力 * (怪物暴伤 / 100) - 属性.sc.防御力;
                                    生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成" + (随机怪物攻击力 * 怪物暴伤 / 100 - 属性.sc.防御力).ToString() + "点暴击伤害";
                                    成就.sc.当前受 += 随机怪物攻击力 * 怪物暴伤 / 100 - 属性.sc.防御力;
                                }
                                else
                                {
                                    生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成 0 " + ("点暴击伤害");
                                }
                                if (随机怪物攻击力 * (怪物暴伤 / 100) - 属性.sc.防御力 >= 0)
                                {
                                    属性.sc.当前生命 -= 随机怪物攻击力 * (怪物暴伤 / 100) - 属性.sc.防御力;
                                    生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成" + (随机怪物攻击力 * 怪物暴伤 / 100 - 属性.sc.防御力).ToString() + "点暴击伤害";
                                    成就.sc.当前受 += 随机怪物攻击力 * 怪物暴伤 / 100 - 属性.sc.防御力;
                                }
                                else
                                {
                                    生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成 0 " + ("点暴击伤害");
                                }
                                if (随机怪物攻击力 * (怪物暴伤 / 100) - 属性.sc.防御力 >= 0)
                                {
                                    属性.sc.当前生命 -= 随机怪物攻击力 * (怪物暴伤 / 100) - 属性.sc.防御力;
                                    生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成" + (随机怪物攻击力 * 怪物暴伤 / 100 - 属性.sc.防御力).ToString() + "点暴击伤害";
                                    成就.sc.当前受 += 随机怪物攻击力 * 怪物暴伤 / 100 - 属性.sc.防御力;
                                }
                                else
                                {
                                    生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成 0 " + ("点暴击伤害");
                                }
                            }
                        }
                        else
                        {
                            // Normal monster hit: a roll of 9 against defence 6 removes 3. A roll
                            // equal to the defence still takes this branch and removes 0.
                            if (随机怪物攻击力 - 属性.sc.防御力 >= 0)
                            {
                                属性.sc.当前生命 -= 随机怪物攻击力 - 属性.sc.防御力;
                                生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成" + (随机怪物攻击力 - 属性.sc.防御力).ToString() + "点伤害";
                                成就.sc.当前受 += 随机怪物攻击力 - 属性.sc.防御力;
                            }
                            else
                            {
                                生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成 0 " + ("点伤害");
                            }
                            // Pack, non-crit case. All four hits use the same 随机怪物攻击力.
                            if (怪物 == 7)
                            {
                                if (随机怪物攻击力 - 属性.sc.防御力 >= 0)
                                {
                                    属性.sc.当前生命 -= 随机怪物攻击力 - 属性.sc.防御力;
                                    生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成" + (随机怪物攻击力 - 属性.sc.防御力).ToString() + "点伤害";
                                    成就.sc.当前受 += 随机怪物攻击力 - 属性.sc.防御力;
                                }
                                else
                                {
                                    生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成 0 " + ("点伤害");
                                }
                                if (随机怪物攻击力 - 属性.sc.防御力 >= 0)
                                {
                                    属性.sc.当前生命 -= 随机怪物攻击力 - 属性.sc.防御力;
                                    生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成" + (随机怪物攻击力 - 属性.sc.防御力).ToString() + "点伤害";
                                    成就.sc.当前受 += 随机怪物攻击力 - 属性.sc.防御力;
                                }
                                else
                                {
                                    生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成 0 " + ("点伤害");
                                }
                                if (随机怪物攻击力 - 属性.sc.防御力 >= 0)
                                {
                                    属性.sc.当前生命 -= 随机怪物攻击力 - 属性.sc.防御力;
                                    生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成" + (随机怪物攻击力 - 属性.sc.防御力).ToString() + "点伤害";
                                    成就.sc.当前受 += 随机怪物攻击力 - 属性.sc.防御力;
                                }
                                else
                                {
                                    生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成 0 " + ("点伤害");
                                }
                            }
                        }
                        // Slot 2 closes the round without touching 回合, which only advances on slot
                        // 1.
                        攻击 = 1;
                        攻击倒计时 = 1;
                    }
                    // Displays refresh after every blow, then the 0.1-second delay starts before
                    // the death checks may fire.
                    怪物文本();
                    玩家文本();
                    特效时间 = 0.1f;
                }
                else
                {
                    // The monster is faster here, so the two slots run with the roles swapped. The
                    // monster opens each round, and its slot-1 message carries the round header.
                    if (攻击 == 1)
                    {
                        if (怪物暴击 >= 随机玩家暴击)
                        {
                            if (随机怪物攻击力 * (怪物暴伤 / 100) - 属性.sc.防御力 >= 0)
                            {
                                属性.sc.当前生命 -= 随机怪物攻击力 * (怪物暴伤 / 100) - 属性.sc.防御力;
                                生成战斗信息.sc.信息 = "\n回合 " + 回合.ToString() + "\n" + 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成" + (随机怪物攻击力 * 怪物暴伤 / 100 - 属性.sc.防御力).ToString() + "点暴击伤害";
                                成就.sc.当前受 += 随机怪物攻击力 * 怪物暴伤 / 100 - 属性.sc.防御力;
                            }
                            else
                            {
                                生成战斗信息.sc.信息 = "\n" + "回合 " + 回合.ToString() + "\n" + 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成 0 " + ("点暴击伤害");
                            }
                            // Pack hits work as in the player-first branch: three more blows using
                            // this turn's roll and crit result.
                            if (怪物 == 7)
                            {
                                if (随机怪物攻击力 * (怪物暴伤 / 100) - 属性.sc.防御力 >= 0)
                                {
                                    属性.sc.当前生命 -= 随机怪物攻击力 * (怪物暴伤 / 100) - 属性.sc.防御力;
                                    生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成" + (随机怪物攻击力 * 怪物暴伤 / 100 - 属性.sc.防御力).ToString() + "点暴击伤害";
                                    成就.sc.当前受 += 随机怪物攻击力 * 怪物暴伤 / 100 - 属性.sc.防御力;
                                }
                                else
                                {
                                    生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成 0 " + ("点暴击伤害");
                                }
                                if (随机怪物攻击力 * (怪物暴伤 / 100) - 属性.sc.防御力 >= 0)
                                {
                                    属性.sc.当前生命 -= 随机怪物攻击力 * (怪物暴伤 / 100) - 属性.sc.防御力;
                                    生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成" + (随机怪物攻击力 * 怪物暴伤 / 100 - 属性.sc.防御力).ToString() + "点暴击伤害";
                                    成就.sc.当前受 += 随机怪物攻击力 * 怪物暴伤 / 100 - 属性.sc.防御力;
                                }
                                else
                                {
                                    生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成 0 " + ("点暴击伤害");
                                }
                                if (随机怪物攻击力 * (怪物暴伤 / 100) - 属性.sc.防御力 >= 0)
                                {
                                    属性.sc.当前生命 -= 随机怪物攻击力 * (怪物暴伤 / 100) - 属性.sc.防御力;
                                    生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成" + (随机怪物攻击力 * 怪物暴伤 / 100 - 属性.sc.防御力).ToString() + "点暴击伤害";
                                    成就.sc.当前受 += 随机怪物攻击力 * 怪物暴伤 / 100 - 属性.sc.防御力;
                                }
                                else
                                {
                                    生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成 0 " + ("点暴击伤害");

                                }
                            }
                        }
                        else
                        {
                            if (随机怪物攻击力 - 属性.sc.防御力 >= 0)
                            {
                                属性.sc.当前生命 -= 随机怪物攻击力 - 属性.sc.防御力;
                                生成战斗信息.sc.信息 = "\n回合 " + 回合.ToString() + "\n" + 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成" + (随机怪物攻击力 - 属性.sc.防御力).ToString() + "点伤害";
                                成就.sc.当前受 += 随机怪物攻击力 - 属性.sc.防御力;
                            }
                            else
                            {
                                生成战斗信息.sc.信息 = "\n" + "回合 " + 回合.ToString() + "\n" + 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成 0 " + ("点伤害");
                            }
                            // Non-crit pack hits, again three extra blows with the same roll
                            // against full defence.
                            if (怪物 == 7)
                            {
                                if (随机怪物攻击力 - 属性.sc.防御力 >= 0)
                                {
                                    属性.sc.当前生命 -= 随机怪物攻击力 - 属性.sc.防御力;
                                    生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成" + (随机怪物攻击力 - 属性.sc.防御力).ToString() + "点伤害";
                                    成就.sc.当前受 += 随机怪物攻击力 - 属性.sc.防御力;
                                }
                                else
                                {
                                    生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成 0 " + ("点伤害");
                                }
                                if (随机怪物攻击力 - 属性.sc.防御力 >= 0)
                                {
                                    属性.sc.当前生命 -= 随机怪物攻击力 - 属性.sc.防御力;
                                    生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成" + (随机怪物攻击力 - 属性.sc.防御力).ToString() + "点伤害";
                                    成就.sc.当前受 += 随机怪物攻击力 - 属性.sc.防御力;
                                }
                                else
                                {
                                    生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成 0 " + ("点伤害");
                                }
                                if (随机怪物攻击力 - 属性.sc.防御力 >= 0)
                                {
                                    属性.sc.当前生命 -= 随机怪物攻击力 - 属性.sc.防御力;
                                    生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成" + (随机怪物攻击力 - 属性.sc.防御力).ToString() + "点伤害";
                                    成就.sc.当前受 += 随机怪物攻击力 - 属性.sc.防御力;
                                }
                                else
                                {
                                    生成战斗信息.sc.信息 = 显示怪物昵称.text + " 对 " + 属性.sc.显示昵称.text + "造成 0 " + ("点伤害");
                                }
                            }
                        }
                        // The round advances after the monster's opening blow.
                        回合 += 1;
                        攻击 = 2;
                        攻击倒计时 = 1;
                    }
                    else if (攻击 == 2)
                    {
                        // The player answers in slot 2, with the same crit and defence rules as in
                        // slot 1 but no round header.
                        if (属性.sc.暴击几率 >= 随机玩家暴击)
                        {
                            if (随机玩家攻击力 * (属性.sc.暴击伤害 / 100) - 怪物防御力 >= 0)
                            {
                                怪物当前生命 -= 随机玩家攻击力 * (属性.sc.暴击伤害 / 100) - 怪物防御力;
                                生成战斗信息.sc.信息 = 属性.sc.显示昵称.text + " 对 " + 显示怪物昵称.text + "造成" + (随机玩家攻击力 * 属性.sc.暴击伤害 / 100 - 怪物防御力).ToString() + "点暴击伤害";
                                成就.sc.当前攻 += 随机玩家攻击力 * 属性.sc.暴击伤害 / 100 - 怪物防御力;
                            }
                            else
                            {
                                生成战斗信息.sc.信息 = 属性.sc.显示昵称.text + " 对 " + 显示怪物昵称.text + "造成 0 " + ("点暴击伤害");
                            }

                        }
                        else
                        if (随机玩家攻击力 - 怪物防御力 >= 0)
                        {
                            怪物当前生命 -= 随机玩家攻击力 - 怪物防御力;
                            生成战斗信息.sc.信息 = 属性.sc.显示昵称.text + " 对 " + 显示怪物昵称.text + "造成" + (随机玩家攻击力 - 怪物防御力).ToString() + "点伤害";
                            成就.sc.当前攻 += 随机玩家攻击力 - 怪物防御力;
                        }
                        else
                        {
                            生成战斗信息.sc.信息 = 属性.sc.显示昵称.text + " 对 " + 显示怪物昵称.text + "造成 0 " + ("点伤害");
                        }
                        // Back to slot 1 for the monster's next opening blow.
                        攻击 = 1;
                        攻击倒计时 = 1;
                    }
                    怪物文本();
                    玩家文本();
                    特效时间 = 0.1f;
                }
            }
            // Runs on every frame once 特效时间 is negative, not only once per blow.
            if (特效时间 < 0)
            {
                // The monster is checked first, so the reward table reads 怪物 before it is set to
                // 99999 below.
                if (怪物当前生命 <= 0)
                {
                    // Reward table keyed on the same index as the encounter table. Each entry adds
                    // to 属性.sc and to the session counters jy and jb, and logs the amounts.
                    if (怪物 == 1)
                    {
                        属性.sc.当前经验 += 5;
                        属性.sc.金币 += 10;
                        jy += 5;
                        jb += 10;
                        生成战斗信息.sc.信息 = "\n" + ("经验+ 5") + "\n" + ("金币+ 10") + "\n";
                    }
                    else if (怪物 == 2)
                    {
                        属性.sc.当前经验 += 5;
                        属性.sc.金币 += 30;
                        jy += 5;
                        jb += 30;
                        生成战斗信息.sc.信息 = "\n" + ("经验+ 5") + "\n" + ("金币+ 30") + "\n";
                    }
                    else if (怪物 == 3)
                    {
                        属性.sc.当前经验 += 10;
                        属性.sc.金币 += 7;
                        jy += 10;
                        jb += 7;
                        生成战斗信息.sc.信息 = "\n" + ("经验+ 10") + "\n" + ("金币+ 7") + "\n";
                    }
                    else if (怪物 == 4)
                    {
                        属性.sc.当前经验 += 15;
                        属性.sc.金币 += 8;
                        jy += 15;
                        jb += 8;
                        生成战斗信息.sc.信息 = "\n" + ("经验+ 15") + "\n" + ("金币+ 8") + "\n";
                    }
                    else if (怪物 == 5)
                    {
                        属性.sc.当前经验 += 10;
                        属性.sc.金币 += 10;
                        jy += 10;
                        jb += 10;
                        生成战斗信息.sc.信息 = "\n" + ("经验+ 10") + "\n" + ("金币+ 10") + "\n";
                    }
                    else if (怪物 == 6)
                    {
                        属性.sc.当前经验 += 16;
                        属性.sc.金币 += 17;
                        jy += 16;
                        jb += 17;
                        生成战斗信息.sc.信息 = "\n" + ("经验+ 16") + "\n" + ("金币+ 17") + "\n";
                    }
                    else if (怪物 == 7)
                    {
                        属性.sc.当前经验 += 13;
                        属性.sc.金币 += 5;
                        jy += 13;
                        jb += 5;
                        生成战斗信息.sc.信息 = "\n" + ("经验+ 13") + "\n" + ("金币+ 5") + "\n";
                    }
                    else if (怪物 == 8)
                    {
                        属性.sc.当前经验 += 10;
                        属性.sc.金币 += 10;
                        jy += 10;
                        jb += 10;
                        生成战斗信息.sc.信息 = "\n" + ("经验+ 10") + "\n" + ("金币+ 10") + "\n";
                    }
                    else if (怪物 == 9)
                    {
                        属性.sc.当前经验 += 14;
                        属性.sc.金币 += 6;
                        jy += 14;
                        jb += 6;
                        生成战斗信息.sc.信息 = "\n" + ("经验+ 14") + "\n" + ("金币+ 6") + "\n";
                    }
                    else if (怪物 == 10)
                    {
                        属性.sc.当前经验 += 20;
                        属性.sc.金币 += 15;
                        jy += 20;
                        jb += 15;
                        生成战斗信息.sc.信息 = "\n" + ("经验+ 20") + "\n" + ("金币+ 15") + "\n";
                    }
                    else if (怪物 == 11)
                    {
                        // Entry 11 pays the most experience of any entry.
                        属性.sc.当前经验 += 50;
                        属性.sc.金币 += 19;
                        jy += 50;
                        jb += 19;
                        生成战斗信息.sc.信息 = "\n" + ("经验+ 50") + "\n" + ("金币+ 19") + "\n";
                    }
                    else if (怪物 == 12)
                    {
                        属性.sc.当前经验 += 8;
                        属性.sc.金币 += 11;
                        jy += 8;
                        jb += 11;
                        生成战斗信息.sc.信息 = "\n" + ("经验+ 8") + "\n" + ("金币+ 11") + "\n";
                    }
                    else if (怪物 == 13)
                    {
                        属性.sc.当前经验 += 10;
                        属性.sc.金币 += 7;
                        jy += 10;
                        jb += 7;
                        生成战斗信息.sc.信息 = "\n" + ("经验+ 10") + "\n" + ("金币+ 7") + "\n";
                    }
                    else if (怪物 == 14)
                    {
                        属性.sc.当前经验 += 15;
                        属性.sc.金币 += 8;
                        jy += 15;
                        jb += 8;
                        生成战斗信息.sc.信息 = "\n" + ("经验+ 15") + "\n" + ("金币+ 8") + "\n";
                    }
                    else if (怪物 == 15)
                    {
                        属性.sc.当前经验 += 10;
                        属性.sc.金币 += 10;
                        jy += 10;
                        jb += 10;
                        生成战斗信息.sc.信息 = "\n" + ("经验+ 10") + "\n" + ("金币+ 10") + "\n";
                    }
                    else if (怪物 == 16)
                    {
                        属性.sc.当前经验 += 16;
                        属性.sc.金币 += 17;
                        jy += 16;
                        jb += 17;
                        生成战斗信息.sc.信息 = "\n" + ("经验+ 16") + "\n" + ("金币+ 17") + "\n";
                    }
                    else if (怪物 == 17)
                    {
                        属性.sc.当前经验 += 13;
                        属性.sc.金币 += 5;
                        jy += 13;
                        jb += 5;
                        生成战斗信息.sc.信息 = "\n" + ("经验+ 13") + "\n" + ("金币+ 5") + "\n";
                    }
                    else if (怪物 == 18)
                    {
                        属性.sc.当前经验 += 10;
                        属性.sc.金币 += 10;
                        jy += 10;
                        jb += 10;
                        生成战斗信息.sc.信息 = "\n" + ("经验+ 10") + "\n" + ("金币+ 10") + "\n";
                    }
                    else if (怪物 == 19)
                    {
                        属性.sc.当前经验 += 14;
                        属性.sc.金币 += 6;
                        jy += 14;
                        jb += 6;
                        生成战斗信息.sc.信息 = "\n" + ("经验+ 14") + "\n" + ("金币+ 6") + "\n";
                    }
                    else if (怪物 == 20)
                    {
                        属性.sc.当前经验 += 25;
                        属性.sc.金币 += 15;
                        jy += 25;
                        jb += 15;
                        生成战斗信息.sc.信息 = "\n" + ("经验+ 25") + "\n" + ("金币+ 15") + "\n";
                    }
                    // Restarting the wait replaces the combat marker, so the combat branch stops
                    // on the following frames as long as this wait is below 9999.
                    遇到怪物时间 = 属性.sc.遇到怪物时间;
                    // The kill tally is raised before 存储 is called on 成就.sc and 属性.sc, so both
                    // calls come after this fight's counts are updated.
                    成就.sc.当前尸山血海 += 1;
                    成就.sc.存储();
                    属性.sc.存储();
                    // Parks the blow countdown and sets 怪物 to a value that matches no entry in
                    // either table.
                    攻击倒计时 = 9999999;
                    怪物 = 99999;
                    回合 = 1;
                    // Win count for the session; 玩家文本 then shows it together with the new
                    // experience and gold.
                    sl += 1;
                    玩家文本();
                    // 消除 on 生成战斗信息.sc is raised once per finished fight, whether it was a win or a
                    // loss.
                    生成战斗信息.sc.消除 += 1;
                }
                // Checked right after the monster check in the same frame, with no else between
                // the two checks.
                if (属性.sc.当前生命 <= 0)
                {
                    // A loss still grants 1 experience but no gold, and life is not restored until
                    // the next encounter.
                    属性.sc.当前经验 += 1;
                    生成战斗信息.sc.信息 = "\n" + ("胜败乃兵家常事，经验+ 1") + "\n";
                    成就.sc.当前死亡 += 1;
                    // Same reset as a win: restart the wait, park the blow countdown, and clear 怪物
                    // and 回合.
                    遇到怪物时间 = 属性.sc.遇到怪物时间;
                    成就.sc.存储();
                    属性.sc.存储();
                    攻击倒计时 = 9999999;
                    怪物 = 99999;
                    // The loss count and the 1 experience go to the session counters, and jb is
                    // left unchanged.
                    sb += 1;
                    jy += 1;
                    回合 = 1;
                    玩家文本();
                    生成战斗信息.sc.消除 += 1;
                }
            }
        }
    }
    /// <summary>
    /// Copies the player's stats from 属性.sc and the session counters into their texts. Called from
    /// Start, at each encounter, after every blow and at the end of each fight.
    /// </summary>
    public void 玩家文本()
    {
        显示攻击力.text = ("攻击力:") + 属性.sc.攻击力下限 + "-" + 属性.sc.攻击力上限;
        显示防御力.text = ("防御力:") + 属性.sc.防御力;
        显示生命.text = ("生命:") + 属性.sc.当前生命 + "/" + 属性.sc.生命;
        显示先手.text = ("先手:") + 属性.sc.先手;
        显示暴击几率.text = ("暴击:") + 属性.sc.暴击几率 + ("%");
        显示暴击伤害.text = ("暴伤:") + 属性.sc.暴击伤害 + ("%");
        // The float cast keeps the ratio fractional: 当前生命 150 of 生命 300 fills half the bar, where
        // integer division would give 0 for anything short of full life.
        玩家血条.fillAmount = (float)属性.sc.当前生命 / 属性.sc.生命;
        // sj counts whole minutes only; the seconds held in 挂机秒数 are not shown.
        挂机时间.text = ("已挂机:") + sj.ToString() + ("分钟");
        胜利.text = ("胜利:") + sl.ToString();
        失败.text = ("失败:") + sb.ToString();
        经验.text = ("获得经验:") + jy.ToString();
        金币.text = ("获得金币:") + jb.ToString();

    }
    /// <summary>
    /// Copies the current monster entry into its texts. Called when an encounter loads the entry
    /// and after every blow, but not at the end of a fight, so the last monster stays on screen
    /// until the next encounter.
    /// </summary>
    public void 怪物文本()
    {
        显示怪物攻击力.text = ("攻击力:") + 怪物攻击力下限 + "-" + 怪物攻击力上限;
        显示怪物防御力.text = ("防御力:") + 怪物防御力;
        显示怪物生命.text = ("生命:") + 怪物当前生命 + "/" + 怪物生命;
        显示怪物先手.text = ("先手:") + 怪物先手;
        显示怪物暴击几率.text = ("暴击:") + 怪物暴击 + ("%");
        显示怪物暴击伤害.text = ("暴伤:") + 怪物暴伤 + ("%");
        // Same fractional fill as the player bar: 怪物当前生命 100 of 400 gives 0.25.
        怪物血条.fillAmount = (float)怪物当前生命 / 怪物生命;
    }
}
