/*
 * Market area: Japan 0 to Taiwan 3, with Unidentified -1. A zero default reads Japan.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// マーケット仕向地 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eMarketArea {
        Japan = 0,
        NorthAmerica = 1,
        Europe = 2,
        Taiwan = 3,
        Unidentified = -1,
    }
}
