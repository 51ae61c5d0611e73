/*
 * Provides a narrow vertical toolbar with an OK button on top and a Close button below, split by a
 * horizontal separator. The buttons pass their results to the base class through RaiseEvent: OK
 * raises Finished and Close raises Canceled. Mouse-up and key events on the toolbar are forwarded
 * to the base class. Button images are loaded when the toolbar is built, and localized tooltip
 * text is applied when it loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    public class QuickEditSelectTool : QuickEditTool
    {
        public QuickEditSelectTool()
            : base()
        {
            InitializeComponent();          
            LoadVisualStyles();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Localized tooltips are fetched only at run time. In the designer, the tooltip
            // strings set in InitializeComponent stay as they are.
            if (!DesignMode)
            {
                OnLanguageChanged();
            }
        }

        /// <summary>
        /// These handlers attach only to the toolbar control itself. Mouse-up raises
        /// AnyControlMouseUp, and key down and key up go to the base class's key handlers.
        /// </summary>
        protected override void BindAndControlMouseKeyEvent()
        {
            this.MouseUp += (o, e) =>
            {
                RaiseEvent(EventType.AnyControlMouseUp);
            };

            this.KeyDown += (o, e) =>
            {
                OnCtrlsKeyDown(e);
            };

            this.KeyUp += (o, e) =>
            {
                OnCtrlsKeyUp(e);
            };
        }
 
        private void btnClose_Click(object sender, EventArgs e)
        {
            RaiseEvent(EventType.Canceled);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            RaiseEvent(EventType.Finished);
        }

        private void LoadVisualStyles()
        {
            // Each button gets three images, for the normal, hover and pressed states, in that
            // order.
            btnOk.SetImages(ResMgr.Table.QuickEditToolbarFinishNormal, ResMgr.Table.QuickEditToolbarFinishHover,
                ResMgr.Table.QuickEditToolbarFinishDown);
            btnClose.SetImages(ResMgr.Table.QuickEditToolbarCloseNormal, ResMgr.Table.QuickEditToolbarCloseHover,
                ResMgr.Table.QuickEditToolbarCloseDown);
        }

        private void OnLanguageChanged()
        {
            btnOk.ToolTipText = LangEx.Get("ButtonOK");
            btnClose.ToolTipText = LangEx.Get("ButtonClose");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout stacks the parts vertically: btnOk fills y 0 to 36, the 3-pixel separator
        /// sits at y 37, and btnClose fills y 40 to 76. This matches the toolbar's 36x76 size.
        /// </summary>
        private void InitializeComponent()
        {
            this.seperator1 = new QuickEditToolbarSeperator();
            this.btnClose = new QuickEditToolbarButton();
            this.btnOk = new QuickEditToolbarButton();
            this.SuspendLayout();
            // 
            // seperator1
            // 
            this.seperator1.Direction = QuickEditToolbarSeperator.DirectionValue.Horizontal;
            this.seperator1.Location = new System.Drawing.Point(6, 37);
            this.seperator1.Name = "seperator1";
            this.seperator1.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.seperator1.SetColor = false;
            this.seperator1.Size = new System.Drawing.Size(24, 3);
            this.seperator1.TabIndex = 9;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Location = new System.Drawing.Point(0, 40);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(36, 36);
            this.btnClose.TabIndex = 8;
            this.btnClose.ToolTipText = "";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.Location = new System.Drawing.Point(0, 0);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(36, 36);
            this.btnOk.TabIndex = 10;
            this.btnOk.ToolTipText = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // QuickEditSelectTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Azure;
            this.Controls.Add(this.seperator1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnClose);
            this.Name = "QuickEditSelectTool";
            this.Size = new System.Drawing.Size(36, 76);
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;
        private QuickEditToolbarSeperator seperator1;
        private QuickEditToolbarButton btnClose;
        private QuickEditToolbarButton btnOk;
    }
}
