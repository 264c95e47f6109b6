using System.Reflection;
using Xunit;

namespace NORVOLOR.Mustang.MicroscopeControl.Interfaces.Tests
{
	public class MicroscopeParameterKeysTests
	{
		static ParameterDescription[] AllKeys()
		{
			var fields = typeof(MicroscopeParameterKeys).GetFields(BindingFlags.Public | BindingFlags.Static);
			return System.Array.ConvertAll(fields, field => (ParameterDescription)field.GetValue(null));
		}

		[Fact]
		public void WellKnownKeysCarryLocalisedDisplayAndShortNames()
		{
			Assert.Equal("Magnification", MicroscopeParameterKeys.Mag.Name);
			Assert.Equal("Magnification", MicroscopeParameterKeys.Mag.DisplayName);
			Assert.Equal("Mag", MicroscopeParameterKeys.Mag.ShortDisplayName);
			Assert.Equal("Back", MicroscopeParameterKeys.StageBacklash.ShortDisplayName);

			// A key made with a display name only keeps its raw name as short name.
			Assert.Equal("Object", MicroscopeParameterKeys.ObjectLens.DisplayName);
			Assert.Equal("ObjectLens", MicroscopeParameterKeys.ObjectLens.ShortDisplayName);

			// Every resource the keys read is in the embedded resources.
			var keys = AllKeys();
			Assert.Equal(23, keys.Length);
			Assert.All(keys, key => Assert.NotNull(key.DisplayName));
			Assert.All(keys, key => Assert.NotNull(key.ShortDisplayName));
		}

		[Fact]
		public void ItemFindsEachKeyByWireNameAndMarksUnknownNames()
		{
			Assert.Same(MicroscopeParameterKeys.StageConnection, MicroscopeParameterKeys.Item("StageConnected"));
			Assert.All(AllKeys(), key => Assert.Same(key, MicroscopeParameterKeys.Item(key.Name)));

			// The lookup is case-sensitive: a fresh description marks the name as unrecognised.
			var unknown = MicroscopeParameterKeys.Item("stagex");
			Assert.Equal("stagex", unknown.Name);
			Assert.Equal("[stagex] unrecognised", unknown.DisplayName);
			Assert.Equal("stagex", unknown.ShortDisplayName);
			Assert.NotSame(unknown, MicroscopeParameterKeys.Item("stagex"));
		}
	}
}
