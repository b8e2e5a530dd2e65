using System;
using System.IO;
using Handset;
using Obdedor.Helpers;
using Xunit;

namespace Obdedor.Tests
{
    [Collection(ServerFixture.Collection)]
    public class StartTests : IClassFixture<ServerFixture>, IDisposable
    {
        private readonly ServerFixture _server;
        private readonly string _data = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public StartTests(ServerFixture server)
        {
            _server = server;
        }

        public void Dispose()
        {
            if (Directory.Exists(_data))
                Directory.Delete(_data, true);
        }

        [Fact]
        public void StartShowsTheAppsFirstPage()
        {
            using (var phone = new Phone(_server.Url, _data))
            {
                Assert.StartsWith("page LoginPage", phone.Screen());
            }
        }

        [Fact]
        public void SettingsSurviveARestart()
        {
            new Phone(_server.Url, _data).Dispose();

            using (var phone = new Phone(null, _data))
            {
                Assert.Equal(_server.Url, Settings.ApiAddress);
            }
        }
    }
}
