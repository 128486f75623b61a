/*
 * Makes a four-character check code and draws a code as a GIF image written to the current HTTP
 * response. GenerateCheckCode stores its result in Session.PassCode before returning it, so a
 * later request can compare the user's input against it; CreateCheckCodeImage only draws the
 * string it is given.
 */
using System;
using System.Web;
using System.Drawing;
using System.IO;
using System.Text;
using System.Drawing.Imaging;
using System.Security.Cryptography;

namespace CRM.Function
{
	/// <summary>
	///	实例化对象类
	/// </summary>
	public class GetCode
	{
		/// <summary>
		///　实例化对象类
		/// </summary>
		public GetCode()
		{
		}
		
		/// <summary>
		/// 生成确认码
		/// </summary>
		/// <returns></returns>
		public static string GenerateCheckCode()
		{
			int number;
			char code;
			string checkCode = string.Empty;
		
			RNGCryptoServiceProvider random = new RNGCryptoServiceProvider();
			byte[] randomBytes = new byte[4];
			
			for(int i=0;i < 4;i ++)
			{
				random.GetBytes(randomBytes);
				// Masking with int.MaxValue clears the sign bit, so the remainders below are never
				// negative.
				number = BitConverter.ToInt32(randomBytes,0) & int.MaxValue;
				// An even number gives an even remainder mod 10, and an odd number gives an odd
				// remainder mod 26. Codes therefore only use the digits 0, 2, 4, 6, 8 and the
				// letters B, D, F and so on up to Z: 37 gives 37 % 26 = 11, which is 'L'.
				if(number % 2 == 0)
				{
					code = (char)('0' + (char)(number % 10));
				}
				else
				{
					code = (char)('A' + (char)(number % 26));
				}
			
				checkCode += code.ToString();
			}
			Session.PassCode = checkCode;
			return checkCode;
		}

		/// <summary>
		/// 创建GIF动画的验证码
		/// </summary>
		/// <param name="checkCode"></param>
		public static void CreateCheckCodeImage(string checkCode)
		{
			if(checkCode == null || checkCode.Trim() == string.Empty)	return;
			// Width is 11 pixels per character and height is 20, so a 4-character code gives a 44
			// by 20 image.
			Bitmap image  = new Bitmap((int)Math.Ceiling(Convert.ToDouble(checkCode.Length*11)),20);
			Graphics g = Graphics.FromImage(image);
	
			try
			{
				//生成随机生成器
				Random random=new Random();

				//清空图片背景色
				g.Clear(Color.White);

				Font font = new Font(StringHelper.DecodeBase64("RABlAGoAYQBWAHUAIABTAGEAbgBzAA=="),11, System.Drawing.FontStyle.Italic);

				// Both gradient colors are black, so the brush paints solid black.
				System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0,0,image.Width,image.Height), Color.Black,Color.Black,1.1f,true);
				g.DrawString(checkCode,font,brush,2,2);

				//将图片保存到系统流
				MemoryStream stream = new MemoryStream();
				image.Save(stream,System.Drawing.Imaging.ImageFormat.Gif);
				// ClearContent throws away any page output already buffered, so the response holds
				// only the GIF bytes.
				HttpContext.Current.Response.ClearContent();
				HttpContext.Current.Response.ContentType = StringHelper.DecodeBase64("aQBtAGEAZwBlAC8AZwBpAGYA");
				HttpContext.Current.Response.BinaryWrite(stream.ToArray());
			}
			finally
			{
				// Runs even when drawing or writing throws, so the Graphics and Bitmap are always
				// released.
				g.Dispose();
				image.Dispose();
			}
		}	
	}
}
