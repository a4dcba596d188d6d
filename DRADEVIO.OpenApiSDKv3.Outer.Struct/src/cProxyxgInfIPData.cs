/*
 * Groups proxy-exemption settings for web, PC-connection and mobile access into one input struct.
 * The web and mobile entries share cProxy, while the PC entry uses cSocs.
 */
using System;
using System.Xml.Serialization;
using DRADEVIO.OpenApiSDKv3.Outer.Enum;

namespace DRADEVIO.OpenApiSDKv3.Outer.Struct
{
    /********************************/
    /* 認証プロキシ設定情報(SET用)  */
    /********************************/
    [Serializable()]
    public struct cProxyxgInfIPData
    {
        public cProxy WebAccess;                //WEBアクセス設定(プロキシ不要設定)
        public cSocs pcConnection;              //PC接続サービス設定(プロキシ不要設定)
        public cProxy mobileServideSetting;     //モバイル接続サービス設定(プロキシ不要設定)
    }
}
