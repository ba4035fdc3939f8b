namespace BricscadApp.Tests;

using Bricscad;
using Xunit;
using static BricscadDb.AcSelect;

public class InteropTests
{
    private static readonly short[] Type = [0], Layer = [8];
    private readonly Entity a = new("LINE", "0", 1, 1), b = new("CIRCLE", "0", 2, 2), c = new("TEXT", "Notes", 5, 6), d = new("LINE", "Walls", 7, 1), e = new("LINE", "0", 3, 9);
    private readonly Drawing drawing = new();
    private IAcadSelectionSets sets => drawing;

    public InteropTests() => drawing.Entities.AddRange([a, b, c, d, e]);

    private static object[] Is(params object[] values) => values;

    private static double[] Xyz(params double[] coordinates) => coordinates;

    private Entity[] Fill(Action<AcadSelectionSet> fill)
    {
        var set = sets.Add("Fill");
        fill(set);
        return set.Cast<Entity>().ToArray();
    }

    [Fact]
    public void KeepsNamedSets()
    {
        var first = sets.Add("First");
        var second = sets.Add("Second");
        Assert.Same(second, sets.Item("Second"));
        Assert.Same(first, sets.Item(0));
        first.Delete();
        Assert.Equal([second], sets.Cast<AcadSelectionSet>());
    }

    [Fact]
    public void SelectTakesEachModeThroughTheFilterAndRefusesOthers()
    {
        Assert.Equal([a, b], Fill(set => set.Select(acSelectionSetWindow, Xyz(0, 0, 0), Xyz(6, 6, 0), Layer, Is("0"))));
        Assert.Equal([b], Fill(set => set.Select(acSelectionSetPrevious, FilterType: Type, FilterData: Is("CIRCLE"))));
        Assert.Equal([c], Fill(set => set.Select(acSelectionSetCrossing, Xyz(8, 0, 0), Xyz(4, 7, 0), Type, Is("TEXT"))));
        Assert.Equal([e], Fill(set => set.Select(acSelectionSetLast, FilterType: Type, FilterData: Is("LINE"))));
        Assert.Equal([a, e], Fill(set => set.Select(acSelectionSetAll, FilterType: new short[] { 0, 8 }, FilterData: Is("LINE", "0"))));
        Assert.Throws<ArgumentException>(() => sets.Add("Fence").Select(acSelectionSetFence));
    }

    [Fact]
    public void SelectsByPolygonAtAPointAndOnScreen()
    {
        Assert.Equal([a, d], Fill(set => set.SelectByPolygon(acSelectionSetFence, Xyz(0, 0, 0, 4, 4, 0, 8, 0, 0), Type, Is("LINE"))));
        var triangle = Xyz(0, 0, 0, 10, 0, 0, 0, 10, 0);
        Assert.Equal([a, b], Fill(set => set.SelectByPolygon(acSelectionSetWindowPolygon, triangle, Layer, Is("0"))));
        Assert.Equal([a, b, d], Fill(set => set.SelectByPolygon(acSelectionSetCrossingPolygon, triangle)));
        Assert.Equal([b], Fill(set => set.SelectAtPoint(Xyz(2, 2, 0))));
        drawing.Picks.AddRange([[1, 1, 0], [5, 6, 0]]);
        Assert.Equal([c], Fill(set => set.SelectOnScreen(Layer, Is("Notes"))));
        Assert.Throws<ArgumentException>(() => sets.Add("All").SelectByPolygon(acSelectionSetAll, Xyz(0, 0, 0)));
    }

    [Fact]
    public void EditsASetAndActsOnItsEntities()
    {
        var set = sets.Add("Edit");
        set.AddItems(new[] { a, b, c });
        set.AddItems(new[] { a });
        set.RemoveItems(new[] { b });
        Assert.Equal([a, c], set.Cast<Entity>());
        Assert.Same(c, set.Item(1));
        set.Highlight(true);
        Assert.True(a.Highlighted && !b.Highlighted && c.Highlighted);
        set.Erase();
        Assert.Empty(set);
        Assert.Equal([b, d, e], drawing.Entities);
        set.AddItems(new[] { b });
        set.Clear();
        Assert.Empty(set);
    }
}
