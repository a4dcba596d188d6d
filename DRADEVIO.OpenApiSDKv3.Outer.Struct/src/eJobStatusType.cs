/*
 * Kind of status obtained: End 0 to DetailStatus 3, with no Unidentified member.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 取得情報種別 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eJobStatusType {
        End = 0,
        CreateEnd = 1,
        ErrorStatus = 2,
        DetailStatus = 3,
    }
}
