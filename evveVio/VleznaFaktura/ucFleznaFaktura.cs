/*
 * Edits one incoming invoice held in m_Faktura. PrikaziFaktura copies its header fields into the
 * controls and ProcitajFaktura copies them back, while its lines live in the tblStavki table that
 * the grid is bound to and the line popup edits. Every change to the lines (an accepted popup, a
 * deleted grid row or a newly shown invoice) ends in Presmetaj, which renumbers the lines,
 * rebuilds tblGrupa and spreads each group's duty and tax over its lines. Opening replaces
 * m_Faktura with the loaded invoice, and Save inserts or updates depending on whether DocumentID
 * is still 0. The pickers write codes into their text boxes and refresh the names shown beside
 * them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Accounting;
using evveVio.Carinarnica;
using evveVio.Common;
using evveVio.Controls.Popup;
using evveVio.Komintenti;
using tblStavkiRow = evveVio.VleznaFaktura.DataSet.FakturaStavka.tblStavkiRow;
using tblGrupaRow = evveVio.VleznaFaktura.DataSet.FakturaStavka.tblGrupaRow;

namespace evveVio.VleznaFaktura
{
    /// <summary>
    /// The incoming-invoice screen: the header of a CVleznaFaktura (partner, customs office and
    /// branch chosen with their pickers), its lines entered through CVFStavkaPopup, and Save for a
    /// new invoice or Update for one opened by its number through FakturaPopup.
    /// </summary>
    public class ucFleznaFaktura : UserControl
    {
        private CDBVleznaFaktura m_DBVleznaFaktura;
        /// <summary>
        /// Starts as an empty invoice so the screen can be shown before one is opened; Otvori
        /// replaces it.
        /// </summary>
        private CVleznaFaktura m_Faktura = new CVleznaFaktura();
        /// <summary>
        /// Shared with the line popup and bound to the grid, so both work on the same rows.
        /// </summary>
        private DataSet.FakturaStavka m_DSFakturaStavka = new DataSet.FakturaStavka();
        private CVFStavkaPopup m_StavkaPopup;

        private txtControl txtBroj;
        private txtControl txtFirma;
        private txtControl txtCarinskaDeklaracijaBroj;
        private txtControl txtCarinarnica;
        private txtControl txtCarinskaIspostava;
        private txtControl txtValuta;
        private txtControl txtPlacanje;
        private txtControl txtMagacioner;
        private txtControl txtKomentar;
        private txtControl txtStokataJaPredal;
        private txtControl txtStokataJaPrimil;
        private Label lblFirmaIme;
        private Label lblCarinarnicaOpis;
        private Label lblCarinskaIspostavaOpis;
        private Label lblCarina;
        private Label lblDDV;
        private DateTimePicker dtpDatum;
        private DateTimePicker dtpDatumNaDDO;
        private DateTimePicker dtpCarinskaDeklaracijaDatum;
        private CheckBox chkLon;
        private txtNumericControl txtNumSredenKurs;
        private txtNumericControl txtNumTransport;
        private txtNumericControl txtNumDrugiTrosoci;
        private DataGridView dgStavki;

        public ucFleznaFaktura()
        {
            InitializeComponent();
            m_DBVleznaFaktura = new CDBVleznaFaktura();
            m_StavkaPopup = new CVFStavkaPopup();
            m_StavkaPopup.DSFakturaStavka = m_DSFakturaStavka;
            m_StavkaPopup.FormSize = new Size(424, 376);
            m_StavkaPopup.Accept += new PopupFormEventHandler(m_StavkaPopup_Accept);
            // The grid is bound before PrikaziFaktura fills the table, and PrikaziFaktura only
            // clears and refills it, so the binding stays valid.
            dgStavki.DataSource = m_DSFakturaStavka.tblStavki;
            PrikaziFaktura();
        }

        protected override void Dispose(bool disposing)
        {
            // The line popup is not among this control's children, so it is disposed here rather
            // than with Controls.
            if (disposing)
                m_StavkaPopup.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Opens the invoice with this number; false when there is none.
        /// </summary>
        public bool Otvori(string broj)
        {
            CVleznaFaktura faktura = m_DBVleznaFaktura.Get(broj);
            if (faktura == null)
            {
                MessageBox.Show("Не постои фактура со таков број!", "Влезна фактура", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // The loaded invoice replaces the current one wholesale, and anything typed but not
            // saved is dropped when PrikaziFaktura redraws.
            m_Faktura = faktura;
            PrikaziFaktura();
            return true;
        }

        private void PrikaziFaktura()
        {
            txtBroj.Text = m_Faktura.Broj;
            dtpDatum.Value = m_Faktura.Datum;
            dtpDatumNaDDO.Value = m_Faktura.DatumNaDDO;
            txtFirma.Text = m_Faktura.FirmaSifra;
            txtCarinskaDeklaracijaBroj.Text = m_Faktura.CarinskaDeklaracijaBroj;
            dtpCarinskaDeklaracijaDatum.Value = m_Faktura.CarinskaDeklaracijaDatum;
            // A code of 0 is shown as an empty box, and Sifra turns an empty box back into 0 when
            // the invoice is read.
            txtCarinarnica.Text = m_Faktura.CarinarnicaSifra == 0 ? "" : m_Faktura.CarinarnicaSifra.ToString();
            txtCarinskaIspostava.Text = m_Faktura.CarinskaIspostava == 0 ? "" : m_Faktura.CarinskaIspostava.ToString();
            chkLon.Checked = m_Faktura.Lon;
            txtValuta.Text = m_Faktura.Valuta;
            txtNumSredenKurs.NumericValue = m_Faktura.SredenKurs;
            txtNumTransport.NumericValue = m_Faktura.Transport;
            txtNumDrugiTrosoci.NumericValue = m_Faktura.DrugiTrosoci;
            txtPlacanje.Text = m_Faktura.Placanje;
            txtMagacioner.Text = m_Faktura.Magacioner;
            txtKomentar.Text = m_Faktura.Komentar;
            txtStokataJaPredal.Text = m_Faktura.StokataJaPredal;
            txtStokataJaPrimil.Text = m_Faktura.StokataJaPrimil;
            // Names are refreshed for the codes just written, since Leave does not fire when the
            // text is set in code.
            PrikaziIminja(null, null);

            // The lines are cleared in place rather than the table being replaced, which keeps the
            // grid bound to it.
            m_DSFakturaStavka.tblStavki.Clear();
            if (m_Faktura.DTStavki != null)
            {
                foreach (DataRow stavka in m_Faktura.DTStavki.Rows)
                {
                    DataRow row = m_DSFakturaStavka.tblStavki.NewRow();
                    // Each column of tblStavki is read from the loaded table by name, so DTStavki
                    // must have every one of those columns; any extra columns it has are ignored.
                    foreach (DataColumn column in m_DSFakturaStavka.tblStavki.Columns)
                        row[column] = stavka[column.ColumnName];
                    m_DSFakturaStavka.tblStavki.Rows.Add(row);
                }
            }
            // Recalculation numbers the copied lines, fills in their duty and tax, and sets the
            // invoice totals.
            Presmetaj();
        }

        private void ProcitajFaktura()
        {
            m_Faktura.Broj = txtBroj.Text.Trim();
            m_Faktura.Datum = dtpDatum.Value.Date;
            m_Faktura.DatumNaDDO = dtpDatumNaDDO.Value.Date;
            m_Faktura.FirmaSifra = txtFirma.Text.Trim();
            m_Faktura.CarinskaDeklaracijaBroj = txtCarinskaDeklaracijaBroj.Text.Trim();
            m_Faktura.CarinskaDeklaracijaDatum = dtpCarinskaDeklaracijaDatum.Value.Date;
            m_Faktura.CarinarnicaSifra = Sifra(txtCarinarnica);
            m_Faktura.CarinskaIspostava = Sifra(txtCarinskaIspostava);
            m_Faktura.Lon = chkLon.Checked;
            m_Faktura.Valuta = txtValuta.Text.Trim();
            m_Faktura.SredenKurs = (float)(decimal)txtNumSredenKurs.NumericValue;
            m_Faktura.Transport = (float)(decimal)txtNumTransport.NumericValue;
            m_Faktura.DrugiTrosoci = (float)(decimal)txtNumDrugiTrosoci.NumericValue;
            m_Faktura.Placanje = txtPlacanje.Text.Trim();
            m_Faktura.Magacioner = txtMagacioner.Text.Trim();
            m_Faktura.Komentar = txtKomentar.Text.Trim();
            m_Faktura.StokataJaPredal = txtStokataJaPredal.Text.Trim();
            m_Faktura.StokataJaPrimil = txtStokataJaPrimil.Text.Trim();
            // The invoice is given the live line table, so the lines it carries are the ones as
            // last recalculated.
            m_Faktura.DTStavki = m_DSFakturaStavka.tblStavki;
        }

        private static int Sifra(TextBox txt)
        {
            int sifra;
            // A failed parse leaves sifra at 0: "12" gives 12, " 7 " gives 7 after the trim, and
            // "" or "7a" give 0.
            int.TryParse(txt.Text.Trim(), out sifra);
            return sifra;
        }

        /// <summary>
        /// The names of the partner, the customs office and the branch whose codes are typed.
        /// </summary>
        private void PrikaziIminja(object sender, EventArgs e)
        {
            CKomintent komintent = txtFirma.Text.Trim() == "" ? null : CVratiFirma.FindKomintent(txtFirma.Text);
            lblFirmaIme.Text = komintent == null ? "" : komintent.Ime;
            CCarinarnica carinarnica = CDBCarinarnica.FindCarinarnica(Sifra(txtCarinarnica));
            lblCarinarnicaOpis.Text = carinarnica == null ? "" : carinarnica.CarinarnicaOpis.Trim();
            carinarnica = CDBCarinarnica.FindCarinarnica(Sifra(txtCarinskaIspostava));
            lblCarinskaIspostavaOpis.Text = carinarnica == null ? "" : carinarnica.CarinarnicaOpis.Trim();
        }

        /// <summary>
        /// Numbers the lines 1..n, lists the declaration's groups and spreads each group's duty
        /// and tax over its lines by their value (quantity × price); the invoice's duty and VAT
        /// are the groups' totals.
        /// </summary>
        private void Presmetaj()
        {
            Dictionary<string, decimal> vrednost = new Dictionary<string, decimal>();
            decimal carina = 0, ddv = 0;
            int redenBroj = 0;
            // tblGrupa is rebuilt from scratch on every call, with one row per distinct non-empty
            // GrupaID.
            m_DSFakturaStavka.tblGrupa.Clear();
            foreach (tblStavkiRow stavka in m_DSFakturaStavka.tblStavki)
            {
                // Numbering follows table order, so after a row is deleted the remaining lines
                // close the gap.
                stavka.RedenBroj = ++redenBroj;
                // Lines without a group are numbered but take no part in the group totals.
                if (stavka.GrupaID == "")
                    continue;
                // The first line seen of a group supplies the group's duty and tax and adds them
                // once to the invoice totals; m_StavkaPopup_Accept keeps these values equal on all
                // lines of a group.
                if (!vrednost.ContainsKey(stavka.GrupaID))
                {
                    tblGrupaRow grupa = m_DSFakturaStavka.tblGrupa.NewtblGrupaRow();
                    grupa.GrupaID = stavka.GrupaID;
                    grupa.VkupnoCarina = stavka.GrupaCarina;
                    grupa.VkupnoDanok = stavka.GrupaDanok;
                    m_DSFakturaStavka.tblGrupa.Rows.Add(grupa);
                    vrednost[stavka.GrupaID] = 0;
                    carina += stavka.GrupaCarina;
                    ddv += stavka.GrupaDanok;
                }
                // The group value is the sum of quantity × price; for example, lines of 2 × 10 and
                // 3 × 20 in one group give 80.
                vrednost[stavka.GrupaID] += stavka.Kolicina * stavka.Cena;
            }
            foreach (tblStavkiRow stavka in m_DSFakturaStavka.tblStavki)
            {
                decimal grupaVrednost = stavka.GrupaID == "" ? 0 : vrednost[stavka.GrupaID];
                // A line's share is its value over its group's value. With the lines above, the
                // shares are 20/80 = 0.25 and 60/80 = 0.75, so a group duty of 100 gives 25 and
                // 75. A line without a group, or in a group worth 0, gets a share of 0.
                decimal del = grupaVrednost == 0 ? 0 : stavka.Kolicina * stavka.Cena / grupaVrednost;
                // Each line's amount is rounded to two decimals; for example, a duty of 100 with a
                // share of 1/3 gives 33.33.
                stavka.Carina = Math.Round(stavka.GrupaCarina * del, 2);
                stavka.Danok = Math.Round(stavka.GrupaDanok * del, 2);
            }
            // The totals are stored on the invoice as well as shown, so a later save carries them.
            m_Faktura.Carina = (float)carina;
            m_Faktura.DDV = (float)ddv;
            lblCarina.Text = carina.ToString("N2");
            lblDDV.Text = ddv.ToString("N2");
        }

        private void NovaStavka(object sender, EventArgs e)
        {
            // The new row is created detached; it joins tblStavki in m_StavkaPopup_Accept, not
            // here.
            m_StavkaPopup.ShowForm(new CVleznaFakturaStavka(m_DSFakturaStavka.tblStavki.NewtblStavkiRow()));
        }

        private void IzmeniStavka(object sender, EventArgs e)
        {
            // The grid row's bound item is a DataRowView over the typed row, so the popup edits
            // the table row in place.
            if (dgStavki.CurrentRow != null)
                m_StavkaPopup.ShowForm(new CVleznaFakturaStavka((tblStavkiRow)((DataRowView)dgStavki.CurrentRow.DataBoundItem).Row));
        }

        /// <summary>
        /// A new line joins the invoice; the group's duty and tax as the line gives them hold for
        /// every line of the group.
        /// </summary>
        private void m_StavkaPopup_Accept(object sender, PopupFormEventArgs e)
        {
            CVleznaFakturaStavka stavka = e.Object as CVleznaFakturaStavka;
            if (stavka == null)
                return;
            // Only a row from NovaStavka is still detached; a row being edited is already in the
            // table and must not be added a second time.
            if (stavka.Row.RowState == DataRowState.Detached)
                m_DSFakturaStavka.tblStavki.Rows.Add(stavka.Row);
            foreach (tblStavkiRow row in m_DSFakturaStavka.tblStavki)
            {
                // Every line of the edited line's group takes its group duty and tax, because
                // Presmetaj reads them from whichever line of the group comes first. Lines without
                // a group share an empty GrupaID and are matched the same way, but Presmetaj gives
                // them 0 anyway.
                if (row.GrupaID == stavka.Row.GrupaID)
                {
                    row.GrupaCarina = stavka.Row.GrupaCarina;
                    row.GrupaDanok = stavka.Row.GrupaDanok;
                }
            }
            Presmetaj();
        }

        private void dgStavki_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Insert)
                NovaStavka(sender, e);
            else if (e.KeyCode == Keys.Return)
            {
                // Marking Enter as handled keeps the grid from moving the current row down before
                // IzmeniStavka reads it.
                e.Handled = true;
                IzmeniStavka(sender, e);
            }
        }

        private void dgStavki_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            // Recalculating after a deletion renumbers the remaining lines and redistributes their
            // groups' duty and tax.
            Presmetaj();
        }

        /// <summary>
        /// A new invoice is saved (it gets its document number), one opened or saved before is updated.
        /// </summary>
        private void btnSnimi_Click(object sender, EventArgs e)
        {
            if (txtBroj.Text.Trim() == "")
            {
                MessageBox.Show("Внесете го бројот на фактурата!", "Влезна фактура", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtBroj.Focus();
                return;
            }
            // The screen is copied into m_Faktura before saving, so the stored invoice is what the
            // controls show.
            ProcitajFaktura();
            try
            {
                if (m_Faktura.DocumentID == 0)
                    m_DBVleznaFaktura.Save(m_Faktura);
                else
                    m_DBVleznaFaktura.Update(m_Faktura);
                MessageBox.Show("Фактурата е снимена.", "Влезна фактура", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // A failed save or update is reported with its message, and m_Faktura keeps the
                // values read from the screen.
                MessageBox.Show(ex.Message, "Влезна фактура", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void m_FakturaPopup_Accept(object sender, PopupFormEventArgs e)
        {
            // The picker's object is taken as the invoice number; a cancelled or empty choice
            // opens nothing.
            if (e.Status == PopupFormStatus.Accepted && e.Object != null && e.Object.ToString() != "")
                Otvori(e.Object.ToString());
        }

        private void m_KomintentPopup_Accept(object sender, PopupFormEventArgs e)
        {
            CKomintent komintent = e.Object as CKomintent;
            if (e.Status == PopupFormStatus.Accepted && komintent != null)
            {
                // The partner's Firma code, not its name, goes into the box; PrikaziIminja shows
                // the name.
                txtFirma.Text = komintent.Firma;
                PrikaziIminja(null, null);
            }
        }

        private void m_CarinarnicaPopup_Accept(object sender, PopupFormEventArgs e)
        {
            CCarinarnica carinarnica = e.Object as CCarinarnica;
            if (e.Status == PopupFormStatus.Accepted && carinarnica != null)
            {
                (((CBasePopupForm)sender).ParentControl).Text = carinarnica.CarinarnicaID.ToString();
                PrikaziIminja(null, null);
            }
        }

        #region Designer Code
        /// <summary>
        /// Lays the screen out in rows 27 pixels apart through the helpers below. Each text box is
        /// added before its picker, so the picker's button can be placed beside it. The line grid's
        /// columns are bound by name to tblStavki columns, taken in pairs of property name and
        /// header.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.Size = new Size(810, 580);

            AddLabel("Број:", 8, 0);
            txtBroj = Add(new txtControl(), 150, 0, 100);
            AddPopup(new FakturaPopup(), txtBroj, new Size(450, 250), new PopupFormEventHandler(m_FakturaPopup_Accept));
            AddLabel("Датум:", 410, 0);
            dtpDatum = Add(Datum(), 560, 0, 110);
            AddLabel("Фирма:", 8, 1);
            txtFirma = Add(new txtControl(), 150, 1, 60);
            txtFirma.Leave += new EventHandler(PrikaziIminja);
            AddPopup(new CKomitentiPopup(), txtFirma, new Size(400, 300), new PopupFormEventHandler(m_KomintentPopup_Accept));
            lblFirmaIme = Add(new Label(), 250, 1, 150);
            AddLabel("Датум на ДДО:", 410, 1);
            dtpDatumNaDDO = Add(Datum(), 560, 1, 110);
            AddLabel("Царинска декларација:", 8, 2);
            txtCarinskaDeklaracijaBroj = Add(new txtControl(), 150, 2, 140);
            AddLabel("Датум на декларација:", 410, 2);
            dtpCarinskaDeklaracijaDatum = Add(Datum(), 560, 2, 110);
            AddLabel("Царинарница:", 8, 3);
            txtCarinarnica = Add(new txtControl(), 150, 3, 60);
            txtCarinarnica.Leave += new EventHandler(PrikaziIminja);
            AddPopup(new CCarinarnicaPopup(), txtCarinarnica, new Size(400, 300), new PopupFormEventHandler(m_CarinarnicaPopup_Accept));
            lblCarinarnicaOpis = Add(new Label(), 250, 3, 150);
            AddLabel("Лон:", 410, 3);
            chkLon = Add(new CheckBox(), 560, 3, 20);
            AddLabel("Царинска испостава:", 8, 4);
            txtCarinskaIspostava = Add(new txtControl(), 150, 4, 60);
            txtCarinskaIspostava.Leave += new EventHandler(PrikaziIminja);
            AddPopup(new CCarinarnicaPopup(), txtCarinskaIspostava, new Size(400, 300), new PopupFormEventHandler(m_CarinarnicaPopup_Accept));
            lblCarinskaIspostavaOpis = Add(new Label(), 250, 4, 150);
            AddLabel("Валута:", 410, 4);
            txtValuta = Add(new txtControl(), 560, 4, 60);
            AddLabel("Среден курс:", 8, 5);
            txtNumSredenKurs = Add(Num(4), 150, 5, 100);
            AddLabel("Транспорт:", 410, 5);
            txtNumTransport = Add(Num(2), 560, 5, 100);
            AddLabel("Други трошоци:", 8, 6);
            txtNumDrugiTrosoci = Add(Num(2), 150, 6, 100);
            AddLabel("Плаќање:", 410, 6);
            txtPlacanje = Add(new txtControl(), 560, 6, 220);
            AddLabel("Магационер:", 8, 7);
            txtMagacioner = Add(new txtControl(), 150, 7, 240);
            AddLabel("Коментар:", 410, 7);
            txtKomentar = Add(new txtControl(), 560, 7, 220);
            AddLabel("Стоката ја предал:", 8, 8);
            txtStokataJaPredal = Add(new txtControl(), 150, 8, 240);
            AddLabel("Стоката ја примил:", 410, 8);
            txtStokataJaPrimil = Add(new txtControl(), 560, 8, 220);

            dgStavki = Add(new DataGridView(), 8, 9, 772);
            dgStavki.Height = 250;
            dgStavki.AutoGenerateColumns = false;
            dgStavki.AllowUserToAddRows = false;
            dgStavki.AllowUserToResizeRows = false;
            dgStavki.MultiSelect = false;
            dgStavki.ReadOnly = true;
            dgStavki.RowHeadersVisible = false;
            dgStavki.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            string[] kolumni = { "RedenBroj", "Р.бр.", "ProizvodSifra", "Производ", "ProizvodIme", "Опис", "EdinicaMerka", "Ед.м.",
                "Kolicina", "Количина", "Cena", "Цена", "CarinskaTarifa", "Царинска тарифа", "UCDKolicina", "УЦД кол.",
                "UCDMasa", "УЦД маса", "GrupaID", "Група", "Carina", "Царина", "Danok", "Данок" };
            for (int i = 0; i < kolumni.Length; i += 2)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = kolumni[i];
                column.Name = kolumni[i];
                column.HeaderText = kolumni[i + 1];
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dgStavki.Columns.Add(column);
            }
            dgStavki.Columns["ProizvodIme"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgStavki.KeyDown += new KeyEventHandler(dgStavki_KeyDown);
            dgStavki.DoubleClick += new EventHandler(IzmeniStavka);
            dgStavki.UserDeletedRow += new DataGridViewRowEventHandler(dgStavki_UserDeletedRow);

            AddButton("Нова ставка", 8, new EventHandler(NovaStavka));
            AddButton("Измени ставка", 125, new EventHandler(IzmeniStavka));
            AddButton("Сними", 242, new EventHandler(btnSnimi_Click));
            AddLabel("Царина:", 410, 19).Top = 524;
            lblCarina = Add(new Label(), 560, 19, 100);
            lblCarina.Top = 524;
            AddLabel("ДДВ:", 410, 19).Top = 548;
            lblDDV = Add(new Label(), 560, 19, 100);
            lblDDV.Top = 548;
            this.ResumeLayout(false);
        }

        private Label AddLabel(string text, int x, int row)
        {
            // Labels are 140 pixels wide, and moving them down 3 pixels lines their text up with
            // the 21-pixel boxes of the same row.
            Label label = Add(new Label(), x, row, 140);
            label.Text = text;
            label.Top += 3;
            return label;
        }

        private T Add<T>(T control, int x, int row, int width) where T : Control
        {
            // Row r sits at y = 10 + 27 × r, so row 9 (the line grid) starts at 253 and row 19 at
            // 523, which the total labels then move to 524 and 548.
            control.Bounds = new Rectangle(x, 10 + 27 * row, width, 21);
            this.Controls.Add(control);
            return control;
        }

        private void AddButton(string text, int x, EventHandler click)
        {
            Button button = new Button();
            button.Bounds = new Rectangle(x, 520, 110, 25);
            button.Text = text;
            button.Click += click;
            this.Controls.Add(button);
        }

        private static DateTimePicker Datum()
        {
            DateTimePicker datum = new DateTimePicker();
            datum.Format = DateTimePickerFormat.Short;
            return datum;
        }

        private static txtNumericControl Num(int scale)
        {
            txtNumericControl num = new txtNumericControl();
            // The same scale is used with and without focus; Num(4) is used for the exchange rate
            // and Num(2) for the amounts.
            num.NumericScaleOnFocus = scale;
            num.NumericScaleOnLostFocus = scale;
            num.TextAlign = HorizontalAlignment.Right;
            return num;
        }

        private void AddPopup(CBasePopupForm popup, TextBox parent, Size size, PopupFormEventHandler accept)
        {
            popup.ParentControl = parent;
            popup.AutoShow = true;
            popup.FormSize = size;
            popup.Accept += accept;
            // The parent box must already be placed, since the button takes its Right and Top; the
            // row 0 given to Add is overridden by the Top line below.
            CPopupControlEx button = Add(new CPopupControlEx(), parent.Right + 4, 0, 28);
            button.Top = parent.Top;
            button.PopupForm = popup;
        }
        #endregion
    }
}
