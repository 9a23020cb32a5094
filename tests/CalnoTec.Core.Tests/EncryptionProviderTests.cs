/*
 * Defines Fake<T>, a DispatchProxy that sends every interface call to one handler by method name
 * and arguments; the other test files reach it through a static using. Also holds a round-trip
 * test of WFMEncryptionProvider's block encryption and the key it passes to the cryptography
 * service.
 */
using System;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using CalnoTec.Core.Cryptography;
using Consortium.App.Core;
using Consortium.Client.Core;
using TinyIoC;
using Xunit;

namespace CalnoTec.Core.Tests
{
    public class EncryptionProviderTests
    {
        /// <summary>
        /// Create&lt;T, Fake&lt;T&gt;&gt; returns the proxy typed as T. It is cast back to
        /// Fake&lt;T&gt; so that Of can store the handler before handing the proxy out.
        /// </summary>
        public class Fake<T> : DispatchProxy
        {
            Func<string, object[], object> m_handler;
            protected override object Invoke(MethodInfo method, object[] args) => m_handler(method.Name, args);
            public static T Of(Func<string, object[], object> handler)
            {
                var proxy = Create<T, Fake<T>>();
                ((Fake<T>)(object)proxy).m_handler = handler;
                return proxy;
            }
        }

        [Fact]
        public async Task BlocksRoundTripUnderTheCacheKeyOfTheApp()
        {
            // Only the Id getter answers, with "app"; every other member returns null.
            TinyIoCContainer.Current.Register(Fake<IMobileApp>.Of((name, args) => name == "get_Id" ? "app" : null));
            var config = Fake<IConfigurationService>.Of((name, args) => new[] { "theme://Default" });
            string usedKey = null;
            // The XOR records the key it was given. XOR with the same key is its own inverse, so
            // one function serves as both encrypt and decrypt.
            Func<byte[], string, byte[]> xor = (block, key) => { usedKey = key; return block.Select((b, i) => (byte)(b ^ key[i % key.Length])).ToArray(); };
            var crypto = Fake<ICryptographyService>.Of((name, args) => xor((byte[])args[0], (string)args[1]));
            // ImmediateScheduler runs scheduled work at once on the calling thread, so the awaits
            // below need no other thread.
            var provider = new WFMEncryptionProvider(crypto, config) { Scheduler = ImmediateScheduler.Instance };

            var plain = Encoding.UTF8.GetBytes("cached value");
            var cipher = await provider.EncryptBlock(plain);

            Assert.NotEqual(plain, cipher);
            Assert.Equal(plain, await provider.DecryptBlock(cipher));
            // The key used is the app id "app" followed by "Cache".
            Assert.Equal("appCache", usedKey);
        }
    }
}
