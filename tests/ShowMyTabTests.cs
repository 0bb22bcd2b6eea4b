/*
 * Checks which selections ShowMyTab accepts against a small RX class tree. Track and its direct
 * child pass alone or together, while an empty selection, a grandchild, or a mix that adds an
 * unrelated class fails.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows.Data;
using galreRel;
using Xunit;

public class ShowMyTabTests
{
    /// <summary>
    /// Entity is the root; Track derives from it, Child from Track and Grandchild from Child, while
    /// Line is Track's sibling.
    /// </summary>
    private static readonly RXClass Entity = new("AcDbEntity", null);
    private static readonly RXClass Track = new("AutoTrackGeneralEntity", Entity);
    private static readonly RXClass Child = new("AutoTrackChild", Track);
    private static readonly RXClass Grandchild = new("AutoTrackGrandchild", Child);
    private static readonly RXClass Line = new("LINE", Entity);

    /// <summary>
    /// Each call uses a new working database holding one object per class given.
    /// </summary>
    private static Selection Select(params RXClass[] classes)
    {
        var db = new Database();
        HostApplicationServices.WorkingDatabase = db;
        return new Selection(System.Array.ConvertAll(classes, c => db.Add(new DBObject(c))));
    }

    [Fact]
    public void ShowsTabForTheEntityAndItsChild()
    {
        Assert.True(Functions.ShowMyTab(Select(Track, Child)));
    }

    [Fact]
    public void RuleCases()
    {
        Assert.False(Functions.ShowMyTab(Select()));
        Assert.True(Functions.ShowMyTab(Select(Track)));
        Assert.True(Functions.ShowMyTab(Select(Child)));
        Assert.False(Functions.ShowMyTab(Select(Grandchild)));
        Assert.False(Functions.ShowMyTab(Select(Track, Line, Child)));
    }
}
