/*
 * Shows a modal options dialog that loads the saved drawing settings into its controls, lets the
 * user change them, and writes them back only when OK is clicked. The constructor builds the
 * controls, fills the five colour lists from KnownColor, and then copies each setting into its
 * control; the colour items must exist before their Text is set so the stored name can match an
 * item. Owner-draw handlers draw previews of colours, dash patterns, compound line styles and grid
 * spacing. Changing the grid colour repaints the precision preview, because that preview draws its
 * lines in the grid colour currently selected.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Coordinator
{
	public class frmOptions : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabOptions;
		private System.Windows.Forms.TabPage tabColorsAndLines;
		private System.Windows.Forms.ComboBox cmbLineColor;
		private System.Windows.Forms.Label lblLineColor;
		private System.Windows.Forms.NumericUpDown udLineWeight;
		private System.Windows.Forms.Label lblLineDashed;
		private System.Windows.Forms.Label lblLineStyle;
		private System.Windows.Forms.ComboBox cmbLineStyle;
		private System.Windows.Forms.Label lblLineWeight;
		private System.Windows.Forms.ComboBox cmbLineDashed;
		private System.Windows.Forms.NumericUpDown udGridWeight;
		private System.Windows.Forms.ComboBox cmbGridStyle;
		private System.Windows.Forms.ComboBox cmbGridDashed;
		private System.Windows.Forms.ComboBox cmbGridColor;
		private System.Windows.Forms.Label lblGridWeight;
		private System.Windows.Forms.Label lblGridStyle;
		private System.Windows.Forms.Label lblGridDashed;
		private System.Windows.Forms.Label lblGridColor;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.ComboBox cmbLineTextColor;
		private System.Windows.Forms.ComboBox cmbPointTextColor;
		private System.Windows.Forms.Label lblLineTextColor;
		private System.Windows.Forms.Label lblPointTextColor;
		private System.Windows.Forms.ComboBox cmbPolygonTextColor;
		private System.Windows.Forms.Label lblPolygonTextColor;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.TabPage tabAdditionalInfo;
		/// <summary>
		/// Hidden by the designer; chkShowAreas_CheckedChanged shows it only while the areas box is
		/// checked, and its balloon tooltip carries the warning text.
		/// </summary>
		private System.Windows.Forms.PictureBox picWarning;
		private System.Windows.Forms.CheckBox chkShowAreas;
		private System.Windows.Forms.CheckBox chkShowNumbers;
		private System.Windows.Forms.CheckBox chkShowDistances;
		private System.Windows.Forms.CheckBox chkShowCoordinates;
		private Coordinator.LineSeparator sepLines;
		private Coordinator.LineSeparator sepText;
		private Coordinator.LineSeparator sepGrid;
		private System.Windows.Forms.Label lblGridPrecision;
		private System.Windows.Forms.ComboBox cmbGridPrecision;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a disposing call releases the container; that container holds the tooltip
			// created in InitializeComponent.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOptions));
			this.tabOptions = new System.Windows.Forms.TabControl();
			this.tabColorsAndLines = new System.Windows.Forms.TabPage();
			this.cmbGridPrecision = new System.Windows.Forms.ComboBox();
			this.lblGridPrecision = new System.Windows.Forms.Label();
			this.cmbPolygonTextColor = new System.Windows.Forms.ComboBox();
			this.lblPolygonTextColor = new System.Windows.Forms.Label();
			this.udGridWeight = new System.Windows.Forms.NumericUpDown();
			this.cmbLineTextColor = new System.Windows.Forms.ComboBox();
			this.cmbPointTextColor = new System.Windows.Forms.ComboBox();
			this.lblLineTextColor = new System.Windows.Forms.Label();
			this.cmbGridStyle = new System.Windows.Forms.ComboBox();
			this.lblPointTextColor = new System.Windows.Forms.Label();
			this.cmbGridDashed = new System.Windows.Forms.ComboBox();
			this.cmbLineColor = new System.Windows.Forms.ComboBox();
			this.cmbGridColor = new System.Windows.Forms.ComboBox();
			this.lblGridWeight = new System.Windows.Forms.Label();
			this.lblLineColor = new System.Windows.Forms.Label();
			this.lblGridStyle = new System.Windows.Forms.Label();
			this.udLineWeight = new System.Windows.Forms.NumericUpDown();
			this.lblGridDashed = new System.Windows.Forms.Label();
			this.lblGridColor = new System.Windows.Forms.Label();
			this.lblLineDashed = new System.Windows.Forms.Label();
			this.lblLineStyle = new System.Windows.Forms.Label();
			this.cmbLineStyle = new System.Windows.Forms.ComboBox();
			this.cmbLineDashed = new System.Windows.Forms.ComboBox();
			this.lblLineWeight = new System.Windows.Forms.Label();
			this.tabAdditionalInfo = new System.Windows.Forms.TabPage();
			this.picWarning = new System.Windows.Forms.PictureBox();
			this.chkShowAreas = new System.Windows.Forms.CheckBox();
			this.chkShowNumbers = new System.Windows.Forms.CheckBox();
			this.chkShowDistances = new System.Windows.Forms.CheckBox();
			this.chkShowCoordinates = new System.Windows.Forms.CheckBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.sepText = new Coordinator.LineSeparator();
			this.sepGrid = new Coordinator.LineSeparator();
			this.sepLines = new Coordinator.LineSeparator();
			this.tabOptions.SuspendLayout();
			this.tabColorsAndLines.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udGridWeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udLineWeight)).BeginInit();
			this.tabAdditionalInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picWarning)).BeginInit();
			this.SuspendLayout();
			// 
			// tabOptions
			// 
			this.tabOptions.Controls.Add(this.tabColorsAndLines);
			this.tabOptions.Controls.Add(this.tabAdditionalInfo);
			this.tabOptions.Location = new System.Drawing.Point(12, 12);
			this.tabOptions.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
			this.tabOptions.Name = "tabOptions";
			this.tabOptions.SelectedIndex = 0;
			this.tabOptions.Size = new System.Drawing.Size(465, 350);
			this.tabOptions.TabIndex = 0;
			// 
			// tabColorsAndLines
			// 
			this.tabColorsAndLines.Controls.Add(this.cmbGridPrecision);
			this.tabColorsAndLines.Controls.Add(this.lblGridPrecision);
			this.tabColorsAndLines.Controls.Add(this.cmbPolygonTextColor);
			this.tabColorsAndLines.Controls.Add(this.sepText);
			this.tabColorsAndLines.Controls.Add(this.lblPolygonTextColor);
			this.tabColorsAndLines.Controls.Add(this.udGridWeight);
			this.tabColorsAndLines.Controls.Add(this.cmbLineTextColor);
			this.tabColorsAndLines.Controls.Add(this.sepGrid);
			this.tabColorsAndLines.Controls.Add(this.cmbPointTextColor);
			this.tabColorsAndLines.Controls.Add(this.lblLineTextColor);
			this.tabColorsAndLines.Controls.Add(this.cmbGridStyle);
			this.tabColorsAndLines.Controls.Add(this.lblPointTextColor);
			this.tabColorsAndLines.Controls.Add(this.sepLines);
			this.tabColorsAndLines.Controls.Add(this.cmbGridDashed);
			this.tabColorsAndLines.Controls.Add(this.cmbLineColor);
			this.tabColorsAndLines.Controls.Add(this.cmbGridColor);
			this.tabColorsAndLines.Controls.Add(this.lblGridWeight);
			this.tabColorsAndLines.Controls.Add(this.lblLineColor);
			this.tabColorsAndLines.Controls.Add(this.lblGridStyle);
			this.tabColorsAndLines.Controls.Add(this.udLineWeight);
			this.tabColorsAndLines.Controls.Add(this.lblGridDashed);
			this.tabColorsAndLines.Controls.Add(this.lblGridColor);
			this.tabColorsAndLines.Controls.Add(this.lblLineDashed);
			this.tabColorsAndLines.Controls.Add(this.lblLineStyle);
			this.tabColorsAndLines.Controls.Add(this.cmbLineStyle);
			this.tabColorsAndLines.Controls.Add(this.cmbLineDashed);
			this.tabColorsAndLines.Controls.Add(this.lblLineWeight);
			this.tabColorsAndLines.Location = new System.Drawing.Point(4, 22);
			this.tabColorsAndLines.Name = "tabColorsAndLines";
			this.tabColorsAndLines.Padding = new System.Windows.Forms.Padding(3);
			this.tabColorsAndLines.Size = new System.Drawing.Size(457, 324);
			this.tabColorsAndLines.TabIndex = 0;
			this.tabColorsAndLines.Text = "Colors and Lines";
			this.tabColorsAndLines.UseVisualStyleBackColor = true;
			// 
			// cmbGridPrecision
			// 
			this.cmbGridPrecision.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbGridPrecision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGridPrecision.FormattingEnabled = true;
			this.cmbGridPrecision.Items.AddRange(new object[] {
            "Every unit",
            "Every other unit",
            "Every 3rd unit",
            "Every 4th unit"});
			this.cmbGridPrecision.Location = new System.Drawing.Point(75, 178);
			this.cmbGridPrecision.Name = "cmbGridPrecision";
			this.cmbGridPrecision.Size = new System.Drawing.Size(148, 21);
			this.cmbGridPrecision.TabIndex = 19;
			this.cmbGridPrecision.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbGridPrecision_DrawItem);
			// 
			// lblGridPrecision
			// 
			this.lblGridPrecision.AutoSize = true;
			this.lblGridPrecision.Location = new System.Drawing.Point(21, 181);
			this.lblGridPrecision.Name = "lblGridPrecision";
			this.lblGridPrecision.Size = new System.Drawing.Size(53, 13);
			this.lblGridPrecision.TabIndex = 18;
			this.lblGridPrecision.Text = "Precision:";
			// 
			// cmbPolygonTextColor
			// 
			this.cmbPolygonTextColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbPolygonTextColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPolygonTextColor.FormattingEnabled = true;
			this.cmbPolygonTextColor.Location = new System.Drawing.Point(74, 271);
			this.cmbPolygonTextColor.Name = "cmbPolygonTextColor";
			this.cmbPolygonTextColor.Size = new System.Drawing.Size(149, 21);
			this.cmbPolygonTextColor.TabIndex = 26;
			this.cmbPolygonTextColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbColor_DrawItem);
			// 
			// lblPolygonTextColor
			// 
			this.lblPolygonTextColor.AutoSize = true;
			this.lblPolygonTextColor.Location = new System.Drawing.Point(23, 274);
			this.lblPolygonTextColor.Name = "lblPolygonTextColor";
			this.lblPolygonTextColor.Size = new System.Drawing.Size(48, 13);
			this.lblPolygonTextColor.TabIndex = 25;
			this.lblPolygonTextColor.Text = "Polygon:";
			// 
			// udGridWeight
			// 
			this.udGridWeight.DecimalPlaces = 2;
			this.udGridWeight.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
			this.udGridWeight.Location = new System.Drawing.Point(279, 150);
			this.udGridWeight.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.udGridWeight.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            131072});
			this.udGridWeight.Name = "udGridWeight";
			this.udGridWeight.Size = new System.Drawing.Size(149, 20);
			this.udGridWeight.TabIndex = 17;
			this.udGridWeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// cmbLineTextColor
			// 
			this.cmbLineTextColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbLineTextColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLineTextColor.FormattingEnabled = true;
			this.cmbLineTextColor.Location = new System.Drawing.Point(280, 244);
			this.cmbLineTextColor.Name = "cmbLineTextColor";
			this.cmbLineTextColor.Size = new System.Drawing.Size(149, 21);
			this.cmbLineTextColor.TabIndex = 24;
			this.cmbLineTextColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbColor_DrawItem);
			// 
			// cmbPointTextColor
			// 
			this.cmbPointTextColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbPointTextColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPointTextColor.FormattingEnabled = true;
			this.cmbPointTextColor.Location = new System.Drawing.Point(74, 244);
			this.cmbPointTextColor.Name = "cmbPointTextColor";
			this.cmbPointTextColor.Size = new System.Drawing.Size(149, 21);
			this.cmbPointTextColor.TabIndex = 22;
			this.cmbPointTextColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbColor_DrawItem);
			// 
			// lblLineTextColor
			// 
			this.lblLineTextColor.AutoSize = true;
			this.lblLineTextColor.Location = new System.Drawing.Point(229, 247);
			this.lblLineTextColor.Name = "lblLineTextColor";
			this.lblLineTextColor.Size = new System.Drawing.Size(30, 13);
			this.lblLineTextColor.TabIndex = 23;
			this.lblLineTextColor.Text = "Line:";
			// 
			// cmbGridStyle
			// 
			this.cmbGridStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbGridStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGridStyle.FormattingEnabled = true;
			this.cmbGridStyle.Items.AddRange(new object[] {
            "Single",
            "Double",
            "Triple",
            "Up",
            "Down"});
			this.cmbGridStyle.Location = new System.Drawing.Point(279, 123);
			this.cmbGridStyle.Name = "cmbGridStyle";
			this.cmbGridStyle.Size = new System.Drawing.Size(149, 21);
			this.cmbGridStyle.TabIndex = 13;
			this.cmbGridStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbStyle_DrawItem);
			// 
			// lblPointTextColor
			// 
			this.lblPointTextColor.AutoSize = true;
			this.lblPointTextColor.Location = new System.Drawing.Point(22, 247);
			this.lblPointTextColor.Name = "lblPointTextColor";
			this.lblPointTextColor.Size = new System.Drawing.Size(34, 13);
			this.lblPointTextColor.TabIndex = 21;
			this.lblPointTextColor.Text = "Point:";
			// 
			// cmbGridDashed
			// 
			this.cmbGridDashed.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbGridDashed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGridDashed.FormattingEnabled = true;
			this.cmbGridDashed.Items.AddRange(new object[] {
            "Dash",
            "DashDot",
            "DashDotDot",
            "Dot",
            "Solid"});
			this.cmbGridDashed.Location = new System.Drawing.Point(74, 150);
			this.cmbGridDashed.Name = "cmbGridDashed";
			this.cmbGridDashed.Size = new System.Drawing.Size(149, 21);
			this.cmbGridDashed.TabIndex = 15;
			this.cmbGridDashed.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbDashed_DrawItem);
			// 
			// cmbLineColor
			// 
			this.cmbLineColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbLineColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLineColor.FormattingEnabled = true;
			this.cmbLineColor.Location = new System.Drawing.Point(74, 30);
			this.cmbLineColor.Name = "cmbLineColor";
			this.cmbLineColor.Size = new System.Drawing.Size(149, 21);
			this.cmbLineColor.TabIndex = 2;
			this.cmbLineColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbColor_DrawItem);
			// 
			// cmbGridColor
			// 
			this.cmbGridColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbGridColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGridColor.FormattingEnabled = true;
			this.cmbGridColor.Location = new System.Drawing.Point(74, 123);
			this.cmbGridColor.Name = "cmbGridColor";
			this.cmbGridColor.Size = new System.Drawing.Size(149, 21);
			this.cmbGridColor.TabIndex = 11;
			this.cmbGridColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbColor_DrawItem);
			this.cmbGridColor.SelectedValueChanged += new System.EventHandler(this.cmbGridColor_SelectedValueChanged);
			// 
			// lblGridWeight
			// 
			this.lblGridWeight.AutoSize = true;
			this.lblGridWeight.Location = new System.Drawing.Point(229, 153);
			this.lblGridWeight.Name = "lblGridWeight";
			this.lblGridWeight.Size = new System.Drawing.Size(44, 13);
			this.lblGridWeight.TabIndex = 16;
			this.lblGridWeight.Text = "Weight:";
			// 
			// lblLineColor
			// 
			this.lblLineColor.AutoSize = true;
			this.lblLineColor.Location = new System.Drawing.Point(21, 33);
			this.lblLineColor.Name = "lblLineColor";
			this.lblLineColor.Size = new System.Drawing.Size(34, 13);
			this.lblLineColor.TabIndex = 1;
			this.lblLineColor.Text = "Color:";
			// 
			// lblGridStyle
			// 
			this.lblGridStyle.AutoSize = true;
			this.lblGridStyle.Location = new System.Drawing.Point(229, 126);
			this.lblGridStyle.Name = "lblGridStyle";
			this.lblGridStyle.Size = new System.Drawing.Size(33, 13);
			this.lblGridStyle.TabIndex = 12;
			this.lblGridStyle.Text = "Style:";
			// 
			// udLineWeight
			// 
			this.udLineWeight.DecimalPlaces = 2;
			this.udLineWeight.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
			this.udLineWeight.Location = new System.Drawing.Point(279, 57);
			this.udLineWeight.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.udLineWeight.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            131072});
			this.udLineWeight.Name = "udLineWeight";
			this.udLineWeight.Size = new System.Drawing.Size(149, 20);
			this.udLineWeight.TabIndex = 8;
			this.udLineWeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// lblGridDashed
			// 
			this.lblGridDashed.AutoSize = true;
			this.lblGridDashed.Location = new System.Drawing.Point(21, 153);
			this.lblGridDashed.Name = "lblGridDashed";
			this.lblGridDashed.Size = new System.Drawing.Size(47, 13);
			this.lblGridDashed.TabIndex = 14;
			this.lblGridDashed.Text = "Dashed:";
			// 
			// lblGridColor
			// 
			this.lblGridColor.AutoSize = true;
			this.lblGridColor.Location = new System.Drawing.Point(21, 126);
			this.lblGridColor.Name = "lblGridColor";
			this.lblGridColor.Size = new System.Drawing.Size(34, 13);
			this.lblGridColor.TabIndex = 10;
			this.lblGridColor.Text = "Color:";
			// 
			// lblLineDashed
			// 
			this.lblLineDashed.AutoSize = true;
			this.lblLineDashed.Location = new System.Drawing.Point(21, 60);
			this.lblLineDashed.Name = "lblLineDashed";
			this.lblLineDashed.Size = new System.Drawing.Size(47, 13);
			this.lblLineDashed.TabIndex = 5;
			this.lblLineDashed.Text = "Dashed:";
			// 
			// lblLineStyle
			// 
			this.lblLineStyle.AutoSize = true;
			this.lblLineStyle.Location = new System.Drawing.Point(229, 33);
			this.lblLineStyle.Name = "lblLineStyle";
			this.lblLineStyle.Size = new System.Drawing.Size(33, 13);
			this.lblLineStyle.TabIndex = 3;
			this.lblLineStyle.Text = "Style:";
			// 
			// cmbLineStyle
			// 
			this.cmbLineStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbLineStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLineStyle.FormattingEnabled = true;
			this.cmbLineStyle.Items.AddRange(new object[] {
            "Single",
            "Double",
            "Triple",
            "Up",
            "Down"});
			this.cmbLineStyle.Location = new System.Drawing.Point(279, 30);
			this.cmbLineStyle.Name = "cmbLineStyle";
			this.cmbLineStyle.Size = new System.Drawing.Size(149, 21);
			this.cmbLineStyle.TabIndex = 4;
			this.cmbLineStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbStyle_DrawItem);
			// 
			// cmbLineDashed
			// 
			this.cmbLineDashed.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbLineDashed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLineDashed.FormattingEnabled = true;
			this.cmbLineDashed.Items.AddRange(new object[] {
            "Dash",
            "DashDot",
            "DashDotDot",
            "Dot",
            "Solid"});
			this.cmbLineDashed.Location = new System.Drawing.Point(74, 57);
			this.cmbLineDashed.Name = "cmbLineDashed";
			this.cmbLineDashed.Size = new System.Drawing.Size(149, 21);
			this.cmbLineDashed.TabIndex = 6;
			this.cmbLineDashed.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbDashed_DrawItem);
			// 
			// lblLineWeight
			// 
			this.lblLineWeight.AutoSize = true;
			this.lblLineWeight.Location = new System.Drawing.Point(229, 60);
			this.lblLineWeight.Name = "lblLineWeight";
			this.lblLineWeight.Size = new System.Drawing.Size(44, 13);
			this.lblLineWeight.TabIndex = 7;
			this.lblLineWeight.Text = "Weight:";
			// 
			// tabAdditionalInfo
			// 
			this.tabAdditionalInfo.Controls.Add(this.picWarning);
			this.tabAdditionalInfo.Controls.Add(this.chkShowAreas);
			this.tabAdditionalInfo.Controls.Add(this.chkShowNumbers);
			this.tabAdditionalInfo.Controls.Add(this.chkShowDistances);
			this.tabAdditionalInfo.Controls.Add(this.chkShowCoordinates);
			this.tabAdditionalInfo.Location = new System.Drawing.Point(4, 22);
			this.tabAdditionalInfo.Name = "tabAdditionalInfo";
			this.tabAdditionalInfo.Padding = new System.Windows.Forms.Padding(3);
			this.tabAdditionalInfo.Size = new System.Drawing.Size(457, 324);
			this.tabAdditionalInfo.TabIndex = 1;
			this.tabAdditionalInfo.Text = "Additional Info";
			this.tabAdditionalInfo.UseVisualStyleBackColor = true;
			// 
			// picWarning
			// 
			this.picWarning.Image = global::Coordinator.Properties.Resources.warning;
			this.picWarning.Location = new System.Drawing.Point(212, 52);
			this.picWarning.Name = "picWarning";
			this.picWarning.Size = new System.Drawing.Size(16, 16);
			this.picWarning.TabIndex = 12;
			this.picWarning.TabStop = false;
			this.toolTip.SetToolTip(this.picWarning, " ");
			this.picWarning.Visible = false;
			// 
			// chkShowAreas
			// 
			this.chkShowAreas.AutoSize = true;
			this.chkShowAreas.Location = new System.Drawing.Point(234, 52);
			this.chkShowAreas.Name = "chkShowAreas";
			this.chkShowAreas.Size = new System.Drawing.Size(82, 17);
			this.chkShowAreas.TabIndex = 11;
			this.chkShowAreas.Text = "Show areas";
			this.chkShowAreas.UseVisualStyleBackColor = true;
			this.chkShowAreas.CheckedChanged += new System.EventHandler(this.chkShowAreas_CheckedChanged);
			// 
			// chkShowNumbers
			// 
			this.chkShowNumbers.AutoSize = true;
			this.chkShowNumbers.Location = new System.Drawing.Point(26, 52);
			this.chkShowNumbers.Name = "chkShowNumbers";
			this.chkShowNumbers.Size = new System.Drawing.Size(122, 17);
			this.chkShowNumbers.TabIndex = 10;
			this.chkShowNumbers.Text = "Show point numbers";
			this.chkShowNumbers.UseVisualStyleBackColor = true;
			// 
			// chkShowDistances
			// 
			this.chkShowDistances.AutoSize = true;
			this.chkShowDistances.Location = new System.Drawing.Point(26, 29);
			this.chkShowDistances.Name = "chkShowDistances";
			this.chkShowDistances.Size = new System.Drawing.Size(101, 17);
			this.chkShowDistances.TabIndex = 8;
			this.chkShowDistances.Text = "Show distances";
			this.chkShowDistances.UseVisualStyleBackColor = true;
			// 
			// chkShowCoordinates
			// 
			this.chkShowCoordinates.AutoSize = true;
			this.chkShowCoordinates.Location = new System.Drawing.Point(234, 29);
			this.chkShowCoordinates.Name = "chkShowCoordinates";
			this.chkShowCoordinates.Size = new System.Drawing.Size(111, 17);
			this.chkShowCoordinates.TabIndex = 9;
			this.chkShowCoordinates.Text = "Show coordinates";
			this.chkShowCoordinates.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(390, 368);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(309, 368);
			this.btnOk.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "&OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// toolTip
			// 
			this.toolTip.AutoPopDelay = 5000;
			this.toolTip.InitialDelay = 500;
			this.toolTip.IsBalloon = true;
			this.toolTip.ReshowDelay = 100;
			this.toolTip.ToolTipTitle = "Areas may display incorrectly if polygon self-intersects";
			// 
			// sepText
			// 
			this.sepText.Label = "Text Colors";
			this.sepText.Location = new System.Drawing.Point(7, 220);
			this.sepText.MaximumSize = new System.Drawing.Size(2000, 13);
			this.sepText.MinimumSize = new System.Drawing.Size(0, 13);
			this.sepText.Name = "sepText";
			this.sepText.Size = new System.Drawing.Size(444, 13);
			this.sepText.TabIndex = 20;
			// 
			// sepGrid
			// 
			this.sepGrid.Label = "Grid";
			this.sepGrid.Location = new System.Drawing.Point(7, 99);
			this.sepGrid.MaximumSize = new System.Drawing.Size(2000, 13);
			this.sepGrid.MinimumSize = new System.Drawing.Size(0, 13);
			this.sepGrid.Name = "sepGrid";
			this.sepGrid.Size = new System.Drawing.Size(442, 13);
			this.sepGrid.TabIndex = 9;
			// 
			// sepLines
			// 
			this.sepLines.Label = "Lines";
			this.sepLines.Location = new System.Drawing.Point(7, 6);
			this.sepLines.MaximumSize = new System.Drawing.Size(2000, 13);
			this.sepLines.MinimumSize = new System.Drawing.Size(0, 13);
			this.sepLines.Name = "sepLines";
			this.sepLines.Size = new System.Drawing.Size(442, 13);
			this.sepLines.TabIndex = 0;
			// 
			// frmOptions
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(490, 407);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.tabOptions);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOptions";
			this.Text = "Coordinator Options";
			this.tabOptions.ResumeLayout(false);
			this.tabColorsAndLines.ResumeLayout(false);
			this.tabColorsAndLines.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.udGridWeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udLineWeight)).EndInit();
			this.tabAdditionalInfo.ResumeLayout(false);
			this.tabAdditionalInfo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picWarning)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Created in InitializeComponent and passed to the ToolTip, so Dispose releases the
		/// tooltip through it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent must run first, because every statement below uses controls it
		/// creates.
		/// </summary>
		public frmOptions()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Enum.GetValues returns every KnownColor member, and the items are the enum values
			// themselves, so each list shows and matches on the colour's name.
			foreach (KnownColor color in Enum.GetValues(typeof(KnownColor)))
			{
				// Only KnownColor values after Transparent are added to the colour lists; the
				// system colours before it, and Transparent itself, are left out of all five lists.
				if (color > KnownColor.Transparent)
				{
					// The same filtered colours go into all five lists, so any stored colour name
					// can be selected in any of them.
					cmbLineColor.Items.Add(color);
					cmbGridColor.Items.Add(color);
					cmbLineTextColor.Items.Add(color);
					cmbPointTextColor.Items.Add(color);
					cmbPolygonTextColor.Items.Add(color);
				}
			}

			//Load the current settings.
			cmbLineColor.Text = Properties.Settings.Default.LineColor;
			cmbLineDashed.Text = Properties.Settings.Default.LineDashedStyle;
			cmbLineStyle.Text = Properties.Settings.Default.LineStyle;
			// The designer limits this box to 0.25 through 10 in steps of 0.25, and the grid box
			// to 0.25 through 4; NumericUpDown throws if a stored weight falls outside its range.
			udLineWeight.Value = (decimal)Properties.Settings.Default.LineWeight;
			cmbGridColor.Text = Properties.Settings.Default.GridColor;
			cmbGridDashed.Text = Properties.Settings.Default.GridDashedStyle;
			cmbGridStyle.Text = Properties.Settings.Default.GridStyle;
			udGridWeight.Value = (decimal)Properties.Settings.Default.GridWeight;
			// The stored text has to equal one of the four designer items, such as "Every other
			// unit", to select an entry.
			cmbGridPrecision.Text = Properties.Settings.Default.GridPrecision;

			//Fill the additional info tab.
			chkShowCoordinates.Checked = Properties.Settings.Default.ShowCoordinates;
			chkShowDistances.Checked = Properties.Settings.Default.ShowDistances;
			chkShowNumbers.Checked = Properties.Settings.Default.ShowNumbers;
			// Setting Checked to true raises CheckedChanged, which shows the warning icon, so the
			// icon matches the loaded setting without extra code.
			chkShowAreas.Checked = Properties.Settings.Default.ShowAreas;

			//Load the text colors.
			cmbLineTextColor.Text = Properties.Settings.Default.LineTextColor;
			cmbPointTextColor.Text = Properties.Settings.Default.PointTextColor;
			cmbPolygonTextColor.Text = Properties.Settings.Default.PolygonTextColor;
		}

		//This draws the colors in the color combo boxes.
		private void cmbColor_DrawItem(object sender, DrawItemEventArgs e)
		{
			// Example: bounds of 149 by 15 inflated by -2 give a swatch of 145 by 11, leaving a
			// 2-pixel margin of background around it.
			Rectangle rect = e.Bounds;
			Rectangle rc = rect;
			rc.Inflate(-2, -2);

			// Index is -1 when there is no item to draw, and nothing is painted in that case.
			if (e.Index >= 0)
			{
				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
				{
					e.Graphics.FillRectangle(SystemBrushes.Highlight, rect);
					e.DrawFocusRectangle();
				}
				else
				{
					e.Graphics.FillRectangle(SystemBrushes.Window, rect);
					e.DrawFocusRectangle();
				}

				using (Pen pen = new Pen(Color.Black, 2))
					e.Graphics.DrawRectangle(pen, rc);

				// The swatch is filled after the 2-pixel black outline, so it paints over the
				// inner half of that outline and leaves a thin border; Color.FromName turns the
				// enum name back into its colour.
				using (SolidBrush brush = new SolidBrush(Color.FromName(((ComboBox)sender).Items[e.Index].ToString())))
					e.Graphics.FillRectangle(brush, rc);
			}
		}

		//This draws the example dashed lines in the dashed combo boxes.
		private void cmbDashed_DrawItem(object sender, DrawItemEventArgs e)
		{
			Rectangle rect = e.Bounds;

			if (e.Index >= 0)
			{
				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
				{
					e.Graphics.FillRectangle(SystemBrushes.Highlight, rect);
					e.DrawFocusRectangle();
				}
				else
				{
					e.Graphics.FillRectangle(SystemBrushes.Window, rect);
					e.DrawFocusRectangle();
				}

				// A pen is created per paint and disposed at the end of the block; a name that
				// matches no case keeps the pen's default solid style.
				Pen pen = new Pen(Color.Black, 2);
				switch (((ComboBox)sender).Items[e.Index].ToString())
				{
					case "Dash":
						pen.DashStyle = DashStyle.Dash;
						break;
					case "DashDot":
						pen.DashStyle = DashStyle.DashDot;
						break;
					case "DashDotDot":
						pen.DashStyle = DashStyle.DashDotDot;
						break;
					case "Dot":
						pen.DashStyle = DashStyle.Dot;
						break;
					case "Solid":
						pen.DashStyle = DashStyle.Solid;
						break;
				}

				// The sample runs across the item's vertical middle, inset 2 pixels at each end;
				// for Y 0 and height 15 it is drawn at y 7.5.
				e.Graphics.DrawLine(pen, rect.X + 2, rect.Y + 0.5F * rect.Height, rect.X + rect.Width - 2, rect.Y + 0.5F * rect.Height);
				pen.Dispose();
			}
		}

		//This draws the example lines in the style combo boxes.
		private void cmbStyle_DrawItem(object sender, DrawItemEventArgs e)
		{
			Rectangle rect = e.Bounds;

			if (e.Index >= 0)
			{
				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
				{
					e.Graphics.FillRectangle(SystemBrushes.Highlight, rect);
					e.DrawFocusRectangle();
				}
				else
				{
					e.Graphics.FillRectangle(SystemBrushes.Window, rect);
					e.DrawFocusRectangle();
				}

				// Width 6 gives the compound bands room to show; CompoundArray holds start/end
				// pairs as fractions of that width.
				Pen pen = new Pen(Color.Black, 6);
				switch (((ComboBox)sender).Items[e.Index].ToString())
				{
					case "Single":
						pen.CompoundArray = new float[] { 0, 1 };
						break;
					case "Double":
						// Bands 0 to 0.33 and 0.66 to 1 make two strokes of about 2 pixels with a
						// 2-pixel gap between them.
						pen.CompoundArray = new float[] { 0, 0.33F, 0.66F, 1 };
						break;
					case "Triple":
						pen.CompoundArray = new float[] { 0, 0.2F, 0.3F, 0.6F, 0.8F, 1 };
						break;
					case "Up":
						// A thin band from 0 to 0.2 and a thick band from 0.4 to 1; Down reverses
						// the order of those two bands.
						pen.CompoundArray = new float[] { 0, 0.2F, 0.4F, 1 };
						break;
					case "Down":
						pen.CompoundArray = new float[] { 0, 0.6F, 0.8F, 1 };
						break;
				}

				e.Graphics.DrawLine(pen, rect.X + 2, rect.Y + 0.5F * rect.Height, rect.X + rect.Width - 2, rect.Y + 0.5F * rect.Height);
				pen.Dispose();
			}
		}

		//Saves the changes when the user clicks OK.
		private void btnOk_Click(object sender, EventArgs e)
		{
			// Cancel never reaches this code, so closing with Cancel or Escape leaves every
			// setting unchanged; the button's DialogResult closes the form after this handler
			// returns.
			Properties.Settings.Default.LineColor = cmbLineColor.Text;
			Properties.Settings.Default.LineDashedStyle = cmbLineDashed.Text;
			Properties.Settings.Default.LineStyle = cmbLineStyle.Text;
			// The decimal from the spinner is narrowed to float, the type the weight settings use.
			Properties.Settings.Default.LineWeight = (float)udLineWeight.Value;
			Properties.Settings.Default.GridColor = cmbGridColor.Text;
			Properties.Settings.Default.GridDashedStyle = cmbGridDashed.Text;
			Properties.Settings.Default.GridStyle = cmbGridStyle.Text;
			Properties.Settings.Default.GridWeight = (float)udGridWeight.Value;
			Properties.Settings.Default.GridPrecision = cmbGridPrecision.Text;

			Properties.Settings.Default.ShowCoordinates = chkShowCoordinates.Checked;
			Properties.Settings.Default.ShowDistances = chkShowDistances.Checked;
			Properties.Settings.Default.ShowNumbers = chkShowNumbers.Checked;
			Properties.Settings.Default.ShowAreas = chkShowAreas.Checked;

			Properties.Settings.Default.LineTextColor = cmbLineTextColor.Text;
			Properties.Settings.Default.PointTextColor = cmbPointTextColor.Text;
			Properties.Settings.Default.PolygonTextColor = cmbPolygonTextColor.Text;

			// Until Save is called, the new values live only in memory in Settings.Default.
			Properties.Settings.Default.Save();
		}

		private void chkShowAreas_CheckedChanged(object sender, EventArgs e)
		{
			picWarning.Visible = chkShowAreas.Checked;
		}

		private void cmbGridPrecision_DrawItem(object sender, DrawItemEventArgs e)
		{
			Rectangle rect = e.Bounds;
			// Example: bounds of (0, 0, 148, 15) give a preview area of (0, 1, 146, 13).
			Rectangle rc = new Rectangle(rect.X, rect.Y + 1, rect.Width - 2, rect.Height - 2);

			if (e.Index >= 0)
			{
				// Turning off smoothing keeps the half-pixel dots and 1-pixel lines crisp instead
				// of blurred.
				e.Graphics.SmoothingMode = SmoothingMode.None;

				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
				{
					e.Graphics.FillRectangle(SystemBrushes.Highlight, rect);
					e.DrawFocusRectangle();
				}
				else
				{
					// Unlike the other combo boxes, the background here is always white rather
					// than the system window colour.
					e.Graphics.FillRectangle(Brushes.White, rect);
					e.DrawFocusRectangle();
				}

				//Draw cross-hatches.
				for (int v = rc.Top + 2; v < rc.Bottom; v += 3)
				{
					for (int h = rc.Left + 2; h < rc.Right; h += 3)
					{
						e.Graphics.DrawRectangle(Pens.Black, h, v, 0.5F, 0.5F);
					}
				}

				// Each array is one zigzag polyline: every group of four points draws a line down
				// at one position, along the bottom edge, up at the next position, and then along
				// the top edge, so one DrawLines call draws all the parallel grid lines.
				Point[] px;
				Point[] py;
				switch (((ComboBox)sender).Items[e.Index].ToString())
				{
				case "Every other unit":
					// The spacing is the 3-pixel dot step times the unit count, here 6; for a
					// width of 146 the length is 584 / 6 - 1 = 96 points, which gives 24 groups
					// with lines at Left + 2, Left + 8 and so on.
					px = new Point[(4 * rc.Width / 6) - 1];
					for (int i = 0; i < px.Length; i++)
					{
						switch (i % 4)
						{
						case 0:
							px[i] = new Point((int)(Math.Floor(i / 4F) * 6) + rc.Left + 2, rc.Top);
							break;
						case 1:
							px[i] = new Point((int)(Math.Floor(i / 4F) * 6) + rc.Left + 2, rc.Height + rc.Top);
							break;
						case 2:
							px[i] = new Point((int)((Math.Floor(i / 4F) + 1) * 6) + rc.Left + 2, rc.Height + rc.Top);
							break;
						case 3:
							px[i] = new Point((int)((Math.Floor(i / 4F) + 1) * 6) + rc.Left + 2, rc.Top);
							break;
						}
					}
					// The same zigzag turned sideways draws the horizontal lines, starting 2
					// pixels below the top of the area.
					py = new Point[(4 * rc.Height / 6) - 1];
					for (int i = 0; i < py.Length; i++)
					{
						switch (i % 4)
						{
						case 0:
							py[i] = new Point(rc.Left, (int)(Math.Floor(i / 4F) * 6) + rc.Top + 2);
							break;
						case 1:
							py[i] = new Point(rc.Left + rc.Width, (int)(Math.Floor(i / 4F) * 6) + rc.Top + 2);
							break;
						case 2:
							py[i] = new Point(rc.Left + rc.Width, (int)((Math.Floor(i / 4F) + 1) * 6) + rc.Top + 2);
							break;
						case 3:
							py[i] = new Point(rc.Left, (int)((Math.Floor(i / 4F) + 1) * 6) + rc.Top + 2);
							break;
						}
					}
					break;
				case "Every 3rd unit":
					px = new Point[(4 * rc.Width / 9) - 1];
					for (int i = 0; i < px.Length; i++)
					{
						switch (i % 4)
						{
						case 0:
							px[i] = new Point((int)(Math.Floor(i / 4F) * 9) + rc.Left + 2, rc.Top);
							break;
						case 1:
							px[i] = new Point((int)(Math.Floor(i / 4F) * 9) + rc.Left + 2, rc.Height + rc.Top);
							break;
						case 2:
							px[i] = new Point((int)((Math.Floor(i / 4F) + 1) * 9) + rc.Left + 2, rc.Height + rc.Top);
							break;
						case 3:
							px[i] = new Point((int)((Math.Floor(i / 4F) + 1) * 9) + rc.Left + 2, rc.Top);
							break;
						}
					}
					py = new Point[(4 * rc.Height / 9) - 1];
					for (int i = 0; i < py.Length; i++)
					{
						switch (i % 4)
						{
						case 0:
							py[i] = new Point(rc.Left, (int)(Math.Floor(i / 4F) * 9) + rc.Top + 2);
							break;
						case 1:
							py[i] = new Point(rc.Left + rc.Width, (int)(Math.Floor(i / 4F) * 9) + rc.Top + 2);
							break;
						case 2:
							py[i] = new Point(rc.Left + rc.Width, (int)((Math.Floor(i / 4F) + 1) * 9) + rc.Top + 2);
							break;
						case 3:
							py[i] = new Point(rc.Left, (int)((Math.Floor(i / 4F) + 1) * 9) + rc.Top + 2);
							break;
						}
					}
					break;
				case "Every 4th unit":
					px = new Point[(4 * rc.Width / 12) - 1];
					for (int i = 0; i < px.Length; i++)
					{
						switch (i % 4)
						{
						case 0:
							px[i] = new Point((int)(Math.Floor(i / 4F) * 12) + rc.Left + 2, rc.Top);
							break;
						case 1:
							px[i] = new Point((int)(Math.Floor(i / 4F) * 12) + rc.Left + 2, rc.Height + rc.Top);
							break;
						case 2:
							px[i] = new Point((int)((Math.Floor(i / 4F) + 1) * 12) + rc.Left + 2, rc.Height + rc.Top);
							break;
						case 3:
							px[i] = new Point((int)((Math.Floor(i / 4F) + 1) * 12) + rc.Left + 2, rc.Top);
							break;
						}
					}
					py = new Point[(4 * rc.Height / 12) - 1];
					for (int i = 0; i < py.Length; i++)
					{
						switch (i % 4)
						{
						case 0:
							py[i] = new Point(rc.Left, (int)(Math.Floor(i / 4F) * 12) + rc.Top + 2);
							break;
						case 1:
							py[i] = new Point(rc.Left + rc.Width, (int)(Math.Floor(i / 4F) * 12) + rc.Top + 2);
							break;
						case 2:
							py[i] = new Point(rc.Left + rc.Width, (int)((Math.Floor(i / 4F) + 1) * 12) + rc.Top + 2);
							break;
						case 3:
							py[i] = new Point(rc.Left, (int)((Math.Floor(i / 4F) + 1) * 12) + rc.Top + 2);
							break;
						}
					}
					break;
				// Covers "Every unit" and any text that matches no case, using the 3-pixel step
				// that lines up with every dot.
				default:
					px = new Point[(4 * rc.Width / 3) - 1];
					for (int i = 0; i < px.Length; i++)
					{
						switch (i % 4)
						{
						case 0:
							px[i] = new Point((int)(Math.Floor(i / 4F) * 3) + rc.Left + 2, rc.Top);
							break;
						case 1:
							px[i] = new Point((int)(Math.Floor(i / 4F) * 3) + rc.Left + 2, rc.Height + rc.Top);
							break;
						case 2:
							px[i] = new Point((int)((Math.Floor(i / 4F) + 1) * 3) + rc.Left + 2, rc.Height + rc.Top);
							break;
						case 3:
							px[i] = new Point((int)((Math.Floor(i / 4F) + 1) * 3) + rc.Left + 2, rc.Top);
							break;
						}
					}
					py = new Point[(4 * rc.Height / 3) - 1];
					for (int i = 0; i < py.Length; i++)
					{
						switch (i % 4)
						{
						case 0:
							py[i] = new Point(rc.Left, (int)(Math.Floor(i / 4F) * 3) + rc.Top + 2);
							break;
						case 1:
							py[i] = new Point(rc.Left + rc.Width, (int)(Math.Floor(i / 4F) * 3) + rc.Top + 2);
							break;
						case 2:
							py[i] = new Point(rc.Left + rc.Width, (int)((Math.Floor(i / 4F) + 1) * 3) + rc.Top + 2);
							break;
						case 3:
							py[i] = new Point(rc.Left, (int)((Math.Floor(i / 4F) + 1) * 3) + rc.Top + 2);
							break;
						}
					}
					break;
				}
				// The pen colour comes from the grid colour box's current text rather than the
				// saved setting, so the preview follows the unsaved choice.
				using (Pen pen = new Pen(Color.FromName(cmbGridColor.Text)))
				{
					e.Graphics.DrawLines(pen, px);
					e.Graphics.DrawLines(pen, py);
				}

				// The outline is drawn last so it covers the connecting segments the zigzags leave
				// along the top and bottom edges.
				e.Graphics.DrawRectangle(Pens.Black, rc);
			}
		}

		/// <summary>
		/// The precision preview reads cmbGridColor.Text while it paints, so it is invalidated here
		/// to redraw with the new colour.
		/// </summary>
		private void cmbGridColor_SelectedValueChanged(object sender, EventArgs e)
		{
			//Re-draw the grid example.
			this.cmbGridPrecision.Invalidate();
		}
	}
}
