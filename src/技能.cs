/*
 * Keeps four groups of integer levels and bonuses, saves them with ES3 under one key per field,
 * and writes them into labelled Text fields. Start seeds the save from the inspector values on
 * first run, then loads and displays them. Other code reaches this instance through the static sc,
 * changes fields, then calls 存储 to save and 文本 to refresh.
 */
using UnityEngine;
using UnityEngine.UI;

public class 技能 : MonoBehaviour
{
    /// <summary>
    /// Set in Start, so it stays null until this component has started.
    /// </summary>
    public static 技能 sc;
    public Text 显示神力等级;
    public Text 显示神力加成;
    public int 神力等级;
    public int 神力上加成;
    public int 神力下加成;

    public Text 显示坚韧等级;
    public Text 显示坚韧加成;
    public int 坚韧等级;
    public int 坚韧加成;

    public Text 显示锻体等级;
    public Text 显示锻体加成;
    public int 锻体等级;
    public int 锻体加成;

    public Text 显示极速等级;
    public Text 显示极速加成;
    public int 极速等级;
    public int 极速加成;
    // Start is called before the first frame update
    void Start()
    {
        sc = this;
        // The key 技能 only marks that the defaults were written; its stored value of 1 is not read
        // here.
        if (ES3.KeyExists("技能") == false)
        {
            ES3.Save<int>("技能", 1);
            ES3.Save<int>("神力等级", 神力等级);
            ES3.Save<int>("神力上加成", 神力上加成);
            ES3.Save<int>("神力下加成", 神力下加成);

            ES3.Save<int>("坚韧等级", 坚韧等级);
            ES3.Save<int>("坚韧加成", 坚韧加成);

            ES3.Save<int>("锻体等级", 锻体等级);
            ES3.Save<int>("锻体加成", 锻体加成);

            ES3.Save<int>("极速等级", 极速等级);
            ES3.Save<int>("极速加成", 极速加成);
        }
        读取();
        文本();
    }
    public void 存储()
    {
        ES3.Save<int>("神力等级", 神力等级);
        ES3.Save<int>("神力上加成", 神力上加成);
        ES3.Save<int>("神力下加成", 神力下加成);

        ES3.Save<int>("坚韧等级", 坚韧等级);
        ES3.Save<int>("坚韧加成", 坚韧加成);

        ES3.Save<int>("锻体等级", 锻体等级);
        ES3.Save<int>("锻体加成", 锻体加成);

        ES3.Save<int>("极速等级", 极速等级);
        ES3.Save<int>("极速加成", 极速加成);
    }
    /// <summary>
    /// ES3.Load without a default needs each key to exist, so a field added later must also be
    /// written in Start's first-run block.
    /// </summary>
    public void 读取()
    {
        神力等级 = ES3.Load<int>("神力等级");
        神力上加成 = ES3.Load<int>("神力上加成");
        神力下加成 = ES3.Load<int>("神力下加成");

        坚韧等级 = ES3.Load<int>("坚韧等级");
        坚韧加成 = ES3.Load<int>("坚韧加成");

        锻体等级 = ES3.Load<int>("锻体等级");
        锻体加成 = ES3.Load<int>("锻体加成");

        极速等级 = ES3.Load<int>("极速等级");
        极速加成 = ES3.Load<int>("极速加成");
    }
    public void 文本()
    {
        显示神力等级.text = "等级:" + 神力等级.ToString();
        // Shows the lower bonus before the upper, e.g. 神力下加成 3 and 神力上加成 8 give 攻击力+3/8.
        显示神力加成.text = "攻击力+" + 神力下加成.ToString() + "/" + 神力上加成.ToString();
        显示坚韧等级.text = "等级:" + 坚韧等级.ToString();
        显示坚韧加成.text = "防御力" + 坚韧加成.ToString();
        显示锻体等级.text = "等级:" + 锻体等级.ToString();
        显示锻体加成.text = "生命+" + 锻体加成.ToString();
        显示极速等级.text = "等级:" + 极速等级.ToString();
        显示极速加成.text = "先手+" + 极速加成.ToString();
    }
}
