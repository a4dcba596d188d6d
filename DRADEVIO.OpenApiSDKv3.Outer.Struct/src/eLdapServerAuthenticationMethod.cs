/*
 * LDAP server authentication source: SetValue 0, UserAuth 1, DynamicAuth 2, and Unidentified -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// LDAPサーバ認証方式 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eLdapServerAuthenticationMethod {
        SetValue = 0,
        UserAuth = 1,
        DynamicAuth = 2,
        Unidentified = -1,
    }
}
