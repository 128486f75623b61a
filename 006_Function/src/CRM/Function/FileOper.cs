/*
 * Wraps file-system and Access database tasks for the web application, with every fixed path
 * resolved through Server.MapPath from constants that StringHelper.DecodeBase64 decodes. The
 * directory and file helpers return false instead of throwing when the target is missing.
 * WriteFileByBinary and ReadFileByBinary share one data file and one layout: each UTF-8 byte is
 * stored as a 4-byte Int32. Compact, Backup and Recover all work on the same database file, and
 * Backup and GetBackFile share one backup folder.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using JRO;   //对MDB 类库（文件）进行组件引用，可在微软官方站点下载 Jet Compact Wizard 控件
using ADOX;  //对MDB 类库（文件）进行组件引用，可在微软官方站点下载 AD05后缀的版本即可
using System.Web;
using System.Collections;
using System.Web.SessionState;

namespace CRM.Function
{
	/// <summary>
	/// 文件操作管理
	/// </summary>
	public class FileOper
	{
		#region 文件夹操作
		/// <summary> 
		/// 在当前目录下创建目录 
		/// </summary> 
		/// <param name="path"> </param> 
		/// <returns></returns> 
		public static bool CreatSubDir(string path,string dirName)
		{
			DirectoryInfo dir=new DirectoryInfo(path);
			// Returns false only when the parent folder is missing;
			// DirectoryInfo.CreateSubdirectory does not fail when the subfolder already exists.
			if(dir.Exists)
			{
				dir.CreateSubdirectory(dirName);
				return true;
			}
			else
				return false;
		}

		/// <summary> 
		/// 用于修改文件夹名字，用于目录重命名 
		/// </summary> 
		/// <param name="oldPath"> </param> 
		/// <returns></returns>
		public static bool ModDir(string oldPath,string newPath)
		{
			DirectoryInfo dir=new DirectoryInfo(oldPath);
			// Directory.Move still throws if newPath already exists or lies on another volume.
			if(dir.Exists)
			{
				System.IO.Directory.Move(oldPath,newPath);
				return true;
			}
			else
				return false;
		}
		/// <summary> 
		/// 删除目录 
		/// </summary> 
		/// <param name="path"> </param>
		public static bool DelDir(string path)
		{
			DirectoryInfo dir=new DirectoryInfo(path);
			if(dir.Exists)
			{
				// The true argument deletes every file and subfolder as well.
				dir.Delete(true);
				return true;
			}
			else
				return false;
		}

		/// <summary> 
		/// 删除文件 
		/// </summary> 
		/// <param name="path"> </param>
		public static bool DelFile(string path)
		{
			FileInfo file=new FileInfo(path);
			if(file.Exists)
			{
				System.IO.File.Delete(path);
				return true;
			}
			else
				return false;
		}
		#endregion

		#region 文件写入操作
		/// <summary>
		/// 用二进制写方式向指定的文件中写入内容
		/// </summary>
		/// <param name="Info"></param>
		public static void WriteFileByBinary(string info)
		{
			//1.拿到文件的目录
			string path = HttpContext.Current.Server.MapPath(StringHelper.DecodeBase64("LwBBAHAAcABfAEQAYQB0AGEALwBsAG8AZwAuAGIAaQBuAA=="));
			
			//2.创建FileStream对象：“路径”,"读写方式"
			FileStream fs = new FileStream(HttpContext.Current.Server.MapPath(StringHelper.DecodeBase64("LwBBAHAAcABfAEQAYQB0AGEALwBsAG8AZwAuAGIAaQBuAA==")), FileMode.Append);
			//3.创建BinaryWriter对象：用来写文件的对象
			BinaryWriter binaryWriter = new BinaryWriter(fs);
			
			// UTF8Encoding(true) only affects the preamble, so GetBytes adds no byte-order mark to
			// content.
			UncodeToUtf8 u = new UncodeToUtf8(info);
			for(int i=0;i<u.content.Length;i++)
			{
				// Each byte is widened to a 4-byte little-endian Int32, so "ab" adds 8 bytes to
				// the file; ReadFileByBinary depends on this layout.
				binaryWriter.Write(Convert.ToInt32(u.content[i]));
			}

			//刷新缓冲区
			binaryWriter.Flush();

			//关闭binaryWriter对象
			binaryWriter.Close();

			//4.关闭文件流对象
			fs.Close();

		}
		#endregion

		#region 文件2进制读取操作
		/// <summary>
		/// 用二进制读方式向指定的文件中读取内容
		/// </summary>
		/// <returns></returns>
		public static string ReadFileByBinary()
		{
			//1.创建文件流对象，打开一个文件
			FileStream fs = new FileStream(HttpContext.Current.Server.MapPath(StringHelper.DecodeBase64("LwBBAHAAcABfAEQAYQB0AGEALwBsAG8AZwAuAGIAaQBuAA==")), FileMode.OpenOrCreate);

			//2.创建BicaryReader对象：用于读取文件
			BinaryReader binaryReader = new BinaryReader(fs);

			// OpenOrCreate makes an empty file if none exists, and the method then returns an
			// empty string.
			ArrayList ars = new ArrayList();
			//3.读取文件中内容，应该判断一下到达流尾部了没有
			while(fs.Position < fs.Length)
			{
				// A file length that is not a multiple of 4 makes the last ReadInt32 throw
				// EndOfStreamException.
				ars.Add(binaryReader.ReadInt32());
			}

			//关闭读取对象和文件流
			binaryReader.Close();
			fs.Close();

			byte[] StrByte = new byte[ars.Count];

			for(int i=0;i<StrByte.Length;i++)
			{
				// Convert.ToByte throws OverflowException for values above 255; WriteFileByBinary
				// only writes values from 0 to 255.
				StrByte[i] = Convert.ToByte(ars[i]);

			}

			string str = new System.Text.UTF8Encoding(true).GetString(StrByte);
			return str;

		}
		#endregion

		#region Access数据库 压缩、备份、还原
		/// <summary>
		/// 压缩数据库
		/// </summary>
		public static void Compact()
		{
			//数据库物理路径．

			//如为该形：String A ＝ Server.MapPath( "../DB/news.mdb" )
			//为方便操作，我先把它存为物理路径 
			string resource_path = HttpContext.Current.Server.MapPath(StringHelper.DecodeBase64("LwBBAHAAcABfAEQAYQB0AGEALwBsAG8AZwAuAGQAYQB0AGEA")); 

			//判断是否存在访问的数据库文件 
			if(System.IO.File.Exists(resource_path)==false)
			{
				throw (new Exception(StringHelper.DecodeBase64("cGVuY5Neh2X2Tg1OWFsoVwz/4GXVbItTKX8B/w==")));
			}
			
			//设置用来压缩的文件名称为当前时间加上．bak，防止重名．
			string tmpdate = System.DateTime.Now.Year.ToString();
			
			// Parts are joined without zero padding, so month 3 and day 5 add the digits "35".
			tmpdate += System.DateTime.Now.Month.ToString();
			
			tmpdate += System.DateTime.Now.Day.ToString();
			tmpdate += System.DateTime.Now.Hour.ToString();
			tmpdate += System.DateTime.Now.Minute.ToString();
			tmpdate += System.DateTime.Now.Second.ToString() + StringHelper.DecodeBase64("LgBiAGEAawA=");
			
			// Keeps resource_path up to and including the last occurrence of the decoded
			// separator, so the temporary file sits beside the database; with no match LastIndexOf
			// gives -1 and the prefix is empty.
			tmpdate = resource_path.Substring( 0, (resource_path.LastIndexOf( StringHelper.DecodeBase64("XAA=")) + 1) ) + tmpdate ; // 去掉字串den最後一截字元

			String source=StringHelper.DecodeBase64("UAByAG8AdgBpAGQAZQByAD0ATQBpAGMAcgBvAHMAbwBmAHQALgBKAGUAdAAuAE8ATABFAEQAQgAuADQALgAwADsARABhAHQAYQAgAFMAbwB1AHIAYwBlAD0A") + tmpdate;
			String destination=StringHelper.DecodeBase64("UAByAG8AdgBpAGQAZQByAD0ATQBpAGMAcgBvAHMAbwBmAHQALgBKAGUAdAAuAE8ATABFAEQAQgAuADQALgAwADsARABhAHQAYQAgAFMAbwB1AHIAYwBlAD0A") + resource_path;
			// CompactDatabase takes the source connection first, so the database is compacted into
			// the temporary file, which the next two lines copy back over the original and then
			// delete.
			JetEngine   jet   =   new   JetEngineClass(); //Jet Compact Wizard 对象
			jet.CompactDatabase(destination,source);
			System.IO.File.Copy(tmpdate,resource_path,true); //压缩后文件覆盖原文件
			System.IO.File.Delete(tmpdate);
		}

		/// <summary>
		/// 数据库备份函数
		/// </summary>
		public static void Backup()
		{
			//数据库物理路径．
			//如为该形：String A ＝ Server.MapPath( "../DB/news.mdb" )
			string resource_path = HttpContext.Current.Server.MapPath(StringHelper.DecodeBase64("LwBBAHAAcABfAEQAYQB0AGEALwBsAG8AZwAuAGQAYQB0AGEA")); 
			//备份后的物理路径
			string objpath = HttpContext.Current.Server.MapPath(StringHelper.DecodeBase64("LwBBAHAAcABfAEIAYQBjAGsAXwBEAGEAdABhAC8A"));//备份后的路径
			
			//复制时的名称(年－月－日－时－分－秒)
			string CopyName = System.DateTime.Now.Year.ToString() + StringHelper.DecodeBase64("LQA=");
			
			CopyName += System.DateTime.Now.Month.ToString() + StringHelper.DecodeBase64("LQA="); 
			
			CopyName += System.DateTime.Now.Day.ToString() + StringHelper.DecodeBase64("IAA=");
			
			CopyName += System.DateTime.Now.Hour.ToString() + StringHelper.DecodeBase64("LQA="); 
			
			CopyName += System.DateTime.Now.Minute.ToString() + StringHelper.DecodeBase64("LQA="); 
			
			CopyName += System.DateTime.Now.Second.ToString() + StringHelper.DecodeBase64("LgBtAGQAYgA=");
			objpath = objpath + CopyName;
			
			ADOX.CatalogClass cat = new ADOX.CatalogClass();
			
			String connstr;//连接库字符串
			// 此判断是新建 .mdb 备份素材库文件。
			if(System.IO.File.Exists(objpath)==false) //是否已存在该文件
			{
				// The empty catalog is created before the source check below, so it stays in the
				// backup folder even when that check throws.
				connstr=StringHelper.DecodeBase64("UAByAG8AdgBpAGQAZQByAD0ATQBpAGMAcgBvAHMAbwBmAHQALgBKAGUAdAAuAE8ATABFAEQAQgAuADQALgAwADsARABhAHQAYQAgAFMAbwB1AHIAYwBlAD0A") + objpath;
				cat.Create(connstr);
			}
			
			//此下代码是把指定的 .mdb 文件覆盖到备份的素材库文件（本例中，是 .mdb）。 
			
			//判断是否存在访问的数据库文件 
			if(System.IO.File.Exists(resource_path)==false) //是否已存在该文件
			{
				throw (new Exception(StringHelper.DecodeBase64("cGVuY5Neh2X2Tg1OWFsoVwz/4GXVbAdZ/U4B/w==")));
			}
			
			//调用 System.IO.File.Copy 方法，完成复制数据库文件操作。 
			try
			{
				// With overwrite set, the copy replaces the empty file that Catalog.Create just
				// made.
				System.IO.File.Copy(resource_path,objpath,true); 
			}
			catch (System.IO.IOException e)
			{ 
				// Only IOException is rewrapped, as a plain Exception carrying its full text;
				// other failures, such as denied access, pass through unchanged.
				throw (new Exception(e.ToString()));
			}
		}

		/// <summary>
		/// 备份后的数据库还原函数
		/// 参数：包括目录的文件名)
		/// </summary>
		public static void Recover(String fileName)
		{
			//数据库物理路径．
			//如为该形：String A ＝ Server.MapPath( "../DB/news.mdb" )
			string resource_path = HttpContext.Current.Server.MapPath(StringHelper.DecodeBase64("LwBBAHAAcABfAEQAYQB0AGEALwBsAG8AZwAuAGQAYQB0AGEA")); 
			//备份后的物理路径
			string objpath = HttpContext.Current.Server.MapPath(StringHelper.DecodeBase64("LwBBAHAAcABfAEIAYQBjAGsAXwBEAGEAdABhAC8A")) + fileName;
			
			//判断是否存在访问的数据库文件 
			if(System.IO.File.Exists(objpath)==false) //是否已存在该文件
			{
				// fileName is appended straight to the backup folder path, so it must be a bare
				// file name that GetBackFile lists.
				throw (new Exception(StringHelper.DecodeBase64("B1n9Todl9k4NTlhbKFcM/+Bl1WzYj59TAf8=")));
			}
			
			//此下代码是把备份的素材库文件覆盖到指定的 .mdb 文件（本例中，是 .mdb）。 
			//调用 System.IO.File.Copy 方法，完成复制数据库文件操作。 
			try
			{
				System.IO.File.Copy(objpath,resource_path,true); 
			}
			catch (System.IO.IOException e)
			{
				throw (new Exception(e.ToString()));
			}
		} 

		/// <summary>
		/// 取得备份文件的配置信息
		/// </summary>
		/// <returns></returns>
		public static FileInfo[] GetBackFile()
		{
			//备份后的物理路径
			string backup_path = HttpContext.Current.Server.MapPath(StringHelper.DecodeBase64("LwBBAHAAcABfAEIAYQBjAGsAXwBEAGEAdABhAC8A"))	;//备份后的路径
			
			//使目录指向备份目录
			DirectoryInfo Dir = new DirectoryInfo(backup_path);
			// Stays null when the backup folder does not exist, so callers must check for null
			// before using the array.
			FileInfo[] FileArray=null; //文件列表
			if(Dir.Exists)
			{
				FileArray = Dir.GetFiles();//目录目录清单
			}
			return FileArray;
		}
		#endregion

		/// <summary>
		/// 将字符串转换为UTF8字节
		/// </summary>
		public class UncodeToUtf8
		{
			/// <summary>
			/// Holds the UTF-8 bytes of the constructor's text; WriteFileByBinary reads it element
			/// by element.
			/// </summary>
			public byte[] content;

			public UncodeToUtf8(string text)
			{
				content = new System.Text.UTF8Encoding(true).GetBytes(text);
			}
		}
	}
}
