/*
 * Adds one flag to the connection settings and can build itself from another record by copying the
 * credentials, the port and the two save flags.
 */
namespace TeldaDor
{
	/// <summary>
	/// デフォルト情報格納クラスです.
	/// </summary>
	public class FdDefaultInfo : FdDevConInfo
	{
		private bool defaultOnOff;				// デフォルトで「MIBによる動作形態判別を行わない」にするか

		#region 初期化
		/// <summary>
		/// 変数の初期化を行います.
		/// </summary>
		public FdDefaultInfo()
			: base() { }	// base()で継承元のコンストラクタを呼ぶ。（継承して新たに追加した変数はbaseの後に追加して）
		/// <summary>
		/// The implicit base() call first sets the port to DefaultISOpenAPIPortNum, which is then
		/// overwritten. IpAddress and DnsName stay null, and DefaultOnOff stays false.
		/// </summary>
		public FdDefaultInfo(FdDevInfo f)
		{
			AdminPassword = f.AdminPassword;
			OpenApiLoginName = f.OpenApiLoginName;
			OpenApiPassword = f.OpenApiPassword;
			OpenApiPortNum = f.OpenApiPortNum;
			SaveAdminPwd = f.SaveAdminPwd;
			SaveOpenApiPwd = f.SaveOpenApiPwd;
		}
		public FdDefaultInfo(FdDefaultInfo f)
		{
			AdminPassword = f.AdminPassword;
			OpenApiLoginName = f.OpenApiLoginName;
			OpenApiPassword = f.OpenApiPassword;
			OpenApiPortNum = f.OpenApiPortNum;
			SaveAdminPwd = f.SaveAdminPwd;
			SaveOpenApiPwd = f.SaveOpenApiPwd;
			DefaultOnOff = f.DefaultOnOff;
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// デフォルトで「MIBによる動作形態判別を行わない」にするかを取得・設定します.
		/// </summary>
		public bool DefaultOnOff
		{
			get { return defaultOnOff; }
			set { defaultOnOff = value; }
		}
		#endregion
	}
}
