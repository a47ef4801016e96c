// Tests for Common: AES/RSA/MD5, serializers, file and string helpers, and the raw-header parser.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;
using TikTokHelper.Common;
using Xunit;

namespace TikTokHelper.Tests
{
    [Collection("ui")]
    public class CommonTests
    {
        /// <summary>
        /// Taking the fixture makes xUnit supply it; the body keeps nothing.
        /// </summary>
        public CommonTests(ServerFixture fixture) { }

        private static string Md5(byte[] bytes)
        {
            // Reference digest of 32 lowercase hex characters without dashes, the form MD5X is
            // compared against.
            using (var md5 = MD5.Create()) return BitConverter.ToString(md5.ComputeHash(bytes)).Replace("-", "").ToLowerInvariant();
        }

        private static string TempDir()
        {
            // A unique name keeps parallel or repeated runs from sharing files.
            var dir = Path.Combine(Path.GetTempPath(), "common-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void AesDecryptsWhatItEncryptedOnlyWithTheSameKey()
        {
            var plain = "卡号 abc-123";
            var cipher = AESHelper.Encrypt(plain, "密钥", "向量");
            Assert.NotEqual(plain, cipher);
            Assert.Equal(plain, AESHelper.Decrypt(cipher, "密钥", "向量"));
            string wrong;
            // A wrong key may fail with CryptographicException while padding is removed, or may
            // return other text; either way the result must differ from the plain text.
            try { wrong = AESHelper.Decrypt(cipher, "别的密钥", "向量"); }
            catch (CryptographicException) { wrong = null; }
            Assert.NotEqual(plain, wrong);
        }

        [Fact]
        public void RsaDecryptsWhatItEncrypted()
        {
            var first = RSAHelper.Encrypt("hello 你好");
            var second = RSAHelper.Encrypt("hello 你好");
            // Two encryptions of the same text differ, so the output carries randomness, yet both
            // decrypt to the original.
            Assert.NotEqual(first, second);
            Assert.Equal("hello 你好", RSAHelper.CommonDecrypt(first));
            Assert.Equal("hello 你好", RSAHelper.CommonDecrypt(second));
        }

        [Fact]
        public void Md5DigestsMatchTheStandardMd5()
        {
            var text = "抖音 abc";
            Assert.Equal(Md5(Encoding.UTF8.GetBytes(text)), MD5X.MD5Encrypt(text));
            // The second argument picks the text encoding, so GB2312 bytes give a different digest
            // than UTF-8 bytes.
            Assert.Equal(Md5(Encoding.GetEncoding("GB2312").GetBytes(text)), MD5X.MD5Encrypt(text, "GB2312"));
            // The 16-character form is the middle of the 32-character digest, characters 8 to 23,
            // which are bytes 4 to 11.
            Assert.Equal(Md5(Encoding.UTF8.GetBytes(text)).Substring(8, 16), MD5X.MD5Encrypt16(text));
            // The salt is appended after the text before hashing.
            Assert.Equal(Md5(Encoding.UTF8.GetBytes(text + "salt")), MD5X.MD5SaltEncrypt(text, "salt"));
            var dir = TempDir();
            var path = Path.Combine(dir, "a.bin");
            var bytes = Encoding.UTF8.GetBytes(text);
            File.WriteAllBytes(path, bytes);
            Assert.Equal(Md5(bytes), MD5X.MD5File(path));
            // MD5Stream takes either a path or the bytes themselves, and both give the file's
            // digest.
            Assert.Equal(Md5(bytes), MD5X.MD5Stream(path));
            Assert.Equal(Md5(bytes), MD5X.MD5Stream(bytes));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void Md5OfAMissingFileIsNullFromMd5StreamAndThrowsFromMd5File()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // For a missing file MD5Stream returns null, while MD5File lets FileNotFoundException
            // through.
            Assert.Null(MD5X.MD5Stream(path));
            Assert.Throws<FileNotFoundException>(() => MD5X.MD5File(path));
        }

        /// <summary>
        /// Shared by the JSON test and the data reader test; in the latter, Counts is parsed from a
        /// JSON text column and Views is filled from an int column.
        /// </summary>
        public class Sample
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public List<string> Tags { get; set; }
            public IDictionary<string, int> Counts { get; set; }
            public long? Views { get; set; }
        }

        [Fact]
        public void ObjectsRoundTripThroughJsonAndXml()
        {
            var sample = new Sample { Id = 0, Name = "视频<1>", Tags = new List<string> { "a", "b" } };
            var json = SerializerHelpers.SerializeToJson(sample);
            // An Id of 0 is left out of the JSON, so default values are not written; the name with
            // angle brackets and the list still come back intact.
            Assert.DoesNotContain("\"Id\"", json);
            var back = SerializerHelpers.DeserializeByJson<Sample>(json);
            Assert.Equal("视频<1>", back.Name);
            Assert.Equal(new[] { "a", "b" }, back.Tags);

            // XmlSample has only simple properties because XmlSerializer cannot handle IDictionary
            // members such as Sample.Counts.
            var xmlSample = new XmlSample { Id = 7, Name = "视频<1>" };
            var fromXml = SerializerHelpers.DeserializeByXml<XmlSample>(SerializerHelpers.SerializerToXml(xmlSample));
            Assert.Equal(7, fromXml.Id);
            Assert.Equal("视频<1>", fromXml.Name);
        }

        public class XmlSample
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }

        public class DictionarySample
        {
            public IDictionary<string, string> Tags { get; set; }
        }

        [Fact]
        public void SetPropertyValueMergesPairsIntoADictionaryProperty()
        {
            var sample = new DictionarySample();
            // The property name matches regardless of case; the first call creates the dictionary
            // from string pairs.
            Assert.True(sample.SetPropertyValue("tags", new[] { new KeyValuePair<string, string>("a", "1") }));
            // The second call, with object pairs, overwrites a and adds b instead of replacing the
            // dictionary, which gives a=2 and b=3.
            Assert.True(sample.SetPropertyValue("Tags", new[] { new KeyValuePair<object, object>("a", "2"), new KeyValuePair<object, object>("b", "3") }));
            Assert.Equal(new Dictionary<string, string> { ["a"] = "2", ["b"] = "3" }, sample.Tags);
        }

        [Fact]
        public void BuildQueryEscapesEachValueSoItArrivesWhole()
        {
            // ParseQueryString decodes the built query; getting the value back whole shows that &,
            // =, + and spaces were escaped in it.
            var fields = System.Web.HttpUtility.ParseQueryString(HttpHelpers.BuildQuery(new Dictionary<string, string> { ["text"] = "R&D 部门=1+1", ["format"] = "mp3" }));
            Assert.Equal("R&D 部门=1+1", fields["text"]);
            Assert.Equal("mp3", fields["format"]);

            // a query already in the address is kept and the parameters join it
            var listener = new System.Net.HttpListener();
            listener.Prefixes.Add("http://localhost:18231/");
            listener.Start();
            // The task takes the query of the first request and closes the response so that DoGet
            // returns.
            var served = listener.GetContextAsync().ContinueWith(t => { var query = t.Result.Request.Url.Query; t.Result.Response.Close(); return query; });
            // The address already holds ?a=1, so b=2 must be joined with & rather than with a
            // second ?.
            new HttpHelpers().DoGet("http://localhost:18231/q?a=1", new Dictionary<string, string> { ["b"] = "2" });
            listener.Stop();
            Assert.Equal("?a=1&b=2", served.Result);
        }

        private static DataTable Table()
        {
            var table = new DataTable();
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Flag", typeof(bool));
            table.Columns.Add("Note", typeof(string));
            table.Columns.Add("Counts", typeof(string));
            table.Columns.Add("Views", typeof(int));
            // Row 1 has a quote and a trailing newline in Name, the string TRUE in Note and JSON
            // text in Counts; row 2 holds DBNull in Counts and Views.
            table.Rows.Add(1, "他说\"好\"\n", true, "TRUE", "{\"a\":2}", 5);
            table.Rows.Add(2, "b", false, "x", DBNull.Value, DBNull.Value);
            return table;
        }

        [Fact]
        public void DataReaderRowsBecomeJsonAndObjects()
        {
            var rows = JArray.Parse(SerializerHelpers.DataReaderToJsons(Table().CreateDataReader()));
            Assert.Equal(2, rows.Count);
            Assert.Equal(1, (int)rows[0]["Id"]);
            // The trailing newline is gone from Name, while the quotes are kept.
            Assert.Equal("他说\"好\"", (string)rows[0]["Name"]);
            Assert.True((bool)rows[0]["Flag"]);
            // The string TRUE in a text column comes out as a JSON boolean.
            Assert.Equal(JTokenType.Boolean, rows[0]["Note"].Type);
            Assert.False((bool)rows[1]["Flag"]);

            var items = SerializerHelpers.Deserializes<Sample>(Table().CreateDataReader());
            Assert.Equal(new[] { 1, 2 }, items.Select(i => i.Id));
            // The JSON text in Counts becomes a dictionary, the int Views fits the long? property,
            // and DBNull gives null in row 2.
            Assert.Equal(2, items[0].Counts["a"]);
            Assert.Equal(5L, items[0].Views);
            Assert.Null(items[1].Counts);
            Assert.Null(items[1].Views);
        }

        [Fact]
        public void FileHelpersListSizesWriteAndDelete()
        {
            var dir = TempDir();
            File.WriteAllBytes(Path.Combine(dir, "a.mp4"), new byte[2 * 1024 * 1024]);
            Assert.True(FilesHelper.WriteFile(Path.Combine(dir, "b.txt"), "文本"));
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllBytes(Path.Combine(dir, "sub", "c.mp4"), new byte[3 * 1024 * 1024]);

            var mp4s = FilesHelper.GetFolderFiles(dir, new Dictionary<string, long>(), ".mp4", true);
            // Sizes come in whole megabytes, so 2 MiB gives 2 and 3 MiB gives 3; true takes in the
            // sub folder, and the .mp4 filter drops b.txt.
            Assert.Equal(new Dictionary<string, long> { [Path.Combine(dir, "a.mp4")] = 2, [Path.Combine(dir, "sub", "c.mp4")] = 3 }, mp4s);
            // Only the top folder is listed, keyed by file name, with the size as text.
            var top = FilesHelper.GetFolderFilesName(dir, new Dictionary<string, string>());
            Assert.Equal(new[] { "a.mp4", "b.txt" }, top.Keys.OrderBy(k => k));
            Assert.Equal("2", top["a.mp4"]);
            // The two characters take three UTF-8 bytes each, 6 in all, so no byte order mark is
            // written.
            Assert.Equal(6, FilesHelper.GetFileSize(Path.Combine(dir, "b.txt")));
            Assert.Equal("文本", File.ReadAllText(Path.Combine(dir, "b.txt")));
            // 1536 / 1024 = 1.5 for the unit K.
            Assert.Equal(1.5, FilesHelper.ConvertSize(1536, "K"));

            // The folder itself is removed as well, not just its contents.
            Assert.True(new DirectoryInfo(dir).DeleteDirContent());
            Assert.False(Directory.Exists(dir));
            // An empty path gives null rather than an empty dictionary.
            Assert.Null(FilesHelper.GetFolderFiles("", new Dictionary<string, long>()));
        }

        [Fact]
        public void StringValidatorsAcceptWellFormedValuesOnly()
        {
            Assert.True("13800138000".IsMobile());
            // A mobile number starting with 12 is rejected, while one starting with 138 is
            // accepted.
            Assert.False("12800138000".IsMobile());
            Assert.True("010-12345678".IsTelephone());
            Assert.False("010-123".IsTelephone());
            Assert.True("110101199003071234".IsIDcard());
            // This validator accepts 18 digits and rejects a final X.
            Assert.False("11010119900307123X".IsIDcard());
            Assert.True("100000".IsPostalcode());
            // A postal code may not start with 0, while IsNumber accepts a leading zero.
            Assert.False("012345".IsPostalcode());
            Assert.True("0123".IsNumber());
            Assert.False("12a".IsNumber());
            Assert.True(StringHelper.IsUrl("https://www.douyin.com/video/1?a=b"));
            // An address without a scheme is not taken as a URL.
            Assert.False(StringHelper.IsUrl("www.douyin.com"));
        }

        [Fact]
        public void HeaderBlockParsesIntoRequestedKeys()
        {
            var raw = "GET /aweme HTTP/1.1\r\nHost: www.douyin.com\r\nX-Accept: no\r\nUser-Agent: Mozilla/5.0 (X11)\r\nCookie: a=1; b=\"2\"\r\naccept: */*";
            // Keys match regardless of case and come back lowercased; X-Accept is not taken as
            // accept, and Referer, absent from the block, is absent from the result.
            var dic = AnalysisHeaderHelper.GetHeaderDic(new[] { "Host", "user-agent", "Cookie", "accept", "Referer" }, raw);
            // Quotes inside the cookie value are stripped, the request line is skipped, and the
            // last header, which has no trailing CRLF, is still read.
            Assert.Equal(new Dictionary<string, string>
            {
                ["host"] = "www.douyin.com",
                ["user-agent"] = "Mozilla/5.0 (X11)",
                ["cookie"] = "a=1; b=2",
                ["accept"] = "*/*"
            }, dic);
        }
    }
}
