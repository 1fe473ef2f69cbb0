using Xunit;

public class 装备Tests : 场景
{
    [Fact]
    public void MakeAndRemove_RebuildTheSlots()
    {
        创建角色();

        输入("ltemOW.生成装备", "ltemOW.生成装备");
        // Two generate inputs must yield two slot entries, each shown with a count of 1.
        Assert.Equal("装备 1, 装备1 1", 最后("管理装备.装备位 slots"));

        输入("ltemOW.删除");
        Assert.Equal("装备1 1", 最后("管理装备.装备位 slots"));
    }

    [Fact]
    public void Make_AddsEachItemOnce_AndEverySlotHasItsOwnCount()
    {
        创建角色();

        输入("ltemOW.生成装备", "ltemOW.生成装备", "ltemOW.生成装备");

        var 装备位 = 游戏.Find<管理装备>().装备位.transform;
        Assert.Equal(2, 游戏.Find<ltemOW>().装备列表.liemlist.Count);
        Assert.Equal(2, 装备位.childCount);
        // NotSame compares references, so this fails if both slots share one count object.
        Assert.NotSame(装备位.GetChild(0).gameObject.GetComponent<slot>().数量, 装备位.GetChild(1).gameObject.GetComponent<slot>().数量);

        // A third removal when only two items exist must leave zero slots and an empty list
        // without throwing.
        输入("ltemOW.删除", "ltemOW.删除", "ltemOW.删除");
        Assert.Equal(0, 装备位.childCount);
        Assert.Empty(游戏.Find<ltemOW>().装备列表.liemlist);
    }
}
