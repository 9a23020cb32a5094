// Stand-in for the Xamarin.Auth library, written from this app's callers only (010
// OpenIDConnectService): accounts and the store that keeps them per service id, in memory for
// the life of the process (the device's secure storage is not here).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Auth
{
	public class Account
	{
		public string Username { get; private set; }
		public Dictionary<string, string> Properties { get; private set; }

		public Account(string username, IDictionary<string, string> properties)
		{
			Username = username;
			Properties = properties == null ? new Dictionary<string, string>() : new Dictionary<string, string>(properties);
		}
	}

	/// <summary>Keeps copies of accounts per service id; saving an account replaces the one with the same user name.</summary>
	public static class SecureStorageAccountStore
	{
		static readonly Dictionary<string, List<Account>> s_services = new Dictionary<string, List<Account>>();

		public static Task SaveAsync(Account account, string serviceId)
		{
			lock (s_services)
			{
				List<Account> accounts;
				if (!s_services.TryGetValue(serviceId, out accounts))
					s_services[serviceId] = accounts = new List<Account>();
				accounts.RemoveAll(x => x.Username == account.Username);
				accounts.Add(new Account(account.Username, account.Properties));
			}
			return Task.CompletedTask;
		}

		public static Task DeleteAsync(Account account, string serviceId)
		{
			lock (s_services)
			{
				List<Account> accounts;
				if (s_services.TryGetValue(serviceId, out accounts))
					accounts.RemoveAll(x => x.Username == account.Username);
			}
			return Task.CompletedTask;
		}

		public static Task<List<Account>> FindAccountsForServiceAsync(string serviceId)
		{
			lock (s_services)
			{
				List<Account> accounts;
				var found = s_services.TryGetValue(serviceId, out accounts) ? accounts.Select(x => new Account(x.Username, x.Properties)).ToList() : new List<Account>();
				return Task.FromResult(found);
			}
		}
	}

	public class AuthException : Exception
	{
		public AuthException(string message) : base(message) { }
	}
}
