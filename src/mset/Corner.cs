/*
 * Declares Corner, which names four corners with fixed values from zero to three.
 */
namespace mset
{
    public enum Corner
    {
        TopLeft = 0,
        TopRight = 1,
        BottomLeft = 2,
        BottomRight = 3
    }
}
