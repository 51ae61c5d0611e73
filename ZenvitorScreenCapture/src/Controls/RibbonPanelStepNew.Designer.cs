namespace Zenvitor.ScreenCapture.Controls
{
    partial class RibbonPanelStepNew
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RibbonPanelStepNew));
            this.cmsShape = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsSerialNumber = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsOpacity = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsUpperCase = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsLowerCase = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.nudNum = new NumericUpDownEx();
            this.btnReset = new SelectRegionButton();
            this.btnLowerCase = new DropDownButton();
            this.btnSerialNumber = new DropDownButton();
            this.btnUpperCase = new DropDownButton();
            this.btnOpacity = new DropDownButton();
            this.btnShape = new DropDownButton();
            this.SuspendLayout();
            // 
            // cmsShape
            // 
            this.cmsShape.Name = "cmsShape";
            this.cmsShape.Size = new System.Drawing.Size(61, 4);
            // 
            // cmsSerialNumber
            // 
            this.cmsSerialNumber.Name = "cmsSerialNumber";
            this.cmsSerialNumber.Size = new System.Drawing.Size(61, 4);
            // 
            // cmsOpacity
            // 
            this.cmsOpacity.Name = "cmsOpacity";
            this.cmsOpacity.Size = new System.Drawing.Size(61, 4);
            // 
            // cmsUpperCase
            // 
            this.cmsUpperCase.Name = "cmsUpperCase";
            this.cmsUpperCase.Size = new System.Drawing.Size(61, 4);
            // 
            // cmsLowerCase
            // 
            this.cmsLowerCase.Name = "cmsLowerCase";
            this.cmsLowerCase.Size = new System.Drawing.Size(61, 4);
            // 
            // nudNum
            // 
            this.nudNum.ArrowSize = new System.Drawing.Size(9, 9);
            this.nudNum.Location = new System.Drawing.Point(130, 16);
            this.nudNum.Name = "nudNum";
            this.nudNum.Number = 1;
            this.nudNum.Size = new System.Drawing.Size(66, 20);
            this.nudNum.TabIndex = 6;
            this.nudNum.UpClick += new System.EventHandler(this.nudNum_UpClick);
            this.nudNum.DownClick += new System.EventHandler(this.nudNum_DownClick);
            // 
            // btnReset
            // 
            this.btnReset.Check = false;
            this.btnReset.DownArrowImage = ((System.Drawing.Image)(resources.GetObject("btnReset.DownArrowImage")));
            this.btnReset.DownImage = null;
            this.btnReset.DropDownMenu = null;
            this.btnReset.DropDownRect = new System.Drawing.Rectangle(0, 31, 36, 50);
            this.btnReset.HoverArrowImage = ((System.Drawing.Image)(resources.GetObject("btnReset.HoverArrowImage")));
            this.btnReset.HoverImage = null;
            this.btnReset.ImageSize = new System.Drawing.Size(0, 0);
            this.btnReset.IsSelected = false;
            this.btnReset.Location = new System.Drawing.Point(230, 16);
            this.btnReset.Name = "btnReset";
            this.btnReset.NormalArrowImage = ((System.Drawing.Image)(resources.GetObject("btnReset.NormalArrowImage")));
            this.btnReset.NormalImage = null;
            this.btnReset.ShowArrow = false;
            this.btnReset.Size = new System.Drawing.Size(36, 50);
            this.btnReset.TabIndex = 5;
            this.btnReset.WholeClick += new System.EventHandler(this.btnReset_WholeClick);
            // 
            // btnLowerCase
            // 
            this.btnLowerCase.Check = false;
            this.btnLowerCase.DisableImage = null;
            this.btnLowerCase.DownArrowImage = ((System.Drawing.Image)(resources.GetObject("btnLowerCase.DownArrowImage")));
            this.btnLowerCase.DownImage = null;
            this.btnLowerCase.DropDownMenu = this.cmsLowerCase;
            this.btnLowerCase.DropDownRect = new System.Drawing.Rectangle(0, 12, 40, 20);
            this.btnLowerCase.HoverArrowImage = ((System.Drawing.Image)(resources.GetObject("btnLowerCase.HoverArrowImage")));
            this.btnLowerCase.HoverImage = null;
            this.btnLowerCase.ImageSize = new System.Drawing.Size(0, 0);
            this.btnLowerCase.IsSelected = false;
            this.btnLowerCase.Location = new System.Drawing.Point(130, 66);
            this.btnLowerCase.Name = "btnLowerCase";
            this.btnLowerCase.NormalArrowImage = ((System.Drawing.Image)(resources.GetObject("btnLowerCase.NormalArrowImage")));
            this.btnLowerCase.NormalImage = null;
            this.btnLowerCase.ShowArrow = true;
            this.btnLowerCase.Size = new System.Drawing.Size(40, 20);
            this.btnLowerCase.SpaceLeft = 0;
            this.btnLowerCase.SpaceRight = 0;
            this.btnLowerCase.TabIndex = 4;
            // 
            // btnSerialNumber
            // 
            this.btnSerialNumber.Check = false;
            this.btnSerialNumber.DisableImage = null;
            this.btnSerialNumber.DownArrowImage = ((System.Drawing.Image)(resources.GetObject("btnSerialNumber.DownArrowImage")));
            this.btnSerialNumber.DownImage = null;
            this.btnSerialNumber.DropDownMenu = this.cmsSerialNumber;
            this.btnSerialNumber.DropDownRect = new System.Drawing.Rectangle(0, 12, 76, 20);
            this.btnSerialNumber.HoverArrowImage = ((System.Drawing.Image)(resources.GetObject("btnSerialNumber.HoverArrowImage")));
            this.btnSerialNumber.HoverImage = null;
            this.btnSerialNumber.ImageSize = new System.Drawing.Size(0, 0);
            this.btnSerialNumber.IsSelected = false;
            this.btnSerialNumber.Location = new System.Drawing.Point(14, 66);
            this.btnSerialNumber.Name = "btnSerialNumber";
            this.btnSerialNumber.NormalArrowImage = ((System.Drawing.Image)(resources.GetObject("btnSerialNumber.NormalArrowImage")));
            this.btnSerialNumber.NormalImage = null;
            this.btnSerialNumber.ShowArrow = true;
            this.btnSerialNumber.Size = new System.Drawing.Size(76, 20);
            this.btnSerialNumber.SpaceLeft = 0;
            this.btnSerialNumber.SpaceRight = 0;
            this.btnSerialNumber.TabIndex = 3;
            // 
            // btnUpperCase
            // 
            this.btnUpperCase.Check = false;
            this.btnUpperCase.DisableImage = null;
            this.btnUpperCase.DownArrowImage = ((System.Drawing.Image)(resources.GetObject("btnUpperCase.DownArrowImage")));
            this.btnUpperCase.DownImage = null;
            this.btnUpperCase.DropDownMenu = this.cmsUpperCase;
            this.btnUpperCase.DropDownRect = new System.Drawing.Rectangle(0, 12, 40, 20);
            this.btnUpperCase.HoverArrowImage = ((System.Drawing.Image)(resources.GetObject("btnUpperCase.HoverArrowImage")));
            this.btnUpperCase.HoverImage = null;
            this.btnUpperCase.ImageSize = new System.Drawing.Size(0, 0);
            this.btnUpperCase.IsSelected = false;
            this.btnUpperCase.Location = new System.Drawing.Point(130, 42);
            this.btnUpperCase.Name = "btnUpperCase";
            this.btnUpperCase.NormalArrowImage = ((System.Drawing.Image)(resources.GetObject("btnUpperCase.NormalArrowImage")));
            this.btnUpperCase.NormalImage = null;
            this.btnUpperCase.ShowArrow = true;
            this.btnUpperCase.Size = new System.Drawing.Size(40, 20);
            this.btnUpperCase.SpaceLeft = 0;
            this.btnUpperCase.SpaceRight = 0;
            this.btnUpperCase.TabIndex = 2;
            // 
            // btnOpacity
            // 
            this.btnOpacity.Check = false;
            this.btnOpacity.DisableImage = null;
            this.btnOpacity.DownArrowImage = ((System.Drawing.Image)(resources.GetObject("btnOpacity.DownArrowImage")));
            this.btnOpacity.DownImage = null;
            this.btnOpacity.DropDownMenu = this.cmsOpacity;
            this.btnOpacity.DropDownRect = new System.Drawing.Rectangle(0, 12, 86, 20);
            this.btnOpacity.HoverArrowImage = ((System.Drawing.Image)(resources.GetObject("btnOpacity.HoverArrowImage")));
            this.btnOpacity.HoverImage = null;
            this.btnOpacity.ImageSize = new System.Drawing.Size(0, 0);
            this.btnOpacity.IsSelected = false;
            this.btnOpacity.Location = new System.Drawing.Point(14, 42);
            this.btnOpacity.Name = "btnOpacity";
            this.btnOpacity.NormalArrowImage = ((System.Drawing.Image)(resources.GetObject("btnOpacity.NormalArrowImage")));
            this.btnOpacity.NormalImage = null;
            this.btnOpacity.ShowArrow = true;
            this.btnOpacity.Size = new System.Drawing.Size(86, 20);
            this.btnOpacity.SpaceLeft = 0;
            this.btnOpacity.SpaceRight = 0;
            this.btnOpacity.TabIndex = 1;
            // 
            // btnShape
            // 
            this.btnShape.Check = false;
            this.btnShape.DisableImage = null;
            this.btnShape.DownArrowImage = ((System.Drawing.Image)(resources.GetObject("btnShape.DownArrowImage")));
            this.btnShape.DownImage = null;
            this.btnShape.DropDownMenu = this.cmsShape;
            this.btnShape.DropDownRect = new System.Drawing.Rectangle(0, 12, 76, 20);
            this.btnShape.HoverArrowImage = ((System.Drawing.Image)(resources.GetObject("btnShape.HoverArrowImage")));
            this.btnShape.HoverImage = null;
            this.btnShape.ImageSize = new System.Drawing.Size(0, 0);
            this.btnShape.IsSelected = false;
            this.btnShape.Location = new System.Drawing.Point(14, 16);
            this.btnShape.Name = "btnShape";
            this.btnShape.NormalArrowImage = ((System.Drawing.Image)(resources.GetObject("btnShape.NormalArrowImage")));
            this.btnShape.NormalImage = null;
            this.btnShape.ShowArrow = true;
            this.btnShape.Size = new System.Drawing.Size(76, 20);
            this.btnShape.SpaceLeft = 0;
            this.btnShape.SpaceRight = 0;
            this.btnShape.TabIndex = 0;
            // 
            // RibbonPanelStepNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.nudNum);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnLowerCase);
            this.Controls.Add(this.btnSerialNumber);
            this.Controls.Add(this.btnUpperCase);
            this.Controls.Add(this.btnOpacity);
            this.Controls.Add(this.btnShape);
            this.Name = "RibbonPanelStepNew";
            this.Size = new System.Drawing.Size(345, 128);
            this.ResumeLayout(false);

        }

        #endregion

        private DropDownButton btnShape;
        private DropDownButton btnOpacity;
        private DropDownButton btnUpperCase;
        private DropDownButton btnLowerCase;
        private SelectRegionButton btnReset;
        private NumericUpDownEx nudNum;
        private System.Windows.Forms.ContextMenuStrip cmsShape;
        private System.Windows.Forms.ContextMenuStrip cmsOpacity;
        private System.Windows.Forms.ContextMenuStrip cmsUpperCase;
        private System.Windows.Forms.ContextMenuStrip cmsLowerCase;
        private System.Windows.Forms.ContextMenuStrip cmsSerialNumber;
        private DropDownButton btnSerialNumber;
    }
}
