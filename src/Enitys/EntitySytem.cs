/*
 * Describes one short-video account as a plain property bag. It holds identity and authorization
 * data, audience and content counters, and per-account video folder and auto-posting settings.
 * DouYinAccountExtend adds the stored cookie string and an UploadConfig on top. No property
 * validates or computes anything, so rules about values, such as which AccountCategory codes exist
 * or whether the auto-post interval is positive, must be kept by the code that fills these
 * objects. Reference and nullable fields start out null, so an unset token expiry or update time
 * reads as null rather than a minimum date, while the int counters and bool flags default to 0 and
 * false. DouYinAccount is marked Serializable for runtime serialization, but that attribute is not
 * inherited, so the derived DouYinAccountExtend is not marked by it.
 */
using System;

namespace TikTokHelper.Enitys
{
    /// <summary>
    /// 抖音账户扩展信息
    /// </summary>
    public partial class DouYinAccountExtend : DouYinAccount
    {
        /// <summary>
        /// 需要授权存储的Cookies
        /// </summary>
        public string Cookies { get; set; }


        /// <summary>
        /// 设置的上传等配置信息
        /// </summary>
        public UploadConfig UploadConfig { get; set; }

    }
    /// <summary>
    /// 抖音账户信息
    /// </summary>
    [Serializable]
    public partial class DouYinAccount
    {
        /// <summary>
        /// 主键编号
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 账户类型0=本地账号1 clit_token授权 2=oauth授权 
        /// </summary>
        public int AccountCategory { get; set; }

        /// <summary>
        /// 平台标识
        /// </summary>
        public int PlatformType { get; set; }

        /// <summary>
        /// 账号昵称
        /// </summary>
        public string AccountNickName { get; set; }

        /// <summary>
        /// 账号头像
        /// </summary>
        public string Avatar { get; set; }

        /// <summary>
        /// 账户授权openid
        /// </summary>
        public string OpenId { get; set; }

        /// <summary>
        /// 账户授权 unionId 数据组
        /// </summary>
        public string UnionId { get; set; }


        /// <summary>
        /// 账户授权凭证 30天，需要refresh
        /// </summary>
        public string AccessToken { get; set; }

        /// <summary>
        /// 账户授权刷新凭证 类似于 refresh_token
        /// </summary>
        public string RefreshToken { get; set; }


        /// <summary>
        /// 刷新凭证有效期
        /// </summary>
        public DateTime? RefreshTokenExpiresDateTime { get; set; }


        /// <summary>
        /// 内部用户ID 
        /// </summary>
        public string DouYinUID { get; set; }


        /// <summary>
        /// 抖音唯一编号，用于抖音账户信息显示
        /// </summary>
        public string DouYinUniqueId { get; set; }

        /// <summary>
        /// 账户Guid 用于 上传时填入Extra 参数进行区分
        /// </summary>
        public string AccountGuid { get; set; }

        /// <summary>
        /// 粉丝数
        /// </summary>
        public int DouYin_Follower_Count { get; set; }


        /// <summary>
        /// 账户备注名
        /// </summary>
        public string RemarkName { get; set; }

        /// <summary>
        /// 账户Nickname
        /// </summary>
        public string DouYin_Nickname { get; set; }

        /// <summary>
        /// 账户比例
        /// </summary>
        public int DouYin_Rate { get; set; }

        /// <summary>
        /// 总赞次数
        /// </summary>
        public int DouYin_Total_Favorited { get; set; }

        /// <summary>
        /// 作品数量
        /// </summary>
        public int DouYin_Aweme_Count { get; set; }

        /// <summary>
        /// 作品最后更新时间
        /// </summary>
        public DateTime? VideoLastUpdateTime { get; set; }

        /// <summary>
        /// 作品量
        /// </summary>
        public int VideoUploadCount { get; set; }


        /// <summary>
        /// 授权范围
        /// </summary>
        public string Scope { get; set; }


        /// <summary>
        /// 描述可选参数
        /// </summary>
        public string Description { get; set; }


        /// <summary>
        /// 主页被访问次数
        /// </summary>
        public int CountPageVisit { get; set; }


        /// <summary>
        /// 粉丝数量
        /// </summary>
        public int CountFans { get; set; }


        /// <summary>
        /// 视频量
        /// </summary>
        public int CountVideo { get; set; }


        /// <summary>
        /// 点赞量
        /// </summary>
        public int CountSupport { get; set; }

        /// <summary>
        /// 评论量
        /// </summary>
        public int CountComment { get; set; }

        /// <summary>
        /// 分享量
        /// </summary>
        public int CountShare { get; set; }


        /// <summary>
        /// A string with no default, so it reads null until assigned. Nothing in this class links
        /// it to Video_DefaultDir or checks that it names an existing folder, so code reading it
        /// has to handle null or a path that is no longer present.
        /// </summary>
        public string Video_IdeaDir { get; set; }


        /// <summary>
        /// 账户设置的默认目录
        /// </summary>
        public string Video_DefaultDir { get; set; }


        /// <summary>
        /// 使用后是否删除
        /// </summary>
        public bool Video_UploadHasDelete { get; set; }


        /// <summary>
        /// 是否启用每隔N秒发布
        /// </summary>
        public bool Video_HasAutoPost { get; set; }

        /// <summary>
        /// 发布设置 每隔N秒 
        /// </summary>
        public int Video_HasAutoPostIntervalSeconds { get; set; }

        /// <summary>
        /// 记录时间
        /// </summary>
        public DateTime? UpdateTime { get; set; }

        /// <summary>
        /// 记录时间
        /// </summary>
        public DateTime? CreateTime { get; set; }

  

    }
}
