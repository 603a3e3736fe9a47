using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Gvitech.CityMaker.Controls;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DORTATEC.Integration.Tests
{
    /// <summary>
    /// A test database of the tests' own rows, made from the shipped schema, and the strip as the
    /// program joins it.
    /// </summary>
    public static class TestStrip
    {
        public static readonly string g_strTopGuid = Guid.Empty.ToString();
        public static readonly string g_strDatabaseFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["ViewPointDatabase"]);
        public static readonly string g_strLogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Errors.log");
        private static int g_stiRows = 0;

        /// <summary>
        /// A new database with the schema only, an empty log and a fresh 3D control.
        /// </summary>
        public static AxRenderControl Reset()
        {
            File.Delete(g_strDatabaseFile);
            File.Delete(g_strLogFile);
            g_stiRows = 0;
            Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ViewPoint.sql")));
            AxRenderControl ctlRenderControl = new AxRenderControl();
            ViewPoint.Init(ctlRenderControl, AppDomain.CurrentDomain.BaseDirectory);
            return ctlRenderControl;
        }

        /// <summary>
        /// Adds the n-th viewpoint, posed at X n*100+0.5, Y n*100+1.25, Z n*10, angles n, -n, 0.5.
        /// </summary>
        public static string Add(string strName, string strParentGuid)
        {
            g_stiRows++;
            string strGuid = Guid.NewGuid().ToString();
            Execute("INSERT INTO ViewPoint VALUES (@Guid, @Name, @Parent, @X, @Y, @Z, @Pitch, @Rotate, 0.5, 'none.png')",
                new SqliteParameter("@Guid", strGuid), new SqliteParameter("@Name", strName), new SqliteParameter("@Parent", strParentGuid),
                new SqliteParameter("@X", g_stiRows * 100 + 0.5), new SqliteParameter("@Y", g_stiRows * 100 + 1.25), new SqliteParameter("@Z", g_stiRows * 10),
                new SqliteParameter("@Pitch", g_stiRows), new SqliteParameter("@Rotate", -g_stiRows));
            return strGuid;
        }

        private static void Execute(string strSql, params SqliteParameter[] objParameters)
        {
            using (SqliteConnection objConnection = new SqliteConnection("Data Source=" + g_strDatabaseFile))
            using (SqliteCommand objCommand = new SqliteCommand(strSql, objConnection))
            {
                objConnection.Open();
                objCommand.Parameters.AddRange(objParameters);
                objCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Shows a strip of the given parent's viewpoints as the main window does.
        /// </summary>
        public static FormViewPointList Show(string strParentGuid)
        {
            FormViewPointList frmViewPointList = new FormViewPointList(strParentGuid);
            frmViewPointList.Width = 900;
            frmViewPointList.Show();
            frmViewPointList.Location = new System.Drawing.Point(0, 500);
            return frmViewPointList;
        }

        /// <summary>
        /// The strip's tiles from left to right.
        /// </summary>
        public static ControlViewPoint[] Tiles(Form frmViewPointList)
        {
            return frmViewPointList.Controls["panelCenter"].Controls.OfType<ControlViewPoint>().OrderBy(ctl => ctl.Left).ToArray();
        }

        public static string Names(Form frmViewPointList)
        {
            return string.Join(",", Tiles(frmViewPointList).Select(ctl => ctl.ViewPointName));
        }

        /// <summary>
        /// The open child strip, or null.
        /// </summary>
        public static FormViewPointList Child(Form frmViewPointList)
        {
            return Application.OpenForms.OfType<FormViewPointList>().SingleOrDefault(frm => frm != frmViewPointList);
        }

        /// <summary>
        /// Clicks a control as a person does: its Click event fires.
        /// </summary>
        public static void Click(Control ctl)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ctl, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Clicks a tile on its name.
        /// </summary>
        public static void Click(Form frmViewPointList, int iTile)
        {
            Click(Tiles(frmViewPointList)[iTile].Controls[0].Controls[0]);
        }
    }
}
