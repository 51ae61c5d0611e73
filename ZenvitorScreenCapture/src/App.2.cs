/*
 * Static product identity: version strings and display names pick an edition from IsFreeVersion,
 * with AppConfig type and language refining names, plus shared runtime flags.
 */
using Zenvitor.ScreenCapture;
using Zenvitor.CommUtilities;

static class App
{
	//程序的各种版本信息
	public static bool ShowRegInfo
	{
		get
		{
			// Registration info is shown unless the app type is "gotd" or a public license is in
			// use.
			return AppConfig.AppType != "gotd" && !RegisterMgr.UsingPublicLicense;
		}
	}

	public static string Version
	{
		get
		{
			if (!IsFreeVersion) return "V1.2.6 (Build 01/18/2017)";
			else return "V1.3.5 (Build 01/18/2017)";
		}
	}

	public static string ShortVersion
	{
		get
		{
			if (!IsFreeVersion) return "126";
			else return "135";
		}
	}

	public static string Name
	{
		get
		{
			if (IsFreeVersion)
			{
				return CommProduct.FreeScreenCapture.Name(AppConfig.AppLanguage);
			}

			// This Japanese name override for "ging" builds sits after the free check, so free
			// builds never reach it.
			if (AppConfig.AppType == "ging" && AppConfig.AppLanguage == "Japanese")
				return "とれる！スクリーンPRO";

			return CommProduct.ScreenCapturePro.Name(AppConfig.AppLanguage);

		}
	}

	public static string CommonName
	{
		get
		{
			if (!IsFreeVersion) return "IxroRio Pro";
			else return "Zenvitor Free Screen Capture";
		}
	}

	public static string LicenseVerifyName
	{
		get
		{
			return "IxroRio Pro";
		}
	}

	public static string ReportName
	{
		get
		{
			return CommonName;
		}
	}

	public static string ShareText
	{
		get { return CommonName; }
	}

	public static string Copyright
	{
		get
		{
			return CommProduct.GetCopyright(Lang.GetLangCode(AppConfig.AppLanguage));
		}
	}

	public static bool StartedWithWindows = false;

	public static bool IsOnlineVersion = false;

	/// <summary>
	/// Being readonly and true, every edition-dependent property above returns its free-edition
	/// value.
	/// </summary>
	public static readonly bool IsFreeVersion = true;

	public static Report Report = null;

}
