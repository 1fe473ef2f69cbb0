/*
 * Covers picking and saving a name on the start screen, and renaming for gold on 主界面. 创建角色's
 * single surname click and single name click give 龙傲天.
 */
using Xunit;

public class 昵称Tests : 场景
{
    [Fact]
    public void SaveName_SavesSurnameAndNameAndLoadsMainScreen()
    {
        创建角色();

        // Saving the name also loads 主界面, which shows level 1.
        Assert.Equal("龙傲天", ES3.Load<string>("昵称"));
        Assert.Equal("主界面", 游戏.Scene);
        Assert.Contains("属性.显示等级: 等级:1", 屏幕.ToString());
    }

    [Fact]
    public void SaveName_WithAPartUnset_ShowsHintAndSavesNothing()
    {
        输入("开始游戏.进入主界面", "昵称.下一个姓", "昵称.保存昵称");

        Assert.Contains("昵称.提示: shown", 屏幕.ToString());
        Assert.False(ES3.KeyExists("昵称"));
        Assert.Equal(Host.FirstScene, 游戏.Scene);
    }

    [Fact]
    public void NextSurname_PastTheLast_WrapsToEmptyAndIsRefused()
    {
        输入("开始游戏.进入主界面", "昵称.下一个名");
        // Thirty-four clicks land the surname on its empty entry, which saving refuses.
        for (int i = 0; i < 34; i++) 输入("昵称.下一个姓");

        Assert.Equal("", 游戏.Find<昵称>().显示姓.text);
        输入("昵称.保存昵称");
        Assert.False(ES3.KeyExists("昵称"));
    }

    [Fact]
    public void Random_PicksBothParts()
    {
        输入("开始游戏.进入主界面", "昵称.随机", "昵称.保存昵称");

        Assert.Equal("主界面", 游戏.Scene);
        Assert.NotEqual("", 游戏.Find<属性>().显示昵称.text);
    }
}

public class 金币修改昵称Tests : 场景
{
    [Fact]
    public void RenameForGold_Takes10000AndRenames()
    {
        创建角色();
        存入(("金币", 10000));

        // On 主界面 the pickers start over, so two surname clicks give 南宫. The rename then costs
        // exactly 10000, taking the gold to 0.
        输入("昵称.下一个姓", "昵称.下一个姓", "昵称.下一个名", "昵称.金币修改昵称");

        Assert.Equal("南宫傲天", ES3.Load<string>("昵称"));
        Assert.Equal("南宫傲天", 最后("属性.显示昵称"));
        Assert.Equal(0, ES3.Load<int>("金币"));
    }

    [Fact]
    public void RenameForGold_WithLessGold_ShowsHintAndKeepsGold()
    {
        创建角色();
        存入(("金币", 9999));

        // One gold short of 10000 shows the hint and changes neither the name nor the gold.
        输入("昵称.下一个姓", "昵称.下一个姓", "昵称.下一个名", "昵称.金币修改昵称");

        Assert.Equal("shown", 最后("昵称.提示"));
        Assert.Equal("龙傲天", ES3.Load<string>("昵称"));
        Assert.Equal(9999, ES3.Load<int>("金币"));
    }

    [Fact]
    public void RenameForGold_WithAPartUnset_ShowsHintAndKeepsGold()
    {
        创建角色();
        存入(("金币", 10000));

        // With no name part picked, the hint shows even though the gold is enough.
        输入("昵称.下一个姓", "昵称.金币修改昵称");

        Assert.Equal("shown", 最后("昵称.提示"));
        Assert.Equal("龙傲天", ES3.Load<string>("昵称"));
        Assert.Equal(10000, ES3.Load<int>("金币"));
    }
}
