/*
 * A WinForms user control lets a designer user pick a data source, a data member, and a field for
 * each mapping property of a storage object read by reflection. SetStorage reads the storage's
 * DataSourceID, DataMember and Mappings and asks the helper for the available sources, members and
 * fields. It then builds one label and one combo per mapping and runs UpdateControlsInfo with the
 * initial values. Later changes in any combo, and the Configure button, rerun UpdateControlsInfo,
 * which refills the combos, auto-fills mappings when allowed, colours the labels and sets the
 * bound or unbound status. The _updatingControlsLock flag keeps the change handlers from
 * re-entering while code itself sets combo text.
 */
namespace C1.Web.C1Schedule.Design.DataSourceEditor
{
	using System;
	using System.Collections.Generic;

	using System.ComponentModel.Design;
	using System.Diagnostics;
	using System.Drawing;

	using System.Windows.Forms;

	using System.Reflection;
	using System.Security;
	using System.Security.Permissions;

	using System.Web;
	using System.Web.UI;
	using System.Web.Compilation;

	using System.Web.UI.Design;
	using System.Windows.Forms.Design;


	using C1.Web.C1Schedule.C1WebDataStorage;
	using C1.Web.C1Schedule.Design;


	[CLSCompliant(false)]
	internal partial class MappingsEditor : System.Windows.Forms.UserControl
	{
		#region Variables

		internal DataSourceReaderHelper _dataSourceReaderHelper;

		internal object _storage;
		internal string _storageName;

		internal string _InitialDataSourceId;
		internal string _InitialDataMemberId;

		internal object _InitialMappingsObject;
		internal List<WebMappingInfo> _InitialMappingsList;

		internal string[] _availableDataSourceIds;
		internal string[] _availableMembers;
		internal IDataSourceFieldSchema[] _availableFields;

		internal string _SelectedDataSourceId;
		internal string _SelectedDataMemberId;
		/// <summary>
		/// Parallel to _mappingsCombos, _mappingsLabels and the sorted _InitialMappingsList; holds
		/// the chosen field name per mapping, with "" meaning unmapped rather than the "(None)"
		/// display text.
		/// </summary>
		internal string[] _SelectedMappingsValues;

		internal Label[] _mappingsLabels;
		internal ComboBox[] _mappingsCombos;

		internal bool _isBoundMode;
		internal bool _isReqMapped;  // required fields has been mapped
		internal bool _isIdOrIndexMapped; // Id or Index field has bin mapped

		/// <summary>
		/// Set while code changes combo text, so the change handlers return early instead of
		/// recursing into UpdateControlsInfo.
		/// </summary>
		bool _updatingControlsLock;
		/// <summary>
		/// When true, the next UpdateControlsInfo puts a same-named field of matching type into
		/// each mapping where one exists; that run resets it to false.
		/// </summary>
		bool _allowAutoSelectMappingName;

		#endregion Variables


		#region Ctor

		internal MappingsEditor()
		{
			InitializeComponent();

			// LostFocus shares the selection handler so text typed into the combo is also applied
			// when focus leaves.
			_cmbDS.SelectedIndexChanged += new EventHandler(_cmbDS_SelectedIndexChanged);
			_cmbDS.LostFocus += new EventHandler(_cmbDS_SelectedIndexChanged);

			_cmbDM.SelectedIndexChanged += new EventHandler(_cmbDM_SelectedIndexChanged);
			_cmbDM.LostFocus += new EventHandler(_cmbDM_SelectedIndexChanged);
		}

		#endregion Ctor


		#region Event Handlers

		private const string NEW_DS_NAME = "<New data source...>";
		void _cmbDS_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_updatingControlsLock)
				return;

			string newDsName = _cmbDS.Text;
			
			if (newDsName == NEW_DS_NAME)
			{
				newDsName = _dataSourceReaderHelper.ShowCreateAndConfigureDataSourceDialog();

				// An empty name from the dialog means no source was created, so the combo is set
				// back to the previous selection and nothing else changes.
				if (newDsName == "")
				{
					SetComboValue(_cmbDS, _SelectedDataSourceId);
					return;
				}

				// Select the new data source in editor UI
				_SelectedDataSourceId = newDsName;
				// The new source is read and the combos refilled first, so its name is in the item
				// list when UpdateControlsInfo reads the combo text back.
				ReadDataSourceInfo(_SelectedDataSourceId, _SelectedDataMemberId);
				UpdateDataSourceAndDataMemberCombos();
			}

			_allowAutoSelectMappingName = true;
			UpdateControlsInfo(false);
		}

		void _cmbDM_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_updatingControlsLock)
				return;
			_allowAutoSelectMappingName = true;
			UpdateControlsInfo(false);
		}

		void aComboBoxMapping_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_updatingControlsLock)
				return;
			// All mapping values are captured first because UpdateControlsInfo refills each combo
			// and restores it from _SelectedMappingsValues.
			ReadMappingCombosSelectedValues();
			UpdateControlsInfo(false);
		}

		private void ReadMappingCombosSelectedValues()
		{
			for (int i = 0; i < _mappingsCombos.Length; i++)
			{
				string sVal = FormatValueFromCombo (_mappingsCombos[i].Text);
				_SelectedMappingsValues[i] = sVal;
			}
		}
		#endregion Event Handlers


		#region Methods:Public

		internal void SetStorage(object aDataStorage, string aDataStorageName,
			DataSourceReaderHelper dataSourceReaderHelper)
		{
			this._storage = aDataStorage;
			this._storageName = aDataStorageName;

			_dataSourceReaderHelper = dataSourceReaderHelper;

			// A failure while reading the storage or building controls is shown in a message box
			// and is not passed on to the caller.
			try
			{
				ReadInitialInfo();
				ReadDataSourceInfo(_InitialDataSourceId, _InitialDataMemberId);

				CreateInitialControls();

				UpdateControlsInfo(true);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + "." + ex.StackTrace);
			}
		}

		#endregion Methods:Public


		#region Methods:Private

		private void CreateInitialControls()
		{
			_groupBox1.Controls.Clear();
			// The label, combo and value arrays are sized from the mapping list, so index i refers
			// to the same mapping in all of them.
			_mappingsLabels = new Label[_InitialMappingsList.Count];
			_mappingsCombos = new ComboBox[_InitialMappingsList.Count];
			_SelectedMappingsValues = new string[_InitialMappingsList.Count];

			int labelXoffset = 5;
			int controlXoffset = 0;
			int yoffset = 0;
			int lowestYpos = 0;
			int i;

			for (i = 0; i < _InitialMappingsList.Count; i++)
			{
				WebMappingInfo mapInf = _InitialMappingsList[i];
				Label label = new Label();
				string sLabel = mapInf.PropertyName;
				if (mapInf.PropertyName == "AppointmentProperties")
					sLabel = "Properties";
				// A required Start mapping gets the label "Start: *"; AppointmentProperties is
				// shown as "Properties:".
				sLabel += ":" + (mapInf.Required ? " *" : "");
				label.Text = sLabel;

				ComboBox combo = new ComboBox();

				labelXoffset = 5;
				controlXoffset = labelXoffset + 5 + label.Width;
				// Rows are 25 pixels apart, starting at 25: the third mapping (i = 2) sits at y =
				// 75, and the note below is placed 25 under the last row.
				yoffset = i * 25 + 25;
				lowestYpos = yoffset;

				_mappingsLabels[i] = label;
				_mappingsCombos[i] = combo;
				_SelectedMappingsValues[i] = mapInf.MappingName;

				// Only fields whose type equals the mapping's DataType are offered in this combo.
				FillCombo(combo, mapInf.DataType);
				SetComboValue(combo, FormatValueForCombo(_SelectedMappingsValues[i]));

				label.Location = new Point(labelXoffset, yoffset);
				combo.Location = new Point(controlXoffset, lowestYpos);
				combo.Width = 192;
				combo.DropDownStyle = ComboBoxStyle.DropDown;

				combo.SelectedIndexChanged += new EventHandler(aComboBoxMapping_SelectedIndexChanged);
				combo.LostFocus += new EventHandler(aComboBoxMapping_SelectedIndexChanged);

				_groupBox1.Controls.Add(label);
				_groupBox1.Controls.Add(combo);
			}

			Label readMeLabel = new Label();
			readMeLabel.Text = "* Required items.";
			readMeLabel.ForeColor = SystemColors.HotTrack;
			readMeLabel.Location = new Point(10, lowestYpos + 25);
			readMeLabel.Width = 85;
			_groupBox1.Controls.Add(readMeLabel);
		}


		private const string NONE_ITEM_STRING = "(None)";
		private string FormatValueFromCombo(string sVal)
		{
			if (sVal == null || sVal == NONE_ITEM_STRING)
				return "";
			return sVal;
		}

		private string FormatValueForCombo(string sVal)
		{
			if (sVal == null || sVal == "")
				return NONE_ITEM_STRING;
			return sVal;
		}

		/// <summary>
		/// Orders Id first, Index second, optional mappings third and required ones last, with ties
		/// broken by string.CompareTo on the name: Id, Index, an optional Location, then a required
		/// Start.
		/// </summary>
		private int ComparisonWebMappingInfo(WebMappingInfo x, WebMappingInfo y)
		{
			string xProp = x.PropertyName;
			string yProp = y.PropertyName;
			int xPri, yPri;

			xPri = 3;
			if (xProp == "Id") xPri = 1;
			else if (xProp == "Index") xPri = 2;
			else if (x.Required) xPri = 4;

			yPri = 3;
			if (yProp == "Id") yPri = 1;
			else if (yProp == "Index") yPri = 2;
			else if (y.Required) yPri = 4;

			if (xPri < yPri) return -1;
			if (xPri > yPri) return 1;

			return(xProp.CompareTo(yProp));
		}

		
		private void ReadInitialInfo()
		{
			// The storage must expose DataSourceID, DataMember and Mappings; if one is missing,
			// GetProperty returns null and GetValue throws, which SetStorage reports in its
			// message box.
			_InitialDataSourceId = (string)_storage.GetType().GetProperty("DataSourceID").GetValue(_storage, null);

			_InitialDataMemberId = (string)_storage.GetType().GetProperty("DataMember").GetValue(_storage,null);

			_InitialMappingsObject = _storage.GetType().GetProperty("Mappings").GetValue(_storage, null);

			_InitialMappingsList = new List<WebMappingInfo>();;
			PropertyInfo[] properties = _InitialMappingsObject.GetType().GetProperties();
			for (int j = 0; j < properties.Length; j++)
			{
				// Only properties declared exactly as WebMappingInfo are collected.
				if (properties[j].PropertyType.Equals(typeof(WebMappingInfo)))
				{
					WebMappingInfo mapInfo = (WebMappingInfo) properties[j].GetValue(_InitialMappingsObject,null);
					_InitialMappingsList.Add(mapInfo);
				}
			}

			_InitialMappingsList.Sort(ComparisonWebMappingInfo);
		}


		#region Reading available DataSources information
		
		/// <summary>
		/// Source ids are always re-read; members depend on sDsId, and fields depend on both ids.
		/// </summary>
		private void ReadDataSourceInfo(string sDsId, string sDmId)
		{
			_availableDataSourceIds = _dataSourceReaderHelper.GetAvailableDataSourcesIds();

			_availableMembers = _dataSourceReaderHelper.GetAvailableMembers(sDsId);

			_availableFields = _dataSourceReaderHelper.GetAvailableFields(sDsId, sDmId);
		}

		#endregion Reading available DataSources information


		#region Updating control info

		private void _btn_ConfigureDataSource_Click(object sender, EventArgs e)
		{
			// Committing the current combo text first makes _SelectedDataSourceId current before
			// the dialog opens for it.
			UpdateControlsInfo(false);

			_dataSourceReaderHelper.ShowConfigureDialog(_SelectedDataSourceId);

			_allowAutoSelectMappingName = true;
			UpdateControlsInfo(false);
		}

		void UpdateControlsInfo(bool aUseInitialValues)
		{
			_updatingControlsLock = true;

			if (aUseInitialValues)
			{
				_SelectedDataSourceId = _InitialDataSourceId;
				_SelectedDataMemberId = _InitialDataMemberId;
			}
			else
			{
				_SelectedDataSourceId = FormatValueFromCombo(_cmbDS.Text == null ? "" : _cmbDS.Text);
				_SelectedDataMemberId = FormatValueFromCombo(_cmbDM.Text == null ? "" : _cmbDM.Text);
			}

			ReadDataSourceInfo(_SelectedDataSourceId, _SelectedDataMemberId);

			UpdateDataSourceAndDataMemberCombos();

			// _isReqMapped stays true unless a required mapping is empty; _isIdOrIndexMapped needs
			// Id or Index to have a value.
			_isReqMapped = true;
			_isIdOrIndexMapped = false;
			for (int i = 0; i < _SelectedMappingsValues.Length; i++)
			{
				ComboBox map = _mappingsCombos[i];
				Label label = _mappingsLabels[i];
				WebMappingInfo mapInf = _InitialMappingsList[i];
				FillCombo(map, mapInf.DataType);

				if (_allowAutoSelectMappingName)
				{
					string sFldName = "";
					sFldName = FindSuitableFieldNameForMapping(mapInf);
					if (sFldName.Length > 0)
						_SelectedMappingsValues[i] = sFldName;
				}

				// Setting the value and reading it back normalises it: an empty or whitespace
				// value shows "(None)" and is stored back as "".
				SetComboValue(map, FormatValueForCombo(_SelectedMappingsValues[i]));
				_SelectedMappingsValues[i] = FormatValueFromCombo(map.Text);

				// Id and Index labels turn green when mapped and HotTrack otherwise; other labels
				// are black when optional, red when required and empty, and green when required
				// and mapped.
				if (mapInf.PropertyName == "Id" || mapInf.PropertyName == "Index")
				{
					if (_SelectedMappingsValues[i] != "")
					{
						_isIdOrIndexMapped = true;
						label.ForeColor = System.Drawing.Color.Green;
					}
					else
						label.ForeColor = SystemColors.HotTrack;
				}
				else
				{
					if (!mapInf.Required)
						label.ForeColor = System.Drawing.Color.Black;
					else
					{
						if (_SelectedMappingsValues[i] == "")
						{
							label.ForeColor = System.Drawing.Color.Red;
							_isReqMapped = false;
						}
						else
							label.ForeColor = System.Drawing.Color.Green;
					}
				}
			}

			_allowAutoSelectMappingName = false;
			bool isEnabled = true;
			string lblText = "Bound mode";
			System.Drawing.Color lblClr = System.Drawing.Color.Green;
			// The status says "Bound mode" but is drawn red while a required mapping is empty or
			// neither Id nor Index is mapped.
			if (!_isReqMapped || !_isIdOrIndexMapped)
				lblClr = System.Drawing.Color.Red;

			_isBoundMode = true;

			// With no source selected the editor is unbound: the mappings group and the Configure
			// button are disabled.
			if (_SelectedDataSourceId == null || _SelectedDataSourceId == "" || _SelectedDataSourceId == "(None)")
			{
				isEnabled = false;
				lblText = "Unbound mode";
				lblClr = SystemColors.HotTrack;
				_isBoundMode = false;
			}

			_btn_ConfigureDataSource.Enabled = isEnabled;
			_lblStatus.Text = lblText;
			_lblStatus.ForeColor = lblClr;
			_groupBox1.Enabled = _isBoundMode;

			_updatingControlsLock = false;
		}

		private void UpdateDataSourceAndDataMemberCombos()
		{
			// DataSource
			_cmbDS.Items.Clear();
			// Item order is "(None)", the available source ids, then the entry for creating a new
			// source last.
			_cmbDS.Items.Add(NONE_ITEM_STRING);
			_cmbDS.Items.AddRange(_availableDataSourceIds);
			_cmbDS.Items.Add(NEW_DS_NAME);
			SetComboValue(_cmbDS, FormatValueForCombo(_SelectedDataSourceId));

			// DataMember
			_cmbDM.Items.Clear();
			_cmbDM.Items.Add(NONE_ITEM_STRING);
			_cmbDM.Items.AddRange(_availableMembers);
			SetComboValue(_cmbDM, FormatValueForCombo(_SelectedDataMemberId));
			
			// Reading the text back normalises the ids, so a "(None)" selection is stored as "".
			_SelectedDataSourceId = FormatValueFromCombo(_cmbDS.Text == null ? "" : _cmbDS.Text);
			_SelectedDataMemberId = FormatValueFromCombo(_cmbDM.Text == null ? "" : _cmbDM.Text);
		}


		internal void FillCombo(ComboBox box, Type type)
		{
			box.Items.Clear();
			box.Items.Add("(None)");
			foreach (IDataSourceFieldSchema fieldInfo in _availableFields)
			{
				if (fieldInfo.DataType.Equals(type))
					box.Items.Add(fieldInfo.Name);
			}
		}

		private string GetAlternativeSearchName(string sMappingName)
		{
			string sName = "";
			return sName;
		}

		/// <summary>
		/// A field with the same type and exactly the property's name wins and ends the search; an
		/// empty result tells UpdateControlsInfo to keep the current value.
		/// </summary>
		private string FindSuitableFieldNameForMapping(WebMappingInfo aMapInf)
		{
			string sFld = "";
			Type type = aMapInf.DataType;
			string sMapName = aMapInf.PropertyName;
			string sMapName2 = GetAlternativeSearchName(aMapInf.PropertyName);

			foreach (IDataSourceFieldSchema fieldInfo in _availableFields)
			{
				if (!fieldInfo.DataType.Equals(type)) continue;
				if (sMapName == fieldInfo.Name)
				{
					sFld = fieldInfo.Name;
					break;
				}
				else if (sMapName2 == fieldInfo.Name)
					sFld = fieldInfo.Name;
			}
			return sFld;
		}


		/// <summary>
		/// The previous lock state is restored rather than cleared, so calls made inside
		/// UpdateControlsInfo leave its lock set; a null or blank value shows "(None)".
		/// </summary>
		internal bool SetComboValue(ComboBox box, object val)
		{
			bool hasValueChanged = true;

			bool prevLock =_updatingControlsLock;
			_updatingControlsLock = true;
			string sVal = (val as string);
			if (sVal == null)
				sVal = "";
			if (sVal.Trim() == "")  sVal = "(None)";
			box.Text = sVal;
			_updatingControlsLock = prevLock;

			return hasValueChanged;
		}
		#endregion Updating control info

		#endregion Methods:Private
	}
}
