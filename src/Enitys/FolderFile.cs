/*
 * Plain holder with no logic; Files stays null until assigned, so callers must set it before use.
 */
using System.Collections.Generic;

namespace TikTokHelper.Enitys
{
    internal class FolderFile
    {
        public string FolderPath { get; set; }
        public List<string> Files { get; set; }
    }
}
