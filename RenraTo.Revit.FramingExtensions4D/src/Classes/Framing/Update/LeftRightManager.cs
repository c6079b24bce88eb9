/*
 * Stores a count of left segments and a count of right segments, and reports whether they add up
 * to exactly one segment on one side.
 */
namespace RenraTo.Revit.FramingExtensions4D.Classes.Framing.Update;

public class LeftRightManager
{
    private int _leftSegmentsCount;
    private int _rightSegmentsCount;

    public LeftRightManager(int leftSegmentsCount, int rightSegmentsCount)
    {
        _leftSegmentsCount = leftSegmentsCount;
        _rightSegmentsCount = rightSegmentsCount;
        
    }

    public bool IsTopOrBottomSegmentSingleOne()
    {
        try
        {
            // True only for the pairs (1, 0) and (0, 1); any other pair, such as (1, 1) or (2, 0),
            // falls through to false.
            if (_leftSegmentsCount == 1 && _rightSegmentsCount == 0)
            {
                return true;
            }
            else if (_leftSegmentsCount == 0 && _rightSegmentsCount == 1)
            {
                return true;
            }
        }
        catch { };

        return false;

        
    }
}
