/*
 * A font picker with a family list, a size list and bold, italic and underline toggles. The public
 * properties hold the chosen values: each setter stores the value, pushes it into the matching
 * child control and raises PropertyChanged. Events from the child controls write back through
 * those same setters, then hand focus to the parent. OnLoad must fill the lists before selecting
 * defaults, because selection works by scanning the list items.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{	
	public partial class FontSettingControl : System.Windows.Forms.UserControl, INotifyPropertyChanged
	{
		#region variable

		private string selectedFontName;
		private float selectedFontSize;
		private bool bold;
		private bool italic;
		private bool underline;

		#endregion
		
		#region public


		/// <summary>
		/// Starts with an empty handler so NotifyPropertifyChanged can invoke it without a null
		/// check.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged = (a,b) =>{};

		public FontSettingControl()
		{
			InitializeComponent();
			cboFontSize.Font = Fonts.FixedFont12;
			cboFontFamilyName.Font = Fonts.FixedFont12;
		}
		
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Lists are filled first; setting SelectedFontName on an empty combo would match
			// nothing.
			LoadFontFamilies();
			SelectedFontName = FontFamily.GenericSansSerif.Name;
			LoadFontSizes();
			// 18 becomes "18", which is index 13 in the 5..127 list.
			SelectedFontSize = 18.0f;
        }
		
		#region properties
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),DefaultValue(typeof(Size),"122,29")]
		public new System.Drawing.Size Size
		{
			get { return base.Size; }
			// Any assigned value is ignored and the size is forced to 144x58.
			set { base.Size = new Size(144, 58); }
		}
		
		public string SelectedFontName
		{
			get { return this.selectedFontName; }
			set { 
				// The SelectedIndex check lets an unchanged name still be applied when the combo
				// has nothing selected, for example after a value was set before the items
				// existed. Null or empty names are dropped silently.
				if (this.selectedFontName != value || this.cboFontFamilyName.SelectedIndex == -1)
				{
					if (!string.IsNullOrEmpty(value))
					{
						this.selectedFontName = value;
						OnSelectedFontNameChanged();
					}
				}
				
			}
		}
		
		public float SelectedFontSize
		{
			get
			{
				return this.selectedFontSize;
			}
			set
			{
				// Unlike SelectedFontName, there is no range or validity check here.
				if (this.selectedFontSize != value || this.cboFontSize.SelectedIndex == -1)
				{
					this.selectedFontSize = value;
					OnSelectedFontSizeChanged();
				}
			}
		}
		
		public bool Bold
		{
			get
			{
				return this.bold;
			}
			set
			{
				if (this.bold != value)
				{
					this.bold = value;
					OnBoldChanged();
				}
			}
		}
		
		public bool Italic
		{
			get
			{
				return this.italic;
			}
			set
			{
				if (this.italic != value)
				{
					this.italic = value;
					OnItalicChanged();
				}
			}
		}
		
		public bool Underline
		{
			get
			{
				return this.underline;
			}
			set
			{
				if (this.underline != value)
				{
					this.underline = value;
					OnUnderlineChanged();
				}
			}
		}
		#endregion
		
		private void OnSelectedFontNameChanged()
	    {
			for (int i = 0; i < cboFontFamilyName.Items.Count; i++)
            {
				// Exact, case-sensitive match on the family name. With no match the combo keeps
				// its old selection, but the change is still announced.
				if (this.selectedFontName == cboFontFamilyName.Items[i].ToString())
                {
					// This raises cboFontFamilyName_SelectedIndexChanged, which calls the setter
					// again with the same name. Because the index is no longer -1, that second
					// call stops.
					this.cboFontFamilyName.SelectedIndex = i;
					break;
                }
            }	
			
			NotifyPropertifyChanged("SelectedFontName");
		}
		
		private void OnSelectedFontSizeChanged()
		{
			// The size is truncated for matching, so 18.7 selects "18" while the stored value
			// stays 18.7. Sizes outside 5..127 match no item.
			var selectedFontSizeString = ((int)this.selectedFontSize).ToString();
            for (int i = 0; i < this.cboFontSize.Items.Count; i++)
            {
                string sizeItem = cboFontSize.Items[i].ToString();   
                if (selectedFontSizeString == sizeItem)
                {
                    // If the right item is already selected, the combo is left untouched.
                    if (this.cboFontSize.SelectedIndex == i)
						break;
					
                    this.cboFontSize.SelectedIndex = i;
                    break;
                }
            }
			
			
			NotifyPropertifyChanged("SelectedFontSize");
		}
		
		private void OnBoldChanged()
		{
			this.btnBold.IsChecked = Bold;
			NotifyPropertifyChanged("Bold");
		}
		
		private void OnItalicChanged()
		{
			this.btnItalic.IsChecked = Italic;
			NotifyPropertifyChanged("Italic");
		}
		
		private void OnUnderlineChanged()
		{
			this.btnUnderline.IsChecked = Underline;
			NotifyPropertifyChanged("Underline");
		}
		
		private void NotifyPropertifyChanged(string propertyName)
		{
			// Raised on every stored change, whether it came from code or from the child controls.
			this.PropertyChanged(this,new PropertyChangedEventArgs(propertyName));
		}
		
		/// <summary>
        /// 加载字体族
        /// </summary>
        private void LoadFontFamilies()
        {
            cboFontFamilyName.Items.Clear();
            using (InstalledFontCollection collec = new InstalledFontCollection())
            foreach (FontFamily family in collec.Families)
            {
                cboFontFamilyName.Items.Add(family.Name);
            }
        }

        /// <summary>
        /// 加载字体大小
        /// </summary>
        private void LoadFontSizes()
        {
            cboFontSize.Items.Clear();
            // Adds the sizes 5 through 127, 123 items in all.
            for (int i = 5; i < 128; i++)
                cboFontSize.Items.Add(i.ToString());
        }

        /// <summary>
        /// 选择字体族改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboFontFamilyName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboFontFamilyName.SelectedIndex != -1)
                this.SelectedFontName = cboFontFamilyName.SelectedItem.ToString();
			FocusParent();
        }

        /// <summary>
        /// 选择大小改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private  void cboFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboFontSize.SelectedIndex != -1)
            {
                // If parsing fails, nothing is assigned, so the 18 is never used.
                float sz = 18.0f;
                if (float.TryParse(cboFontSize.SelectedItem.ToString(), out sz))
                   this.SelectedFontSize = sz;
            }
			FocusParent();
        }

        private void btnBold_Click(object sender, EventArgs e)
        {
            // Toggling goes through the property so the button state and the notification stay in
            // step.
            this.Bold = !this.Bold;
			FocusParent();
        }

        private void btnItalic_Click(object sender, EventArgs e)
        {
			this.Italic = !this.Italic;
			FocusParent();
        }

        private void btnUnderline_Click(object sender, EventArgs e)
        {
			this.Underline = !this.Underline;
			FocusParent();
        }
		
		/// <summary>
		/// Sends focus back to the parent after each choice.
		/// </summary>
		private void FocusParent()
		{
			if (this.Parent != null)
				this.Parent.Focus();
		}
		
		#endregion
	}
}
