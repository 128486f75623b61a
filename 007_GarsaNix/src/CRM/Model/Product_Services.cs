/*
 * Holds one record that combines client, contact and product values: twenty private fields, each
 * read and written through a property that does nothing beyond storing the value. The record keeps
 * both an id and a name for the client and for the contact. Nothing here keeps a name in step with
 * its id, so whoever fills the object must set both. An instance comes from either the empty
 * constructor plus property sets or the twenty-argument constructor.
 */
using System;
 
namespace CRM.Model
{
[Serializable]
public class Product_Services
{
        /// <summary>
        /// After this constructor, strings are string.Empty, ints are 0 and both DateTime fields
        /// are DateTime.MinValue rather than the current time. An unset Creadata or Service_Date is
        /// therefore indistinguishable from one deliberately set to that minimum.
        /// </summary>
        public Product_Services()   
        {
        }
        /// <summary>
        /// Each argument goes straight to its field. The two DateTime parameters are far apart in
        /// the list, and passing them in swapped order compiles and silently exchanges the dates.
        /// </summary>
        public Product_Services(int client_Id,string client_Name,int contact_Id,string contact_Name,DateTime creadata,string deal_Method,
            string exp1,string exp2,string exp3,string exp4,string exp5,int exp6,int exp7,int exp8,
            int isFinish,int poduct_ConID,string product_Name,string product_Reason,int product_ServicesID,DateTime service_Date)
        {
            _client_Id=client_Id;
            _client_Name=client_Name;
            _contact_Id=contact_Id;
            _contact_Name=contact_Name;
            _creadata=creadata;
            _deal_Method=deal_Method;
            _exp1=exp1;
            _exp2=exp2;
            _exp3=exp3;
            _exp4=exp4;
            _exp5=exp5;
            _exp6=exp6;
            _exp7=exp7;
            _exp8=exp8;
            _isFinish=isFinish;
            _poduct_ConID=poduct_ConID;
            _product_Name=product_Name;
            _product_Reason=product_Reason;
            _product_ServicesID=product_ServicesID;
            _service_Date=service_Date;
        }

	#region Model
	private int _client_Id;
	private string _client_Name=string.Empty;
	private int _contact_Id;
	private string _contact_Name=string.Empty;
	private DateTime _creadata;
	private string _deal_Method=string.Empty;
	private string _exp1=string.Empty;
	private string _exp2=string.Empty;
	private string _exp3=string.Empty;
	private string _exp4=string.Empty;
	private string _exp5=string.Empty;
	private int _exp6;
	private int _exp7;
	private int _exp8;
	/// <summary>
	/// IsFinish is an int rather than a bool, so any integer is accepted; this class gives no
	/// meaning to particular values.
	/// </summary>
	private int _isFinish;
	private int _poduct_ConID;
	private string _product_Name=string.Empty;
	private string _product_Reason=string.Empty;
	private int _product_ServicesID;
	private DateTime _service_Date;
	public int Client_Id
	{
		set{ _client_Id=value;}
		get{return _client_Id;}
	}
	public string Client_Name
	{
		set{ _client_Name=value;}
		get{return _client_Name;}
	}
	public int Contact_Id
	{
		set{ _contact_Id=value;}
		get{return _contact_Id;}
	}
	public string Contact_Name
	{
		set{ _contact_Name=value;}
		get{return _contact_Name;}
	}
	public DateTime Creadata
	{
		set{ _creadata=value;}
		get{return _creadata;}
	}
	public string Deal_Method
	{
		set{ _deal_Method=value;}
		get{return _deal_Method;}
	}
	public string Exp1
	{
		set{ _exp1=value;}
		get{return _exp1;}
	}
	public string Exp2
	{
		set{ _exp2=value;}
		get{return _exp2;}
	}
	public string Exp3
	{
		set{ _exp3=value;}
		get{return _exp3;}
	}
	public string Exp4
	{
		set{ _exp4=value;}
		get{return _exp4;}
	}
	public string Exp5
	{
		set{ _exp5=value;}
		get{return _exp5;}
	}
	public int Exp6
	{
		set{ _exp6=value;}
		get{return _exp6;}
	}
	public int Exp7
	{
		set{ _exp7=value;}
		get{return _exp7;}
	}
	public int Exp8
	{
		set{ _exp8=value;}
		get{return _exp8;}
	}
	public int IsFinish
	{
		set{ _isFinish=value;}
		get{return _isFinish;}
	}
	public int Poduct_ConID
	{
		set{ _poduct_ConID=value;}
		get{return _poduct_ConID;}
	}
	public string Product_Name
	{
		set{ _product_Name=value;}
		get{return _product_Name;}
	}
	public string Product_Reason
	{
		set{ _product_Reason=value;}
		get{return _product_Reason;}
	}
	public int Product_ServicesID
	{
		set{ _product_ServicesID=value;}
		get{return _product_ServicesID;}
	}
	public DateTime Service_Date
	{
		set{ _service_Date=value;}
		get{return _service_Date;}
	}
	#endregion Model

}
}
