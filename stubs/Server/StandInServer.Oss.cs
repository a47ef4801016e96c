// Stand-in for Aliyun STS AssumeRole: hands out temporary OSS credentials derived from the caller's key id, the role ARN,
// the session name and a fresh random, valid for DurationSeconds (900..3600, default 3600).
using System;
using System.Collections.Specialized;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace StandInServer
{
    public partial class Server
    {
        private object AssumeRole(NameValueCollection f)
        {
            var requestId = Guid.NewGuid().ToString().ToUpperInvariant();
            object Error(string code, string message) => new { RequestId = requestId, Code = code, Message = message };
            // Only a non-empty AccessKeyId is required; the request signature and secret that the
            // real STS checks are never verified here.
            if (Empty(f["AccessKeyId"])) return Error("InvalidAccessKeyId.NotFound", "Specified access key is not found.");
            var arn = Regex.Match(f["RoleArn"] ?? "", @"^acs:ram::(\d+):role/([\w.-]+)$");
            if (!arn.Success) return Error("InvalidParameter.RoleArn", $"The parameter RoleArn is wrong: {f["RoleArn"]}");
            var seconds = Empty(f["DurationSeconds"]) ? 3600 : int.TryParse(f["DurationSeconds"], out var d) ? d : 0;
            if (seconds < 900 || seconds > 3600) return Error("InvalidParameter.DurationSeconds", "The DurationSeconds must be between 900 and 3600.");
            var session = Empty(f["RoleSessionName"]) ? "session" : f["RoleSessionName"];

            var nonce = new byte[16];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(nonce);
            string Hash(string text)
            {
                using (var sha = SHA256.Create())
                    return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(text + Convert.ToBase64String(nonce))));
            }
            var expiration = DateTime.UtcNow.AddSeconds(seconds).ToString("yyyy-MM-ddTHH:mm:ssZ");
            var keyId = "STS." + Regex.Replace(Hash(arn.Value), "[^A-Za-z0-9]", "").Substring(0, 24);
            return new
            {
                RequestId = requestId,
                AssumedRoleUser = new { Arn = $"acs:ram::{arn.Groups[1].Value}:assumed-role/{arn.Groups[2].Value}/{session}", AssumedRoleId = $"{Math.Abs(arn.Value.GetHashCode())}:{session}" },
                Credentials = new
                {
                    AccessKeyId = keyId,
                    AccessKeySecret = Hash(f["AccessKeyId"] + keyId),
                    SecurityToken = Convert.ToBase64String(Encoding.UTF8.GetBytes($"{arn.Value}|{session}|{expiration}|{keyId}")),
                    Expiration = expiration
                }
            };
        }
    }
}
