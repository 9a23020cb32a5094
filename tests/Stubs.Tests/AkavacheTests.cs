using System.Reactive.Linq;
using System.Threading.Tasks;
using Akavache;
using Xunit;

public class AkavacheTests
{
	[Fact]
	public async Task GetOrCreateObject_FetchesOnceUntilInvalidated()
	{
		int fetches = 0;
		System.Func<string> fetch = () => "v" + ++fetches;
		Assert.Equal("v1", await BlobCache.Secure.GetOrCreateObject("k", fetch));
		Assert.Equal("v1", await BlobCache.Secure.GetOrCreateObject("k", fetch));
		await BlobCache.Secure.Invalidate("k");
		Assert.Equal("v2", await BlobCache.Secure.GetOrCreateObject("k", fetch));
	}
}
