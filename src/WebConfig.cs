using System;
using LitJson;

namespace ETHotfix
{
	/// <summary>
	/// Remote settings read from WebConfig.txt; integer switches use 0 for off and 1 for on.
	/// </summary>
	public class WebConfig
	{
		/// <summary>
		/// 版本号
		/// </summary>
		public string Version;

		/// <summary>
		/// 强制更新状态
		/// </summary>
		public int UpdateState;

		/// <summary>
		/// 维护状态
		/// </summary>
		public int MaintenanceState;

		/// <summary>
		/// 维护内容
		/// </summary>
		public string MaintenanceContent;

		/// <summary>
		/// AppStore
		/// </summary>
		public string AppStoreUrl;

		/// <summary>
		/// 服务器地址
		/// </summary>
		public string Address;

		/// <summary>
		/// Bundle下载地址
		/// </summary>
		public string AssetBundleUrl;

		/// <summary>
		/// 隐私协议地址
		/// </summary>
		public string PrivacyAgreementUrl;

		/// <summary>
		/// 服务条款地址
		/// </summary>
		public string ServiceProvisionsUrl;

		/// <summary>
		/// WhatsApp 地址
		/// </summary>
		public string WhatsAppUrl;

		/// <summary>
		/// 国家语言类型
		/// </summary>
		public int CountryCode;

		/// <summary>
		/// 语言控制 0 关闭 1 开启
		/// </summary>
		public int LanguageChange;

		/// <summary>
		/// 测试订单 0 关闭 1 开启
		/// </summary>
		public int TestOrder;

		/// <summary>
		/// 赠送功能 0 关闭 1 开启
		/// </summary>
		public int GiveGift;
		/// <summary>
		/// Facebook 登录地址
		/// </summary>
		public string FaceBookUrl;
		/// <summary>
		/// 客服 0 关闭 1 开启
		/// </summary>
		public int kefu;
		/// <summary>
		/// WhatsApp 0 关闭 1 开启
		/// </summary>
		public int WhatsApp;
		/// <summary>
		/// WhatsApp 文本
		/// </summary>
		public string WhatsAppTitle;

		/// <summary>
		/// 头像 链接
		/// </summary>
		public string HeadIcon;
		/// <summary>
		/// 更新公告
		/// </summary>
		public string UpdateContent;

		/// <summary>
		/// 更新公告 0 关闭 1 开启
		/// </summary>
		public int UpdateContentState;


		/// <summary>
		/// 更新公告 访问地址
		/// </summary>
		public string UpdateContentUrl;


		/// <summary>
		/// 消息公告 地址
		/// </summary>
		public string MailContentUrl;

		/// <summary>
		/// 自评 0 关闭 1 开启
		/// </summary>
		public int GoodEvaluateState;

		/// <summary>
		/// 0 普通 1 Codapay 2 数数科技
		/// </summary>
		public int CountryType;

		/// <summary>
		/// Only the value 1 counts as maintenance.
		/// </summary>
		public bool IsMaintenance
		{
			get
			{
				return MaintenanceState == 1;
			}
		}
	}
}
