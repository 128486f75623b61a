/*
 * Builds WebForms CheckBoxList items from SqlDataReader rows and checks those whose value appears
 * in an int array. The six-argument CKListInIt first reads a second reader into that array through
 * intInPutArray, then tests each row with findIntArray. Each method that reads a reader also
 * closes it, so callers cannot reuse a reader afterwards.
 */
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace PubClass
{
	/// <summary>
	/// arrayOperate 的摘要说明。
	/// </summary>
	public class arrayOperate
	{
		//将返回的 数据集存入 数据中，
		public int[] intInPutArray(System.Data.SqlClient.SqlDataReader dr,string fileName)
		{
			// The size is fixed at 2000, so Length stays 2000 whatever the row count, slots past
			// the last row stay 0, and a 2001st row throws IndexOutOfRangeException.
			int [] intArray =new int[2000];
			int j=0;
			while(dr.Read())
			{
				intArray[j]=System.Convert.ToInt32(dr[fileName].ToString());
				j++;
			}
			dr.Close();
			return intArray;
		}

		//检查int类型的数组是否存在某个值
		public bool findIntArray(int[] intArray,int values)
		{
			int itemNum=intArray.Length;
			for(int i=0;i<itemNum;i++)
			{
				if(intArray[i]==values) 
				{
					return true;
				}
			}
			return false;
		}

		//checkbox列表
		public void CKListInIt(System.Web.UI.WebControls.CheckBoxList CKList,int[] intArray,System.Data.SqlClient.SqlDataReader Source_dr,string ValueFile,string TestFile)
		{
			while(Source_dr.Read())
			{ 				
				System.Web.UI.WebControls.ListItem CKItem=new  System.Web.UI.WebControls.ListItem();
				CKItem.Text=Source_dr[TestFile].ToString();
				CKItem.Value=Source_dr[ValueFile].ToString();
				// The value column is parsed as int only for matching, so a non-numeric value
				// throws FormatException; the item's Value keeps the raw text.
				if (findIntArray(intArray,System.Convert.ToInt32(Source_dr[ValueFile].ToString())))
					CKItem.Selected=true;
				CKList.Items.Add(CKItem);
			}
			Source_dr.Close();
		}

		//checkbox列表，先作一次读取操作并存储返回值
		public void CKListInIt(System.Web.UI.WebControls.CheckBoxList CKList,System.Data.SqlClient.SqlDataReader Find_dr,string FindValueFile,System.Data.SqlClient.SqlDataReader Source_dr,string ValueFile,string TestFile)
		{
			// Find_dr is read to the end and closed before Source_dr is touched.
			int [] tempIntArray=intInPutArray(Find_dr,FindValueFile);

			while(Source_dr.Read())
			{ 
				System.Web.UI.WebControls.ListItem CKItem=new  System.Web.UI.WebControls.ListItem();
				CKItem.Text=Source_dr[TestFile].ToString();
				CKItem.Value=Source_dr[ValueFile].ToString();
				if (findIntArray(tempIntArray,System.Convert.ToInt32(Source_dr[ValueFile].ToString())))
					CKItem.Selected=true;
				CKList.Items.Add(CKItem);
			}
			Source_dr.Close();
		}

        public arrayOperate()
        {
        }

    }
}
