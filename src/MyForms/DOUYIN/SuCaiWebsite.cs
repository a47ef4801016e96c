/*
 * Fills a flow panel with clickable tiles that link to video-material websites. Each tile gets an
 * icon from the project resources, a caption describing the site and an address. The order of the
 * calls is the order in which the tiles are laid out.
 */
using System;
using System.Windows.Forms;
using CefSharp;
using TikTokHelper.Enitys;

namespace TikTokHelper.MyForms.DOUYIN
{
    public partial class SuCaiWebsite : MetroControlBase
    {
        public SuCaiWebsite()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the whole tile list each time the control loads.
        /// </summary>
        private void SuCaiWebsite_Load(object sender, EventArgs e)
        {
            // Clearing first keeps a repeated Load from adding a second copy of every tile.
            this.flowLayoutPanel1.Controls.Clear();
            // The arguments are the tile icon, the caption text and the address opened on click;
            // SuCaiWebsiteItem wires up the click.
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.美女美食, "大众素材（请自行分辨真假，视频无侵权风险，音乐需自行判断）", "http://m.clkclk.xyz/jump?id=dzsc.xyz"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.真人, "百万真人素材网（无F姐，无F弟，需自行判断素材相关性）", "http://mv2.zrrzsc.cn/index/index/register.html?invitecode=MJUIFT"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.高清, "清风尘爱（电影级别素材，请自行判断素材相关性）", "http://www.qfcfw.cn/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.餐饮食, "唯众广告素材网（餐饮，食品，蔬菜等，需自行判断素材相关性）", "http://weizhongsucai.com/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.体育, "东方典体育（体育素材库，需自行判断素材相关性）", "http://www.dongfangdiantiyu.com/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.社会新闻, "淘宝素材网（评论类，需自行判断素材相关性）", "http://tbsucai.com/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.党政, "牛旗旗（素材丰富，停止更新较长时间）", "http://www.nqq.tv/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.演讲, "最瓜(素材丰富搞笑，无图片，停止更新较长时间，善用搜索功能)", "https://www.cocpp.me/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.校园, "i4kdv（网站无广告，无F-姐，无F-弟，可自行判断）", "https://www.i4kdv.net/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.镜头, "煌视(4k高清视频，无F-姐，无FI弟，需自行判断素材相关性)", "https://www.aptv7.com/"));
            // Opens the same address as the i4kdv tile, so both tiles lead to the same page even
            // though their captions differ.
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.广告, "荔枝视频社区(无F-姐，无F-弟，需自行判断素材相关性)", "https://www.i4kdv.net/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.围观, "微视频官网(无广告，无F-姐，需自行判断素材相关性)", "http://wsp.yc7788.cn/invite/AAJH"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.明星, "J站长视频素材（明星相关素材，不能完全保证无众-姐，眼光要好）", "https://www.jzzzsc.com/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.剪辑, "大波视频（素材不丰富，无F-姐，无F-弟，需自行判断）", "https://www.da-bo.vip/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.公益, "分享视频（每4-5日更新（09.09）一次，素材有限，无游戏视频，请自行判断素材相关性）", "https://www.fxsp.wang/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.商周, "短视频素材（无可持续更新，无Mn-姐，需自行判断）", "https://18sp.vip/"));
            // Icon resources are reused across tiles, so an icon does not identify a site.
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.社会新闻, ".com视频（无可持续更新，无F-姐，无F-弟，可自行判断）", "https://633zk.com/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.军情, "台标影音（预计停止更新，遗憾持续更新较长时间，请自行判断素材相关性）", "https://tbvio.com/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.新视觉, "米拍视频素材（偶尔更新，请自行判断素材相关性）", "https://www.mpbzl.com/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.搞笑, "最爽短视频（存在重复素材，無F-姐，無F-弟，需自行判断素材相关性）", "http://www.zuishuang.net/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.青春里, "厚甜短视频（无可持续更新，无F-姐，需自行判断）", "https://hhsp.vip/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.落地生根, "歪屎-音乐迷2(无F-姐，无F-弟，需自行判断素材相关性)", "http://yyjjj2.com/reg/12227.html"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.光环, "工匠素材（无可持续更新，素材少，无FI姐，无FI弟，可自行判断）", "https://www.gjsuc.com/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.高清, "水经视频（素材丰富，素材没有分类，无可持续更新，无F-姐，需自行判断）", "https://sjsp.tv/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.社会新闻, "乐易视频（素材丰富，素材没有分类，无可持续更新，无F-姐，需自行判断）", "https://www.leyisucai.xyz/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.真人, "多米18视频（无Porn-姐，无Porn-弟，素材需要自行判断时间相关性，可持续更新）", "https://www.duomi18sp.vip/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.国情, "翔云视频（素材芜杂丰富，需自行提取关键字，可持续更新，无众姐，无众弟）", "http://ys18.xyz/#/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.军情, "啪哥视频（素材较多，素材无F姐，无F弟，需自行判断素材相关性）", "https://dp1sp.com/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.都市, "易搜视频（素材较少，无F姐，无F弟，可自行判断素材相关性，不知道何时有更新）", "https://www.yssp.vip/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.明星, "F影院（素材丰富，无FD姐，评论区有广告，需自行判断素材相关性）", "https://fysp.vip/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.风云, "大地视频（素材较少，无F姐，无F弟，可自行判断素材相关性）", "https://www.daditv.com/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.财经, "91视频（素材不丰富，无F姐，无F弟，无广告，可自行判断素材相关性）", "http://www.91sucai.org/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.剪辑, "土豆视频素材（素材较少，无F-姐，无F-弟，需自行判断）", "http://www.tudousc.net/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.演讲, "亚搏视频素材（素材较多，无F-姐，无Fj-弟，需自行判断）", "https://www.yabosc.com/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.自然, "AAA素材网（素材较多，停止更新，无F姐，无个F弟，需自行判断）", "http://www.tbsucai.com/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.外星人, "牛牛素材网（素材较多，可持续更新，素材分类归属不清晰，无众姐，无众弟，需自行判断）", "https://www.nncjt.com/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.夜色, "奇优短视频素材（素材较多，预计停止更新，无F姐，无F弟，需自行判断）", "https://www.qiyousc.com/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.芙蓉街, "溜溜短视频素材矩阵（可持续更新，无F姐，无F弟，小程序需自行判断）", "https://a18sp.vip/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.风云, "疯影（可持续更新，素材较少，无F姐，无F弟，需自行判断）", "http://www.fysucai.com/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.餐饮食, "中华素材网（素材较多，停止更新，无FD姐，无FD弟）", "http://www.zhsucai.org/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.军情, "威客素材（素材丰富，无FD姐，无FD弟，需自行判断）", "http://www.vccsc.com/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.校园, "杨枝视频（有可能会突然关闭，可持续更新，视频大多为自动录制第三方视频，无公众姐，无公众弟，需自行判断素材相关性）", "http://yz-rp.com/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.剪辑, "亚男趣个嗨（素材较丰富，可持续更新，无FD姐，无FD弟，需自行判断）", "https://www.funnysucai.com/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.商业, "瑞幸视频-歪屎(素材较丰富，可持续更新，可筛选分类，无FD姐，无FD弟，需自行判断素材相关性)", "http://bfyp9.vip/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.喝酒, "美体视频素材（素材较丰富，可持续更新，可筛选分类，无FD姐，无FD弟，需自行判断素材相关性）", "https://mtsp9.vip/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.学生团体, "小芳视频（素材较丰富，可持续更新，无FD姐，无FD弟，需自行判断）", "http://amtv8.com/index.html"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.公益, "盘盘视频（素材较多，无FD姐，无FD弟，每主题5个，目前停止更新）", "https://www.pansucai.com/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.光环, "天马短视频素材（可持续更新，无公众姐，无公众弟，需自行判断）", "http://www.tmsspw.com/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.园林, "饭饭的视频素材（可持续更新，无公众姐，无公众弟，需自行判断）", "https://www.ffdsspw.com/"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.社会新闻, "琛琛短视频（可持续更新，无公众姐，无公众弟，需自行判断）", "https://www.cjdspw.com"));
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.古迹, "镜头素材（素材丰富，无公众姐，无公众弟，需自行判断）", "http://jingtousc.cn/"));
            // Has the same caption prefix as the tile before it but a different address, so
            // captions are not unique either.
            dad(new SuCaiWebsiteItem(TikTokHelper.Properties.Resources.广告, "镜头素材（持续更新，主要以模仿经典广告片为主，题材零散，无公众姐，无公众弟，需自行判断）", "https://jtgg.top/"));
        }

        /// <summary>
        /// 素材网地址
        /// </summary>
        /// <param name="item"></param>
        private void dad(SuCaiWebsiteItem item)
        {
            // Appends in call order, and the FlowLayoutPanel places the tiles in that same order.
            this.flowLayoutPanel1.Controls.Add(item);
        }
    }
}
