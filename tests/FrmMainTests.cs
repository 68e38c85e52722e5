/*
 * Checks that the main form takes its title from configuration and that every Bitmap resource in
 * the form's assembly can be loaded.
 */
using System.Drawing;
using System.Reflection;
using Globals;
using ServerManager;
using Xunit;

namespace Tests
{
    public class FrmMainTests
    {
        [Fact]
        public void TitleComesFromTheConfiguration()
        {
            using (frmMain form = new frmMain())
                Assert.Equal(AppConfiguration.Get("APP.TITLE"), form.Text);
        }

        [Fact]
        public void EveryImageResourceLoads()
        {
            // Generated resource properties are internal, so NonPublic binding is needed; each
            // getter reads the image through the resource manager, so a missing one fails the
            // check.
            PropertyInfo[] images = typeof(frmMain).Assembly.GetType("ServerManager.Properties.Resources")
                .GetProperties(BindingFlags.Static | BindingFlags.NonPublic);
            foreach (PropertyInfo property in images)
                if (property.PropertyType == typeof(Bitmap))
                    Assert.IsType<Bitmap>(property.GetValue(null));
        }
    }
}
