/*
 * Covers the stats panel and the level, attribute and skill upgrades. The upgrades are driven
 * through their buttons, and the results are read both from the printed screen via 最后 and from the
 * save file.
 */
using Xunit;

public class 属性Tests : 场景
{
    [Fact]
    public void Panel_SeedsDefaultsOnFirstRun_ThenShowsWhatIsSaved()
    {
        创建角色();
        Assert.Equal("生命:10", 最后("属性.显示生命"));
        Assert.Equal("攻击力:1 - 2", 最后("属性.显示攻击力"));
        // Seeding on the first run writes the 6-second encounter wait, and the battle tests later
        // shorten it.
        Assert.Equal(6f, ES3.Load<float>("遇到怪物时间"));

        存入(("当前经验", 5), ("属性点", 2));

        Assert.Equal("5/10", 最后("属性.显示经验"));
        // An experience bar of 5 out of 10 fills to 0.5, which Show prints with the "0.###"
        // format.
        Assert.Equal("0.5", 最后("属性.经验条"));
        Assert.Equal("属性点:2", 最后("属性.显示属性点"));
    }
}

public class 升级等级Tests : 场景
{
    [Fact]
    public void LevelUp_SpendsExperienceForOneLevelAndPoints()
    {
        创建角色();
        存入(("当前经验", 10));

        输入("升级等级.升级等级1");

        Assert.Equal("等级:2", 最后("属性.显示等级"));
        Assert.Equal("属性点:3", 最后("属性.显示属性点"));
        Assert.Equal("技能点:1", 最后("属性.显示技能点"));
        Assert.Equal(2, ES3.Load<int>("等级"));
    }

    [Fact]
    public void LevelUp_KeepsTheSurplusAndGrowsTheCost_AndNeedsTheCost()
    {
        创建角色();
        存入(("等级", 3), ("需要经验", 300), ("当前经验", 950));

        // Level 3 costs 300, so 950 experience becomes 650 at level 4, and the next cost shows as
        // 600.
        输入("升级等级.升级等级1");
        Assert.Equal("650/600", 最后("属性.显示经验"));

        // The second click spends 600 of 650 to reach level 5, leaving 50 against a cost of 1000.
        // The third click falls short, so the level stays at 5.
        输入("升级等级.升级等级1", "升级等级.升级等级1");
        Assert.Equal("等级:5", 最后("属性.显示等级"));
        Assert.Equal("50/1000", 最后("属性.显示经验"));
        Assert.Equal(5, ES3.Load<int>("等级"));
    }

    [Fact]
    public void AttributePoints_RaiseTheirStats()
    {
        创建角色();
        存入(("属性点", 3));

        输入("升级等级.升级力量", "升级等级.升级体质", "升级等级.升级敏捷");

        // One point each moves attack from 1 - 2 to 2 - 4, life from 10 to 15 and 先手 from 1 to 2.
        Assert.Equal("攻击力:2 - 4", 最后("属性.显示攻击力"));
        Assert.Equal("生命:15", 最后("属性.显示生命"));
        Assert.Equal("先手:2", 最后("属性.显示先手"));
        Assert.Equal("属性点:0", 最后("属性.显示属性点"));
        Assert.Equal(1, ES3.Load<int>("力量"));
    }

    [Fact]
    public void Upgrades_WithoutAPoint_DoNothing()
    {
        创建角色();
        // The four saved stats are summed so that any upgrade which slipped through without a
        // point would change the total.
        var before = ES3.Load<int>("攻击力上限") + ES3.Load<int>("生命") + ES3.Load<int>("先手") + ES3.Load<int>("防御力");

        输入("升级等级.升级力量", "升级等级.升级体质", "升级等级.升级敏捷",
            "升级技能.升级神力", "升级技能.升级坚韧", "升级技能.升级锻体", "升级技能.升级极速");

        Assert.Equal(before, ES3.Load<int>("攻击力上限") + ES3.Load<int>("生命") + ES3.Load<int>("先手") + ES3.Load<int>("防御力"));
        Assert.Equal(0, 技能.sc.神力等级 + 技能.sc.坚韧等级 + 技能.sc.锻体等级 + 技能.sc.极速等级);
        Assert.Equal("力量:0", 属性.sc.显示力量.text);
    }
}

public class 技能Tests : 场景
{
    [Fact]
    public void Skills_SpendOnePointEachAndRaiseTheirStatAndBonusAlike()
    {
        创建角色();
        存入(("技能点", 4));

        输入("升级技能.升级神力", "升级技能.升级坚韧", "升级技能.升级锻体", "升级技能.升级极速");

        Assert.Equal("等级:1", 最后("技能.显示神力等级"));
        // The lower attack bound rises by a fixed 2 and the upper bound by a random bonus, so the
        // test reads the bonus back and then bounds it.
        Assert.Equal("攻击力:3 - " + (2 + 技能.sc.神力上加成), 最后("属性.显示攻击力"));
        Assert.Equal("攻击力+2/" + 技能.sc.神力上加成, 最后("技能.显示神力加成"));
        Assert.InRange(技能.sc.神力上加成, 2, 5);
        Assert.Equal("防御力:1", 最后("属性.显示防御力"));
        Assert.Equal("生命:" + (10 + 技能.sc.锻体加成), 最后("属性.显示生命"));
        Assert.InRange(技能.sc.锻体加成, 5, 20);
        Assert.Equal("先手:" + (1 + 技能.sc.极速加成), 最后("属性.显示先手"));
        Assert.InRange(技能.sc.极速加成, 1, 3);
        Assert.Equal("技能点:0", 最后("属性.显示技能点"));
        Assert.Equal(1, ES3.Load<int>("极速等级"));
    }
}
