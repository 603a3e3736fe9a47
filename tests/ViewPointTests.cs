/*
 * Checks that GetCurrent3DViewPoint reads back the FlyToPoint pose as comma-joined values with two
 * decimals, so 3.004 reads as 3.00.
 */
using Gvitech.CityMaker.Controls;
using Xunit;

namespace DORTATEC.Integration.Tests
{
    public class ViewPointTests
    {
        [Fact]
        public void FlyToPointMovesTheCameraThatGetCurrent3DViewPointReads()
        {
            ViewPoint.Init(new AxRenderControl(), "");
            ViewPoint.FlyToPoint(10, 20.5, 3.004, 90, -30, 0);
            Assert.Equal("10.00,20.50,3.00,90.00,-30.00,0.00", ViewPoint.GetCurrent3DViewPoint());

            // Without a render control the reading is "-1".
            ViewPoint.Init(null, "");
            Assert.Equal("-1", ViewPoint.GetCurrent3DViewPoint());
        }
    }
}
