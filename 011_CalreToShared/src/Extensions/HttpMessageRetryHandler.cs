/*
 * Runs every outgoing HTTP request through a Polly policy: transient HTTP failures and
 * HttpRequestException are retried with decorrelated-jitter backoff, and each attempt has a
 * timeout. Create is the only way to get an instance. Each instance builds its own policy and
 * HttpClientHandler, and SendAsync sends every request through that policy.
 */
using Polly;
using Polly.Contrib.WaitAndRetry;
using Polly.Extensions.Http;
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace CalreTo.Shared.Extensions
{
	internal class HttpMessageRetryHandler : DelegatingHandler
	{
		#region Members, Constructors and Destructors

		private readonly IAsyncPolicy<HttpResponseMessage> policy;

		/// <summary>
		/// Retry is passed first to WrapAsync, so it is the outer policy and the timeout limits
		/// each single attempt rather than the whole retry sequence.
		/// </summary>
		private HttpMessageRetryHandler()
		{
			// Set default inner handler
			InnerHandler = new HttpClientHandler();

			// Add some retry logic if we are throttled when using the REST API
			IAsyncPolicy<HttpResponseMessage> static_policy = HttpPolicyExtensions
			.HandleTransientHttpError()
			.Or<HttpRequestException>()
			.WaitAndRetryAsync(Backoff.DecorrelatedJitterBackoffV2(TimeSpan.FromSeconds((double)Const.HttpMessageRetryHandler_MedianFirstRetryDelay), Const.HttpMessageRetryHandler_RetryCount));

			// Combine policy with timeout
			IAsyncPolicy<HttpResponseMessage> timeout_policy = Policy.TimeoutAsync<HttpResponseMessage>(TimeSpan.FromSeconds(Const.HttpMessageRetryHandler_Timeout));

			// Combined
			policy = Policy.WrapAsync(static_policy, timeout_policy);
		}

		#endregion Members, Constructors and Destructors

		#region Methods

		protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			// The policy's token is handed to base.SendAsync, so a timeout or caller cancellation
			// aborts the attempt that is running.
			return policy.ExecuteAsync(ct => base.SendAsync(request, ct), cancellationToken);
		}

		internal static HttpMessageHandler Create()
		{
			return (new HttpMessageRetryHandler());
		}

		#endregion Methods
	}
}
