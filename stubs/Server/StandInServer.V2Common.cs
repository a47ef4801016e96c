// Stand-in server, V2Common part: the IP lookup service (getIpInfo.php) that V2Common.IPAddressHelper asks. It answers
// from the request: the address asked about ("myip" means the caller's own address) and the kind of network it lies in.
using System.Net;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json;

namespace StandInServer
{
    public partial class Server
    {
        private void AddV2CommonRoutes()
        {
            rawRoutes["/service/getIpInfo.php"] = IpInfo;
        }

        private static void IpInfo(HttpListenerContext context)
        {
            var asked = context.Request.QueryString["ip"];
            var ip = asked == "myip" ? context.Request.RemoteEndPoint.Address.ToString() : asked;
            object reply = IPAddress.TryParse(ip ?? "", out var address)
                ? new { code = 0, data = new { ip = address.ToString(), country = Country(address) } }
                : (object)new { code = 1, data = "invalid ip." };
            var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply));
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>本机、局域网，其余无从得知的地址记 "XX"。</summary>
        private static string Country(IPAddress address)
        {
            if (IPAddress.IsLoopback(address)) return "本机地址";
            var b = address.GetAddressBytes();
            var lan = address.AddressFamily == AddressFamily.InterNetwork
                ? b[0] == 10 || (b[0] == 172 && b[1] >= 16 && b[1] < 32) || (b[0] == 192 && b[1] == 168) || (b[0] == 169 && b[1] == 254)
                : address.IsIPv6LinkLocal || address.IsIPv6SiteLocal;
            return lan ? "局域网" : "XX";
        }
    }
}
