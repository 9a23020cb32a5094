/*
 * One server environment as stored in the environments JSON; members marked JsonIgnore are derived
 * or screen state and are not written.
 */
using System;
using Consortium.Model.AppManager;
using System.Collections.Generic;
using Newtonsoft.Json;
using Consortium.Client.Core;

namespace Consortium.App.Core
{
	public class ServerEnvironment
	{
		private IConfiguration m_config;

		public bool Debug { get; set; }
		public bool Editable { get; set; }

		public string Theme { get; set; }
		public string Name { get; set; }
		public string Address { get; set; }
		public string SSOStart { get; set; }

		public Guid EditedConfigID { get; set; }

		public string CertificatePins { get; set; }
		[JsonIgnore]
		public bool InEditMode { get; set; }
		[JsonIgnore]
		public bool IsAddRow { get; set; }


		[JsonIgnore]
		public List<Tuple<string, string>> CertificatePinsList { get{ return SafeGetCertificatePins(); } }

		private List<Tuple<string, string>> SafeGetCertificatePins()
		{
			var pins = new List<Tuple<string, string>>();

			if(string.IsNullOrEmpty(CertificatePins))
			{
				return pins;
			}

			try
			{
				pins = JsonConvert.DeserializeObject<List<Tuple<string, string>>>(CertificatePins);
			}
			catch (Exception ex)
			{
				pins = new List<Tuple<string, string>>();
			}

			return pins;
		}


		public Dictionary<string, string> Settings { get; set; }

		/// <summary>
		/// Built from Settings on the first read and then cached, so later changes to Settings are
		/// not reflected.
		/// </summary>
		[JsonIgnore]
		public IConfiguration Configuration
		{
			get
			{
				if (m_config == null)
				{
					m_config = new ConfigurationStore();
					if(Settings != null)
					{
						m_config.Append(Settings);
					}
				}
				return m_config;
			}
		}

		/// <summary>
		/// Compares Theme, Name, Address and SSOStart ordinally, along with EditedConfigID and
		/// Settings key by key. Debug, Editable and the certificate pins are not compared. Two null
		/// Settings count as equal, but null against an empty dictionary does not, since null and 0
		/// differ.
		/// </summary>
		public bool IsIdentical(ServerEnvironment otherEnvironment)
		{
			if(otherEnvironment == null)
			{
				return false;
			}

			bool isIdentical = string.Equals(Theme, otherEnvironment.Theme, StringComparison.Ordinal) &&
				string.Equals(Name, otherEnvironment.Name, StringComparison.Ordinal) &&
				EditedConfigID == otherEnvironment.EditedConfigID &&
				string.Equals(Address, otherEnvironment.Address, StringComparison.Ordinal) &&
				string.Equals(SSOStart, otherEnvironment.SSOStart, StringComparison.Ordinal) &&
														   Settings?.Count == otherEnvironment?.Settings?.Count;

			if (isIdentical && Settings != null)
			{
				if (otherEnvironment?.Settings != null)
				{
					foreach (var pair in Settings)
					{
						string otherValue;
						if (!otherEnvironment.Settings.TryGetValue(pair.Key, out otherValue) || !string.Equals(pair.Value, otherValue, StringComparison.Ordinal))
						{
							isIdentical = false;
							break;
						}
					}
				}
			}

			return isIdentical;
		}
	}
}
