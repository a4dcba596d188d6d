/*
 * Operation result: Ok 0 or Ng 1, with Unidentified -1. A default field reads Ok.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// オペレーション結果 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eOperationResult {
        Ok = 0,
        Ng = 1,
        Unidentified = -1,
    }
}
