/*
 * Makes a random code from a token list and draws a code as a PNG image sent as the whole HTTP
 * response. MakeCode picks each character with RNGCryptoServiceProvider; MakeImg draws 20 random
 * Bezier noise curves and then the characters, writes the PNG bytes, and ends the response.
 */
using System;
using System.IO;
using System.Drawing;
using System.Web;
using System.Drawing.Imaging;

namespace CRM.Function
{
	/// <summary>
	/// CheckCode 的摘要说明。
	/// </summary>
	public class PassCode
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public PassCode()
		{
		}
		/// <summary>
		/// 生产验证码
		/// </summary>
		public static string MakeCode(int Num)
		{
			// The decoded constant is split on commas into the pool of tokens that make up the
			// code.
			string[] ZF = 	StringHelper.DecodeBase64("MAAsADEALAAyACwAMwAsADQALAA1ACwANgAsADcALAA4ACwAOQAsAEEALABCACwAQwAsAEQALABFACwARgAsAEcALABIACwASQAsAEoALABLACwATAAsAE0ALABOACwATwAsAFAALABRACwAUgAsAFMALABUACwAVQAsAFYALABXACwAWAAsAFkALABaAA==").Split(',');
			string Code = string.Empty;
			int RomeNum = 0;
			//产生验证码
			System.Security.Cryptography.RNGCryptoServiceProvider rd = new System.Security.Cryptography.RNGCryptoServiceProvider();
			byte[] randomBytes = new byte[4];
			// Num of zero or less skips the loop and returns an empty string.
			for(int i=1;i<=Num;i++)
			{
				rd.GetBytes(randomBytes);
				// The unsigned modulus always gives a valid index into ZF.
				RomeNum = (int)(BitConverter.ToUInt32(randomBytes,0) % (uint)ZF.Length);
				Code += ZF[RomeNum];
			}
			return Code;
		}

		/// <summary>
		/// 创建图片验证码
		/// </summary>
		public static void MakeImg(string Str)
		{
			MemoryStream ms = new MemoryStream();

			// Convert.ToInt32 rounds half to even: 4 characters give 46 pixels, and 5 give 57.5,
			// which rounds to 58. A null Str throws here.
			int titleWidth = Convert.ToInt32(Str.Length * 11.5);
			int titleHeight = 20;
			Bitmap b = new Bitmap(titleWidth,titleHeight);
			Graphics g = Graphics.FromImage(b);
			Color[] colorArr = new Color[]{Color.LightSkyBlue};
			Color[] colorStr = new Color[]{Color.Red};
			Color[] cl = colorArr;
			Random rand = new Random();
			Pen P = new Pen(Color.LightGray,0);
				
			for(int i = 1;i <= 20;i++)			//画干扰线
			{
				// rand.Next(1) always returns 0, so the single color in each array is always used.
				P = new Pen(cl[rand.Next(1)],0);
				Point A =new Point(rand.Next(titleWidth),rand.Next(titleHeight)); 
				Point B =new Point(rand.Next(titleWidth),rand.Next(titleHeight)); 
				Point C =new Point(rand.Next(titleWidth),rand.Next(titleHeight)); 
				Point D =new Point(rand.Next(titleWidth),rand.Next(titleHeight)); 
				g.DrawBezier(P,A,B,C,D);
			}
					
			//生成图片

			string wordStr=string.Empty;			
			int x = 2;
			for(int i = 0; i < Str.Length;i++)
			{
				wordStr = Str.Substring(i,1);
				g.DrawString(wordStr,new Font(StringHelper.DecodeBase64("RABlAGoAYQBWAHUAIABTAGEAbgBzAA=="),12,FontStyle.Regular),new SolidBrush(colorStr[rand.Next(1)]),x,2);
						
				// Characters are placed 10 pixels apart, starting at x = 2.
				x+=10;
			}
			b.Save(ms,ImageFormat.Png);
			HttpContext.Current.Response.ClearContent();
			HttpContext.Current.Response.ContentType = StringHelper.DecodeBase64("aQBtAGEAZwBlAC8ALgBwAG4AZwA=");
			HttpContext.Current.Response.BinaryWrite(ms.ToArray());
			g.Dispose();
			b.Dispose();
			// Response.End stops the rest of the page from adding output after the image bytes.
			HttpContext.Current.Response.End();
		}
	}
}
