/*
 * Records per-key start times so a later Stop can measure elapsed time for a named operation, and
 * holds login details that GenerateLabelForKey turns into a label for the "Login" key. Starting
 * "Login" resets the three login properties, so callers set them after Start and before the label
 * is built.
 */
using System;
using System.Collections.Generic;
using CalnoTec.Core.Models;
using CalnoTec.Core.Services.Abstract;
using Consortium.Client.Core;

namespace CalnoTec.Core.Services
{
    [ConsortiumService]
    public class AppSpeedRecordingService : IAppSpeedRecordingService
    {
        private readonly IAnalyticsService m_analyticsService;
        private Dictionary<string, DateTime> m_startTimeList;
        public AutoLoginMode HowUserLoggedIn { get; set; }
        public AutoLoginMode? UserSetupLoginMethodDuringLogin { get; set; }
        public bool WasAnAutomaticLogin { get; set; }

        public AppSpeedRecordingService(IAnalyticsService analyticsService)
        {
            this.m_analyticsService = analyticsService;
            this.m_startTimeList = new Dictionary<string, DateTime>();
        }

        public void Start(string key)
        {
            if (m_startTimeList == null)
            {
                m_startTimeList = new Dictionary<string, DateTime>();
            }
            // Calling Start again for the same key restarts its clock rather than throwing on a
            // duplicate key.
            if (m_startTimeList.ContainsKey(key))
            {
                m_startTimeList[key] = DateTime.Now;
            }
            else
            {
                m_startTimeList.Add(key, DateTime.Now);
            }
            // The comparison ignores case, so "login" also resets the login fields.
            if (key.Equals("Login", StringComparison.CurrentCultureIgnoreCase))
            {
                HowUserLoggedIn = AutoLoginMode.NotSet;
                UserSetupLoginMethodDuringLogin = null;
                WasAnAutomaticLogin = false; // Default to False
            }
        }

        public void Stop(string key, string eventName)
        {
            // Stop for a key never started, or already stopped, returns without effect.
            if (!m_startTimeList.ContainsKey(key))
            {
                return;
            }
            TimeSpan totalTime = DateTime.Now - m_startTimeList[key];
            // Removing the entry makes a second Stop for the same key a no-op until Start runs
            // again.
            m_startTimeList.Remove(key);
        }

        /// <summary>
        /// Builds a label only for the "Login" key; any other key yields null. An automatic login
        /// wins over HowUserLoggedIn, and NotSet maps to "Username". Example: WasAnAutomaticLogin
        /// false, HowUserLoggedIn NotSet and no setup method give "Login:Username, Setup:N/A".
        /// </summary>
        private string GenerateLabelForKey(string key)
        {
            if (key.Equals("Login", StringComparison.CurrentCultureIgnoreCase))
            {
                string Login = this.HowUserLoggedIn.ToString();
                if (WasAnAutomaticLogin)
                {
                    Login = "Automatic";
                }
                else if (HowUserLoggedIn == AutoLoginMode.NotSet)
                {
                    Login = "Username";
                }

                string Setup = (this.UserSetupLoginMethodDuringLogin.HasValue ? this.UserSetupLoginMethodDuringLogin.ToString() : "N/A");

                return string.Format("Login:{0}, Setup:{1}", Login, Setup);
            }
            return null;

        }
    }
}
