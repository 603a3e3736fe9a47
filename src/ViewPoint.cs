/*
 * Holds the 3D render control and the resource root in static fields set by Init, which the other
 * classes read. ControlViewPoint builds its image paths from g_st3DResource, and tile clicks in
 * FormViewPointList move the camera through FlyToPoint. GetCurrent3DViewPoint reads the camera
 * back as a comma-separated string, or "-1" when there is no control or the read fails.
 */
using System;
using System.Windows.Forms;
using Gvitech.CityMaker.Math;
using Gvitech.CityMaker.Controls;
namespace DORTATEC.Integration
{
    /// <summary>
    /// 视点的操作类
    /// </summary>
    public class ViewPoint
    {
        /// <summary>
        /// Null until Init runs. A null control makes GetCurrent3DViewPoint return "-1", and
        /// FlyToPoint throws inside its own try, so the error goes to ErrorsAccess.Write.
        /// </summary>
        public static AxRenderControl g_stAxRenderControl3DMap = null;           //三维控件
        /// <summary>
        /// Needs to be set before the first ControlViewPoint is built, since the tile images are
        /// loaded only once.
        /// </summary>
        public static string g_st3DResource = "";
        /// <summary>
        /// 提供三维控件和三维数据库的路径
        /// </summary>
        /// <param name="axRenderControl">三维控件</param>
        /// <param name="str3DResource">三维数据库</param>
        public static void Init(AxRenderControl axRenderControl, string str3DResource)
        {
            try
            {
                g_stAxRenderControl3DMap = axRenderControl;
                g_st3DResource = str3DResource;
            }
            catch (System.Exception exc)
            {
                ErrorsAccess.Write(exc);
            }
        }
        /// <summary>
        /// 获取当前三维视点
        /// </summary>
        public static string GetCurrent3DViewPoint()
        {
            IVector3 ivPosition;
            IEulerAngle ivAngle;
            try
            {
                if (g_stAxRenderControl3DMap == null)
                {
                    return "-1";
                }
                // GetCamera fills the position vector and the Euler angle through its out
                // parameters.
                g_stAxRenderControl3DMap.Camera.GetCamera(out ivPosition, out ivAngle);
                string strPosition = string.Format("{0},{1},{2}", ivPosition.X.ToString("0.00"), ivPosition.Y.ToString("0.00"), ivPosition.Z.ToString("0.00"));
                string strAngle = string.Format("{0},{1},{2}", ivAngle.Heading.ToString("0.00"), ivAngle.Tilt.ToString("0.00"), ivAngle.Roll.ToString("0.00"));
                // Six values with two decimals each: X, Y and Z, then Heading, Tilt and Roll, for
                // example "10.50,20.00,3.25,90.00,-30.00,0.00".
                return strPosition + "," + strAngle;
            }
            catch (System.Exception exc)
            {
                ErrorsAccess.Write(exc);
                return "-1";
            }
        }
        /// <summary>
        /// 飞往视点
        /// </summary>
        /// <param name="dX">X</param>
        /// <param name="dY">Y</param>
        /// <param name="dZ">Z</param>
        /// <param name="dH">H</param>
        /// <param name="dT">T</param>
        /// <param name="dR">R</param>
        public static void FlyToPoint(double dX, double dY, double dZ, double dH, double dT, double dR)
        {
            try
            {
                IVector3 ipPos = new Vector3();
                ipPos.Set(dX, dY, dZ);
                IEulerAngle ipAngleR = new EulerAngle();
                // The three angle arguments go to EulerAngle.Set in the order received, and
                // FormViewPointList fills them from Pitch, Rotate and Roll.
                ipAngleR.Set(dH, dT, dR);
                g_stAxRenderControl3DMap.Camera.LookAt(ipPos, 0.0, ipAngleR);
            }
            catch (System.Exception exc)
            {
                ErrorsAccess.Write(exc);
            }
        }

    }
}
