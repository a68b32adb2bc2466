// Stand-in for a web SMS gateway (a server): on http://127.0.0.1:{GATEWAY_PORT}/ (default 8090)
//   .../balance                  answers "Credit: n", the messages it will still take
//   .../send?to=NUMBER&text=TEXT takes one credit and answers "Message Submitted" while credit remains
//                                and the number is not empty, recording "NUMBER<tab>TEXT" as one line
//                                of GATEWAY_RECORD (default gateway-record.txt); otherwise answers an
//                                "Invalid ..." text.
// Any path may come before them, e.g. /Whatsapp/send for the WhatsApp route. GATEWAY_CREDIT sets the
// starting credit (default 100). It creates the record file when it is ready.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace Gateway
{
    public static class Program
    {
        public static void Main()
        {
            string port = Environment.GetEnvironmentVariable("GATEWAY_PORT") ?? "8090";
            int credit = int.Parse(Environment.GetEnvironmentVariable("GATEWAY_CREDIT") ?? "100");
            string record = Environment.GetEnvironmentVariable("GATEWAY_RECORD") ?? "gateway-record.txt";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            File.AppendAllText(record, "");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string path = context.Request.Url.AbsolutePath.ToLowerInvariant();
                string to = context.Request.QueryString["to"] ?? "";
                string text = context.Request.QueryString["text"] ?? "";
                string answer;
                if (path.EndsWith("/balance"))
                {
                    answer = "Credit: " + credit;
                }
                else if (path.EndsWith("/send") && credit > 0 && to.Trim() != "")
                {
                    credit--;
                    File.AppendAllText(record, to + "\t" + text + "\n");
                    answer = "Message Submitted";
                }
                else if (path.EndsWith("/send"))
                {
                    answer = credit > 0 ? "Invalid number" : "Invalid: no credit left";
                }
                else
                {
                    context.Response.StatusCode = 404;
                    answer = "Invalid address";
                }
                byte[] body = Encoding.UTF8.GetBytes(answer);
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }
    }
}
