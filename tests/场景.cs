using System.IO;
using Xunit;

// The scripts keep static singletons and share one save file, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty save file and plays through the example's own host.</summary>
public abstract class 场景 : System.IDisposable
{
    protected readonly StringWriter 屏幕 = new StringWriter();
    protected Host 游戏;

    protected 场景()
    {
        File.Delete("SaveFile.es3");
        游戏 = new Host(屏幕);
    }

    protected void 输入(params string[] lines)
    {
        foreach (var line in lines) 游戏.Run(line);
    }

    /// <summary>Starts the game anew in the same folder, as a second run would.</summary>
    protected void 重启()
    {
        Dispose();
        游戏 = new Host(屏幕);
    }

    /// <summary>Ends the run: its scene goes, as when the game quits, so no script of it outlives the test.</summary>
    public void Dispose() => 游戏.Unload();

    /// <summary>Saves the given values, then comes back to 主界面 so that it loads them.</summary>
    protected void 存入(params (string key, int value)[] values)
    {
        foreach (var (key, value) in values) ES3.Save(key, value);
        输入("切换场景.进入主界面");
    }

    /// <summary>Lets frames pass until done, for at most 5000 s.</summary>
    protected void 等到(System.Func<bool> done)
    {
        for (int frame = 0; !done(); frame++)
        {
            Assert.True(frame < 250000, "never happened");
            游戏.Run("0.02");
        }
    }

    /// <summary>The last value shown for 类.字段.</summary>
    protected string 最后(string key)
    {
        var lines = 屏幕.ToString().Split('\n');
        return System.Array.FindLast(lines, line => line.StartsWith(key + ": "))?.Substring(key.Length + 2).TrimEnd('\r');
    }

    protected void 创建角色()
    {
        输入("开始游戏.进入主界面", "昵称.下一个姓", "昵称.下一个名", "昵称.保存昵称");
    }
}
