/// <summary>
/// Names nine placements: three centred rows, plus side and corner spots.
/// </summary>
public enum TouchPositionLevel
{
    Top,
    Middle,
    Bottom,
    TopLeft,
    TopRight,
    MiddleLeft,
    MiddleRight,
    BottomLeft,
    BottomRight
}
