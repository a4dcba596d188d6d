/*
 * Output location: Other 0 and Unknown 1, then BinLocation1 to BinLocation6 at 2 to 7, so
 * BinLocationN is N plus one (BinLocation3 is 4). Other and Unknown are real members, apart from
 * Unidentified -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 排出場所種別 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eOutputLocation {
        Other = 0,
        Unknown = 1,
        BinLocation1 = 2,
        BinLocation2 = 3,
        BinLocation3 = 4,
        BinLocation4 = 5,
        BinLocation5 = 6,
        BinLocation6 = 7,
        Unidentified = -1,
    }
}
