/*
 * Holds four achievement tracks in a single instance reached through 成就.sc. Each track has a
 * level, a total bonus, a next-level bonus, a requirement and current progress, all saved with ES3
 * and shown in UI texts. Start sets the instance, seeds any missing track, then loads and displays
 * every value. 升级成就 changes these fields and calls 存储, 读取 and 文本 in turn. Because the instance is
 * set in Start rather than Awake, Awake code in other scripts sees 成就.sc before it is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class 成就 : MonoBehaviour
{
    /// <summary>
    /// This is null until Start has run on a 成就 in the loaded scene.
    /// </summary>
    public static 成就 sc;
    public int 死亡等级;
    public int 死亡加成;
    public int 死亡下一级加成;
    public int 需要死亡;
    public int 当前死亡;
    public Text 显示死亡等级;
    public Text 显示死亡加成;
    public Text 显示死亡下一级加成;
    public Text 显示死亡升级需要;

    public int 尸山血海等级;
    public int 尸山血海加成;
    public int 尸山血海下一级加成;
    public int 需要尸山血海;
    public int 当前尸山血海;
    public Text 显示尸山血海等级;
    public Text 显示尸山血海加成;
    public Text 显示尸山血海下一级加成;
    public Text 显示尸山血海升级需要;

    public int 受等级;
    public int 受加成;
    public int 受下一级加成;
    public int 需要受;
    public int 当前受;
    public Text 显示受等级;
    public Text 显示受加成;
    public Text 显示受下一级加成;
    public Text 显示受升级需要;

    public int 攻等级;
    public int 攻加成;
    public int 攻下一级加成;
    public int 需要攻;
    public int 当前攻;
    public Text 显示攻等级;
    public Text 显示攻加成;
    public Text 显示攻下一级加成;
    public Text 显示攻升级需要;

    void Start()
    {
        sc = this;
        有没有();
        读取();
        文本();

    }
    /// <summary>
    /// Each track is checked by its own level key. A save that lacks one track gets defaults for
    /// that track only, and the others keep their values.
    /// </summary>
    void 有没有()
    {

        if (!ES3.KeyExists("死亡等级"))
        {
            ES3.Save("死亡等级", 0);
            ES3.Save("死亡加成", 0);
            ES3.Save("死亡下一级加成", 1);
            // The requirement is multiplied by ten per level in 升级成就. From 10, a level-3 死亡 track
            // needs 10000.
            ES3.Save("需要死亡", 10);
            ES3.Save("当前死亡", 0);
        }

        if (!ES3.KeyExists("尸山血海等级"))
        {
            ES3.Save("尸山血海等级", 0);
            ES3.Save("尸山血海加成", 0);
            ES3.Save("尸山血海下一级加成", 1);
            ES3.Save("需要尸山血海", 10);
            ES3.Save("当前尸山血海", 0);
        }

        if (!ES3.KeyExists("受等级"))
        {
            ES3.Save("受等级", 0);
            ES3.Save("受加成", 0);
            // The bonus starts at 5 to match the +5 step in 升级M. The other tracks start at 1 and
            // step by 1.
            ES3.Save("受下一级加成", 5);
            ES3.Save("需要受", 100);
            ES3.Save("当前受", 0);
        }

        if (!ES3.KeyExists("攻等级"))
        {
            ES3.Save("攻等级", 0);
            ES3.Save("攻加成", 0);
            ES3.Save("攻下一级加成", 1);
            // 攻 starts at a requirement of 1000, against 100 for 受 and 10 for the first two
            // tracks.
            ES3.Save("需要攻", 1000);
            ES3.Save("当前攻", 0);
        }


    }
    public void 存储()
    {
        ES3.Save("死亡等级", 死亡等级);
        ES3.Save("死亡加成", 死亡加成);
        ES3.Save("死亡下一级加成", 死亡下一级加成);
        ES3.Save("需要死亡", 需要死亡);
        ES3.Save("当前死亡", 当前死亡);

        ES3.Save("尸山血海等级", 尸山血海等级);
        ES3.Save("尸山血海加成", 尸山血海加成);
        ES3.Save("尸山血海下一级加成", 尸山血海下一级加成);
        ES3.Save("需要尸山血海", 需要尸山血海);
        ES3.Save("当前尸山血海", 当前尸山血海);

        ES3.Save("受等级", 受等级);
        ES3.Save("受加成", 受加成);
        ES3.Save("受下一级加成", 受下一级加成);
        ES3.Save("需要受", 需要受);
        ES3.Save("当前受", 当前受);

        ES3.Save("攻等级", 攻等级);
        ES3.Save("攻加成", 攻加成);
        ES3.Save("攻下一级加成", 攻下一级加成);
        ES3.Save("需要攻", 需要攻);
        ES3.Save("当前攻", 当前攻);
    }
    /// <summary>
    /// Depends on 有没有 having seeded every key, which is why Start calls it first.
    /// </summary>
    public void 读取()
    {
        死亡等级 = ES3.Load<int>("死亡等级");
        死亡加成 = ES3.Load<int>("死亡加成");
        死亡下一级加成 = ES3.Load<int>("死亡下一级加成");
        需要死亡 = ES3.Load<int>("需要死亡");
        当前死亡 = ES3.Load<int>("当前死亡");

        尸山血海等级 = ES3.Load<int>("尸山血海等级");
        尸山血海加成 = ES3.Load<int>("尸山血海加成");
        尸山血海下一级加成 = ES3.Load<int>("尸山血海下一级加成");
        需要尸山血海 = ES3.Load<int>("需要尸山血海");
        当前尸山血海 = ES3.Load<int>("当前尸山血海");

        受等级 = ES3.Load<int>("受等级");
        受加成 = ES3.Load<int>("受加成");
        受下一级加成 = ES3.Load<int>("受下一级加成");
        需要受 = ES3.Load<int>("需要受");
        当前受 = ES3.Load<int>("当前受");

        攻等级 = ES3.Load<int>("攻等级");
        攻加成 = ES3.Load<int>("攻加成");
        攻下一级加成 = ES3.Load<int>("攻下一级加成");
        需要攻 = ES3.Load<int>("需要攻");
        当前攻 = ES3.Load<int>("当前攻");

    }
    public void 文本()
    {
        // Labels name the stat each track raises, as 升级成就 applies them: 防御力 for 死亡, 攻击力 for 尸山血海
        // and 攻, and 生命 for 受.
        显示死亡等级.text = "等级:" + 死亡等级.ToString();
        显示死亡加成.text = "防御力+" + 死亡加成.ToString();
        显示死亡下一级加成.text = "下一级+" + 死亡下一级加成.ToString();
        // Progress is shown as current over required, for example 7/10.
        显示死亡升级需要.text = 当前死亡.ToString() + "/" + 需要死亡.ToString();

        显示尸山血海等级.text = "等级:" + 尸山血海等级.ToString();
        显示尸山血海加成.text = "攻击力+" + 尸山血海加成.ToString();
        显示尸山血海下一级加成.text = "下一级+" + 尸山血海下一级加成.ToString();
        显示尸山血海升级需要.text = 当前尸山血海.ToString() + "/" + 需要尸山血海.ToString();

        显示受等级.text = "等级:" + 受等级.ToString();
        显示受加成.text = "生命+" + 受加成.ToString();
        显示受下一级加成.text = "下一级+" + 受下一级加成.ToString();
        显示受升级需要.text = 当前受.ToString() + "/" + 需要受.ToString();

        显示攻等级.text = "等级:" + 攻等级.ToString();
        显示攻加成.text = "攻击力+" + 攻加成.ToString();
        显示攻下一级加成.text = "下一级+" + 攻下一级加成.ToString();
        显示攻升级需要.text = 当前攻.ToString() + "/" + 需要攻.ToString();
    }

}
