/*
 * IP class with eight members, Scnr to Other, at 0 to 7. Other is the last real value at 7 and is
 * kept distinct from Unidentified (-1).
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// IPクラス情報 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eIPClass {
        Scnr = 0,
        Mntr = 1,
        Prtr = 2,
        Link = 3,
        Spac = 4,
        Abst = 5,
        Nmcl = 6,
        Other = 7,
        Unidentified = -1,
    }
}
