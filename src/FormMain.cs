/*
 * Hosts the 3D control so it fills the window and, once the window is shown, opens the top-level
 * viewpoint strip as an owned form laid over the control's bottom edge. Move and Resize re-run the
 * same placement so the strip tracks the window, and failures in either handler go to the error
 * log instead of escaping the event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Gvitech.CityMaker.Controls;

namespace DORTATEC.Integration
{
    /// <summary>
    /// 主窗体：三维控件铺满窗体，一级视点列表在窗体底部
    /// </summary>
    public class FormMain : Form
    {
        private AxRenderControl m_ctlRenderControl;
        private FormViewPointList m_frmViewPointList;

        public FormMain()
        {
            this.Text = "ViewPoint";
            this.Size = new Size(900, 650);
            this.m_ctlRenderControl = new AxRenderControl();
            this.m_ctlRenderControl.Dock = DockStyle.Fill;
            this.Controls.Add(this.m_ctlRenderControl);
            // The tiles read the 3D control and the resource folder, so Init runs before any strip.
            ViewPoint.Init(this.m_ctlRenderControl, Application.StartupPath);
            this.Shown += new EventHandler(this.FormMain_Shown);
            this.Move += new EventHandler(this.FormMain_MoveOrResize);
            this.Resize += new EventHandler(this.FormMain_MoveOrResize);
        }

        /// <summary>
        /// 显示一级视点列表
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            try
            {
                // The string of Guid.Empty is the parent id of top-level viewpoints, so this strip
                // lists the roots.
                this.m_frmViewPointList = new FormViewPointList(Guid.Empty.ToString());
                // As an owned form the strip stays in front of this window and closes with it.
                this.m_frmViewPointList.Owner = this;
                this.m_frmViewPointList.Show();
                // Placement runs once here because Show alone does not put the strip against the
                // control.
                this.FormMain_MoveOrResize(this, EventArgs.Empty);
            }
            catch (Exception exc)
            {
                ErrorsAccess.Write(exc);
            }
        }

        /// <summary>
        /// 视点列表随主窗体移动和改变宽度，贴在三维控件的底部
        /// </summary>
        private void FormMain_MoveOrResize(object sender, EventArgs e)
        {
            try
            {
                // Move and Resize can fire before Shown has created the strip.
                if (this.m_frmViewPointList == null)
                {
                    return;
                }
                this.m_frmViewPointList.Width = this.Width;
                Point ptBottom = this.m_ctlRenderControl.PointToScreen(new Point(0, this.m_ctlRenderControl.Height));
                // The strip's bottom lands on the control's bottom, so with the control's bottom
                // at screen Y 600 and a strip 100 high, its top goes to 500, and X follows the
                // window's left edge.
                this.m_frmViewPointList.Location = new Point(this.Location.X, ptBottom.Y - this.m_frmViewPointList.Height);
            }
            catch (Exception exc)
            {
                ErrorsAccess.Write(exc);
            }
        }
    }
}
