/*
 * Holds connection settings for a device: address, DNS name, credentials, OpenAPI port and two
 * flags for whether passwords are saved. Construction always clears both flags, and every member
 * is a plain get and set.
 */
namespace TeldaDor
{
	/// <summary>
	/// 装置の接続情報格納クラスです.
	/// </summary>
	public class FdDevConInfo
	{
		// 定数
		public static readonly int DefaultISOpenAPIPortNum = 50001;		// OpenAPIの初期値

		// 変数
		private string ipAddress;
		private string dnsName;
		private string adminPassword;
		private string openApiLoginName;
		private string openApiPassword;
		/// <summary>
		/// Any int is accepted; nothing here checks that it is a usable port number.
		/// </summary>
		private int openApiPortNum;
		/// <summary>
		/// Setting either flag does not change or clear any password field here.
		/// </summary>
		private bool saveAdminPwd;
		private bool saveOpenApiPwd;

		#region 初期化
		/// <summary>
		/// 初期化を行います.
		/// </summary>
		public FdDevConInfo()
			: this(null, null, null, null, null, DefaultISOpenAPIPortNum) { }
		/// <summary>
		/// Both save flags start false whatever the arguments are. The parameterless constructor
		/// passes nulls and DefaultISOpenAPIPortNum, so a new instance has port 50001.
		/// </summary>
		public FdDevConInfo(string ipAddress, string dnsName, string adminPassword, string openApiLoginName, string openApiPassword, int openApiPortNum)
		{
			this.ipAddress = ipAddress;
			this.dnsName = dnsName;
			this.adminPassword = adminPassword;
			this.openApiLoginName = openApiLoginName;
			this.openApiPassword = openApiPassword;
			this.openApiPortNum = openApiPortNum;
			saveAdminPwd = false;
			saveOpenApiPwd = false;
		}
		#endregion

		#region プロパティ

		/// <summary>
		/// IPアドレスを取得・設定します.
		/// </summary>
		public string IpAddress
		{
			get { return ipAddress; }
			set { ipAddress = value; }
		}
		/// <summary>
		/// DNS名を取得・設定します.
		/// </summary>
		public string DnsName
		{
			get { return dnsName; }
			set { dnsName = value; }
		}
		/// <summary>
		/// 管理者パスワードを取得・設定します.
		/// </summary>
		public string AdminPassword
		{
			get { return adminPassword; }
			set { adminPassword = value; }
		}
		/// <summary>
		/// OpenAPIログイン名を取得・設定します.
		/// </summary>
		public string OpenApiLoginName
		{
			get { return openApiLoginName; }
			set { openApiLoginName = value; }
		}
		/// <summary>
		/// OpenAPIパスワードを取得・設定します.
		/// </summary>
		public string OpenApiPassword
		{
			get { return openApiPassword; }
			set { openApiPassword = value; }
		}
		/// <summary>
		/// OpenAPIポート番号を取得・設定します.
		/// </summary>
		public int OpenApiPortNum
		{
			get { return openApiPortNum; }
			set { openApiPortNum = value; }
		}
		/// <summary>
		/// IS管理者パスワードを保存するかを取得・設定します．
		/// </summary>
		public bool SaveAdminPwd
		{
			get { return saveAdminPwd; }
			set { saveAdminPwd = value; }
		}
		/// <summary>
		/// IS OpenAPIパスワードを保存するかを取得・設定します．
		/// </summary>
		public bool SaveOpenApiPwd
		{
			get { return saveOpenApiPwd; }
			set { saveOpenApiPwd = value; }
		}
		#endregion
	}
}
