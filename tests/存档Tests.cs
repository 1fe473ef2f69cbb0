/*
 * A second Host in the same folder must pick up the save file where the first run stopped: the
 * name, level 2 and strength 1.
 */
using Xunit;

public class 存档Tests : 场景
{
    [Fact]
    public void Restart_GoesOnWhereTheLastRunStopped()
    {
        创建角色();
        属性.sc.当前经验 = 10;
        输入("升级等级.升级等级1", "升级等级.升级力量");

        重启();
        输入("开始游戏.进入主界面");

        Assert.Equal("主界面", 游戏.Scene);
        Assert.Equal("龙傲天", 属性.sc.显示昵称.text);
        Assert.Equal("等级:2", 属性.sc.显示等级.text);
        Assert.Equal("力量:1", 属性.sc.显示力量.text);
    }
}
