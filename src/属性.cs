/*
 * Holds the player's stats in a single instance reached through 属性.sc, saved with ES3 under keys
 * that match the field names. On Awake it seeds default values when the 等级 key is missing, then
 * loads every value and fills the UI texts. Callers change fields, then call 存储, 读取 and 文本 in that
 * order so the save, the fields and the display agree. 当前生命 is neither saved nor loaded here.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AI;

public class 属性 : MonoBehaviour
{

    /// <summary>
    /// This is null until a 属性 has run Awake. If more than one 属性 wakes, the last one to wake wins.
    /// </summary>
    public static 属性 sc;

    [Header("玩家属性显示")]
    public Text 显示昵称;
    public Text 显示等级;
    public Text 显示攻击力;
    public Text 显示防御力;
    public Text 显示生命;
    public Text 显示先手;
    public Text 显示暴击几率;
    public Text 显示暴击伤害;
    public Text 显示金币;
    public Text 显示经验;
    public Image 经验条;
    public string 昵称;
    public int 等级;
    public int 攻击力下限;
    public int 攻击力上限;
    public int 防御力;
    public int 生命;
    public int 当前生命;
    public int 先手;
    public int 暴击几率;
    public int 暴击伤害;
    public int 需要经验;
    public int 当前经验;
    public int 金币;

    [Header("属性点显示")]
    public Text 显示属性点;
    public Text 显示力量;
    public Text 显示体质;
    public Text 显示敏捷;
    public int 属性点;
    public int 力量;
    public int 体质;
    public int 敏捷;

    public Text 显示技能点;
    public int 技能点;

    public float 遇到怪物时间;
    void Awake()
    {

        sc = this;

        // Only 等级 is checked, so a save that has it skips every default below. 昵称 is not seeded
        // here; 开始游戏 only enters 主界面 once that key exists.
        if (!ES3.KeyExists("等级"))
        {
            ES3.Save("等级", 1);
            ES3.Save("攻击力下限", 1);
            ES3.Save("攻击力上限", 2);
            ES3.Save("防御力", 0);
            ES3.Save("生命", 10);
            ES3.Save("先手", 1);
            ES3.Save("暴击几率", 0);
            ES3.Save("暴击伤害", 200);
            ES3.Save("需要经验", 10);
            ES3.Save("当前经验", 0);
            ES3.Save("金币", 0);
            // 遇到怪物时间 is written only here, because 存储 does not save it. 读取 still loads it each
            // time.
            ES3.Save("遇到怪物时间", 6.0f);
            ES3.Save("属性点", 0);
            ES3.Save("力量", 0);
            ES3.Save("体质", 0);
            ES3.Save("敏捷", 0);
            ES3.Save("技能点", 0);
        }
        // 读取 must run before 文本 so the texts show saved values rather than inspector values.
        读取();
        文本();
    }

    /// <summary>
    /// Writes all the int stats. It skips 昵称 and 遇到怪物时间, so reloading keeps their earlier stored
    /// values.
    /// </summary>
    public void 存储()
    {
        ES3.Save("等级", 等级);
        ES3.Save("攻击力下限", 攻击力下限);
        ES3.Save("攻击力上限", 攻击力上限);
        ES3.Save("防御力", 防御力);
        ES3.Save("生命", 生命);
        ES3.Save("先手", 先手);
        ES3.Save("暴击几率", 暴击几率);
        ES3.Save("暴击伤害", 暴击伤害);
        ES3.Save("需要经验", 需要经验);
        ES3.Save("当前经验", 当前经验);
        ES3.Save("金币", 金币);
        ES3.Save("属性点", 属性点);
        ES3.Save("力量", 力量);
        ES3.Save("体质", 体质);
        ES3.Save("敏捷", 敏捷);
        ES3.Save("技能点", 技能点);
    }
    public void 读取()
    {
        昵称 = ES3.Load<string>("昵称");
        等级 = ES3.Load<int>("等级");
        攻击力下限 = ES3.Load<int>("攻击力下限");
        攻击力上限 = ES3.Load<int>("攻击力上限");
        防御力 = ES3.Load<int>("防御力");
        生命 = ES3.Load<int>("生命");
        先手 = ES3.Load<int>("先手");
        暴击几率 = ES3.Load<int>("暴击几率");
        暴击伤害 = ES3.Load<int>("暴击伤害");
        需要经验 = ES3.Load<int>("需要经验");
        当前经验 = ES3.Load<int>("当前经验");
        金币 = ES3.Load<int>("金币");
        属性点 = ES3.Load<int>("属性点");
        力量 = ES3.Load<int>("力量");
        体质 = ES3.Load<int>("体质");
        敏捷 = ES3.Load<int>("敏捷");
        技能点 = ES3.Load<int>("技能点");
        遇到怪物时间 = ES3.Load<float>("遇到怪物时间");
    }
    public void 文本()
    {
        // Every Text reference and 经验条 must be assigned in the scene, or these assignments throw.
        显示昵称.text = 昵称;
        显示等级.text = "等级:" + 等级.ToString();
        显示攻击力.text = "攻击力:" + 攻击力下限.ToString() + " - " + 攻击力上限.ToString();
        显示防御力.text = "防御力:" + 防御力.ToString();
        显示生命.text = "生命:" + 生命.ToString();
        显示先手.text = "先手:" + 先手.ToString() ;
        显示暴击几率.text = "暴击几率:" + 暴击几率.ToString() + "%";
        显示暴击伤害.text = "暴击伤害:" + 暴击伤害.ToString() + "%";
        显示经验.text = 当前经验.ToString()+ "/" + 需要经验.ToString();
        显示金币.text = "金币:" + 金币.ToString();
        显示属性点.text = "属性点:" + 属性点.ToString();
        显示力量.text = "力量:" + 力量.ToString();
        显示体质.text = "体质:" + 体质.ToString();
        显示敏捷.text = "敏捷:" + 敏捷.ToString();
        显示技能点.text = "技能点:" + 技能点.ToString();
        // The cast to float avoids integer division. For example, 5/10 gives a fill
        // of 0.5.
        经验条.fillAmount = (float)当前经验 / 需要经验;
    }

}
