// Stand-in for Esendex.TokenBucket (the request-rate limiter), written from the project's callers
// (EMSClient's EmsRestClient). A bucket holds up to Capacity tokens, gains RefillTokens every
// refill period, and Consume() blocks until a token is there.
using System;
using System.Diagnostics;
using System.Threading;

namespace Esendex.TokenBucket
{
	/// <summary>A bucket of tokens; each call takes one, waiting for a refill when it is empty.</summary>
	public interface ITokenBucket
	{
		/// <summary>Takes one token, sleeping until one is there.</summary>
		void Consume();
	}

	/// <summary>Starts the building of a token bucket.</summary>
	public static class TokenBuckets
	{
		public static Builder Construct()
		{
			return new Builder();
		}

		/// <summary>Gathers capacity, refill and sleep settings, then builds the bucket.</summary>
		public class Builder
		{
			private long _capacity = -1;
			private long _refillTokens = -1;
			private TimeSpan _period;
			private Action _sleep = () => Thread.Sleep(1);

			public Builder WithCapacity(long numTokens)
			{
				if (numTokens <= 0) throw new ArgumentOutOfRangeException(nameof(numTokens));
				_capacity = numTokens;
				return this;
			}

			/// <summary>Adds <paramref name="numTokens"/> tokens each whole <paramref name="period"/>.</summary>
			public Builder WithFixedIntervalRefillStrategy(long numTokens, TimeSpan period)
			{
				if (numTokens <= 0) throw new ArgumentOutOfRangeException(nameof(numTokens));
				if (period <= TimeSpan.Zero) throw new ArgumentOutOfRangeException(nameof(period));
				_refillTokens = numTokens;
				_period = period;
				return this;
			}

			/// <summary>While waiting for a token, gives the rest of the time slice to other threads.</summary>
			public Builder WithYieldingSleepStrategy()
			{
				_sleep = () => Thread.Yield();
				return this;
			}

			public ITokenBucket Build()
			{
				if (_capacity <= 0 || _refillTokens <= 0)
					throw new InvalidOperationException("A token bucket needs a capacity and a refill strategy.");
				return new FixedIntervalTokenBucket(_capacity, _refillTokens, _period, _sleep);
			}
		}
	}

	/// <summary>A bucket that starts full and refills a fixed number of tokens each whole period.</summary>
	internal class FixedIntervalTokenBucket : ITokenBucket
	{
		private readonly object _lock = new object();
		private readonly Stopwatch _clock = Stopwatch.StartNew();
		private readonly long _capacity;
		private readonly long _refillTokens;
		private readonly long _periodTicks;
		private readonly Action _sleep;
		private long _tokens;
		private long _lastRefillTicks;

		internal FixedIntervalTokenBucket(long capacity, long refillTokens, TimeSpan period, Action sleep)
		{
			_capacity = capacity;
			_refillTokens = refillTokens;
			_periodTicks = period.Ticks;
			_sleep = sleep;
			_tokens = capacity;
		}

		public void Consume()
		{
			while (!TryConsume())
				_sleep();
		}

		private bool TryConsume()
		{
			lock (_lock)
			{
				long now = _clock.Elapsed.Ticks;
				long periods = (now - _lastRefillTicks) / _periodTicks;
				if (periods > 0)
				{
					_lastRefillTicks += periods * _periodTicks;
					_tokens = Math.Min(_capacity, _tokens + periods * _refillTokens);
				}
				if (_tokens == 0)
					return false;
				_tokens--;
				return true;
			}
		}
	}
}
