using System.Drawing;
using System.Windows.Forms;
using NUnit.Framework;

namespace tool.Tests
{
    [TestFixture, RequiresSTA]
    public class MyOpaqueLayerTests
    {
        private static Color paint(MyOpaqueLayer.MyOpaqueLayer layer)
        {
            using (Bitmap bitmap = new Bitmap(100, 100))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.Black);
                }
                layer.DrawToBitmap(bitmap, new Rectangle(0, 0, 100, 100));
                return bitmap.GetPixel(10, 10);
            }
        }

        [Test]
        public void layer_shows_the_loading_picture_and_paints_translucent_or_opaque()
        {
            using (MyOpaqueLayer.MyOpaqueLayer layer = new MyOpaqueLayer.MyOpaqueLayer(100, true))
            {
                PictureBox loading = (PictureBox)layer.Controls.Find("pictureBox_Loading", false)[0];
                Assert.AreEqual(tool.Properties.Resources.loading.Size, loading.Image.Size);

                layer.BackColor = Color.White;
                layer.Size = new Size(100, 100);
                Color translucent = paint(layer);
                Assert.AreEqual(100, translucent.R, 2);
                Assert.AreEqual(100, translucent.B, 2);

                layer.TransparentBG = false;
                Assert.AreEqual(Color.White.ToArgb(), paint(layer).ToArgb());
            }
        }
    }
}
