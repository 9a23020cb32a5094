/*
 * Checks that AkavacheService keeps an added value until it is removed or its lifetime runs out.
 * The service is built over a WFMEncryptionProvider whose cryptography service is a Fake that XORs
 * every byte with one fixed byte. The fake app answers "app" to every member and is registered in
 * the TinyIoC container before the provider and cache are built.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CalnoTec.Core.Cryptography;
using CalnoTec.Core.Services;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Core.Utility;
using TinyIoC;
using Xunit;
using static CalnoTec.Core.Tests.EncryptionProviderTests;

namespace CalnoTec.Core.Tests
{
    public class CacheStoreTests
    {
        [Fact]
        public async Task CacheKeepsAValueUntilRemovedOrExpired()
        {
            var app = Fake<IMobileApp>.Of((name, args) => "app");
            TinyIoCContainer.Current.Register(app);
            // The same handler serves both encrypt and decrypt, since XOR with one byte undoes
            // itself, so a stored value reads back unchanged.
            var crypto = Fake<ICryptographyService>.Of((name, args) => ((byte[])args[0]).Select(b => (byte)(b ^ 0x5A)).ToArray());
            var provider = new WFMEncryptionProvider(crypto, Fake<IConfigurationService>.Of((name, args) => new[] { "theme://Default" }));
            var cache = new AkavacheService(Fake<ILogger>.Of((name, args) => null), app, provider);

            await cache.Add("schedule", "week 12", TimeSpan.FromMinutes(5));
            Assert.True(await cache.Contains("schedule"));
            Assert.Equal("week 12", await cache.Get<string>("schedule"));

            await cache.Remove("schedule");
            Assert.Null(await cache.Get<string>("schedule"));

            // A 1 ms lifetime followed by a 20 ms wait means the entry has expired by the time
            // Contains checks it.
            await cache.Add("stale", "old", TimeSpan.FromMilliseconds(1));
            await Task.Delay(20);
            Assert.False(await cache.Contains("stale"));
        }
    }
}
