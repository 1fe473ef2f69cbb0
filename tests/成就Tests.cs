/*
 * Covers the achievement tiers: what each first tier gives, and how progress is spent.
 */
using Xunit;

public class 成就Tests : 场景
{
    [Fact]
    public void Tiers_TurnProgressIntoTheirBonuses()
    {
        创建角色();
        // Each value is exactly its first tier's cost, so after the click 攻 keeps 0 of 1000 and
        // shows its next cost, 10000.
        存入(("当前死亡", 10), ("当前尸山血海", 10), ("当前受", 100), ("当前攻", 1000));

        输入("升级成就.升级死亡", "升级成就.升级尸山血海", "升级成就.升级M", "升级成就.升级S");

        Assert.Equal("等级:1", 最后("成就.显示死亡等级"));
        Assert.Equal("防御力+1", 最后("成就.显示死亡加成"));
        Assert.Equal("防御力:1", 最后("属性.显示防御力"));
        Assert.Equal("攻击力:3 - 4", 最后("属性.显示攻击力"));
        Assert.Equal("生命:15", 最后("属性.显示生命"));
        Assert.Equal("0/10000", 最后("成就.显示攻升级需要"));
        Assert.Equal(1, ES3.Load<int>("受等级"));
    }

    [Fact]
    public void Tier_NeedsItsProgress_CarriesTheSurplus_AndStopsAfterTier10()
    {
        创建角色();
        存入(("当前死亡", 9));
        输入("升级成就.升级死亡");
        Assert.Equal("等级:0", 成就.sc.显示死亡等级.text);
        Assert.Equal("防御力:0", 属性.sc.显示防御力.text);

        // 15 against a cost of 10 reaches tier 1 and carries 5 toward the next cost of 100.
        存入(("当前死亡", 15));
        输入("升级成就.升级死亡");
        Assert.Equal("5/100", 最后("成就.显示死亡升级需要"));

        // At tier 10 a click neither raises the tier nor spends any of the progress.
        存入(("死亡等级", 10), ("当前死亡", 1000000));
        输入("升级成就.升级死亡");
        Assert.Equal("等级:10", 成就.sc.显示死亡等级.text);
        Assert.Equal(1000000, ES3.Load<int>("当前死亡"));
    }
}
