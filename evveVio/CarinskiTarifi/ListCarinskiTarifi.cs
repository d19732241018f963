/*
 * Shows customs tariffs in a details-view list for a popup, with each tariff's description and
 * percentage, and fills itself from the database on Initialize. Filter and FilterSifra then narrow
 * the rows. Initialize keeps every row it builds in m_LVItems, so filtering rebuilds the visible
 * Items from that full set rather than from the rows currently shown. The chosen row is held in
 * selectedLvi, which is updated on a selection change or an exact code match. GetSeletedItem
 * returns that row's Tag, the tariff object.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using evveVio.Controls.Popup;

namespace evveVio.CarinskiTarifi
{
	public class ListCarinskiTarifi : System.Windows.Forms.ListView, IPopupList
    {
        private System.Windows.Forms.ColumnHeader colTarifa;
        private System.Windows.Forms.ColumnHeader colOpis;
        private System.Windows.Forms.ColumnHeader colProcent;

        private CDBCarinskaTarifa m_DBTarifi;
        private CColCarinskiTarifi m_CarinskiTarifi;
        /// <summary>
        /// Holds every row built by Initialize; Filter and FilterSifra add back only rows taken
        /// from this list.
        /// </summary>
        private ArrayList m_LVItems;

        private ListViewItem selectedLvi;
    
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public ListCarinskiTarifi()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            m_DBTarifi = new CDBCarinskaTarifa();
            m_CarinskiTarifi = new CColCarinskiTarifi(m_DBTarifi);
            m_LVItems = new ArrayList();
        }
        /// <summary>
        /// Филтрира евентуалните елементи ви лист-а, за да се покажат само тези чийто опис съдържа <paramref name="strFilter"/>
        /// </summary>
        /// <param name="strFilter">Филтъра за лист-а </param>
        public void Filter(string strFilter)
        {
            Items.Clear();
            foreach(ListViewItem lvi in m_LVItems)
            {
                // The match is case-insensitive on the description column, e.g. filter "ab"
                // matches "Cable" because "CABLE" contains "AB". An empty filter matches every
                // row, since IndexOf of an empty string returns 0.
                if(lvi.SubItems[1].Text.ToUpper().IndexOf(strFilter.ToUpper()) >=0)
                {
                    Items.Add(lvi);
                }
            }

            if(Items != null && Items.Count > 0)
            {
                Items[0].Selected=true;
            }           
        
        }
        public bool FilterSifra(string strFilter)
        {
            Items.Clear();
            foreach(ListViewItem lvi in m_LVItems)
            {
                // Searches the tariff code stored in the Tag, not the displayed text; only an
                // exact, case-sensitive code match sets selectedLvi.
                if(((CCarinskaTarifa)lvi.Tag).Tarifa.ToUpper().IndexOf(strFilter.ToUpper()) >=0)
                {
                    Items.Add(lvi);
                    if(((CCarinskaTarifa)lvi.Tag).Tarifa == strFilter)
                    {
                        selectedLvi = lvi;
                        selectedLvi.Selected = true;
                    }
                }
            }
            this.Update();
            // Returns false in every case.
            return false;
        }

        public object GetSeletedItem()
        {
            object selectedItem = null;
            // The result is null when no row has been selected, or when the last selection change
            // left no row selected.
            if(selectedLvi != null)
            {
                selectedItem = selectedLvi.Tag;
            }

            return selectedItem;
        }

        #region PopupList Members

        /// <summary>
        /// Метода вика пълнения на визуалния обект
        /// </summary>
        public void Initialize()
        {
            // По време на дизайн времето не се попълва
            if(this.DesignMode)
            {
                return;
            }

            // The list is cleared first so that repeated calls do not duplicate rows in it.
            m_LVItems.Clear();

            m_CarinskiTarifi.Initialize();

            Items.Clear();            

            foreach(CCarinskaTarifa carinskaTarfia in m_CarinskiTarifi)
            {
                // The first column shows the tariff's ToString(); FilterSifra searches the code in
                // the Tag.
                ListViewItem lvi = new ListViewItem(carinskaTarfia.ToString());                
                lvi.SubItems.Add(carinskaTarfia.Ime);
                // A Procent of 18 is shown as "18%".
                lvi.SubItems.Add(String.Format("{0}%", carinskaTarfia.Procent));
                lvi.Tag = carinskaTarfia;
                Items.Add(lvi);
                m_LVItems.Add(lvi);
            }

            if(Items.Count >0)
            {
                Items[0].Selected = true;
            }
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged (e);
            // Reset before reading SelectedItems, so an empty selection makes GetSeletedItem
            // return null.
            selectedLvi =null;
            if(SelectedItems != null && SelectedItems.Count >0)
            {
                selectedLvi = SelectedItems[0];
            }

        }

        /// <summary>
        /// Дали да бъде затворена формата
        /// </summary>
        /// <returns></returns>
        public bool AllowClose()
        {
            return true;
        }
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick (e);
            // Sends Enter through the key-down path, so KeyDown handlers treat a double-click like
            // pressing Enter.
            this.OnKeyDown(new KeyEventArgs(Keys.Enter));
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.colTarifa = new System.Windows.Forms.ColumnHeader();
            this.colOpis = new System.Windows.Forms.ColumnHeader();
            this.colProcent = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // colTarifa
            // 
            this.colTarifa.Text = "Тарифа";
            this.colTarifa.Width = 100;
            // 
            // colOpis
            // 
            this.colOpis.Text = "Опис";
            this.colOpis.Width = 150;
            // 
            // colProcent
            // 
            this.colProcent.Text = "Процент";
            // 
            // ListCarinskiTarifi
            // 
            this.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                               this.colTarifa,
                                                                               this.colOpis,
                                                                               this.colProcent});
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.FullRowSelect = true;
            this.GridLines = true;
            this.MultiSelect = false;
            this.View = System.Windows.Forms.View.Details;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
