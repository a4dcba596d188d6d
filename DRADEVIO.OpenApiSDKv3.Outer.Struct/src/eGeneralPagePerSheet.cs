/*
 * Page-per-sheet layout: Off is 0 and Item2in1 is 1. Five Item2Repeat variants follow at 2 to 6,
 * and the last four of them each name a reversal side (left, right, upper, down). Unidentified is
 * -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 面付け
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eGeneralPagePerSheet {
        Off = 0,
        Item2in1 = 1,
        Item2Repeat = 2,
        Item2RepeatReversalLeft = 3,
        Item2RepeatReversalRight = 4,
        Item2RepeatReversalUpper = 5,
        Item2RepeatReversalDown = 6,
        Unidentified = -1,
    }
}
