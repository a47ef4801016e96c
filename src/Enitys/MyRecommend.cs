/*
 * One referred member: id, phone number, creation time and payment status text.
 */
using System;

namespace TikTokHelper.Enitys
{
    public class MyRecommend
    {
        public int MemberId { get; set; }
        public string Mobile { get; set; }
        public DateTime CreateDateTime { get; set; }
        public string PayStatus { get; set; }
    }
}
