using System;
using SelvoVio;
using SelvoVio.Internal;
using Xunit;

namespace Reporter.Base.Tests
{
	// Here there is no registry, so the store finds no value: typical scalability, and every
	// setting falls back to its default through the Legacy_ and transitive chains.
	public class SelvoVioTests
	{
		[Fact]
		public void UnsetScalabilityIsTypicalAndPicksTheTypicalDefaults()
		{
			Assert.True(MonitorServiceSettings.IsTypicalScalability());
			Assert.False(MonitorServiceSettings.IsAdvancedScalability());
			Assert.False(CommonSettings.IsBackupOnlyScalability());
			Assert.Equal(60, MonitorClientSettings.OverallTimeDeltaDefault);
			Assert.Equal(10000, MonitorClientSettings.VTreeIdleThreadLatencyDefault);
			Assert.Equal(1000, MonitorClientSettings.VTreeUpdateItemThresholdTicksDefault);
			Assert.False(MonitorServiceSettings.DisableBackupRepositoryEventsCollectingDefault);
			Assert.Equal(15, TestSettings.TestScalabilityDefault);
		}

		[Fact]
		public void UnsetValuesFollowTheLegacyChains()
		{
			// Clearing the caches first makes these defaults be worked out afresh, not read from
			// values another test in this class has already cached.
			CommonSettings.ClearCache();
			MonitorServiceSettings.ClearCache();
			MonitorClientSettings.ClearCache();
			Assert.Equal(15, CommonSettings.TpAccessTokenLifetimeMinutesDefault.Count);
			Assert.Equal(50, CommonSettings.ServicePointConnectionLimitDefault);
			Assert.True(CommonSettings.Expect100ContinueDefault);
			Assert.Equal("", CommonSettings.DatabasePasswordDefault);
			Assert.Equal(3, MonitorServiceSettings.DatabaseCommandRetryCountDefault);
			Assert.Equal(TimeSpan.FromSeconds(1), (TimeSpan)MonitorServiceSettings.DatabaseCommandRetryDelayDefault);
			Assert.Equal(0, MonitorServiceSettings.DatabaseConnectionTimeoutDefault.Count);
			Assert.Equal(0, MonitorServiceSettings.CollectorVbmV7HttpRequestTimeoutRestorePointObjectSecDefault.Count);
			Assert.Equal(10, MonitorServiceSettings.CollectorVbmV7RestorePointOfflineProcessingThreadsDefault);
			Assert.Equal("localhost", MonitorClientSettings.LastUsedServerDefault);
		}

		[Fact]
		public void TransitiveDefaultsReadTheStoredSettings()
		{
			TestSettings.ClearCache();
			Assert.Equal(4660, TestSettings.TestDwordTransitiveDefault);
			Assert.Equal(57005L, TestSettings.TestQwordTransitiveDefault);
			Assert.Equal("foobaz", TestSettings.TestEncryptedStringTransitiveDefault);
			Assert.Equal(321, TestSettings.TestSecondsTransitiveDefault.Count);
			Assert.Empty(TestSettings.TestMultiStringTransitiveDefault);
			Assert.Equal(Guid.Empty, TestSettings.TestGuidTransitiveDefault);
			Assert.Equal(15, TestSettings.TestScalabilityTransitiveDefault);
		}

		[Fact]
		public void TimeSpanUnitsKeepWholeUnitsTruncatedTowardZero()
		{
			// Each unit keeps whole units truncated toward zero: 90.7 s gives 90 and -1.5 s gives
			// -1, not -2.
			Assert.Equal(90, ((TimeSpanSeconds)TimeSpan.FromSeconds(90.7)).Count);
			Assert.Equal(-1, ((TimeSpanSeconds)TimeSpan.FromSeconds(-1.5)).Count);
			// 90 s in minutes keeps 1 whole minute, so converting back gives 60 s.
			Assert.Equal(TimeSpan.FromSeconds(60), (TimeSpan)(TimeSpanMinutes)TimeSpan.FromSeconds(90));
			// 1 day 23 h 59 min holds 47 whole hours.
			Assert.Equal(47, new TimeSpanHours(new TimeSpan(1, 23, 59, 0)).Count);
			// 36 h holds one whole day, and the extra 12 h are lost.
			Assert.Equal(TimeSpan.FromDays(1), new TimeSpanDays(TimeSpan.FromHours(36)).ToTimeSpan());
			Assert.Equal(2, ((TimeSpanMilliseconds)TimeSpan.FromMilliseconds(2.5)).Count);
		}
	}
}
