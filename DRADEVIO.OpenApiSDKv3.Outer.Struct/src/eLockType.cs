/*
 * Lock type with the single member DownloadLock, implicitly 0, and no sentinel.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    [System.SerializableAttribute()]
    public enum  eLockType {
        DownloadLock,
    }
}
