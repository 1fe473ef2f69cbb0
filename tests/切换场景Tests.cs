/*
 * Plays clicks through 切换场景's buttons and reads Host.Scene to check which scene each button loads,
 * including how the level-gated areas react one level short of their gate.
 */
using Xunit;

public class 切换场景Tests : 场景
{
    [Fact]
    public void Travel_LoadsTheOpenScenes()
    {
        创建角色();

        输入("切换场景.进入战斗场景");
        Assert.Equal("战斗", 游戏.Scene);
        输入("切换场景.进入屠宰场");
        Assert.Equal("训练场", 游戏.Scene);
        输入("切换场景.进入主界面");
        Assert.Equal("主界面", 游戏.Scene);
    }

    [Fact]
    public void GatedAreas_ShowTheHintBelowTheirLevel_AndLoadAtIt()
    {
        创建角色();
        // Each area is tried one level below its gate, which must keep 主界面 and show the 提示 hint,
        // then at exactly its level, which must load it.
        foreach (var (button, level, scene) in new[] { ("进入大森林", 2, "大森林"), ("进入绿野平原", 5, "绿野平原"), ("进入山脉", 10, "山脉") })
        {
            存入(("等级", level - 1));
            输入("切换场景." + button);
            Assert.Equal("主界面", 游戏.Scene);
            Assert.Equal("shown", 最后("切换场景.提示"));

            存入(("等级", level));
            输入("切换场景." + button);
            Assert.Equal(scene, 游戏.Scene);
        }
    }
}
