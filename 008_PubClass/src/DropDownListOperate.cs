/*
 * Selects a value in a DropDownList or RadioButtonList and returns true when the value was found.
 * When it is absent, the DropDownList method and the five-argument radio method with ifCreate set
 * insert a placeholder item at index 0 and select it. The four-argument radio method leaves the
 * list unchanged and ignores NoValue and NoText.
 */
using System.Web.UI.WebControls;

namespace PubClass
{
	/// <summary>
	/// DropDownListOperate 的摘要说明。
	/// </summary>
	public class DropDownListOperate
	{
		//选择下拉列表值
		public bool selectValue(System.Web.UI.WebControls.DropDownList DpListName,string values,string NoValue,string NoText)
		{
			//如果 值不存在
			if (DpListName.Items.FindByValue(values)==null)
			{ 
				ListItem item1 = new ListItem(); 
				item1.Text=NoText;
				item1.Value=NoValue;

				// The placeholder goes to index 0, so it is the item selected by NoValue even when
				// another item has the same value.
				DpListName.Items.Insert(0,item1); 
				DpListName.SelectedValue=NoValue;
				return false;
			} 
			else
			{ 
				DpListName.SelectedValue=values;
				return true;
			}
		}

		//选择RedioButtonList值
		public bool selectRadioBtValue(System.Web.UI.WebControls.RadioButtonList RadioBtListName,string values,string NoValue,string NoText)
		{
			//如果 值不存在
			if (RadioBtListName.Items.FindByValue(values)==null)
			{ 
				return false;
			} 
			else
			{ 
				RadioBtListName.SelectedValue=values;
				return true;
			}
		}

		//选择RedioButtonList值,当不存在时候自动添加
		public bool selectRadioBtValue(System.Web.UI.WebControls.RadioButtonList RadioBtListName,string values,string NoValue,string NoText,bool ifCreate)
		{
			//如果 值不存在
			if (RadioBtListName.Items.FindByValue(values)==null)
			{ 
				if (ifCreate)
				{
					ListItem item1 = new ListItem(); 
					item1.Text=NoText;
					item1.Value=NoValue;

					RadioBtListName.Items.Insert(0,item1); 
					RadioBtListName.SelectedValue=NoValue;
				}

				// This returns false even after the placeholder is created and selected, so a
				// fallback can be told apart from a real match.
				return false;
			} 
			else
			{ 
				RadioBtListName.SelectedValue=values;
				return true;
			}
		}

        public DropDownListOperate()
        {
        }
    }
}
