using System;
using System.Linq;
using System.Text;
using System.Threading;
using Valtanix.Data;
using Valtanix.Diagnostics;
using Valtanix.Utility;
using Valtanix.Web;

namespace Valtanix.Example
{
    /// <summary>
    /// Runs every job of the library on a URL and key=value pairs given on the command line.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: Example URL key=value [key=value ...]");
                return 2;
            }

            var tree = new PropertyTree();
            foreach (var pair in args.Skip(1))
            {
                var parts = pair.Split(new[] { '=' }, 2);
                tree.AddOrUpdateProperty(parts[0], parts.Length > 1 ? parts[1] : "");
            }
            foreach (var entry in tree.Properties)
                Console.WriteLine("{0} = {1} (MD5 {2})", entry.Key, entry.Value.Value, CryptographyUtility.MD5(entry.Value.Value));

            var first = tree.Properties.Keys.First();
            tree.ValueChanged += changedTree => Console.WriteLine("tree changed: {0} is now {1}", first, changedTree.GetProperty(first).Value);
            tree.GetProperty(first).Value += "!";

            var uri = new Uri(args[0]);
            var body = string.Join("&", tree.Properties.Select(entry => Uri.EscapeDataString(entry.Key) + "=" + Uri.EscapeDataString(entry.Value.Value)));
            Performance.StartExecution("requests");
            var requests = new[]
            {
                new WebRequest(uri),
                new WebRequest(uri, new PlainPayload(Encoding.UTF8.GetBytes(body), "application/x-www-form-urlencoded"))
            };
            using (var done = new CountdownEvent(requests.Length))
            {
                foreach (var request in requests)
                    request.Send(response => done.Signal());
                done.Wait();
            }
            Performance.EndExecution("requests");

            string[] methods = { "GET", "POST" };
            for (int i = 0; i < requests.Length; i++)
            {
                var response = requests[i].Response;
                Console.WriteLine("{0}: success {1}, code {2}, message {3}, text {4}", methods[i], response.success, response.code,
                    response.message ?? "-", (response.Text ?? "").Split('\n')[0].TrimEnd());
            }
            return 0;
        }
    }
}
