using System;

namespace Project.Model
{
    /// <summary>
    /// 主体名称: Down.cs
    /// 实体名称: Down
    /// 摘    要: Down 的摘要说明
    /// </summary>
    [Serializable]
    public class Down
    {

        #region Construct
        /// <summary>
        /// Down 构造函数
        /// </summary>
        public Down()
        { }
        /// <summary>
        /// Down 构造函数
        /// </summary>
		public Down(string down_EnName, int down_ID, string down_Name)
        {
			// Null is accepted and stored as given, which overrides the string.Empty initializers
			// below.
			_down_enname = down_EnName;
			_down_id = down_ID;
			_down_name = down_Name;
        }
        #endregion

        #region Private Fields
        /// <summary>
        /// String fields start as string.Empty, not null, so an instance built with the
        /// parameterless constructor can be read without null checks. The model classes above do
        /// not do this.
        /// </summary>
        private string _down_enname = string.Empty;
		/// <summary>
		/// Down_ID is 0 until it is set, so 0 cannot be told apart from an unset ID.
		/// </summary>
		private int _down_id;
        private string _down_name = string.Empty;
        #endregion

        #region Public Property

        /// <summary>
        /// 下拉列表英文名
        /// </summary>
		public string Down_EnName
        {
            get { return _down_enname; }
            // The setter has no guard, so assigning null here brings back the null that the
            // initializer avoids.
            set { _down_enname = value; }
        }
        /// <summary>
        /// 下拉列表ID
        /// </summary>
		public int Down_ID
        {
            get { return _down_id; }
            set { _down_id = value; }
        }
        /// <summary>
        /// 下拉列表名
        /// </summary>
		public string Down_Name
        {
            get { return _down_name; }
            set { _down_name = value; }
        }
        #endregion

    }
}
