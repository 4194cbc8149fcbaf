/*
 * Creates numeric check codes and draws them as a PNG image written straight into the current
 * response. The code is not stored here, so the caller has to keep it for comparison.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;

namespace CRM.Common.Validator
{
    /// <summary>
    /// 验证码：生成随机数字并画成图片。
    /// </summary>
    public static class Validator
    {
        /// <summary>
        /// One shared instance avoids the repeated seeds that new Random objects created close
        /// together can get.
        /// </summary>
        private static readonly Random random = new Random();

        public static string GetStringInt(int length)
        {
            string code = "";
            // Random is not thread-safe, so concurrent requests take turns here.
            lock (random)
            {
                // Each pass appends one digit from 0 to 9; a length of zero or less gives "".
                for (int i = 0; i < length; i++)
                {
                    code += random.Next(10).ToString();
                }
            }
            return code;
        }

        /// <summary>把验证码画成 PNG 图片写入当前响应</summary>
        public static void CreateCheckCodeImage(string code)
        {
            HttpResponse response = HttpContext.Current.Response;
            // The width grows with the code. For example, 4 digits give 4 × 14 + 10 = 66 pixels by
            // 24.
            using (Bitmap image = new Bitmap(code.Length * 14 + 10, 24))
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, 13, FontStyle.Bold))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.White);
                g.DrawString(code, font, Brushes.DarkBlue, 4, 2);
                // Width - 1 and Height - 1 keep the frame's right and bottom edges inside the
                // bitmap.
                g.DrawRectangle(Pens.Silver, 0, 0, image.Width - 1, image.Height - 1);
                image.Save(ms, ImageFormat.Png);
                // Output already buffered is discarded, so the response body holds only the image
                // bytes.
                response.ClearContent();
                response.ContentType = "image/png";
                response.BinaryWrite(ms.ToArray());
            }
        }
    }
}
