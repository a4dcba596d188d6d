/*
 * Handling for an invalid SUB-ID on receipt: ReceiveSpecifyID 0 or ReceiveFaxBox 1, with
 * Unidentified -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 不正なSUB-ID 受信時の処理設定 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eIllegalSubID {
        ReceiveSpecifyID = 0,
        ReceiveFaxBox = 1,
        Unidentified = -1,
    }
}
