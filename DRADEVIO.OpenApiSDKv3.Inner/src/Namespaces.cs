// Namespaces that the command files import and that hold nothing they use.
namespace DRADEVIO.OpenApiSDKv3.Inner.Interface { }
namespace DRADEVIO.OpenApiSDKv3.Inner.LowerApi { }
namespace DRADEVIO.BCCN.HTTP { }
