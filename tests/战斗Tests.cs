/*
 * Plays the 训练场, 大森林 and 绿野平原 fights by letting frames pass, then checks the battle log, pay,
 * counters and saved values. Saved stats are usually pushed to extremes, so one blow kills or a
 * hit deals nothing, which keeps the random rolls from deciding the outcome.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

public class 训练场Tests : 场景
{
    [Fact]
    public void TrainingGround_FightsAMonsterAndPaysItsExperience()
    {
        创建角色();
        // A bound of 100000 makes every monster fall to the first blow.
        存入(("攻击力下限", 100000), ("攻击力上限", 100000));

        输入("切换场景.进入战斗场景", "切换场景.进入屠宰场", "10");

        var log = 生成战斗信息.sc.显示信息.text;
        Assert.Contains("遇到 ", log);
        Assert.Contains("经验+ " + ES3.Load<int>("当前经验") + " ", log);
        // The experience earned must be one of the three amounts a training monster pays.
        Assert.Contains(ES3.Load<int>("当前经验"), new[] { 1, 2, 50 });
    }

    [Fact]
    public void BossWin_RaisesAndSaves强度()
    {
        创建角色();
        // A 0.1 s encounter wait, loaded on the trip through 主界面, fits many fights into the frames
        // that 等到 allows.
        ES3.Save("遇到怪物时间", 0.1f);
        存入(("攻击力下限", 100000), ("攻击力上限", 100000));
        输入("切换场景.进入屠宰场");

        var 训练 = 游戏.Find<训练场>();
        等到(() => 训练.强度 > 1);

        Assert.Equal(2, ES3.Load<int>("强度"));
        // The log line still waiting to be shown begins with the boss's 50 experience followed by
        // the strengthening line.
        Assert.StartsWith("\n经验+ 50 \n全体怪物加强", 生成战斗信息.sc.信息);
    }

    [Fact]
    public void BossAndElite_ThatOutlastTheirTime_EndAsALoss()
    {
        创建角色();
        ES3.Save("遇到怪物时间", 0.1f);
        // Four a blow: a scarecrow falls in five, an elite outlasts 60 s and the boss's defence takes it all.
        存入(("攻击力下限", 4), ("攻击力上限", 4));
        输入("切换场景.进入屠宰场");

        var 训练 = 游戏.Find<训练场>();
        var ended = new List<(string 怪物, int 生命, string 信息)>();
        var inFight = false;
        等到(() =>
        {
            // While a fight runs, 遇到怪物时间 sits at 9999 or above. The first frame where it drops
            // below records the monster that fought, its remaining life and the pending log.
            if (inFight && 训练.遇到怪物时间 < 9999) ended.Add((训练.显示怪物昵称.text, 训练.怪物当前生命, 生成战斗信息.sc.信息));
            inFight = 训练.遇到怪物时间 >= 9999;
            return ended.Exists(e => e.怪物 == "BOSS H-666") && ended.Exists(e => e.怪物 == "精英 机器人");
        });

        foreach (var (怪物, 生命, 信息) in ended)
        {
            // Only scarecrows die. Every other fight must leave the monster alive and log exactly
            // a loss.
            Assert.Equal(怪物 != "稻草人", 生命 > 0);
            Assert.Equal(怪物 != "稻草人", 信息 == "\n失败\n");
        }
        // Losses here pay nothing, so total experience equals one per scarecrow, and 强度 never
        // rises.
        Assert.Equal(ended.FindAll(e => e.怪物 == "稻草人").Count, ES3.Load<int>("当前经验"));
        Assert.Equal(1, ES3.Load<int>("强度"));
    }
}

public class 野外Tests : 场景
{
    [Fact]
    public void Forest_WinPaysExperienceAndGold_CountsAndSaves()
    {
        创建角色();
        // Level 2 opens the forest. 先手 100 and the huge attack should give a first-round kill,
        // which the "回合 1" line confirms.
        存入(("等级", 2), ("攻击力下限", 100000), ("攻击力上限", 100000), ("先手", 100));

        输入("切换场景.进入大森林", "10");

        var 森林 = 游戏.Find<大森林战斗>();
        var log = 生成战斗信息.sc.显示信息.text;
        Assert.Contains("遇到怪物 ", log);
        Assert.Contains("回合 1\n", log);
        Assert.Contains("经验+ " + ES3.Load<int>("当前经验") + "\n金币+ " + ES3.Load<int>("金币") + "\n", log);
        Assert.Equal("胜利:1", 森林.胜利.text);
        Assert.Equal("获得经验:" + ES3.Load<int>("当前经验"), 森林.经验.text);
        Assert.Equal("获得金币:" + ES3.Load<int>("金币"), 森林.金币.text);
        Assert.Equal(1, ES3.Load<int>("当前尸山血海"));
        Assert.True(ES3.Load<int>("当前攻") > 0);
    }

    [Fact]
    public void Plains_WinPaysExperienceAndGold_CountsAndSaves()
    {
        创建角色();
        存入(("等级", 5), ("攻击力下限", 100000), ("攻击力上限", 100000), ("先手", 100));

        输入("切换场景.进入绿野平原", "10");

        var 平原 = 游戏.Find<绿野平原>();
        var log = 生成战斗信息.sc.显示信息.text;
        Assert.Contains("遇到怪物 ", log);
        Assert.Contains("经验+ " + ES3.Load<int>("当前经验") + "\n金币+ " + ES3.Load<int>("金币") + "\n", log);
        Assert.Equal("胜利:1", 平原.胜利.text);
        Assert.Equal("获得经验:" + ES3.Load<int>("当前经验"), 平原.经验.text);
        Assert.Equal("获得金币:" + ES3.Load<int>("金币"), 平原.金币.text);
        Assert.Equal(1, ES3.Load<int>("当前尸山血海"));
    }

    [Fact]
    public void Loss_Pays1Experience_CountsAndSaves()
    {
        创建角色();
        foreach (var (button, area) in new[] { ("进入大森林", "大森林战斗"), ("进入绿野平原", "绿野平原") })
        {
            // Life 1 makes the player lose. 存入 also comes back to 主界面, so each area starts from
            // there.
            存入(("等级", 5), ("生命", 1));
            // before is read after the reload so that the forest's pay is not counted again in the
            // plains check.
            var before = ES3.Load<int>("当前经验");

            输入("切换场景." + button, "10");

            Assert.Equal("失败:1", 最后(area + ".失败"));
            Assert.Equal("获得经验:1", 最后(area + ".经验"));
            Assert.Contains("胜败乃兵家常事，经验+ 1", 生成战斗信息.sc.显示信息.text);
            Assert.Equal(before + 1, ES3.Load<int>("当前经验"));
            Assert.Equal(before + 1, ES3.Load<int>("当前死亡"));
        }
    }

    [Fact]
    public void Blows_CritDoubles_DefenceSubtracts_AndAHitBelowDefenceDealsNothing()
    {
        创建角色();
        foreach (var button in new[] { "进入大森林", "进入绿野平原" })
        {
            // A crit chance of 100 doubles every blow from 10 to 20, and a defence of 1000 is
            // above anything a monster hits for.
            存入(("等级", 5), ("攻击力下限", 10), ("攻击力上限", 10), ("暴击几率", 100), ("先手", 100), ("防御力", 1000));
            输入("切换场景." + button, "7.5");

            // Both area scripts have the same field names, and dynamic lets one set of assertions
            // read either of them.
            dynamic 区域 = button == "进入大森林" ? 游戏.Find<大森林战斗>() : 游戏.Find<绿野平原>();
            // After one crit the monster has lost 20 minus its own defence.
            Assert.Equal(区域.怪物生命 - (20 - 区域.怪物防御力), 区域.怪物当前生命);
            Assert.EndsWith("点暴击伤害", 生成战斗信息.sc.显示信息.text);

            输入("1");
            // One more second brings a monster hit that the defence cancels to 0, so life stays at
            // 10 and 受 is never counted.
            Assert.Matches("造成 0 点(暴击)?伤害$", 生成战斗信息.sc.显示信息.text);
            Assert.Equal(10, 属性.sc.当前生命);
            Assert.Equal(0, 成就.sc.当前受);
        }
    }

    [Fact]
    public void Pack_StrikesFourTimes()
    {
        创建角色();
        ES3.Save("遇到怪物时间", 0.1f);
        // 先手 0 lets the monsters act and a huge life pool survives them, so the wait can end on
        // the first hit taken.
        存入(("等级", 5), ("攻击力下限", 100000), ("攻击力上限", 100000), ("先手", 0), ("生命", 100000000));
        输入("切换场景.进入绿野平原");

        var 平原 = 游戏.Find<绿野平原>();
        等到(() => 平原.怪物 == 7 && 属性.sc.当前生命 < 属性.sc.生命);

        // The pack's last hit is the line waiting for the log.
        var hit = Regex.Match(生成战斗信息.sc.信息, "^一群鬣狗 对 龙傲天造成(\\d+)点(暴击)?伤害$");
        // The life lost equals four times the last hit, so the four strikes dealt equal damage.
        Assert.Equal(属性.sc.生命 - 4 * int.Parse(hit.Groups[1].Value), 属性.sc.当前生命);
    }
}

public class 战斗信息Tests : 场景
{
    [Fact]
    public void Log_AppendsEachLineAndScrollsToTheEnd()
    {
        创建角色();
        输入("切换场景.进入屠宰场");
        // Setting the scroll to 1 first makes the reset to 0 visible.
        生成战斗信息.sc.滑动.verticalNormalizedPosition = 1;

        输入("7.5");

        Assert.StartsWith("\n\n遇到 ", 生成战斗信息.sc.显示信息.text);
        Assert.Contains("\n\n回合 1\n龙傲天 对 ", 生成战斗信息.sc.显示信息.text);
        Assert.Equal(0, 生成战斗信息.sc.滑动.verticalNormalizedPosition);
    }

    [Fact]
    public void Log_ClearsThreeSecondsAfterTheEleventhFight()
    {
        创建角色();
        ES3.Save("遇到怪物时间", 0.1f);
        存入(("等级", 2), ("攻击力下限", 100000), ("攻击力上限", 100000), ("先手", 100));
        输入("切换场景.进入大森林");

        等到(() => 生成战斗信息.sc.消除 > 10);
        // 2.9 s after the eleventh fight the four delete notices are still there. 0.2 s more
        // passes the three seconds, clears them and brings 消除 back under 11.
        输入("2.9");
        Assert.Equal(4, Regex.Matches(生成战斗信息.sc.显示信息.text, "3秒后销毁战斗信息").Count);
        Assert.StartsWith("\n\n遇到怪物 ", 生成战斗信息.sc.显示信息.text);

        输入("0.2");
        Assert.DoesNotContain("3秒后销毁战斗信息", 生成战斗信息.sc.显示信息.text);
        Assert.True(生成战斗信息.sc.消除 < 11);
    }
}
