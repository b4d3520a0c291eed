/*
 * Lists, as ComboBox items, the names of installed font families that offer a regular style.
 * Nothing is loaded at construction; SetFontName must be called, replaces the whole item list, and
 * returns without change in design mode.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;

namespace CustomComponent
{
    public partial class RFontComboBox : ComboBox
    {
        /// <summary>
        /// バージョン名
        /// </summary>
        private const string version = "1.01";

        /// <summary>
        /// バージョン名
        /// </summary>
        public string Version{
            get{ return version; }
        }

        public RFontComboBox()
        {
            InitializeComponent();
        }

        public void SetFontName()
        {
            if (this.DesignMode) return;

            using (InstalledFontCollection fonts = new InstalledFontCollection())
            {
                FontFamily[] fntfamilies = fonts.Families;

                this.Items.Clear();

                foreach (FontFamily ff in fntfamilies)
                {
                    if (ff.IsStyleAvailable(FontStyle.Regular))
                    {
                        // An 8-point Font is created only to read its Name and is disposed
                        // immediately.
                        using (Font f = new Font(ff, (float)8))
                        {
                            this.Items.Add(f.Name);
                        }

                    }
                }
            }
        }
    }
}
