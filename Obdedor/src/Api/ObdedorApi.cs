using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obdedor.Helpers;
using Obdedor.Models;
using Xamarin.Forms;

namespace Obdedor.Api
{
    /// <summary>
    /// The Obdedor backend: JSON over HTTP at Settings.ApiAddress, signed with the session token
    /// that LogInAsync keeps in Settings. A failed call throws an exception carrying the server's
    /// error text.
    /// </summary>
    public class ObdedorApi
    {
        // One client for all instances; address and token are read per request, so a new login
        // or address applies at once.
        private static readonly HttpClient Client = new HttpClient();

        private class Session
        {
            public string token { get; set; }
        }

        public async Task LogInAsync(string organization, string email, string password)
        {
            var session = await SendAsync<Session>(HttpMethod.Post, "login", Json(new { organization, email, password }));
            Settings.SessionToken = session.token;
            // Kept so the login form is filled in next time.
            Settings.Organization = organization;
            Settings.UserName = email;
        }

        public async Task ResetPasswordAsync(string organization, string email)
        {
            await SendAsync<object>(HttpMethod.Post, "password_reset", Json(new { organization, email }));
            MessagingCenter.Send<ObdedorApi>(this, "PwReset");
        }

        public Task<User> GetUser() => SendAsync<User>(HttpMethod.Get, "user", null);

        /// <summary>
        /// Saves the user's work days, reminders, out-of-office date and general notifications.
        /// </summary>
        public Task<User> PutUser(User user) => SendAsync<User>(HttpMethod.Put, "user", Json(user));

        public Task<User> PatchDriverPrefs(List<User.DriverRanking> ranking) =>
            SendAsync<User>(new HttpMethod("PATCH"), "user/driver_ranking", Json(ranking));

        public Task<User> UploadPicture(Stream stream, string fileName)
        {
            var content = new MultipartFormDataContent();
            content.Add(new StreamContent(stream), "picture", fileName);
            return SendAsync<User>(HttpMethod.Post, "user/picture", content);
        }

        /// <summary>
        /// One entry per day from start up to (not including) end.
        /// </summary>
        public Task<List<Evaluation>> GetEvaluations(DateTime start, DateTime end) =>
            SendAsync<List<Evaluation>>(HttpMethod.Get, "evaluations" + Range(start, end), null);

        /// <summary>
        /// Stores the evaluation under its id; with data null the server clears its completion.
        /// </summary>
        public Task<Evaluation> PutEvaluation(Evaluation eval) =>
            SendAsync<Evaluation>(HttpMethod.Put, "evaluations/" + eval.id, Json(eval));

        public Task<DriverSummary> GetDriverSummary(DateTime start, DateTime end) =>
            SendAsync<DriverSummary>(HttpMethod.Get, "drivers/summary" + Range(start, end), null);

        public Task PostNotificationArrived(int id) =>
            SendAsync<object>(HttpMethod.Post, "notifications/" + id + "/arrived", null);

        public Task SendGcmRegistrationToken(string token) =>
            SendAsync<object>(HttpMethod.Post, "gcm_token", Json(new { token }));

        private static string Range(DateTime start, DateTime end) =>
            "?start=" + start.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "&end=" + end.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

        private static HttpContent Json(object value) =>
            new StringContent(JsonConvert.SerializeObject(value), Encoding.UTF8, "application/json");

        private static async Task<T> SendAsync<T>(HttpMethod method, string path, HttpContent content)
        {
            var request = new HttpRequestMessage(method, Settings.ApiAddress.TrimEnd('/') + "/api/" + path) { Content = content };
            request.Headers.Add("Api-Version", Setup.ApiVersionMajor + "." + Setup.ApiVersionMinor + "." + Setup.ApiVersionPatch);
            if (Settings.SessionToken != null)
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", Settings.SessionToken);

            using (var response = await Client.SendAsync(request))
            {
                var body = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    // The server answers errors as {"error": "..."}; anything else keeps the
                    // status text.
                    var error = body.StartsWith("{") ? JObject.Parse(body).Value<string>("error") : null;
                    throw new Exception(error ?? response.ReasonPhrase);
                }
                return JsonConvert.DeserializeObject<T>(body);
            }
        }
    }
}
