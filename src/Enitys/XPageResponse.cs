/*
 * Holds one page of results as untyped objects plus a total count.
 */
using System;
using System.Collections.Generic;

namespace TikTokHelper.Enitys
{
    [Serializable]
    public  class XPageResponse
    {
        public int TotalCount { get; set; }

        public ICollection<object> Data { get; set; }
    }
}
