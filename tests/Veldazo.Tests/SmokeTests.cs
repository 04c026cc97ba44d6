using Xunit;
namespace Veldazo.Tests { public class SmokeTests { [Fact] public void Builds() { Assert.True(true); } } }
