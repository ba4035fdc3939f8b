namespace BricscadApp.Tests;

using Bricscad;
using Xunit;
using static BricscadDb.AcSelect;
using static BricscadDb.AcToolbarDockStatus;

public class InteropTests
{
    /// <summary>
    /// These are single-code filter types: code 0 matches an entity's type and code 8 its layer,
    /// each against the FilterData value at the same position.
    /// </summary>
    private static readonly short[] Type = [0], Layer = [8];
    /// <summary>
    /// Three entities are LINEs and three sit on layer 0; e at (9, 11) lies outside every box and
    /// polygon used below.
    /// </summary>
    private readonly Entity a = new("LINE", "0", 1, 1), b = new("CIRCLE", "0", 2, 2), c = new("TEXT", "Notes", 5, 6), d = new("LINE", "Walls", 7, 1), e = new("LINE", "0", 9, 11);
    private readonly Drawing drawing = new();
    private readonly IAcadToolbars toolbars = new Toolbars();
    private IAcadSelectionSets sets => drawing;

    public InteropTests() => drawing.Entities.AddRange([a, b, c, d, e]);

    private static object[] Is(params object[] values) => values;

    private static double[] Xyz(params double[] coordinates) => coordinates;

    /// <summary>
    /// Each call adds another set named Fill, and earlier sets stay in the drawing. Results come in
    /// drawing order because selection walks drawing.Entities.
    /// </summary>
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
        // Previous holds a and b from the window call above, so this line must follow it. The LINE
        // filter then leaves only a.
        Assert.Equal([a], Fill(set => set.Select(acSelectionSetPrevious, FilterType: Type, FilterData: Is("LINE"))));
        // The corners may come in any order: the box spans x 4 to 8 and y 0 to 7, which holds c
        // and d, and the TEXT filter keeps c.
        Assert.Equal([c], Fill(set => set.Select(acSelectionSetCrossing, Xyz(8, 0, 0), Xyz(4, 7, 0), Type, Is("TEXT"))));
        Assert.Equal([e], Fill(set => set.Select(acSelectionSetLast, FilterType: Type, FilterData: Is("LINE"))));
        // Both codes must match, so d, a LINE on Walls, is left out.
        Assert.Equal([a, e], Fill(set => set.Select(acSelectionSetAll, FilterType: new short[] { 0, 8 }, FilterData: Is("LINE", "0"))));
        Assert.Throws<ArgumentException>(() => sets.Add("Fence").Select(acSelectionSetFence));
    }

    [Fact]
    public void SelectsByPolygonAtAPointAndOnScreen()
    {
        // a and c are vertices of the fence; b at (2, 2) misses it, because the first segment
        // passes y = 2.25 at x = 2.
        Assert.Equal([a, c, d], Fill(set => set.SelectByPolygon(acSelectionSetFence, Xyz(1, 1, 0, 5, 6, 0, 7, 1, 0))));
        // d lies inside the triangle but is on Walls, and c at (5, 6) lies past the x + y = 10
        // edge.
        Assert.Equal([a, b], Fill(set => set.SelectByPolygon(acSelectionSetWindowPolygon, Xyz(0, 0, 0, 10, 0, 0, 0, 10, 0), Layer, Is("0"))));
        Assert.Equal([c, d], Fill(set => set.SelectByPolygon(acSelectionSetCrossingPolygon, Xyz(4, 0, 0, 8, 0, 0, 8, 7, 0, 4, 7, 0))));
        Assert.Equal([b], Fill(set => set.SelectAtPoint(Xyz(2, 2, 0))));
        drawing.Picks.AddRange([[1, 1, 0], [5, 6, 0]]);
        // The two picks hit a and c, and the LINE filter drops c.
        Assert.Equal([a], Fill(set => set.SelectOnScreen(Type, Is("LINE"))));
        Assert.Throws<ArgumentException>(() => sets.Add("All").SelectByPolygon(acSelectionSetAll, Xyz(0, 0, 0)));
    }

    [Fact]
    public void EditsASetAndActsOnItsEntities()
    {
        var set = sets.Add("Edit");
        set.AddItems(new[] { a, b, c });
        // Adding a again leaves one copy, because entities already in the set are skipped.
        set.AddItems(new[] { a });
        set.RemoveItems(new[] { b });
        Assert.Equal([a, c], set.Cast<Entity>());
        Assert.Same(c, set.Item(1));
        set.Highlight(true);
        Assert.True(a.Highlighted && !b.Highlighted && c.Highlighted);
        set.Highlight(false);
        Assert.False(a.Highlighted);
        set.Erase();
        Assert.Empty(set);
        // Erase removed a and c from the drawing as well as from the set.
        Assert.Equal([b, d, e], drawing.Entities);
        set.AddItems(new[] { b });
        set.Clear();
        Assert.Empty(set);
    }

    [Fact]
    public void KeepsToolbars()
    {
        var draw = toolbars.Add("Draw");
        var modify = toolbars.Add("Modify");
        Assert.Same(modify, toolbars.Item("Modify"));
        Assert.Same(draw, toolbars.Item(0));
        draw.Delete();
        Assert.Equal([modify], toolbars.Cast<AcadToolbar>());
        // Lookup by name goes through First, which throws when no toolbar matches.
        Assert.Throws<InvalidOperationException>(() => toolbars.Item("Draw"));
    }

    [Fact]
    public void BuildsAToolbar()
    {
        var toolbar = toolbars.Add("Draw");
        var circle = toolbar.AddToolbarButton(0, "Circle", "", "");
        var line = toolbar.AddToolbarButton(0, "Line", "", "");
        var separator = toolbar.AddSeparator(1);
        // Index 9 is past the three existing items, so the flyout is appended.
        var flyout = toolbar.AddToolbarButton(9, "Shapes", "", "", true);
        Assert.Equal([line, separator, circle, flyout], toolbar.Cast<AcadToolbarItem>());
        Assert.True(((ToolbarItem) flyout).Flyout && !((ToolbarItem) circle).Flyout);
        // Lookup by name passes over the separator, whose Name is null.
        Assert.Same(circle, toolbar.Item("Circle"));
        separator.Delete();
        Assert.Equal([line, circle, flyout], toolbar.Cast<AcadToolbarItem>());
    }

    [Fact]
    public void DocksAndFloatsAToolbar()
    {
        var toolbar = toolbars.Add("Draw");
        var placed = (Toolbar) toolbar;
        toolbar.Dock(acToolbarDockLeft);
        Assert.Equal(acToolbarDockLeft, placed.DockStatus);
        toolbar.Float(100, 200, 2);
        Assert.Equal((acToolbarFloating, 100, 200, 2), (placed.DockStatus, placed.Top, placed.Left, placed.FloatRows));
    }

    [Fact]
    public void DressesAButton()
    {
        var button = toolbars.Add("Draw").AddToolbarButton(0, "Shapes", "", "", true);
        button.SetBitmaps("small.bmp", "large.bmp");
        button.GetBitmaps(out var small, out var large);
        Assert.Equal(("small.bmp", "large.bmp"), (small, large));
        button.AttachToolbarToFlyout("BRICSCAD", "Shapes");
        var flyout = (ToolbarItem) button;
        Assert.Equal(("BRICSCAD", "Shapes"), (flyout.FlyoutMenuGroupName, flyout.FlyoutToolbarName));
    }
}
