/*
 * Holds a fault detail's Result, which is created non-null with every instance.
 */
namespace DRADEVIO.OpenApiSDKv3.Inner.Data
{
    public class CDetail
    {
        public CResult Result = new CResult();
    }
}
