using System;
using System.IO;
using Handset;
using Xunit;

namespace Obdedor.Tests
{
    /// <summary>
    /// Drives the app on the phone, from a new app folder, against the server stand-in.
    /// </summary>
    public abstract class PhoneTests : IClassFixture<ServerFixture>, IDisposable
    {
        protected readonly ServerFixture _server;
        protected readonly string _data = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        protected Phone _phone;

        protected PhoneTests(ServerFixture server)
        {
            _server = server;
            _phone = new Phone(server.Url, _data);
        }

        public void Dispose()
        {
            _phone.Dispose();
            if (Directory.Exists(_data))
            {
                Directory.Delete(_data, true);
            }
        }

        /// <summary>
        /// Logs in as a seed user and returns the screen after it.
        /// </summary>
        protected string LogIn(string email = "anna@acme.test", string password = "anna-pass")
        {
            _phone.Do("type OrganizationEntry acme");
            _phone.Do("type EmailEntry " + email);
            _phone.Do("type PasswordEntry " + password);
            return _phone.Do("tap LoginButton");
        }
    }
}
