/*
 * Package entry flag: Package 0 or Normal 1, with no sentinel, so a default value reads Package.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// 登録かピンを示すフラグ 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  ePackageEntryFlg {
        Package = 0,
        Normal = 1,
    }
}
