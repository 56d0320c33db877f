/*
 * Sets up an axis combination settings form. The constructor applies localization only when the
 * license check passes, creates four associated objects, and fills every dropdown before the form
 * is shown. The machine-type, material-kind and tool-shape boxes are filled with enum values as
 * plain integers. The nine axis boxes share one fixed ten-entry list, and so do the nine slave
 * boxes. Dispose releases the designer component container before the base form.
 */
using System;
using System.Resources;
using System.Windows.Forms;

using CncMachine;

///<summary>
/// 轴组合设置界面
///</summary>
public sealed partial class CncSettingsForm : Form
{
	#region Public Construction Methods

	/// <summary>
	/// 初始化CncSettingsForm类的新实例
	/// </summary>
	public CncSettingsForm()
	{
		int machType;

		// 本地化
		InitializeComponent();
		// When ValidateLicense returns false, no localization is applied.
		if (AppContext.ValidateLicense())
		{
			FormBinder Localizer = new FormBinder();
			Localizer.SetLanguageType(AppContext.GetLanguageType());
			Localizer.ApplyTo(this);
		}
		//   装入回调函数
		this.funcHandler = new EventHandler(this.FuncHandler_Notice);

		//   新建关联的窗体与数据对象
		this.controllerLink = new ColorSettingsForm();
		this.programStore = new ProgramStore();
		this.toolTable = new StatusFlagsForm();
		this.cycleState = new AxisCalibrationForm();


		// This relies on the designer having already given this box items; an empty list would
		// make setting index 0 throw.
		this.SystemType_comboBox.SelectedIndex = 0;

		// 机床类型
		this.machineTypeBox.Items.Clear();
		// Each boxed enum value is unboxed to int in the loop, which works only while the enum's
		// underlying type is int.
		System.Array sysIntallAry = System.Enum.GetValues(typeof(MachineTypeEnum));
		foreach (int sysInstall in sysIntallAry)
		{
			machType = sysInstall;
			// Negative enum values are skipped, so only zero or positive machine types appear in
			// the list.
			if (machType < 0)
				continue;
			this.machineTypeBox.Items.Add(machType);
		}

		//   初始化轴功能下拉框
		this.axisBox1.Items.Clear();
		this.axisBox2.Items.Clear();
		this.axisBox3.Items.Clear();
		this.axisBox4.Items.Clear();
		this.axisBox5.Items.Clear();
		this.axisBox6.Items.Clear();
		this.axisBox7.Items.Clear();
		this.axisBox8.Items.Clear();
		this.axisBox9.Items.Clear();
		AxisEnum[] axisEnumArr;
		// Every axis box gets this same list in the same order, so a given index means the same
		// axis in all nine boxes, with index 0 holding the enum default.
		axisEnumArr = new AxisEnum[10] { 
			default(AxisEnum), 
			AxisEnum.X, 
			AxisEnum.Y, 
			AxisEnum.Z, 
			AxisEnum.A, 
			AxisEnum.B, 
			AxisEnum.C, 
			AxisEnum.U, 
			AxisEnum.V, 
			AxisEnum.W };
		foreach (AxisEnum axis in axisEnumArr)
		{
			this.axisBox1.Items.Add(axis);
			this.axisBox2.Items.Add(axis);
			this.axisBox3.Items.Add(axis);
			this.axisBox4.Items.Add(axis);
			this.axisBox5.Items.Add(axis);
			this.axisBox6.Items.Add(axis);
			this.axisBox7.Items.Add(axis);
			this.axisBox8.Items.Add(axis);
			this.axisBox9.Items.Add(axis);
		}

		this.slaveBox1.Items.Clear();
		this.slaveBox2.Items.Clear();
		this.slaveBox3.Items.Clear();
		this.slaveBox4.Items.Clear();
		this.slaveBox5.Items.Clear();
		this.slaveBox6.Items.Clear();
		this.slaveBox7.Items.Clear();
		this.slaveBox8.Items.Clear();
		this.slaveBox9.Items.Clear();

		AxisFuncEnum[] axisFuncEnumArr;
		axisFuncEnumArr = new AxisFuncEnum[10] { 
			default(AxisFuncEnum), 
			AxisFuncEnum.Slave_1, 
			AxisFuncEnum.Slave_2, 
			AxisFuncEnum.Slave_3, 
			AxisFuncEnum.Slave_4, 
			AxisFuncEnum.Slave_5, 
			AxisFuncEnum.Slave_6, 
			AxisFuncEnum.Slave_7, 
			AxisFuncEnum.Slave_8, 
			AxisFuncEnum.Slave_9 };
		foreach (AxisFuncEnum axisFunc in axisFuncEnumArr)
		{
			this.slaveBox1.Items.Add(axisFunc);
			this.slaveBox2.Items.Add(axisFunc);
			this.slaveBox3.Items.Add(axisFunc);
			this.slaveBox4.Items.Add(axisFunc);
			this.slaveBox5.Items.Add(axisFunc);
			this.slaveBox6.Items.Add(axisFunc);
			this.slaveBox7.Items.Add(axisFunc);
			this.slaveBox8.Items.Add(axisFunc);
			this.slaveBox9.Items.Add(axisFunc);
		}
		
		this.materialKindBox.Items.Clear();
		System.Array matKindAry = System.Enum.GetValues(typeof(MaterialKindEnum));
		// Unlike machine types, negative values are not filtered here; machType is reused only as
		// a temporary int.
		foreach (int matKind in matKindAry)
		{
			machType = matKind;
			this.materialKindBox.Items.Add(machType);
		}

		// 刀具类型
		this.toolShapeBox.Items.Clear();
		System.Array toolShapeAry = System.Enum.GetValues(typeof(ToolShapeEnum));
		foreach (int toolShape in toolShapeAry)
		{
			machType = toolShape;
			this.toolShapeBox.Items.Add(machType);
		}
	}
	#endregion Public Construction Methods


	protected override void Dispose(bool disposing)
	{
		// The container is disposed only on an explicit Dispose call, not when called from
		// finalization.
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}
}
