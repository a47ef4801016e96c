/*
 * Holds process-wide static state that the forms share. It covers the theme and main themed form,
 * per-platform log forms and log boxes, publish counters, timing and status flags, the chosen
 * video-effect command, a shared Quartz scheduler and cached city data. Every member is static, so
 * a value set by one form is read directly by the others. Members start at their defaults (null,
 * false or zero) until some code assigns them.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MaterialSkin.Controls;
using MetroFramework;
using Quartz;
using TikTokHelper.Enitys.Tuan;
using TikTokHelper.V2.Parts.CommonPart;
namespace TikTokHelper.Common
{
    ///<summary>
    /// 描述：全局数据
    /// 创建时间: 2022-12-20
    ///</summary>
    public class GobalData
    {
        public static MetroThemeStyle AppThme = MetroThemeStyle.Light;
        public static readonly string DomainName = "videoassistant.example";

        public static MaterialForm ThemeMainForm { get; set; }
        public static string[] DevUserMobile = { "10000000001", "10000000002", "10000000003"};


        public static string SpeedUp_Software{get; set;}
        public static bool SupportAi { get; set; }

        /// <summary>
        /// Being const, this false value is compiled into every caller that reads it.
        /// </summary>
        public const bool AllowProxyServers = false;

        /// <summary>
        /// 字体
        /// </summary>
        public static Dictionary<string, FontFamily> fontsDic = new Dictionary<string, FontFamily>();

        /// <summary>
        /// Captured once when the type is first used, from the folder of the running executable.
        /// </summary>
        public static string BaseDir = $@"{Application.StartupPath}";

        public static Form LogForm { get; set; }
        public static Form KsLogForm { get; set; }
        public static LogoBox LogBox { get; set; }
        public static LogoBox KSLogBox { get; set; }
        public static LogoBox WXLogBox { get; set; }

        public static int PostTotalCount { get; set; }
        public static int PostCurrCount { get; set; }
        public static int PostSpaceMintrue { get; set; }
        public static bool PostIsDeleteVideo { get; set; }
        public static string PostTargetUrl { get; set; }
        public static long PostTicks { get; set; }

        ///<summary>
        ///已经上传过的视频记录
        ///</summary>
        public static string UpLoadFileHistory { get; set; }

        public static bool IsPublishStatus = false;
        public static bool IsKsPublishStatus = false;
        public static bool IsPublishSuccess = false;
        public static bool IsPublishLoginStatus = false;

        public static bool KSIsPublishStatus = false;
public static string VideoEffectsCmd{get;set;}

public static string VideoEffectName{get;set;}
/// <summary>
/// Stays null until some code assigns a scheduler, so readers must not assume it exists.
/// </summary>
public static IScheduler CommonScheduler=null;

public static bool CloseAllRecordTask=false;
public static bool KSpublishStatus=false;

public static LogoBox TaskLogBox{get;internal set;}
/// <summary>
/// Null until assigned, like the scheduler above.
/// </summary>
public static TuanCityData TuanCityDatas=null;
    }
}
