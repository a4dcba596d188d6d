/*
 * Network setting category with 23 members. Their values are implicit, from Snmp 0 to Smime 22,
 * and are assigned in declaration order, so inserting a member shifts every later value.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
	[System.SerializableAttribute()]
	public enum eNetworkInfFlag{
		Snmp,
		
		TcpipGeneral,
		
		Lpr,
		
		RawPort,
		
		Ipp,
		
		Ftpd,
		
		FtpClient,
		
		Http,
		
		MailSend,
		
		MailReceive,
		
		MailReceiveSmtp,
		
		Slp,
		
		Ldap,
		
		OpenApi,
		
		Filtering,
		
		Ntp,
		
		NetWare,
		
		AppleTalk,
		
		WindowsNetwork,
		
		TcpSocket,
		
		Bonjour,
		
		NetworkFax,
		
		Smime,
	}

}
