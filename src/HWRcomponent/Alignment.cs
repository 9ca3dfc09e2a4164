/*
 * Lists None plus six top or bottom anchors: left, right, or middle.
 */
namespace HWRcomponent
{
    public enum Alignment
    {
        None,

        LeftTop,
        RightTop,

        LeftBot,
        RightBot,

        MiddleTop,
        MiddleBot,
    }
}
