/*
 * Produces a random digit code and renders it as a distorted picture in an Image control.
 * CreateIndentifyCode returns the text. CreatImage draws noise lines, then each character with
 * random colour, size and 3D tilt, onto canvases, and rasterizes them into a WriteableBitmap that
 * becomes the image source.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Windows;

namespace WebGarnetra
{
    /// <summary>
    /// 生成验证码。
    /// </summary>
    public partial class IndentifyCodeClass
    {
        //随机种子
        private Random random = new Random(DateTime.Now.Millisecond);
        /// <summary>
        /// Returns count digits in which no two neighbours are equal; a count of zero or less gives
        /// an empty string.
        /// </summary>
        public string CreateIndentifyCode(int count)
        {
            string _number = "0,1,2,3,4,5,6,7,8,9";
            string[] _indentify = _number.Split(',');
            string _indentifyCode = string.Empty;
            int _k = -1;
            Random _random = new Random();

            for (int i = 0; i < count; i++)
            {
                if (_k != -1)
                {
                    // After the first digit, a new generator is seeded from the position, the
                    // previous digit and the low 32 bits of the current ticks.
                    _random = new Random(i * _k * unchecked((int)(DateTime.Now.Ticks)));
                }
                int _next = _random.Next(10);
                if (_k == _next)
                {
                    // A repeat of the previous digit discards the partial code and restarts from
                    // scratch; for example, drawing 5 then 5 restarts the whole code instead of
                    // retrying one position.
                    return CreateIndentifyCode(count);
                }
                else
                {
                    _k = _next;
                    _indentifyCode += _indentify[_k];
                }
            }
            return _indentifyCode;
        }
        /// <summary>
        /// 生成验证码的Images。
        /// </summary>
        public void CreatImage(string Text, Image imgsource, int iw, int ih)
        {
            Grid grid = new Grid();
            //背景图
            Canvas background = new Canvas();
            for (int i = 0; i < 6; i++)
            {
                Polyline polyline = new Polyline();
                // The bound is redrawn on every check, so each line gets at least three and at
                // most five points.
                for (int j = 0; j < random.Next(3, 6); j++)
                {
                    polyline.Points.Add(new Point(random.Next(iw), random.Next(ih)));
                }
                byte[] _color = new byte[3];
                random.NextBytes(_color);
                SolidColorBrush brush_polyline = new SolidColorBrush(Color.FromArgb(255, _color[0], _color[1], _color[2]));
                polyline.Stroke = brush_polyline;
                polyline.StrokeThickness = 0.5;
                background.Children.Add(polyline);
            }
            //生成验证码图片
            Canvas textCanvas = new Canvas();
            int co = 0;
            int marginLeft = 6;
            // The division is done in integers before conversion to double, and an empty Text
            // throws DivideByZeroException. For example, iw 100 with 4 characters gives 23, so the
            // left offsets are 3, 26, 49 and 72.
            double num = (iw - marginLeft) / Text.Length;//取像素
            foreach (char c in Text)
            {
                int fontsize = ih;
                byte[] _color = new byte[3];
                random.NextBytes(_color);
                SolidColorBrush brush_Controls = new SolidColorBrush(Color.FromArgb(255, _color[0], _color[1], _color[2]));
                TextBlock t = new TextBlock();
                t.TextAlignment = TextAlignment.Center;
                // Font size runs from ih-3 to ih-1 because Next excludes its upper bound; for the
                // same reason the rotations below stop at 29 and 9.
                t.FontSize = random.Next(fontsize - 3, fontsize);
                t.Foreground = brush_Controls;//创建文本框的随机色
                t.Text = c.ToString();
                PlaneProjection _Projection = new PlaneProjection();
                _Projection.RotationX = random.Next(-30, 30);//生成随机角度
                _Projection.RotationY = random.Next(-30, 30);//生成随机角度
                _Projection.RotationZ = random.Next(-10, 10);//生成随机角度
                t.Projection = _Projection;
                textCanvas.Children.Add(t);
                Canvas.SetLeft(t, marginLeft / 2 + co * num);
                Canvas.SetTop(t, 0);           
                co++;
            }

            grid.Children.Add(background);
            grid.Children.Add(textCanvas);

            //把生成的验证码信息图片的内容绘制到Image类的实体对象
            WriteableBitmap wbm = new WriteableBitmap(grid, new TransformGroup());
            wbm.Render(grid, new TransformGroup());
            imgsource.Source = wbm;
        }
    }
}
