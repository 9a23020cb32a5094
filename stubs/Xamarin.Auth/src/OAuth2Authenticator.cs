// Stand-in for the Xamarin.Auth library, written from this app's callers only (010
// OpenIDConnectService, WFMOAuth2Authenticator; 015 DroidOpenIDConnectService): a plain
// OAuth 2 sign-in. It builds the authorize URL, reads the pages the browser reports, takes the
// token from the redirect (or trades the code for it at the token URL) and raises Completed or
// Error. There is no browser on this host, so the presenter cancels the sign-in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace Xamarin.Auth
{
	public delegate Task<string> GetUsernameAsyncFunc(IDictionary<string, string> accountProperties);

	public class AuthenticatorCompletedEventArgs : EventArgs
	{
		public Account Account { get; private set; }
		public bool IsAuthenticated { get { return Account != null; } }
		public AuthenticatorCompletedEventArgs(Account account) { Account = account; }
	}

	public class AuthenticatorErrorEventArgs : EventArgs
	{
		public string Message { get; private set; }
		public AuthenticatorErrorEventArgs(string message) { Message = message; }
	}

	public class OAuth2Authenticator
	{
		static readonly HttpClient s_http = new HttpClient();
		readonly string m_clientId, m_clientSecret, m_scope;
		readonly Uri m_authorizeUrl, m_redirectUrl, m_accessTokenUrl;
		readonly GetUsernameAsyncFunc m_getUsernameAsync;

		public bool ShowErrors { get; set; } = true;
		public bool ClearCookiesBeforeLogin { get; set; } = true;

		public event EventHandler<AuthenticatorCompletedEventArgs> Completed;
		public event EventHandler<AuthenticatorErrorEventArgs> Error;

		public OAuth2Authenticator(string clientId, string scope, Uri authorizeUrl, Uri redirectUrl, GetUsernameAsyncFunc getUsernameAsync = null, bool isUsingNativeUI = false)
			: this(clientId, null, scope, authorizeUrl, redirectUrl, null, getUsernameAsync, isUsingNativeUI) { }

		public OAuth2Authenticator(string clientId, string clientSecret, string scope, Uri authorizeUrl, Uri redirectUrl, Uri accessTokenUrl, GetUsernameAsyncFunc getUsernameAsync = null, bool isUsingNativeUI = false)
		{
			m_clientId = clientId;
			m_clientSecret = clientSecret;
			m_scope = scope;
			m_authorizeUrl = authorizeUrl;
			m_redirectUrl = redirectUrl;
			m_accessTokenUrl = accessTokenUrl;
			m_getUsernameAsync = getUsernameAsync;
		}

		/// <summary>The authorize URL: asks for a code when a token URL is known, else for the token itself.</summary>
		public virtual Task<Uri> GetInitialUrlAsync(Dictionary<string, string> custom_query_parameters = null)
		{
			var query = new Dictionary<string, string>
			{
				{ "client_id", m_clientId },
				{ "redirect_uri", m_redirectUrl.AbsoluteUri },
				{ "response_type", m_accessTokenUrl == null ? "token" : "code" },
				{ "scope", m_scope ?? string.Empty },
			};
			foreach (var pair in custom_query_parameters ?? new Dictionary<string, string>())
				query[pair.Key] = pair.Value;
			var builder = new UriBuilder(m_authorizeUrl) { Query = Encode(query) };
			return Task.FromResult(builder.Uri);
		}

		/// <summary>The browser starts loading a page: its query and fragment are read.</summary>
		public virtual void OnPageLoading(Uri url)
		{
			OnPageEncountered(url, Decode(url.Query), Decode(url.Fragment));
		}

		public virtual void OnPageLoaded(Uri url) { }

		protected virtual void OnPageEncountered(Uri url, IDictionary<string, string> query, IDictionary<string, string> fragment)
		{
			if (url.Host == m_redirectUrl.Host && url.AbsolutePath == m_redirectUrl.AbsolutePath)
				OnRedirectPageLoaded(url, query, fragment);
		}

		protected virtual async void OnRedirectPageLoaded(Uri url, IDictionary<string, string> query, IDictionary<string, string> fragment)
		{
			string error;
			if (query.TryGetValue("error", out error) || fragment.TryGetValue("error", out error))
				OnError(error);
			else if (fragment.ContainsKey("access_token"))
				OnRetrievedAccountProperties(fragment);
			else if (query.ContainsKey("code") && m_accessTokenUrl != null)
			{
				try
				{
					OnRetrievedAccountProperties(await RequestAccessTokenAsync(new Dictionary<string, string>
					{
						{ "grant_type", "authorization_code" },
						{ "code", query["code"] },
						{ "redirect_uri", m_redirectUrl.AbsoluteUri },
						{ "client_id", m_clientId },
						{ "client_secret", m_clientSecret ?? string.Empty },
					}));
				}
				catch (Exception ex)
				{
					OnError(ex.Message);
				}
			}
			else
				OnError("The redirect carried neither a token nor a code.");
		}

		/// <summary>Posts the values as a form to the token URL and answers the fields of its JSON reply.</summary>
		public virtual async Task<IDictionary<string, string>> RequestAccessTokenAsync(IDictionary<string, string> queryValues)
		{
			var response = await s_http.PostAsync(m_accessTokenUrl, new FormUrlEncodedContent(queryValues)).ConfigureAwait(false);
			string text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
			var result = new Dictionary<string, string>();
			try
			{
				foreach (var property in JsonDocument.Parse(text).RootElement.EnumerateObject())
					result[property.Name] = property.Value.ValueKind == JsonValueKind.String ? property.Value.GetString() : property.Value.GetRawText();
			}
			catch (JsonException)
			{
				throw new AuthException(string.Format("Token request answered {0}: {1}", (int)response.StatusCode, text));
			}
			if (result.ContainsKey("error"))
				throw new AuthException(result.ContainsKey("error_description") ? result["error_description"] : result["error"]);
			if (!response.IsSuccessStatusCode)
				throw new AuthException(string.Format("Token request answered {0}", (int)response.StatusCode));
			return result;
		}

		public virtual async void OnRetrievedAccountProperties(IDictionary<string, string> accountProperties)
		{
			string username = m_getUsernameAsync == null ? string.Empty : await m_getUsernameAsync(accountProperties);
			Completed?.Invoke(this, new AuthenticatorCompletedEventArgs(new Account(username, accountProperties)));
		}

		public void OnCancelled()
		{
			Completed?.Invoke(this, new AuthenticatorCompletedEventArgs(null));
		}

		public void OnError(string message)
		{
			Error?.Invoke(this, new AuthenticatorErrorEventArgs(message));
		}

		static string Encode(IDictionary<string, string> values)
		{
			return string.Join("&", values.Select(x => Uri.EscapeDataString(x.Key) + "=" + Uri.EscapeDataString(x.Value ?? string.Empty)));
		}

		static Dictionary<string, string> Decode(string part)
		{
			var values = new Dictionary<string, string>();
			foreach (var pair in part.TrimStart('?', '#').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int eq = pair.IndexOf('=');
				string key = Uri.UnescapeDataString(eq < 0 ? pair : pair.Substring(0, eq));
				values[key] = eq < 0 ? string.Empty : Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
			}
			return values;
		}
	}

	/// <summary>Browser settings the app sets before sign-in; kept for the browser to read.</summary>
	public static class CustomTabsConfiguration
	{
		public static string CustomTabsClosingMessage { get; set; }
	}

	public static class WebViewConfiguration
	{
		public static class Android
		{
			public static string UserAgent { get; set; }
		}
	}
}

namespace Xamarin.Auth.Presenters
{
	/// <summary>Shows the sign-in page. No browser is on this host, so the sign-in is cancelled at once.</summary>
	public class OAuthLoginPresenter
	{
		public void Login(OAuth2Authenticator authenticator)
		{
			authenticator.OnCancelled();
		}
	}
}
