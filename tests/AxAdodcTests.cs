using System.Windows.Forms;
using AxMSAdodcLib;
using Xunit;

namespace Tests
{
	public class AxAdodcTests
	{
		[Fact]
		public void ConnectionStringWithoutControlThrowsNamingPropertyGet()
		{
			var adodc = new AxAdodc();

			var e = Assert.Throws<AxHost.InvalidActiveXStateException>(() => adodc.ConnectionString);

			Assert.Contains("ConnectionString", e.ToString());
			Assert.Contains("PropertyGet", e.ToString());
		}
	}
}
