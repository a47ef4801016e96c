/*
 * 打开程序内页面：文章详情窗口。
 */
using TikTokHelper.V2.Forms;

namespace TikTokHelper.TKSDK
{
    public static class ParseURI
    {
        /// <summary>
        /// 打开文章详情窗口
        /// </summary>
        public static ArticleDetail openArticleWindow(int articleId)
        {
            var form = new ArticleDetail { aId = articleId.ToString() };
            form.Show();
            return form;
        }
    }
}
