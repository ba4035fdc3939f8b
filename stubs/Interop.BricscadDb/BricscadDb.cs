// Replaces the types of BricsCAD's BricscadDb interop library that Interop.BricscadApp uses.
namespace BricscadDb;

public interface AcadEntity
{
}

public enum AcSelect
{
    acSelectionSetWindow,
    acSelectionSetCrossing,
    acSelectionSetFence,
    acSelectionSetPrevious,
    acSelectionSetLast,
    acSelectionSetAll,
    acSelectionSetWindowPolygon,
    acSelectionSetCrossingPolygon
}

public enum AcToolbarDockStatus
{
    acToolbarDockTop,
    acToolbarDockBottom,
    acToolbarDockLeft,
    acToolbarDockRight,
    acToolbarFloating
}
