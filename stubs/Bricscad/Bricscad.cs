// Stands in for BricsCAD, which does not run here: a drawing, its selection sets and toolbars, in memory.
namespace Bricscad;

using BricscadApp;
using BricscadDb;
using System.Collections;
using static BricscadDb.AcSelect;

public class Entity(string type, string layer, double x, double y) : AcadEntity
{
    public readonly string Type = type, Layer = layer;
    public readonly double X = x, Y = y;
    public bool Highlighted;
}

public class Drawing : IAcadSelectionSets
{
    public readonly List<Entity> Entities = [];
    public readonly List<double[]> Picks = [];
    internal readonly List<SelectionSet> Sets = [];
    internal List<Entity> Previous = [];

    public AcadSelectionSet Item(object Index) => Index is string name ? Sets.First(set => set.Name == name) : Sets[(int) Index];
    public IEnumerator GetEnumerator() => Sets.GetEnumerator();
    /// <summary>
    /// This stub adds a second set under a name already in use, whereas BricsCAD raises an error
    /// when a selection set of that name exists.
    /// </summary>
    public AcadSelectionSet Add(string Name)
    {
        Sets.Add(new SelectionSet(this, Name));
        return Sets[^1];
    }
}

public class SelectionSet(Drawing drawing, string name) : AcadSelectionSet
{
    private readonly List<Entity> items = [];
    public readonly string Name = name;

    public AcadEntity Item(object Index) => items[(int) Index];
    public IEnumerator GetEnumerator() => items.GetEnumerator();
    public void Highlight(bool bFlag) => items.ForEach(e => e.Highlighted = bFlag);
    /// <summary>
    /// The body is empty in this stub, whereas in BricsCAD Update redraws the set's objects on
    /// screen.
    /// </summary>
    public void Update() { }
    public void AddItems(object pSelSet) => Take(((IEnumerable) pSelSet).Cast<Entity>());
    public void RemoveItems(object Objects) => items.RemoveAll(((IEnumerable) Objects).Cast<Entity>().Contains);
    public void Clear() => items.Clear();
    public void Delete() => drawing.Sets.Remove(this);

    public void Erase()
    {
        drawing.Entities.RemoveAll(items.Contains);
        items.Clear();
    }

    /// <summary>
    /// Window and Crossing share one box test here because an entity is a single point, whereas
    /// BricsCAD's Crossing also takes objects that only cut the box edge.
    /// </summary>
    public void Select(AcSelect Mode, object Point1, object Point2, object FilterType, object FilterData) => Found(Mode switch
    {
        acSelectionSetWindow or acSelectionSetCrossing => e => InBox(e, (double[]) Point1, (double[]) Point2),
        acSelectionSetPrevious => drawing.Previous.Contains,
        acSelectionSetLast => e => e == drawing.Entities[^1],
        acSelectionSetAll => e => true,
        _ => throw new ArgumentException("Select does not take " + Mode)
    }, FilterType, FilterData);

    public void SelectAtPoint(object Point, object FilterType, object FilterData) => Found(e => InBox(e, (double[]) Point, (double[]) Point), FilterType, FilterData);

    // PointsList holds the x, y, z triples of the vertices.
    public void SelectByPolygon(AcSelect Mode, object PointsList, object FilterType, object FilterData) => Found(Mode switch
    {
        acSelectionSetFence => e => OnFence(e, (double[]) PointsList),
        acSelectionSetWindowPolygon or acSelectionSetCrossingPolygon => e => Inside(e, (double[]) PointsList),
        _ => throw new ArgumentException("SelectByPolygon does not take " + Mode)
    }, FilterType, FilterData);

    // No screen here: the drawing holds the points that the user picks.
    public void SelectOnScreen(object FilterType, object FilterData) => Found(e => drawing.Picks.Any(p => InBox(e, p, p)), FilterType, FilterData);

    private void Found(Func<Entity, bool> found, object FilterType, object FilterData) =>
        Take(drawing.Previous = drawing.Entities.Where(e => found(e) && Passes(e, FilterType, FilterData)).ToList());

    private void Take(IEnumerable<Entity> entities) => items.AddRange(entities.Except(items).ToList());

    // DXF group codes 0 (entity type) and 8 (layer) are honoured.
    private static bool Passes(Entity e, object FilterType, object FilterData) => FilterType is not short[] codes ||
        codes.Zip((object[]) FilterData).All(pair => pair.First switch { 0 => Equals(e.Type, pair.Second), 8 => Equals(e.Layer, pair.Second), _ => true });

    private static bool InBox(Entity e, double[] a, double[] b) =>
        Math.Min(a[0], b[0]) <= e.X && e.X <= Math.Max(a[0], b[0]) && Math.Min(a[1], b[1]) <= e.Y && e.Y <= Math.Max(a[1], b[1]);

    // Within a segment's box and on its line.
    private static bool OnFence(Entity e, double[] p) => Enumerable.Range(1, p.Length / 3 - 1).Select(i => i * 3).Any(i =>
        InBox(e, p[(i - 3)..], p[i..]) && Math.Abs((p[i] - p[i - 3]) * (e.Y - p[i - 2]) - (p[i + 1] - p[i - 2]) * (e.X - p[i - 3])) < 1e-9);

    // Even-odd rule, the polygon closed from its last vertex to its first.
    private static bool Inside(Entity e, double[] p)
    {
        bool inside = false;
        for (int i = 0, j = p.Length - 3; i < p.Length; j = i, i += 3)
        {
            inside ^= (p[i + 1] > e.Y) != (p[j + 1] > e.Y) && e.X < (p[j] - p[i]) * (e.Y - p[i + 1]) / (p[j + 1] - p[i + 1]) + p[i];
        }
        return inside;
    }
}

public class Toolbars : IAcadToolbars
{
    internal readonly List<Toolbar> List = [];

    public AcadToolbar Item(object Index) => Index is string name ? List.First(toolbar => toolbar.Name == name) : List[(int) Index];
    public IEnumerator GetEnumerator() => List.GetEnumerator();
    public AcadToolbar Add(string ToolbarName)
    {
        List.Add(new Toolbar(this, ToolbarName));
        return List[^1];
    }
}

public class Toolbar(Toolbars toolbars, string name) : AcadToolbar
{
    internal readonly List<ToolbarItem> Items = [];
    public readonly string Name = name;
    public AcToolbarDockStatus DockStatus;
    public int Top, Left, FloatRows;

    public AcadToolbarItem Item(object Index) => Index is string name ? Items.First(item => item.Name == name) : Items[(int) Index];
    public IEnumerator GetEnumerator() => Items.GetEnumerator();
    public AcadToolbarItem AddToolbarButton(object Index, string Name, string HelpString, string Macro, object FlyoutButton) =>
        Insert(Index, new ToolbarItem(this) { Name = Name, HelpString = HelpString, Macro = Macro, Flyout = FlyoutButton is true });
    public AcadToolbarItem AddSeparator(object Index) => Insert(Index, new ToolbarItem(this));
    public void Dock(AcToolbarDockStatus Side) => DockStatus = Side;
    public void Float(int top, int left, int NumberFloatRows) => (DockStatus, Top, Left, FloatRows) = (AcToolbarDockStatus.acToolbarFloating, top, left, NumberFloatRows);
    public void Delete() => toolbars.List.Remove(this);

    // An index past the end appends.
    private ToolbarItem Insert(object Index, ToolbarItem item)
    {
        Items.Insert(Math.Min((int) Index, Items.Count), item);
        return item;
    }
}

// A button, or a separator when it has no name.
public class ToolbarItem(Toolbar toolbar) : AcadToolbarItem
{
    public string Name, HelpString, Macro, SmallIconName, LargeIconName, FlyoutMenuGroupName, FlyoutToolbarName;
    public bool Flyout;

    public void GetBitmaps(out string SmallIconName, out string LargeIconName) => (SmallIconName, LargeIconName) = (this.SmallIconName, this.LargeIconName);
    public void SetBitmaps(string SmallIconName, string LargeIconName) => (this.SmallIconName, this.LargeIconName) = (SmallIconName, LargeIconName);
    public void AttachToolbarToFlyout(string MenuGroupName, string ToolbarName) => (FlyoutMenuGroupName, FlyoutToolbarName) = (MenuGroupName, ToolbarName);
    public void Delete() => toolbar.Items.Remove(this);
}
