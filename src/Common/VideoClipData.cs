/*
 * Supplies the table mapping short transition codes to video transition effect names, each entry
 * labelled with its effect.
 */
using System.Collections.Generic;

namespace TikTokHelper.Common
{
    public class VideoClipData
    {
        /// <summary>
        /// 转场效果对应
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> TransitionEffect()
        {
            // A new dictionary is built on every call, so a caller can change its copy without
            // affecting others; keys use the default case-sensitive comparer.
            Dictionary<string, string> transitionEffect = new Dictionary<string, string>();
            transitionEffect.Add("fcy", "f");              //叠化
            transitionEffect.Add("fhb", "d");              //黑闪
            transitionEffect.Add("gzlp", "o");             //裁剪轮盘              
            transitionEffect.Add("zxyjpp", "hk");          //横向移
            transitionEffect.Add("dx", "squeezewh");       //对切
            transitionEffect.Add("dg", "wipeTL");          //对角
            transitionEffect.Add("fj", "zoomin");          //放近
            transitionEffect.Add("gxxjpp", "vc");          //纵向移
            return transitionEffect;
        }
    }
}
