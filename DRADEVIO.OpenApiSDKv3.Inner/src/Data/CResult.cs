/*
 * Error fields read from a fault's Result element; each is null when never set.
 */
namespace DRADEVIO.OpenApiSDKv3.Inner.Data
{
    public class CResult
    {
        public string ResultInfo;
        public string FaultRequest;
        public string ErrorDetails;
        public string ErrorDescription;
    }
}
