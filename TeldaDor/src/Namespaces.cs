// Namespaces that the program's files import and that hold nothing they use. The host program's namespaces that
// hold used types (DRADEVIO.bt.psda.Core.PluginAppInterface.*, ...DataContainer.BeanDefine, DRADEVIO.bt.Library.Device)
// come from the host stand-in, stubs/PsdaHost.
namespace DRADEVIO.bt.psda.Core.PluginAppInterface.Common { }
namespace DRADEVIO.bt.psda.Core.ExceptionHandler { }
namespace DRADEVIO.bt.psda.Core.ApplicationCommon.Resource { }
namespace DRADEVIO.bt.psda.Core.Util { }
namespace PluginAppInterface { }
namespace OpenApi { }
namespace OpenApi.Component { }
namespace OpenApi.Message { }
namespace ErrorDialog { }
namespace ExporterLib { }
namespace FontDataLib { }
