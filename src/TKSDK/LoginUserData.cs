/*
 * Holds the logged-in user's login response in one static field and derives an access token and a
 * set of permission flags from it. Every flag reads the powers collection of that response and is
 * false while no user is set or powers is null. A flag is true when powers contains any of its
 * listed ids. GetUserAccessToken interleaves the user's token with characters from a key through
 * EncryptToken. DecryptTransToken reads triples of the same width, keeping only those tagged
 * '7','3'. Because all state is static, setting LoginUser changes the result of every member at
 * once.
 */
using System;
using System.Linq;

namespace TikTokHelper.TKSDK
{
    /// <summary>
    /// 登陆用户信息
    /// </summary>
    public static class LoginUserData
    {
        /// <summary>
        /// 授权类型
        /// </summary>
        public enum UserRolesList
        {
            /// <summary>
            /// Values are the role ids looked up in powers; they are not consecutive, and several
            /// checks below use bare ids (4, 5, 20, 25) that have no member here.
            /// </summary>
            视频助手年会员推广 = 2,
            商家 = 3,
            视频助手季会员 = 21,
            视频助手年会月 = 22,
            视频助手企业版 = 23,
            团购达人服务商 =24,
            视频创作者 =28,
            剪辑年会员 = 30,
            发布月会员 = 31,
            全功能版年会员 = 35,
            剪辑加绿幕年会员 = 38,
            剪辑全功能加推广 = 39,
            单剪辑年会员 = 40,
        }

        /// <summary>
        /// Null until a login response is assigned through LoginUser; it is the only state in this
        /// class.
        /// </summary>
        private static Enitys.AppLoginResponse cth = null;
        /// <summary>
        /// 授权用户
        /// </summary>
        public static Enitys.AppLoginResponse LoginUser
        {
            get { return cth; }
            // Assigning null turns every permission flag false and makes GetUserAccessToken use
            // its fixed fallback pair.
            set { cth = value; }
        }

        /// <summary>
        /// 获取全局的AccessToken
        /// </summary>
        /// <returns></returns>
        public static string GetUserAccessToken()
        {
            // Both token and eM2X5pZG must be non-blank; otherwise the method falls through to the
            // literal pair below.
            if (cth != null && !string.IsNullOrWhiteSpace(cth.token) && !string.IsNullOrWhiteSpace(cth.eM2X5pZG))
            {
                //获取到的自己的[轻享AccessToken]
                return EncryptToken(cth.token, cth.eM2X5pZG);
            }
            return EncryptToken("123456", "654321");
        }

        /// <summary>
        /// 加密Token
        /// </summary>
        /// <param name="content"></param>
        /// <param name="secretKey"></param>
        /// <returns></returns>
        internal static string EncryptToken(string content, string secretKey = "a6688")
        {
            // Output is three times the input length: each character is followed by the first
            // input character and then one key character.
            var _char = content.ToCharArray();
            var _arrToken = new char[_char.Length * 3];
            // Empty content skips the loop, so _char[0] is never read and an empty string is
            // returned.
            for (var i = 0; i < content.Length; i++)
            {
                // Even positions take secretKey[1] and odd positions secretKey[3], so the key
                // needs at least four characters or indexing throws.
                var _SecretKeyChar = secretKey[1];
                if (i % 2 == 1)
                {
                    _SecretKeyChar = secretKey[3];
                }
                _arrToken[i * 3 + 0] = _char[i];
                // Example: content "ab" with the default key "a6688" gives "aa6" then "ba8", so
                // the result is "aa6ba8".
                _arrToken[i * 3 + 1] = _char[0];
                _arrToken[i * 3 + 2] = _SecretKeyChar;
            }
            return new string(_arrToken);
        }

        #region
        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static string DecryptTransToken(char[] data)
        {
            try
            {
                // The buffer holds ten characters: slot i/3 gets the first character of a matching
                // triple, and untouched slots stay '\0' in the returned string.
                var arr = new char[10];
                var i = 0;
                char a, b, c;
                // Null data, a length that is not a multiple of three, or a matching triple past
                // the tenth makes a reference or index fail, and the catch turns that into null.
                while (i < data.Length)
                {
                    a = data[i];
                    b = data[i + 1];
                    c = data[i + 2];
                    // Only triples whose second and third characters are '7' and '3' contribute;
                    // other triples leave their slot empty.
                    if (b == '7' && c == '3')
                    {
                        arr[i / 3] = a;
                    }
                    i += 3;
                }
                return new string(arr);
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        #endregion

        #region 各种授权
        /// <summary>
        /// 拥有高级编辑权限
        /// </summary>
        public static bool OwnFullAccess
        {
            get
            {
                // Same guard as every flag here: no user or no powers means no access.
                if (cth == null || cth.powers == null)
                {
                    return false;
                }
                // True for id 4 or for roles 35, 30, 39, 38 and 40 (全功能版年会员, 剪辑年会员, 剪辑全功能加推广,
                // 剪辑加绿幕年会员, 单剪辑年会员).
                if (cth.powers.Contains(4))
                {
                    return true;
                }
                else if(cth.powers.Contains(35))
                    return true;
                else if (cth.powers.Contains(30))
                    return true;
                else if (cth.powers.Contains(39))
                    return true;
                else if (cth.powers.Contains(38))
                    return true;
                else if (cth.powers.Contains(40))
                    return true;

                return false;
            }
        }

        /// <summary>
        /// 高级编辑押金以前的用户不用押金
        /// </summary>
        public static bool OldOwnFullAccess
        {
            get
            {
                if (cth == null || cth.powers == null)
                {
                    return false; ;
                }
                // Narrower than OwnFullAccess: only id 4 counts.
                if (cth.powers.Contains(4))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 拥有营销发布权限
        /// </summary>
        public static bool OwnPublishAccess
        {
            get
            {
                if (cth == null || cth.powers == null)
                {
                    return false;
                }
                // Id 5 or id 20 grants this flag.
                if (cth.powers.Contains(5))
                {
                    return true;
                }
                if (cth.powers.Contains(20))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 拥有混剪年会员权限
        /// </summary>
        public static bool OwnClipAccess
        {
            get{
                if (cth == null || cth.powers == null)
                {
                    return false;
                }
                // Only role 30 counts here, unlike OwnClipYearAccess, which also accepts 35, 39
                // and 40.
                if (OwnRole((int)UserRolesList.剪辑年会员)) {
                    return true;
                }

                return false;
            }
        }
        /// <summary>
        /// True only when powers contains role 38 (剪辑加绿幕年会员).
        /// </summary>
        public static bool OwnClipAndGreenAccess
        {
            get {
                if (cth == null || cth.powers == null)
                {
                    return false;
                }
                if (OwnRole((int)UserRolesList.剪辑加绿幕年会员))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 验证用户是否有某权限
        /// </summary>
        /// <param name="roleId"></param>
        /// <returns></returns>
        public static bool OwnRole(int roleId)
        {
            if (cth == null || cth.powers == null)
            {
                return false;
            }
            // Plain membership test; callers pass enum values cast to int.
            if (cth.powers.Contains(roleId))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 拥有团购服务管理员权限
        /// </summary>
        public static bool TuanServiceManager
        {
            get
            {
                if (cth == null || cth.powers == null)
                {
                    return false;
                }
                // Role 24 (团购达人服务商).
                if (OwnRole((int)UserRolesList.团购达人服务商))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 拥有百川服务权限
        /// </summary>
        public static bool OwnTuanServiceRole
        {
            get
            {
                if (cth == null || cth.powers == null)
                {
                    return false;
                }
                // Checks bare id 25, which has no UserRolesList member.
                if (cth.powers.Contains(25))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 拥有创作者权限
        /// </summary>
        public static bool OwnVideoCreatorRole
        {
            get
            {
                if (cth == null || cth.powers == null)
                {
                    return false;
                }
                // Role 28 (视频创作者).
                if (cth.powers.Contains((int)UserRolesList.视频创作者))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 企业版
        /// </summary>
        public static bool OwnEnterpriseEdition
        {
            get
            {
                if (cth == null || cth.powers == null)
                {
                    return false;
                }
                // Role 23 (视频助手企业版).
                if (cth.powers.Contains((int)UserRolesList.视频助手企业版))
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// 拥有混剪年会员权限
        /// </summary>
        public static bool OwnClipYearAccess
        {
            get
            {
                if (cth == null || cth.powers == null)
                {
                    return false;
                }
                // Any of roles 30, 35, 39 or 40 grants this; role 38 alone does not.
                if (OwnRole((int)UserRolesList.剪辑年会员))
                {
                    return true;
                }
                if (OwnRole((int)UserRolesList.全功能版年会员))
                {
                    return true;
                }
                if (OwnRole((int)UserRolesList.剪辑全功能加推广))
                {
                    return true;
                }
                if (OwnRole((int)UserRolesList.单剪辑年会员))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 发布月会员
        /// </summary>
        public static bool OwnQuarterPublishAccess
        {
            get
            {
                if (cth == null || cth.powers == null)
                {
                    return false;
                }
                // Id 5 or role 31 (发布月会员) grants this flag.
                if (cth.powers.Contains(5))
                {
                    return true;
                }
                if (OwnRole((int)UserRolesList.发布月会员))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 推广
        /// </summary>
        public static bool OwnPromotion
        {
            get
            {
                if (cth == null || cth.powers == null)
                {
                    return false;
                }
                // Role 39, id 5 or role 31 grants promotion; this overlaps
                // OwnQuarterPublishAccess, which accepts 5 and 31 but not 39.
                if (OwnRole((int)UserRolesList.剪辑全功能加推广))
                {
                    return true;
                }
                if (cth.powers.Contains(5))
                {
                    return true;
                }
                if (OwnRole((int)UserRolesList.发布月会员))
                {
                    return true;
                }
                return false;
            }
        }
        #endregion
    }
}
