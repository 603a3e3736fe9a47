// Stand-in for the vector and angle types of the commercial 3D map control, which no registry
// serves: only the members that the project calls.
namespace Gvitech.CityMaker.Math
{
    /// <summary>
    /// 三维坐标
    /// </summary>
    public interface IVector3
    {
        double X { get; }
        double Y { get; }
        double Z { get; }
        void Set(double dX, double dY, double dZ);
    }

    /// <summary>
    /// 三维坐标
    /// </summary>
    public class Vector3 : IVector3
    {
        public double X { get; private set; }
        public double Y { get; private set; }
        public double Z { get; private set; }

        /// <summary>
        /// 设置坐标
        /// </summary>
        public void Set(double dX, double dY, double dZ)
        {
            this.X = dX;
            this.Y = dY;
            this.Z = dZ;
        }
    }

    /// <summary>
    /// 欧拉角
    /// </summary>
    public interface IEulerAngle
    {
        double Heading { get; }
        double Tilt { get; }
        double Roll { get; }
        void Set(double dHeading, double dTilt, double dRoll);
    }

    /// <summary>
    /// 欧拉角
    /// </summary>
    public class EulerAngle : IEulerAngle
    {
        public double Heading { get; private set; }
        public double Tilt { get; private set; }
        public double Roll { get; private set; }

        /// <summary>
        /// 设置角度
        /// </summary>
        public void Set(double dHeading, double dTilt, double dRoll)
        {
            this.Heading = dHeading;
            this.Tilt = dTilt;
            this.Roll = dRoll;
        }
    }
}
