using System;
using System.Collections.Generic;
using System.Text;
using System.Net; 
using System.IO;
using System.Diagnostics;

namespace LibNet
{
    public class Net
    {
        StringBuilder parm = new StringBuilder();
        // The fields as Parm added them, kept apart from parm, so that each SendData sends them
        // again until one succeeds.
        StringBuilder fields = new StringBuilder();
        public void Parm(string ParmName, string ParmValue)
        {
            // The value is form-encoded in the body's GB2312, so "&", "=", "+" and spaces stay in it.
            byte[] value = Encoding.GetEncoding("GB2312").GetBytes(ParmValue);
            ParmValue = Encoding.ASCII.GetString(WebUtility.UrlEncodeToBytes(value, 0, value.Length));
            parm.Append(ParmName + "=" + ParmValue + "&");
            fields.Append(ParmName + "=" + ParmValue + "&");
        }
        public string Value
        {
            get { return parm.ToString(); }
        }
        public bool SendData(string Url)
        {
            try 
            {
                // Drop the trailing "&" that Parm appends after every field; no fields send an
                // empty body.
                string body = fields.Length > 0 ? fields.ToString(0, fields.Length - 1) : "";
                Encoding encoding = Encoding.GetEncoding("GB2312");
                byte[] data = encoding.GetBytes(body);
                // Clear the buffer once the fields are encoded, so it can hold the reply or the
                // error text that Value returns afterwards.
                parm.Remove(0, parm.Length);

                //准备请求...   
                HttpWebRequest myRequest = (HttpWebRequest)WebRequest.Create(Url);
 
                //设置参数   
                myRequest.Method = "Post"; 
                myRequest.ContentType = "application/x-www-form-urlencoded";
                // This is the byte count after GB2312 encoding, not the character count.
                myRequest.ContentLength = data.Length;
 
                Stream outData = myRequest.GetRequestStream();
                outData.Write(data, 0, data.Length);
                outData.Close();

                HttpWebResponse response = (HttpWebResponse)myRequest.GetResponse();
                Stream inData = response.GetResponseStream();
                // Decode the reply with the same encoding that was used for the request.
                StreamReader reader = new StreamReader(inData, encoding);
                parm.Append(reader.ReadToEnd());
                response.Close();
                reader.Close();
                // Sent: the next Parm starts a new form.
                fields.Remove(0, fields.Length);
                return true;
            }
            catch (Exception Msg) 
            {
                parm.Append(Msg.Message);
            }
            return false;
        }

        /// <summary>
        /// 看网络是否连通
        /// </summary>
        /// <param name="Server">网络域名或IP地址</param>
        /// <returns>True Or False</returns>
        public bool IsConnect(string Server)
        {
            try
            {
                // A name starting with "-" would reach ping as an option, so it is refused along
                // with unrecognised host names.
                if (Uri.CheckHostName(Server) == UriHostNameType.Unknown || Server.StartsWith("-"))
                    return false;
                Process p = new Process();
                p.StartInfo.FileName = "ping.exe";
                // Quotes keep the host as one argument.
                p.StartInfo.Arguments = "\"" + Server + "\"";
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.RedirectStandardInput = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.CreateNoWindow = true;
                p.Start();
                string output = p.StandardOutput.ReadToEnd();
                p.Close();
                // Only a report containing "(0%", meaning zero packet loss, counts as connected.
                if (output.IndexOf("(0%") == -1)
                    return false;
            }
            catch
            {
                // ping could not run or be read: not known to be connected.
                return false;
            }
            return true;
        }
    }
}
