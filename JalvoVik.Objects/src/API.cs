using System.Runtime.InteropServices;
using System.Text;

namespace JalvoVik.Objects
{
	/// <summary>
	/// API.GetDevice 的设备信息类型.
	/// </summary>
	public static class DEVICE_PARAM
	{
		// 机器码
		public const int MACHINE_INDEX = 0;
	}

	/// <summary>
	/// API是EMAP所提供的API接口的操作类.
	/// </summary>
	public class API
	{
		#region Win32 API

		[DllImport("EMap.dll", EntryPoint = "EM_API_Exit")]
		private static extern void	EM_API_Exit();

		[DllImport("EMap.dll", EntryPoint = "EM_API_Init")]
		private static extern void EM_API_Init();

		[DllImport("EMap.dll", EntryPoint = "EM_API_RegisterForRuntime")]
		private static extern bool EM_API_RegisterForRuntime(string strUserName,
			string strDeviceID, string strLicense);

		[DllImport("EMap.dll", EntryPoint = "EM_API_CheckLicense")]
		private static extern bool EM_API_CheckLicense(string strUserName,
			string strDeviceID, string strLicense);

		[DllImport("EMap.dll", EntryPoint = "EM_API_GetDevice")]
		private static extern void EM_API_GetDevice(int nType, StringBuilder	strDevice);

		[DllImport("EMap.dll", EntryPoint = "EM_API_GetLicState")]
		private static extern int EM_API_GetLicState();
		
		[DllImport("EMap.dll", EntryPoint = "EM_API_IsDrawTrialLicInfo")]
		private static extern bool EM_API_IsDrawTrialLicInfo();

		[DllImport("EMap.dll", EntryPoint = "EM_API_EnableDrawTrialLic")]
		private static extern void EM_API_EnableDrawTrialLic(bool bDraw);

		[DllImport("EMap.dll", EntryPoint = "EM_API_GetTrialLicInfo")]
		private static extern bool EM_API_GetTrialLicInfo
			(StringBuilder strUserName, out int nBeginTime, out int nEndTime);

		#endregion

		#region 系统初始化

		/// <summary>
		/// 退出EMap，释放各系统资源.
		/// </summary>
		public static void Exit()
		{
			EM_API_Exit();
		}

		/// <summary>
		/// 初始化EMap系统，加载各模块.
		/// </summary>
		public static void Init()
		{
			// Init is expected to run before other calls into EMap.dll, and Exit releases what it
			// loaded.
			EM_API_Init();
		}

		/// <summary>
		/// 注册成为 Runtime 用户.
		/// </summary>
		/// <param name="strUserName">用户名.</param>
		/// <param name="strDeviceID">设备号.</param>
		/// <param name="strLicense">密钥.</param>
		/// <returns>若成功返回true.</returns>
		public static bool RegisterForRuntime(string strUserName, string strDeviceID, string strLicense)
		{
			return EM_API_RegisterForRuntime(strUserName, strDeviceID, strLicense);
		}
		
		/// <summary>
		/// 验证密钥.
		/// </summary>
		/// <param name="strUserName">用户名.</param>
		/// <param name="strDeviceID">设备号.</param>
		/// <param name="strLicense">密钥.</param>
		/// <returns>若验证通过返回true.</returns>
		public static bool CheckLicense(string strUserName, string strDeviceID, string strLicense)
		{
			return EM_API_CheckLicense(strUserName, strDeviceID, strLicense);
		}

		/// <summary>
		/// 获取Runtime 或者Trial 系统版本的设备号.
		/// </summary>
		/// <param name="nType">指定Runtime 或者Trial 系统版本.</param>
		/// <returns>返回"设备号-机器码"格式的字符串.</returns>
		public static string GetDevice(int nType)
		{
			// The device string is read through a 256-character buffer that the native call fills.
			StringBuilder	strDevice = new StringBuilder(256);
			EM_API_GetDevice(nType, strDevice);
			return strDevice.ToString();
		}

		/// <summary>
		/// 返回当前系统的授权状态，包括试用授权用户、运行版本开发授权用户、
		/// 未授权用户、以及运行版本的授权用户.
		/// </summary>
		/// <returns>返回当前授权用户状态.</returns>
		public static LicenseState GetLicState()
		{
			// The native integer is cast straight to LicenseState, so a value with no matching
			// member still comes through as an unnamed enum value.
			return (LicenseState)EM_API_GetLicState();
		}

		/// <summary>
		/// 读取是否输出 License 信息.在 Trial License 下启动时输出密匙相关信息,
		/// Runtime 和 Develop 版本不绘制.
		/// </summary>
		/// <returns>如果输出则返回 true, 否则返回false.</returns>
		public static bool IsDrawTrialLicInfo()
		{
			return EM_API_IsDrawTrialLicInfo();
		}
				
		/// <summary>
		/// 设置是否输出 License 信息.在 Trial License 下启动时输出密匙相关信息, 
		/// Runtime 和 Develop 版本不绘制.
		/// </summary>
		/// <param name="bDraw">如果置为true则输出否则不输出.</param>
		public static void EnableDrawTrialLic(bool bDraw)
		{
			EM_API_EnableDrawTrialLic(bDraw);
		}

		/// <summary>
		/// 查询密匙信息，Runtime 和 Trial 版本均可以使用.
		/// </summary>
		/// <param name="strUserName">用户名.</param>
		/// <param name="nBeginTime">开始时间.</param>
		/// <param name="nEndTime">截止时间.</param>
		/// <returns>密匙相关信息.</returns>
		public static bool GetTrialLicInfo(out string strUserName, out int nBeginTime, out int nEndTime)
		{
			StringBuilder	strNameBuilder	= new StringBuilder(256);
			// The out times are filled by the native call whatever it returns; the user name is
			// copied from the buffer only after the call.
			bool bReturn = EM_API_GetTrialLicInfo(strNameBuilder, out nBeginTime, out nEndTime);
			strUserName = strNameBuilder.ToString();
			return bReturn;
		}

		#endregion

	}
}
