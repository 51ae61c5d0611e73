namespace Zenvitor.ScreenCapture.Controls
{
    partial class RibbonPanelColorNew
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
			this.btnPickColor = new Zenvitor.ScreenCapture.Controls.EditModeButton();
			this.btnPallette = new Zenvitor.ScreenCapture.Controls.EditModeButton();
			this.cbtnSelect = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.cb1 = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.cb2 = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.cb3 = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.cb4 = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.cb5 = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.cb6 = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.cb7 = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.cb8 = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.cb9 = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.cb10 = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.cb30 = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.cb29 = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.cb28 = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.cb27 = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.cb26 = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.cb25 = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.cb24 = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.cb23 = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.cb22 = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.cb21 = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.cb20 = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.cb19 = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.cb18 = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.cb17 = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.cb16 = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.cb15 = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.cb14 = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.cb13 = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.cb12 = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.cb11 = new Zenvitor.ScreenCapture.Controls.ColorButton();
			this.SuspendLayout();
			// 
			// btnPickColor
			// 
			this.btnPickColor.DownImage = null;
			this.btnPickColor.HoverImage = null;
			this.btnPickColor.ImageSize = new System.Drawing.Size(20, 20);
			this.btnPickColor.IsSelected = false;
			this.btnPickColor.Location = new System.Drawing.Point(295, 18);
			this.btnPickColor.Name = "btnPickColor";
			this.btnPickColor.NormalImage = null;
			this.btnPickColor.Size = new System.Drawing.Size(24, 24);
			this.btnPickColor.TabIndex = 1;
			this.btnPickColor.ButtonClick += new System.EventHandler(this.btnPickColor_ButtonClick);
			// 
			// btnPallette
			// 
			this.btnPallette.DownImage = null;
			this.btnPallette.HoverImage = null;
			this.btnPallette.ImageSize = new System.Drawing.Size(20, 20);
			this.btnPallette.IsSelected = false;
			this.btnPallette.Location = new System.Drawing.Point(295, 44);
			this.btnPallette.Name = "btnPallette";
			this.btnPallette.NormalImage = null;
			this.btnPallette.Size = new System.Drawing.Size(24, 24);
			this.btnPallette.TabIndex = 2;
			this.btnPallette.ButtonClick += new System.EventHandler(this.btnPallette_ButtonClick);
			// 
			// cbtnSelect
			// 
			this.cbtnSelect.ForeOrBack = true;
			this.cbtnSelect.IsSimple = false;
			this.cbtnSelect.Location = new System.Drawing.Point(24, 12);
			this.cbtnSelect.Name = "cbtnSelect";
			this.cbtnSelect.Size = new System.Drawing.Size(56, 56);
			this.cbtnSelect.TabIndex = 3;
			this.cbtnSelect.ColorForeChanged += new System.Action<Zenvitor.ScreenCapture.Controls.ColorButton>(this.cbtnSelect_ColorForeChanged);
			this.cbtnSelect.ColorBackChanged += new System.Action<Zenvitor.ScreenCapture.Controls.ColorButton>(this.cbtnSelect_ColorBackChanged);
			// 
			// cb1
			// 
			this.cb1.ColorFore = System.Drawing.Color.Black;
			this.cb1.ForeOrBack = true;
			this.cb1.Location = new System.Drawing.Point(94, 14);
			this.cb1.Name = "cb1";
			this.cb1.Size = new System.Drawing.Size(16, 16);
			this.cb1.TabIndex = 4;
			// 
			// cb2
			// 
			this.cb2.ForeOrBack = true;
			this.cb2.Location = new System.Drawing.Point(113, 14);
			this.cb2.Name = "cb2";
			this.cb2.Size = new System.Drawing.Size(16, 16);
			this.cb2.TabIndex = 5;
			// 
			// cb3
			// 
			this.cb3.ColorFore = System.Drawing.Color.White;
			this.cb3.ForeOrBack = true;
			this.cb3.Location = new System.Drawing.Point(132, 14);
			this.cb3.Name = "cb3";
			this.cb3.Size = new System.Drawing.Size(16, 16);
			this.cb3.TabIndex = 6;
			// 
			// cb4
			// 
			this.cb4.ColorFore = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(186)))), ((int)(((byte)(20)))));
			this.cb4.ForeOrBack = true;
			this.cb4.Location = new System.Drawing.Point(151, 14);
			this.cb4.Name = "cb4";
			this.cb4.Size = new System.Drawing.Size(16, 16);
			this.cb4.TabIndex = 7;
			// 
			// cb5
			// 
			this.cb5.ColorFore = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(223)))), ((int)(((byte)(13)))));
			this.cb5.ForeOrBack = true;
			this.cb5.Location = new System.Drawing.Point(170, 14);
			this.cb5.Name = "cb5";
			this.cb5.Size = new System.Drawing.Size(16, 16);
			this.cb5.TabIndex = 8;
			// 
			// cb6
			// 
			this.cb6.ColorFore = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(165)))), ((int)(((byte)(255)))));
			this.cb6.ForeOrBack = true;
			this.cb6.Location = new System.Drawing.Point(189, 14);
			this.cb6.Name = "cb6";
			this.cb6.Size = new System.Drawing.Size(16, 16);
			this.cb6.TabIndex = 9;
			// 
			// cb7
			// 
			this.cb7.ColorFore = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(72)))), ((int)(((byte)(255)))));
			this.cb7.ForeOrBack = true;
			this.cb7.Location = new System.Drawing.Point(208, 14);
			this.cb7.Name = "cb7";
			this.cb7.Size = new System.Drawing.Size(16, 16);
			this.cb7.TabIndex = 10;
			// 
			// cb8
			// 
			this.cb8.ColorFore = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(85)))), ((int)(((byte)(255)))));
			this.cb8.ForeOrBack = true;
			this.cb8.Location = new System.Drawing.Point(227, 14);
			this.cb8.Name = "cb8";
			this.cb8.Size = new System.Drawing.Size(16, 16);
			this.cb8.TabIndex = 11;
			// 
			// cb9
			// 
			this.cb9.ColorFore = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(84)))), ((int)(((byte)(144)))));
			this.cb9.ForeOrBack = true;
			this.cb9.Location = new System.Drawing.Point(246, 14);
			this.cb9.Name = "cb9";
			this.cb9.Size = new System.Drawing.Size(16, 16);
			this.cb9.TabIndex = 12;
			// 
			// cb10
			// 
			this.cb10.ColorFore = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(101)))), ((int)(((byte)(81)))));
			this.cb10.ForeOrBack = true;
			this.cb10.Location = new System.Drawing.Point(265, 14);
			this.cb10.Name = "cb10";
			this.cb10.Size = new System.Drawing.Size(16, 16);
			this.cb10.TabIndex = 13;
			// 
			// cb30
			// 
			this.cb30.CanChangeColor = true;
			this.cb30.ForeOrBack = true;
			this.cb30.Location = new System.Drawing.Point(265, 52);
			this.cb30.Name = "cb30";
			this.cb30.Size = new System.Drawing.Size(16, 16);
			this.cb30.TabIndex = 23;
			// 
			// cb29
			// 
			this.cb29.CanChangeColor = true;
			this.cb29.ForeOrBack = true;
			this.cb29.Location = new System.Drawing.Point(246, 52);
			this.cb29.Name = "cb29";
			this.cb29.Size = new System.Drawing.Size(16, 16);
			this.cb29.TabIndex = 22;
			// 
			// cb28
			// 
			this.cb28.CanChangeColor = true;
			this.cb28.ForeOrBack = true;
			this.cb28.Location = new System.Drawing.Point(227, 52);
			this.cb28.Name = "cb28";
			this.cb28.Size = new System.Drawing.Size(16, 16);
			this.cb28.TabIndex = 21;
			// 
			// cb27
			// 
			this.cb27.CanChangeColor = true;
			this.cb27.ForeOrBack = true;
			this.cb27.Location = new System.Drawing.Point(208, 52);
			this.cb27.Name = "cb27";
			this.cb27.Size = new System.Drawing.Size(16, 16);
			this.cb27.TabIndex = 20;
			// 
			// cb26
			// 
			this.cb26.CanChangeColor = true;
			this.cb26.ForeOrBack = true;
			this.cb26.Location = new System.Drawing.Point(189, 52);
			this.cb26.Name = "cb26";
			this.cb26.Size = new System.Drawing.Size(16, 16);
			this.cb26.TabIndex = 19;
			// 
			// cb25
			// 
			this.cb25.CanChangeColor = true;
			this.cb25.ForeOrBack = true;
			this.cb25.Location = new System.Drawing.Point(170, 52);
			this.cb25.Name = "cb25";
			this.cb25.Size = new System.Drawing.Size(16, 16);
			this.cb25.TabIndex = 18;
			// 
			// cb24
			// 
			this.cb24.CanChangeColor = true;
			this.cb24.ForeOrBack = true;
			this.cb24.Location = new System.Drawing.Point(151, 52);
			this.cb24.Name = "cb24";
			this.cb24.Size = new System.Drawing.Size(16, 16);
			this.cb24.TabIndex = 17;
			// 
			// cb23
			// 
			this.cb23.CanChangeColor = true;
			this.cb23.ForeOrBack = true;
			this.cb23.Location = new System.Drawing.Point(132, 52);
			this.cb23.Name = "cb23";
			this.cb23.Size = new System.Drawing.Size(16, 16);
			this.cb23.TabIndex = 16;
			// 
			// cb22
			// 
			this.cb22.CanChangeColor = true;
			this.cb22.ForeOrBack = true;
			this.cb22.Location = new System.Drawing.Point(113, 52);
			this.cb22.Name = "cb22";
			this.cb22.Size = new System.Drawing.Size(16, 16);
			this.cb22.TabIndex = 15;
			// 
			// cb21
			// 
			this.cb21.CanChangeColor = true;
			this.cb21.ForeOrBack = true;
			this.cb21.Location = new System.Drawing.Point(94, 52);
			this.cb21.Name = "cb21";
			this.cb21.Size = new System.Drawing.Size(16, 16);
			this.cb21.TabIndex = 14;
			// 
			// cb20
			// 
			this.cb20.ColorFore = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(114)))), ((int)(((byte)(118)))));
			this.cb20.ForeOrBack = true;
			this.cb20.Location = new System.Drawing.Point(265, 33);
			this.cb20.Name = "cb20";
			this.cb20.Size = new System.Drawing.Size(16, 16);
			this.cb20.TabIndex = 33;
			// 
			// cb19
			// 
			this.cb19.ColorFore = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(91)))), ((int)(((byte)(122)))));
			this.cb19.ForeOrBack = true;
			this.cb19.Location = new System.Drawing.Point(246, 33);
			this.cb19.Name = "cb19";
			this.cb19.Size = new System.Drawing.Size(16, 16);
			this.cb19.TabIndex = 32;
			// 
			// cb18
			// 
			this.cb18.ColorFore = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(69)))), ((int)(((byte)(152)))));
			this.cb18.ForeOrBack = true;
			this.cb18.Location = new System.Drawing.Point(227, 33);
			this.cb18.Name = "cb18";
			this.cb18.Size = new System.Drawing.Size(16, 16);
			this.cb18.TabIndex = 31;
			// 
			// cb17
			// 
			this.cb17.ColorFore = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(135)))), ((int)(((byte)(147)))));
			this.cb17.ForeOrBack = true;
			this.cb17.Location = new System.Drawing.Point(208, 33);
			this.cb17.Name = "cb17";
			this.cb17.Size = new System.Drawing.Size(16, 16);
			this.cb17.TabIndex = 30;
			// 
			// cb16
			// 
			this.cb16.ColorFore = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(190)))), ((int)(((byte)(191)))));
			this.cb16.ForeOrBack = true;
			this.cb16.Location = new System.Drawing.Point(189, 33);
			this.cb16.Name = "cb16";
			this.cb16.Size = new System.Drawing.Size(16, 16);
			this.cb16.TabIndex = 29;
			// 
			// cb15
			// 
			this.cb15.ColorFore = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(119)))), ((int)(((byte)(208)))));
			this.cb15.ForeOrBack = true;
			this.cb15.Location = new System.Drawing.Point(170, 33);
			this.cb15.Name = "cb15";
			this.cb15.Size = new System.Drawing.Size(16, 16);
			this.cb15.TabIndex = 28;
			// 
			// cb14
			// 
			this.cb14.ColorFore = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(130)))), ((int)(((byte)(214)))));
			this.cb14.ForeOrBack = true;
			this.cb14.Location = new System.Drawing.Point(151, 33);
			this.cb14.Name = "cb14";
			this.cb14.Size = new System.Drawing.Size(16, 16);
			this.cb14.TabIndex = 27;
			// 
			// cb13
			// 
			this.cb13.ColorFore = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(129)))), ((int)(((byte)(177)))));
			this.cb13.ForeOrBack = true;
			this.cb13.Location = new System.Drawing.Point(132, 33);
			this.cb13.Name = "cb13";
			this.cb13.Size = new System.Drawing.Size(16, 16);
			this.cb13.TabIndex = 26;
			// 
			// cb12
			// 
			this.cb12.ColorFore = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(192)))), ((int)(((byte)(72)))));
			this.cb12.ForeOrBack = true;
			this.cb12.Location = new System.Drawing.Point(113, 33);
			this.cb12.Name = "cb12";
			this.cb12.Size = new System.Drawing.Size(16, 16);
			this.cb12.TabIndex = 25;
			// 
			// cb11
			// 
			this.cb11.ColorFore = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(255)))), ((int)(((byte)(103)))));
			this.cb11.ForeOrBack = true;
			this.cb11.Location = new System.Drawing.Point(94, 33);
			this.cb11.Name = "cb11";
			this.cb11.Size = new System.Drawing.Size(16, 16);
			this.cb11.TabIndex = 24;
			// 
			// RibbonPanelColorNew
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.cb20);
			this.Controls.Add(this.cb19);
			this.Controls.Add(this.cb18);
			this.Controls.Add(this.cb17);
			this.Controls.Add(this.cb16);
			this.Controls.Add(this.cb15);
			this.Controls.Add(this.cb14);
			this.Controls.Add(this.cb13);
			this.Controls.Add(this.cb12);
			this.Controls.Add(this.cb11);
			this.Controls.Add(this.cb30);
			this.Controls.Add(this.cb29);
			this.Controls.Add(this.cb28);
			this.Controls.Add(this.cb27);
			this.Controls.Add(this.cb26);
			this.Controls.Add(this.cb25);
			this.Controls.Add(this.cb24);
			this.Controls.Add(this.cb23);
			this.Controls.Add(this.cb22);
			this.Controls.Add(this.cb21);
			this.Controls.Add(this.cb10);
			this.Controls.Add(this.cb9);
			this.Controls.Add(this.cb8);
			this.Controls.Add(this.cb7);
			this.Controls.Add(this.cb6);
			this.Controls.Add(this.cb5);
			this.Controls.Add(this.cb4);
			this.Controls.Add(this.cb3);
			this.Controls.Add(this.cb2);
			this.Controls.Add(this.cb1);
			this.Controls.Add(this.cbtnSelect);
			this.Controls.Add(this.btnPallette);
			this.Controls.Add(this.btnPickColor);
			this.Name = "RibbonPanelColorNew";
			this.ResumeLayout(false);

        }

        #endregion

		private EditModeButton btnPickColor;
		private EditModeButton btnPallette;
		private ColorButton cbtnSelect;
		private ColorButton cb1;
		private ColorButton cb2;
		private ColorButton cb3;
		private ColorButton cb4;
		private ColorButton cb5;
		private ColorButton cb6;
		private ColorButton cb7;
		private ColorButton cb8;
		private ColorButton cb9;
		private ColorButton cb10;
		private ColorButton cb30;
		private ColorButton cb29;
		private ColorButton cb28;
		private ColorButton cb27;
		private ColorButton cb26;
		private ColorButton cb25;
		private ColorButton cb24;
		private ColorButton cb23;
		private ColorButton cb22;
		private ColorButton cb21;
		private ColorButton cb20;
		private ColorButton cb19;
		private ColorButton cb18;
		private ColorButton cb17;
		private ColorButton cb16;
		private ColorButton cb15;
		private ColorButton cb14;
		private ColorButton cb13;
		private ColorButton cb12;
		private ColorButton cb11;
    }
}
