/*
 * LDAP authentication method: Anonymous 0 to Ntlmv2 5, with Unidentified -1. A zero default
 * selects Anonymous.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// LDAP認証方式 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eLdapAuthenticationMethod {
        Anonymous = 0,
        Simple = 1,
        Sasl = 2,
        ActiveDirectory = 3,
        Ntlmv1 = 4,
        Ntlmv2 = 5,
        Unidentified = -1,
    }
}
