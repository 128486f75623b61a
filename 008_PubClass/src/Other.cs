/*
 * Generates random codes from 32 symbols, 23 letters followed by the digits 1 to 9, using the
 * cryptographic RNG. A delay set through the constructor is applied before each character.
 */
using System;

namespace PubClass
{
	public class Other
	{
		public int _time=0;
        public Other()
		{
		}
        public Other(int time)
		{
			_time=time;
		}
        
		/// <summary>
        /// return the random code
        /// </summary>
        /// <returns></returns>
        public string CreateRandomCode(int count)
		{
            string code = "a,b,c,d,e,f,g,h,j,k,m,n,p,q,r,s,t,u,v,w,x,y,z,1,2,3,4,5,6,7,8,9";
            
			//create the array
            string[] codeArray = code.Split(',');

            string newcode = "";
			int loNu=0,hiNu=0;
			System.Security.Cryptography.RandomNumberGenerator rng = new System.Security.Cryptography.RNGCryptoServiceProvider();
			byte[] buffer = new byte[1];
			for (int i = 0; i < count; i++)
			{

				if (_time!=0) {System.Threading.Thread.Sleep(_time);}

				rng.GetBytes(buffer);

				// 256 is a multiple of 32, so each index from 0 to 31 is equally likely. Indexes
				// below 23 are letters and are counted in loNu; the rest are digits and are
				// counted in hiNu.
				int producenumber=buffer[0] % 32;

				if (producenumber<23) {loNu++;} else {hiNu++;}

                newcode += codeArray[producenumber];
            }
			//防止最后产生的校验码全部是字母或全部是数字，（如果全部是字母或全部是数字，系统就会自动重新产生一个新的code）
			if (loNu==count || hiNu==count)
			{
				if (count>1) {return this.CreateRandomCode(count);}				
			}

			return newcode;
		}
	}
}
