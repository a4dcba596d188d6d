// Stand-in for the device maker's base library (DRADEVIO.OpenAPISDK.BaseLayer): the OpenAPI protocol
// version that the SDK negotiates with a device and sends in every request header.
namespace DRADEVIO.OpenAPISDK.BaseLayer.DataModels
{
    public class Version
    {
        public short Major;
        public short Minor;
    }

    /// <summary>
    /// The version object the SDK keeps; it is read as a Version.
    /// </summary>
    public class ExVersion : Version
    {
    }
}
