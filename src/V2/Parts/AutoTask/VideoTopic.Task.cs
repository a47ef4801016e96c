/*
 * 视频话题在发布任务（TaskSet）中的设置：文案标题、话题、提及的账号。
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.AutoTask
{
    public partial class VideoTopic
    {
        /// <summary>
        /// 所在的任务设置
        /// </summary>
        public Control TaskForm { get; set; }

        public bool onlyTalkTitle { get; set; }
        public string talkTitle { get; set; }
        public bool ChooseRand { get; set; }
        public string ChooseTitleType { get; set; }
        /// <summary>
        /// PushInitValue does not set this, so IsCheck stays false until a caller assigns a
        /// non-empty name.
        /// </summary>
        public string customName { get; set; }
        /// <summary>
        /// 关联的标题（字幕或标题库中的名称）
        /// </summary>
        public string linkTitle { get; set; }
        public string TargetRelype { get; set; }

        /// <summary>
        /// 选中的话题
        /// </summary>
        public string TopicTag
        {
            // The value lives in the tagList control's text; setting null stores an empty string.
            get { return this.tagList.Text; }
            set { this.tagList.Text = value ?? string.Empty; }
        }

        /// <summary>
        /// 提及的账号（JSON）
        /// </summary>
        public string Mentions { get; private set; } = string.Empty;
        /// <summary>
        /// After SetMentions this holds the same JSON string as Mentions.
        /// </summary>
        public string MentionsUid { get; private set; } = string.Empty;

        /// <summary>
        /// 填入已保存的设置
        /// </summary>
        public void PushInitValue(PushValue value)
        {
            onlyTalkTitle = value.onlyTalkTitle;
            talkTitle = value.talkTitle;
            ChooseRand = value.ChooseRand;
            ChooseTitleType = value.ChooseType;
            TargetRelype = value.TargetRelype;
            // When TargetRelype is "original" the linked title becomes null, otherwise Title is
            // copied; if the topic is also empty, IsCheckChanges then returns false.
            linkTitle = value.TargetRelype == "original" ? null : value.Title;
            TopicTag = value.TalkTag;
        }

        /// <summary>
        /// 话题按所选账号查询
        /// </summary>
        public void SetDouyinUid(string uid, string name)
        {
            // Records the selected account uid in selDouyinAccountUid.
            selDouyinAccountUid = uid;
        }

        public void SetMentions(List<MyDynamic> list)
        {
            // The JsonProperty names are used, e.g. [{"uid":"1","userName":"a"}]; a null list
            // serializes to the text null.
            Mentions = JsonConvert.SerializeObject(list);
            MentionsUid = Mentions;
        }

        /// <summary>
        /// 文案已设置：有话题或关联标题
        /// </summary>
        public bool IsCheckChanges()
        {
            // True when either field is non-empty; for example an empty topic with linkTitle "x"
            // still counts as set.
            return !string.IsNullOrEmpty(TopicTag) || !string.IsNullOrEmpty(linkTitle);
        }

        /// <summary>
        /// 裁剪视频需要的分享设置已填写
        /// </summary>
        public bool IsCheck()
        {
            return !string.IsNullOrEmpty(customName);
        }

        /// <summary>
        /// 任务的文案设置
        /// </summary>
        public class PushValue
        {
            public bool onlyTalkTitle { get; set; }
            public string talkTitle { get; set; }
            public string Title { get; set; }
            public string TitleText { get; set; }
            public string TalkTag { get; set; }
            public bool ChooseRand { get; set; }
            public string ChooseType { get; set; }
            /// <summary>
            /// PushInitValue compares this with "original" to decide whether Title becomes
            /// linkTitle.
            /// </summary>
            public string TargetRelype { get; set; }
            public string TargetType { get; set; }
            public string customName { get; set; }
            public int SubtitleId { get; set; }
        }

        /// <summary>
        /// 提及的账号
        /// </summary>
        public class MyDynamic
        {
            /// <summary>
            /// Serialized mentions use the keys uid and userName instead of the property names.
            /// </summary>
            [JsonProperty("uid")]
            public string Uid { get; set; }
            [JsonProperty("userName")]
            public string Name { get; set; }
        }
    }
}
