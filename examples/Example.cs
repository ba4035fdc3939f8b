/*
 * Writes one line for each selected entity, then one line giving the toolbar's dock side and its
 * items in order, with each separator shown by the word separator.
 */
#:project ../stubs/Bricscad/Bricscad.csproj
// Selects from a stand-in drawing and builds a toolbar, through the interop types.
using Bricscad;
using BricscadApp;
using BricscadDb;

var drawing = new Drawing();
drawing.Entities.AddRange([new("LINE", "Walls", 1, 1), new("CIRCLE", "Doors", 2, 3), new("LINE", "Walls", 9, 9)]);
AcadSelectionSet set = ((IAcadSelectionSets) drawing).Add("Walls");
// Only the first LINE prints: the CIRCLE is on layer Doors, and the LINE at (9, 9) is outside the
// 0 to 5 box.
set.Select(AcSelect.acSelectionSetWindow, new double[] { 0, 0, 0 }, new double[] { 5, 5, 0 }, new short[] { 8 }, new object[] { "Walls" });
foreach (Entity entity in set)
{
    Console.WriteLine($"Selected {entity.Type} on {entity.Layer} at ({entity.X}, {entity.Y})");
}

AcadToolbar toolbar = ((IAcadToolbars) new Toolbars()).Add("Draw");
toolbar.AddToolbarButton(0, "Line", "Draws a line", "_line");
toolbar.AddToolbarButton(1, "Circle", "Draws a circle", "_circle");
// Index 1 places the separator between Line and Circle.
toolbar.AddSeparator(1);
toolbar.Dock(AcToolbarDockStatus.acToolbarDockLeft);
var items = toolbar.Cast<ToolbarItem>().Select(item => item.Name ?? "separator");
Console.WriteLine($"Toolbar Draw, {((Toolbar) toolbar).DockStatus}: {string.Join(", ", items)}");
