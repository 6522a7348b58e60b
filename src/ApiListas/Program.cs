/*
 * Boots the web API: Main builds a host from CreateHostBuilder, whose web defaults hand service
 * and pipeline setup to Startup, then runs it.
 */
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace ApiListas
{
    public class Program
    {
        public static void Main(string[] args)
        {
            // Run blocks the calling thread until the host shuts down.
            CreateHostBuilder(args).Build().Run();
        }

        public static IHostBuilder CreateHostBuilder(string[] args) =>
            Host.CreateDefaultBuilder(args)
                .ConfigureWebHostDefaults(webBuilder =>
                {
                    webBuilder.UseStartup<Startup>();
                });
    }
}
