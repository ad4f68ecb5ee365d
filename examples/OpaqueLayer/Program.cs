using System;
using System.Windows.Forms;

namespace OpaqueLayer
{
    /// <summary>
    /// 示例：在窗体的内容上覆盖一个半透明的 MyOpaqueLayer，并显示等待图片
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form form = new Form();
            form.Text = "MyOpaqueLayer";
            form.ClientSize = new System.Drawing.Size(400, 240);

            TextBox content = new TextBox();
            content.Multiline = true;
            content.Dock = DockStyle.Fill;
            content.Text = "Loading...";
            form.Controls.Add(content);

            MyOpaqueLayer.MyOpaqueLayer layer = new MyOpaqueLayer.MyOpaqueLayer(125, true);
            layer.Dock = DockStyle.Fill;
            form.Controls.Add(layer);
            layer.BringToFront();

            Application.Run(form);
        }
    }
}
