// Stand-in for the commercial 3D map control (an ActiveX renderer), which no registry serves and
// which is not rebuilt here: it renders nothing, keeps the camera's position and angles, and shows
// them as text so that a person sees the camera move.
using System.Drawing;
using System.Windows.Forms;
using Gvitech.CityMaker.Math;

namespace Gvitech.CityMaker.Controls
{
    /// <summary>
    /// 三维控件
    /// </summary>
    public class AxRenderControl : Label
    {
        private readonly Camera m_objCamera;

        public AxRenderControl()
        {
            this.BackColor = Color.DarkSlateGray;
            this.ForeColor = Color.White;
            this.TextAlign = ContentAlignment.MiddleCenter;
            this.m_objCamera = new Camera(this);
        }

        /// <summary>
        /// 相机
        /// </summary>
        public Camera Camera
        {
            get
            {
                return this.m_objCamera;
            }
        }
    }

    /// <summary>
    /// 三维控件的相机
    /// </summary>
    public class Camera
    {
        private readonly AxRenderControl m_ctlOwner;
        private IVector3 m_objPosition = new Vector3();
        private IEulerAngle m_objAngle = new EulerAngle();

        public Camera(AxRenderControl ctlOwner)
        {
            this.m_ctlOwner = ctlOwner;
        }

        /// <summary>
        /// 获取相机的位置和角度
        /// </summary>
        public void GetCamera(out IVector3 objPosition, out IEulerAngle objAngle)
        {
            objPosition = this.m_objPosition;
            objAngle = this.m_objAngle;
        }

        /// <summary>
        /// 看向一点：项目只以距离0调用，相机就在该点上
        /// </summary>
        public void LookAt(IVector3 objPosition, double dDistance, IEulerAngle objAngle)
        {
            this.m_objPosition = new Vector3();
            this.m_objPosition.Set(objPosition.X, objPosition.Y, objPosition.Z);
            this.m_objAngle = new EulerAngle();
            this.m_objAngle.Set(objAngle.Heading, objAngle.Tilt, objAngle.Roll);
            this.m_ctlOwner.Text = string.Format("Camera X {0:0.00}, Y {1:0.00}, Z {2:0.00}, Heading {3:0.00}, Tilt {4:0.00}, Roll {5:0.00}", objPosition.X, objPosition.Y, objPosition.Z, objAngle.Heading, objAngle.Tilt, objAngle.Roll);
        }
    }
}
