/*
 * Defines Newtonsoft.Json targets for subscription, subscriber, user and server-time payloads,
 * mapping snake_case JSON names onto members through JsonProperty attributes. ConvertKitResult and
 * ConvertKitSubscriberResult each hold one nested object under a single top-level key. A payload
 * of that shape is read by deserializing the wrapper and then reading its member.
 */
using System;
using Newtonsoft.Json;

namespace rbnAutoMacro.Utils
{
    public class Subscription
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        
        [JsonProperty("state")]
        public string State { get; set; }

        /// <summary>
        /// Kept as a string, so the created_at text is stored as received rather than parsed into a
        /// date.
        /// </summary>
        [JsonProperty("created_at")]
        public string Create_At { get; set; }

        [JsonProperty("source")]
        public string Source { get; set; }

        [JsonProperty("referrer")]
        public string Referrer { get; set; }

        [JsonProperty("subscribable_id")]
        public string Subscribable_Id { get; set; }

        [JsonProperty("subscribable_type")]
        public string Subscribable_Type { get; set; }

        [JsonProperty("subscriber")]
        public Subscriber Subscriber { get; set; }
    }

    public class ConvertKitResult
    {
        [JsonProperty("subscription")]
        
        public Subscription Subscription { get; set; }
    }

    public class UserInfo
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        /// <summary>
        /// Not nullable: a JSON null here makes Newtonsoft.Json throw, and a missing key leaves
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty("lastlogin_ts")]
        public DateTime LastLogin { get; set; }

    }

    public class ServerTimeStamp
    {
        [JsonProperty("timestamp")]
        public DateTime Timestamp { get; set; }

    }

    public class ConvertKitFields
    {
        /// <summary>
        /// Nullable, so a null or missing JSON value becomes null instead of failing; the same
        /// holds for AmSubscriptionExpiration.
        /// </summary>
        [JsonProperty("amtrialenddate")]
        public DateTime? AmTrialEndDate { get; set; }

        [JsonProperty("automacro_subscriptionexpiration")]
        public DateTime? AmSubscriptionExpiration { get; set; }

        [JsonProperty("automacro_tier")]
        public string Am_Tier { get; set; }

        [JsonProperty("licensecode")]
        public string LicenseCode { get; set; }


    }

    public class ConvertKitSubscriber
    {
        /// <summary>
        /// Public fields rather than properties; Newtonsoft.Json reads and writes both kinds here
        /// because each one carries JsonProperty.
        /// </summary>
        [JsonProperty("id")]
        public string Id;

        [JsonProperty("first_name")]
        public string FirstName;

        [JsonProperty("email_address")]
        public string EmailAddress;

        [JsonProperty("state")]
        public string State;

        [JsonProperty("created_at")]
        public DateTime CreatedAt;
        
        [JsonProperty("fields")]
        
        public ConvertKitFields Fields { get; set; }


    }

    public class ConvertKitSubscriberResult
    {
        [JsonProperty("subscriber")]

        public ConvertKitSubscriber Subscriber;
    }
}
