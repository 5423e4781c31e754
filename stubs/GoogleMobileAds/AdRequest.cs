// Stand-in for GoogleMobileAds.Api.AdRequest and its Builder (Google Mobile Ads SDK, not available here): keeps what was set, sends nothing.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        /// <summary>
        /// The stub keeps what the builder set but exposes none of it, unlike the SDK's AdRequest,
        /// which offers public properties such as TestDevices, Gender, Birthday and Extras.
        /// </summary>
        private readonly List<string> testDevices;
        private readonly Dictionary<string, string> extras;
        private readonly Gender? gender;
        private readonly DateTime? birthday;
        private readonly bool? childDirected;

        private AdRequest(Builder builder)
        {
            testDevices = new List<string>(builder.testDevices);
            extras = new Dictionary<string, string>(builder.extras);
            gender = builder.gender;
            birthday = builder.birthday;
            childDirected = builder.childDirected;
        }

        public class Builder
        {
            internal readonly List<string> testDevices = new List<string>();
            internal readonly Dictionary<string, string> extras = new Dictionary<string, string>();
            internal Gender? gender;
            internal DateTime? birthday;
            internal bool? childDirected;

            public Builder AddTestDevice(string deviceId)
            {
                testDevices.Add(deviceId);
                return this;
            }

            public Builder SetGender(Gender gender)
            {
                this.gender = gender;
                return this;
            }

            public Builder SetBirthday(DateTime birthday)
            {
                this.birthday = birthday;
                return this;
            }

            public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment)
            {
                childDirected = tagForChildDirectedTreatment;
                return this;
            }

            public Builder AddExtra(string key, string value)
            {
                extras[key] = value;
                return this;
            }

            public AdRequest Build()
            {
                return new AdRequest(this);
            }
        }
    }
}
