/*
 * Marker colour: FullColor 0 or Monochrome 1, with Unidentified -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// マーカ色 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eMarkerColor {
        FullColor = 0,
        Monochrome = 1,
        Unidentified = -1,
    }
}
