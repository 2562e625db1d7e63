using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using xlAutoMacroCodeBuilder.Properties;

namespace xlAutoMacroCodeBuilder
{
    /// <summary>
    /// Calls to the subscriber web service, whose address comes from the add-in's settings
    /// (SubscriberServiceURL). A call that fails throws; the callers carry on without it.
    /// </summary>
    public static class CsWebRequest
    {
        private const int TimeoutMs = 5000;

        /// <summary>
        /// Posts the end of the trial's sale (US Eastern time) for the subscriber subscriptionId,
        /// as JSON: { "subscription_id": "...", "am_trial_end_date": "yyyy-MM-ddTHH:mm:ss" }.
        /// </summary>
        public static void UpdateSubscriber_AmTrialEndDate(string subscriptionId, DateTime endDate)
        {
            JObject body = new JObject();
            body["subscription_id"] = subscriptionId;
            body["am_trial_end_date"] = endDate.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture);
            byte[] data = Encoding.UTF8.GetBytes(body.ToString(Newtonsoft.Json.Formatting.None));

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Settings.Default.SubscriberServiceURL);
            request.Method = "POST";
            request.ContentType = "application/json";
            request.ContentLength = data.Length;
            request.Timeout = TimeoutMs;
            request.ReadWriteTimeout = TimeoutMs;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
            }
        }
    }
}
