/*
 * Output tray kind: Other 0, then StandardBin 1 to OffsetStaple 5, with Unidentified -1. Other at
 * 0 is a real member, distinct from Unidentified.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 排出口種別 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eOutputTrayType {
        Other = 0,
        StandardBin = 1,
        SortBin = 2,
        MailBin = 3,
        FixedMailBin = 4,
        OffsetStaple = 5,
        Unidentified = -1,
    }
}
