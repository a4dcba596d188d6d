// Namespaces that the structure files import and that hold nothing they use.
namespace DRADEVIO.OpenApiSDKv3.Outer.Enum { }
namespace Com.Km.Imaging.Webapi.Enumdef { }
