/*
 * Tests UserHash's format, its stability, and its changes under a registry value and a debug file.
 * It also tests the Delay and UnwrapSilently task helpers and AddQueryParam on UriBuilder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Hss.Shared;
using Hss.Shared.Extensions;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The user hash, task and query string helpers of the HssShared part. The user hash tests
	/// share the registry and the current directory, so they stay in this one class.
	/// </summary>
	public class SharedTests
	{
		/// <summary>
		/// The test expects UserHash to read a number from this file and use it in place of the
		/// last digest byte.
		/// </summary>
		private const string DebugFile = @"C:\temp\hash-info-dbg.cfg";

		[Fact]
		public void UserHashIsStable()
		{
			Assert.Matches("^I[0-9A-F]{32}$", UserHash.Value);
			Assert.Equal(UserHash.GetUniqueUserHash(), UserHash.Value);
		}

		[Fact]
		public void HashVersionThreeChangesTheHash()
		{
			var versionTwo = UserHash.GetUniqueUserHash();
			// The 32-bit registry view is opened explicitly, so the key is written where the test
			// expects UserHash to look even in a 64-bit process.
			using (var machine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
			{
				try
				{
					using (var key = machine.CreateSubKey(@"Software\HotspotShield"))
					{
						key.SetValue("hash_v", 3);
					}
					Assert.NotEqual(versionTwo, UserHash.GetUniqueUserHash());
				}
				finally
				{
					// Passing false means the cleanup does not throw if the key is already gone.
					machine.DeleteSubKeyTree(@"Software\HotspotShield", false);
				}
			}
		}

		[Fact]
		public void DebugFileReplacesTheLastDigestByte()
		{
			var plain = UserHash.Value;
			try
			{
				File.WriteAllText(DebugFile, "255");
				// The file value 255 is expected to replace the last byte, shown as its two hex
				// digits FF, while the first 31 characters stay the same.
				Assert.Equal(plain.Substring(0, 31) + "FF", UserHash.Value);
				// 256 does not fit in a byte, so the file is expected to be ignored. The write
				// time is moved a minute ahead so that this write has a different timestamp from
				// the last one.
				File.WriteAllText(DebugFile, "256");
				File.SetLastWriteTimeUtc(DebugFile, DateTime.UtcNow.AddMinutes(1));
				Assert.Equal(plain, UserHash.Value);
			}
			finally
			{
				File.Delete(DebugFile);
			}
		}

		[Fact]
		public async Task DelayEndsAfterItsTimeOrWhenCanceled()
		{
			var watch = Stopwatch.StartNew();
			var elapsed = Hss.Shared.Extensions.TaskExtensions.Delay(TimeSpan.FromMilliseconds(200), CancellationToken.None);
			// WhenAny with a 10-second Task.Delay stops a hanging Delay from blocking the test.
			// The check for 190 ms leaves 10 ms of slack for the timer.
			Assert.Same(elapsed, await Task.WhenAny(elapsed, Task.Delay(10000)));
			Assert.True(watch.ElapsedMilliseconds >= 190);

			var cancellation = new CancellationTokenSource();
			var delay = Hss.Shared.Extensions.TaskExtensions.Delay(TimeSpan.FromMinutes(1), cancellation.Token);
			// Cancelling long before the minute is up is expected to leave the task canceled
			// straight away, with no await.
			cancellation.Cancel();
			Assert.True(delay.IsCanceled);
		}

		[Fact]
		public async Task UnwrapSilentlyKeepsTheInnerOutcome()
		{
			Assert.Equal(5, await Task.FromResult(Task.FromResult(5)).UnwrapSilently());

			var error = new InvalidOperationException();
			// A faulted inner task is expected to rethrow the same exception instance, not wrapped
			// in an AggregateException.
			var faulted = Task.FromResult(Task.FromException<int>(error)).UnwrapSilently();
			Assert.Same(error, await Assert.ThrowsAsync<InvalidOperationException>(() => faulted));
		}

		[Fact]
		public void AddQueryParamAppendsToTheQuery()
		{
			var builder = new UriBuilder("http://example.com/");
			// AddQueryParam changes the builder and returns it, so the second call adds b=2 after
			// a '&'.
			Assert.Equal("?a=1", builder.AddQueryParam("a", "1").Query);
			Assert.Equal("?a=1&b=2", builder.AddQueryParam("b", "2").Query);
		}
	}
}
