/*
 * Without a saved 昵称 the start button reveals the create panel and stays put. With one saved, it
 * goes straight to 主界面 showing that name.
 */
using Xunit;

public class 开始游戏Tests : 场景
{
    [Fact]
    public void WithoutCharacter_ShowsCreatePanel()
    {
        输入("开始游戏.进入主界面");

        Assert.Equal(Host.FirstScene, 游戏.Scene);
        Assert.Contains("开始游戏.创建角色: shown", 屏幕.ToString());
    }

    [Fact]
    public void WithSavedCharacter_LoadsMainScreen()
    {
        ES3.Save("昵称", "龙傲天");
        重启();

        输入("开始游戏.进入主界面");

        Assert.Equal("主界面", 游戏.Scene);
        Assert.Contains("属性.显示昵称: 龙傲天", 屏幕.ToString());
    }
}
