/*
 * A screen for entering and editing one product at a time: code, barcode, name, unit of measure,
 * tariff, tax flag, automatic-quantity flag and selling price. ControlToObject copies the boxes
 * into the shared m_Proizvod before saving, and the two ObjectToControl overloads fill the boxes
 * from a product. New resets both the object and the form, and Edit locks the code of a product
 * already found. Three lookup lists for products, units and tariffs sit in panels that stay hidden
 * until a lookup is asked for; their selection and escape events fill the boxes and hide the panel
 * again. Key handlers set the entry order: Enter moves on with a Tab keystroke, or opens a list
 * when the box is empty, and Escape resets the form.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Accounting
{
    public partial class pnlProizvod : UserControl
    {
        #region Calling events
        /// <summary>
        /// Both callers, Escape in an empty code box and the exit button, invoke this directly, so
        /// the host must subscribe before the user can reach either path.
        /// </summary>
        public event CloseFrmeventHandler CloseFrm;
        #endregion

        /// <summary>
        /// The product being entered. New, Save and Cancel are delegated to it.
        /// ObjectToControl(CProizvod) only fills the boxes, so what is saved is whatever
        /// ControlToObject later reads from the boxes.
        /// </summary>
        IProizvod m_Proizvod;
        /// <summary>
        /// Unit collection, reloaded with Initialize before each unit check or list, so units added
        /// elsewhere are found. m_EM holds the result of the last unit lookup.
        /// </summary>
        CColEdmerka m_collEdMerka;
        CEdmerka m_EM;
        ctrlAlledMerki m_ctrlAllEdMerki;

        /// <summary>
        /// Tariff collection, reloaded before each check. m_TA holds the last tariff found, whose
        /// Procent feeds the percent label.
        /// </summary>
        CColTarifa m_collTarifa;
        CTarifa m_TA;

        /// <summary>
        /// Product collection shared with ctrAllProizvod. PregledAllProizvodi and NovaSifraProizvod
        /// reload it with Initialize. FindPoIme calls FindProizvodPoIme on it and FindPoSifra
        /// reuses it as it stands, so the list shows whatever state those calls leave.
        /// </summary>
        CCollProizvod colProizvod;
        ctrlAllTarifi m_ctrlAllTarifi;

        /// <summary>
        /// Carries key hints to the host's status bar; every raise in this class is null-checked,
        /// so no subscriber is needed.
        /// </summary>
        public event StatusBarProInfEventHandler onStatusBarInformacija;

        private System.Windows.Forms.ContextMenu contextMenuProizvod;
        /// <summary>
        /// Filled by the ButtonSearchPoFilter methods and wrapped in the context menus of the three
        /// drop-down buttons.
        /// </summary>
        private System.Windows.Forms.MenuItem[] menuItemProizvod;
        private System.Windows.Forms.ContextMenu contextMenuEdMerka;
        private System.Windows.Forms.ContextMenu contextMenuTarifa;
        private System.Windows.Forms.MenuItem[] menuItemEdMerka;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.MenuItem[] menuItemTarifa;


        /// <summary>
        /// The order matters here. InitializeComponent must run first because every later step uses
        /// designer controls. The product collection is loaded before ctrAllProizvod.Initialize
        /// receives it. New runs last so the boxes start with defaults.
        /// </summary>
        public pnlProizvod()
        {
            InitializeComponent();
            
            m_EM = new CEdmerka();
            
            colProizvod = new CCollProizvod();
            colProizvod.Initialize();

            m_Proizvod = new CProizvod();
            this.m_grpFirmaProperties.Enabled = true;
            this.txtProizvodSifra.Focus();

            m_collEdMerka = new CColEdmerka();

            m_ctrlAllEdMerki = new ctrlAlledMerki();
            // Each lookup panel stays hidden until the matching Pregled method shows it and is
            // hidden again by the list's select or escape handler.
            pnlAddAllEdMerki.Visible = false;
            pnlAddAllEdMerki.Controls.Add(m_ctrlAllEdMerki);
            m_ctrlAllEdMerki.SelectOneofAllEdMerki += new SelectFromAllEdMerkiEventHandler(m_ctrlAllEdMerki_SelectOneofAllEdMerki);
            m_ctrlAllEdMerki.MoveInAll += new MoveInAllEdMerkiEventHandler(m_ctrlAllEdMerki_MoveInAll);
            m_ctrlAllEdMerki.NewEdMerka += new NewEdMerkaEventHandler(m_ctrlAllEdMerki_NewEdMerka);
            m_ctrlAllEdMerki.EscapeFromMerki += new EscapeFromEdMerkiEventHandler(m_ctrlAllEdMerki_EscapeFromMerki);

            m_collTarifa = new CColTarifa();

            m_ctrlAllTarifi = new ctrlAllTarifi();
            pnlAddAllTarifi.Visible = false;
            pnlAddAllTarifi.Controls.Add(m_ctrlAllTarifi);
            m_ctrlAllTarifi.MoveInAll += new MoveInAllTarifiEventHandler(m_ctrlAllTarifi_MoveInAll);
            m_ctrlAllTarifi.SelectOneofAllTarifi += new SelectFromAllTarifiEventHandler(m_ctrlAllTarifi_SelectOneofAllTarifi);
            m_ctrlAllTarifi.NewTarifi += new NewTarifiEventHandler(m_ctrlAllTarifi_NewTarifi);
            m_ctrlAllTarifi.EscapeFromTarifi += new EscapeFromTarifiEventHandler(m_ctrlAllTarifi_EscapeFromTarifi);

            // The product list is given the collection loaded just above and is wired to this
            // control's select, escape and new handlers.
            ctrAllProizvod = new ctrlAllProizvodi();
            ctrAllProizvod.Initialize(colProizvod);
            ctrAllProizvod.SelectOneOffAllProizvodi += new SelectFromAllProizvodiEventHandler(ctrAllProizvod_SelectOneOffAllProizvodi);
            ctrAllProizvod.EscapeFromProizvodi += new EscapeFromProizvodiEventHandler(ctrAllProizvod_EscapeFromProizvodi);
            ctrAllProizvod.NewProizvod += new NewProizvodEventHandler(ctrAllProizvod_NewProizvod);

            pnlAddCtrl.Visible = false;
            pnlAddCtrl.Controls.Add(ctrAllProizvod);

            //Create ButtonSearchPoFilterProizvod
            ButtonSearchPoFilterProizvod();

            //Create ButtonSearchPoFilterEdmerkaTarifa
            ButtonSearchPoFilterEdmerka();
            ButtonSearchPoFilterTarifa();

            // No one can subscribe to onStatusBarInformacija before the constructor returns, so
            // the key hint New raises here reaches nobody; the next New shows it.
            New();
        }

        #region Cell context menu
        /// <summary>
        /// Builds a three-item menu on the product drop-down button: the full list, search by code
        /// and search by name. Any exception while building is only shown in a message box and the
        /// button keeps no menu.
        /// </summary>
        private void ButtonSearchPoFilterProizvod()
        {
            try
            {
                // Create the context menu items.
                this.menuItemProizvod = new System.Windows.Forms.MenuItem[3];
                this.menuItemProizvod[0] = new System.Windows.Forms.MenuItem();
                this.menuItemProizvod[0].Click += new System.EventHandler(this.menuProizvod0_Click);
                this.menuItemProizvod[1] = new System.Windows.Forms.MenuItem();
                this.menuItemProizvod[1].Click += new System.EventHandler(this.menuProizvod1_Click);
                this.menuItemProizvod[2] = new System.Windows.Forms.MenuItem();
                this.menuItemProizvod[2].Click += new System.EventHandler(this.menuProizvod2_Click);

                // Set the menu item text.
                this.menuItemProizvod[0].Text = "Сите...";
                this.menuItemProizvod[1].Text = "Барај според шифра...";
                this.menuItemProizvod[2].Text = "Барај според име...";

                this.contextMenuProizvod = new System.Windows.Forms.ContextMenu(this.menuItemProizvod);
                this.dropBtnProizvod.ContextMenu = contextMenuProizvod;
                this.dropBtnProizvod.ImageIndex = 0;

            }
            //Error-handling code.
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
        }


        private void menuProizvod0_Click(System.Object sender, System.EventArgs e)
        {
            PregledAllProizvodi();
        }

        /// <summary>
        /// Runs the same three-step search as Enter in the code box. An exact code match is loaded
        /// and opened for editing, and Tab moves on to the barcode. Otherwise, if
        /// FindProizvodPoSifra reports matches, the product list opens. Otherwise Tab moves on and
        /// the status bar is cleared. A not-found product is one whose ProizvodSifra is empty.
        /// </summary>
        private void menuProizvod1_Click(System.Object sender, System.EventArgs e)
        {
            if (this.txtProizvodSifra.Text != "")
            {
                CProizvod proizvod = colProizvod.FindProizvod(this.txtProizvodSifra.Text.Trim());
                if (proizvod.ProizvodSifra != "")
                {
                    ObjectToControl(proizvod);
                    Edit();
                    SendKeys.Send("\t");
                }
                else
                {
                    String znaci = this.txtProizvodSifra.Text.Trim();
                    Boolean find = colProizvod.FindProizvodPoSifra(znaci);
                    if (find == true)
                    {
                        FindPoSifra();
                    }
                    else
                    {
                        SendKeys.Send("\t");
                        if (this.onStatusBarInformacija != null)
                        {
                            this.onStatusBarInformacija(this, new StatusBarProInfEventArgs(""));
                        }
                    }
                }
            }
            else
            {
                this.txtProizvodSifra.Focus();
            }
        }

        /// <summary>
        /// The search text for a name search is taken from the code box, not the name box.
        /// </summary>
        private void menuProizvod2_Click(System.Object sender, System.EventArgs e)
        {
            if (this.txtProizvodSifra.Text.Trim() != "")
            {
                String znaci = this.txtProizvodSifra.Text.Trim();
                FindPoIme(znaci);
            }
            else
            {
                this.txtProizvodSifra.Focus();
            }
        }


        /// <summary>
        /// Gives the unit drop-down a single "all" item that opens the unit list.
        /// </summary>
        private void ButtonSearchPoFilterEdmerka()
        {
            try
            {
                // Create the context menu items.
                this.menuItemEdMerka = new System.Windows.Forms.MenuItem[1];
                this.menuItemEdMerka[0] = new System.Windows.Forms.MenuItem();
                this.menuItemEdMerka[0].Click += new System.EventHandler(this.menuEdMerka0_Click);

                // Set the menu item text.
                this.menuItemEdMerka[0].Text = "Сите...";

                this.contextMenuEdMerka = new System.Windows.Forms.ContextMenu(this.menuItemEdMerka);
                this.dropBtnEdMerka.ContextMenu = contextMenuEdMerka;
                this.dropBtnEdMerka.ImageIndex = 0;

            }
            //Error-handling code.
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
        }

        private void menuEdMerka0_Click(System.Object sender, System.EventArgs e)
        {
            PregledAllEdMerki();
        }

        /// <summary>
        /// Gives the tariff drop-down a single "all" item that opens the tariff list.
        /// </summary>
        private void ButtonSearchPoFilterTarifa()
        {
            try
            {
                // Create the context menu items.
                this.menuItemTarifa = new System.Windows.Forms.MenuItem[1];
                this.menuItemTarifa[0] = new System.Windows.Forms.MenuItem();
                this.menuItemTarifa[0].Click += new System.EventHandler(this.menuTarifa0_Click);

                // Set the menu item text.
                this.menuItemTarifa[0].Text = "Сите...";

                this.contextMenuTarifa = new System.Windows.Forms.ContextMenu(this.menuItemTarifa);
                this.dropBtnTarifa.ContextMenu = contextMenuTarifa;
                this.dropBtnTarifa.ImageIndex = 0;
            }
            //Error-handling code.
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
        }

        private void menuTarifa0_Click(System.Object sender, System.EventArgs e)
        {
            PregledAllTarifi();
        }

        #endregion

        #region Methods

        /// <summary>
        /// A yes flag is stored only for the single letter "D" (Latin) or "Д" (Cyrillic). Any other
        /// text, including "N", "Н" or empty, stores false. An empty price stores 0. Otherwise the
        /// price is the price box's own value, read as the box shows it, whatever the culture.
        /// </summary>
        private void ControlToObject()
        {
            m_Proizvod.ProizvodSifra = this.txtProizvodSifra.Text.Trim();
            m_Proizvod.ProizvodBarkod = this.txtProizvodBarkod.Text.Trim();
            m_Proizvod.ProizvodIme = this.txtProizvodIme.Text.Trim();
            m_Proizvod.Edmerka.Edmerka = this.txtEdmerka.Text.Trim();
            m_Proizvod.Tarifa.Tarifa = this.txtTarifa.Text.Trim();
            if (this.txtPlatenDanok.Text == "D" || this.txtPlatenDanok.Text == "Д")
                m_Proizvod.PlatenDanok = true;
            else
                m_Proizvod.PlatenDanok = false;
            if (this.txtAvtKolicina.Text == "D" || this.txtAvtKolicina.Text == "Д")
                m_Proizvod.AvtomatskaKolicina = true;
            else
                m_Proizvod.AvtomatskaKolicina = false;
            if (this.txtProdCena.Text != "")
            {
                m_Proizvod.ProdaznaCena = Convert.ToSingle(this.txtProdCena.NumericValue);
            }
            else
            {
                m_Proizvod.ProdaznaCena = 0;
            }
        }

        /// <summary>
        /// Fills the boxes from m_Proizvod. The two Leave handlers are called directly so the unit
        /// name and tariff percent labels follow the new codes; setting Text alone does not raise
        /// Leave. Each handler does nothing when its box is empty. The flags come back as Latin "D"
        /// or "N", whichever letter was typed before.
        /// </summary>
        private void ObjectToControl()
        {
            this.txtProizvodSifra.Text = m_Proizvod.ProizvodSifra;
            this.txtProizvodBarkod.Text = m_Proizvod.ProizvodBarkod;
            this.txtProizvodIme.Text = m_Proizvod.ProizvodIme;
            this.txtEdmerka.Text = m_Proizvod.Edmerka.Edmerka;
            this.txtTarifa.Text = m_Proizvod.Tarifa.Tarifa;
            txtEdmerka_Leave(this, new System.EventArgs());
            txtTarifa_Leave(this, new System.EventArgs());
            if (m_Proizvod.PlatenDanok == true)
                this.txtPlatenDanok.Text = "D";
            else
                this.txtPlatenDanok.Text = "N";
            if (m_Proizvod.AvtomatskaKolicina == true)
                this.txtAvtKolicina.Text = "D";
            else
                this.txtAvtKolicina.Text = "N";

            // The price is written as text here, whereas the overload below sets NumericValue on
            // the numeric box.
            this.txtProdCena.Text = m_Proizvod.ProdaznaCena.ToString().Trim();
        }

        /// <summary>
        /// Fills the boxes from a product returned by a lookup. m_Proizvod is left as it was, so
        /// saving depends on ControlToObject reading these boxes back.
        /// </summary>
        private void ObjectToControl(CProizvod proizvod)
        {
            this.txtProizvodSifra.Text = proizvod.ProizvodSifra;
            this.txtProizvodBarkod.Text = proizvod.ProizvodBarkod;
            this.txtProizvodIme.Text = proizvod.ProizvodIme;
            this.txtEdmerka.Text = proizvod.Edmerka.Edmerka;
            this.txtTarifa.Text = proizvod.Tarifa.Tarifa;
            txtEdmerka_Leave(this, new System.EventArgs());
            txtTarifa_Leave(this, new System.EventArgs());
            txtAvtKolicina_Leave(this, new System.EventArgs());
            if (proizvod.PlatenDanok == true)
                this.txtPlatenDanok.Text = "D";
            else
                this.txtPlatenDanok.Text = "N";
            if (proizvod.AvtomatskaKolicina == true)
                this.txtAvtKolicina.Text = "D";
            else
                this.txtAvtKolicina.Text = "N";

            this.txtProdCena.NumericValue = proizvod.ProdaznaCena;
        }

        /// <summary>
        /// Starts a blank entry. ObjectToControl shows the reset object, the labels are cleared and
        /// the code box is unlocked. The unit and tariff boxes then get the active defaults. Their
        /// labels stay empty until the user leaves those boxes, because assigning Text does not run
        /// the Leave checks.
        /// </summary>
        private void New()
        {
            m_Proizvod.New();
            ObjectToControl();
            this.m_grpFirmaProperties.Enabled = true;
            this.lblEdmerkaIme.Text = "";
            this.lblTarifaProcent.Text = "";
            this.txtProizvodSifra.Enabled = true;
            this.txtProizvodSifra.Focus();
            if (this.onStatusBarInformacija != null)
            {
                this.onStatusBarInformacija(this, new StatusBarProInfEventArgs("<Esc>-Излез, <End>-Генерирање на следна шифра, <Enter>-Сите производи"));
            }
            this.txtEdmerka.Text = FindDefaultEdMerka();
            this.txtTarifa.Text = FindDefaultTarifa();
        }

        /// <summary>
        /// Returns the code of the active tariff, or an empty string when none is found or its code
        /// is empty, so New then leaves the tariff box blank.
        /// </summary>
        private String FindDefaultTarifa()
        {
            String aktivnaTarifa = string.Empty;
            evveVio.Tarifi.CVratiDefaultTarifa cDefTarifa = new evveVio.Tarifi.CVratiDefaultTarifa();
            CTarifa cTarifa = cDefTarifa.FindAktivnaTarifa();
            if (cTarifa != null)
            {
                if (cTarifa.Tarifa != "")
                {
                    aktivnaTarifa = cTarifa.Tarifa;
                }
            }
            return aktivnaTarifa;
        }

        /// <summary>
        /// Returns the code of the active unit of measure, or an empty string when there is none or
        /// its code is empty.
        /// </summary>
        private String FindDefaultEdMerka()
        {
            String aktivnaMerka = string.Empty;
            evveVio.EdinecniMerki.CVratiDefaultEdMerka cDefEdMerka = new evveVio.EdinecniMerki.CVratiDefaultEdMerka();
            CEdmerka cEdMerka = cDefEdMerka.FindAktivnaEdMerka();
            if (cEdMerka != null)
            {
                if (cEdMerka.Edmerka != "")
                {
                    aktivnaMerka = cEdMerka.Edmerka;
                }
            }
            return aktivnaMerka;
        }

        /// <summary>
        /// Locks the code box so a product loaded for editing keeps its code, then starts input at
        /// the barcode and clears the status hint.
        /// </summary>
        private void Edit()
        {
            m_grpFirmaProperties.Enabled = true;
            this.txtProizvodSifra.Enabled = false;
            this.txtProizvodBarkod.Focus();
            if (this.onStatusBarInformacija != null)
            {
                this.onStatusBarInformacija(this, new StatusBarProInfEventArgs(""));
            }
        }

        /// <summary>
        /// The group box is disabled only when m_Proizvod.Save() returns true, and that is returned.
        /// </summary>
        private bool Save()
        {
            ControlToObject();
            bool saved = m_Proizvod.Save();
            if (saved)
                this.m_grpFirmaProperties.Enabled = false;
            return saved;
        }

        /// <summary>
        /// Unlike PregledAllProizvodi, this does not call colProizvod.Initialize. The list is built
        /// from the collection in the state the preceding FindProizvodPoSifra call left it.
        /// </summary>
        private void FindPoSifra()
        {
            this.ctrAllProizvod.Initialize(colProizvod);
            this.pnlAddCtrl.Visible = true;
            this.ctrAllProizvod.lstViewAllProizvodi.Focus();

        }

        /// <summary>
        /// Applies the name search to the shared collection, then hands that collection to the list
        /// and focuses it so arrow keys move in the results.
        /// </summary>
        private void FindPoIme(string znaci)
        {
            colProizvod.FindProizvodPoIme(znaci);
            this.ctrAllProizvod.Initialize(colProizvod);
            this.pnlAddCtrl.Visible = true;
            this.ctrAllProizvod.lstViewAllProizvodi.Focus();
        }
        private void Cancel()
        {
            m_Proizvod.Cancel();
            this.m_grpFirmaProperties.Enabled = false;
        }

        /// <summary>
        /// Looks up the trimmed code followed by two spaces. A null result is reported as a
        /// database communication problem, and only then does the method return false. A found
        /// product's code replaces the typed text and is copied into m_Proizvod. Any other result
        /// leaves both unchanged and returns true.
        /// </summary>
        private bool txtProizvod_Validate()
        {
            bool retVal = true;
            CProizvod proizvod = colProizvod.FindProizvod(this.txtProizvodSifra.Text.Trim() + "  ");
            if (proizvod == null)
            {
                MessageBox.Show("Комуникациски проблем со базата.", "Предупредување!",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtProizvodSifra.Focus();
                retVal = false;
            }
            else
            {
                if (proizvod.ProizvodSifra != "")
                {
                    this.txtProizvodSifra.Text = proizvod.ProizvodSifra;
                    m_Proizvod.ProizvodSifra = proizvod.ProizvodSifra;
                }
            }
            return retVal;
        }
        #endregion

        #region Event
        /// <summary>
        /// An empty selection only hides the list. Otherwise the chosen product is looked up again
        /// in colProizvod, loaded into the boxes and opened for editing with its code locked.
        /// </summary>
        private void ctrAllProizvod_SelectOneOffAllProizvodi(object sender, SelectFromAllProizvodiEventArgs arg)
        {
            this.m_grpFirmaProperties.Enabled = true;
            this.txtProizvodIme.Enabled = true;
            if (arg.Proizvod != "")
            {
                this.txtProizvodSifra.Text = arg.Proizvod;
                CProizvod proizvod = colProizvod.FindProizvod(arg.Proizvod);
                ObjectToControl(proizvod);
                Edit();
            }
            this.pnlAddCtrl.Visible = false;
        }
        /// <summary>
        /// Leaving the product list with Escape starts a fresh entry rather than returning to the
        /// text that was being searched.
        /// </summary>
        private void ctrAllProizvod_EscapeFromProizvodi(object sender, EscapeFromProizvodiEventArgs arg)
        {
            New();
            this.txtProizvodBarkod.Enabled = true;
            this.pnlAddCtrl.Visible = false;
        }

        /// <summary>
        /// The list's new-product request also resets the form and hides the list.
        /// </summary>
        private void ctrAllProizvod_NewProizvod(object sender, NewProizvodEventArgs arg)
        {
            New();
            this.txtProizvodBarkod.Enabled = true;
            this.pnlAddCtrl.Visible = false;
        }
        /// <summary>
        /// Empty text is not checked, so the box can be left blank; btnRecord_Click rejects a blank
        /// unit later. An unknown code comes back as a unit with an empty Edmerka. The name label
        /// is set from it before the check, then the box is cleared and refocused.
        /// </summary>
        private void txtEdmerka_Leave(object sender, System.EventArgs e)
        {
            if (this.txtEdmerka.Text != "")
            {
                m_collEdMerka.Initialize();
                this.m_EM = m_collEdMerka.FindEdmerka(this.txtEdmerka.Text);
                this.lblEdmerkaIme.Text = this.m_EM.EdmerkaIme;
                if (this.m_EM.Edmerka == "")
                {
                    MessageBox.Show("Не постои единечна мерка со ваквa шифра!", "Предупредување!",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtEdmerka.Text = "";
                    this.txtEdmerka.Focus();
                }
            }
        }

        /// <summary>
        /// Same check as for the unit box. The label reads Procent followed by " %", so a tariff
        /// with Procent 18 shows "18 %". The label is written before the existence check, so an
        /// unknown code also sets it from the not-found result.
        /// </summary>
        private void txtTarifa_Leave(object sender, System.EventArgs e)
        {
            if (this.txtTarifa.Text != "")
            {
                m_collTarifa.Initialize();
                this.m_TA = m_collTarifa.FindTarifa(this.txtTarifa.Text);
                this.lblTarifaProcent.Text = this.m_TA.Procent.ToString() + " %";
                if (this.m_TA.Tarifa == "")
                {
                    MessageBox.Show("Не постои ваква тарифа!", "Предупредување!",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtTarifa.Text = "";
                    this.txtTarifa.Focus();
                }
            }
        }

        /// <summary>
        /// Only the exact single letters Latin D or N or Cyrillic Д or Н pass. The designer sets
        /// upper casing, so a typed lowercase letter is stored in upper case. Empty text fails as
        /// well and focus returns to the box.
        /// </summary>
        private void txtPlatenDanok_Leave(object sender, System.EventArgs e)
        {
            if (this.txtPlatenDanok.Text != "D" && this.txtPlatenDanok.Text != "N"
                && this.txtPlatenDanok.Text != "Д" && this.txtPlatenDanok.Text != "Н")
            {
                MessageBox.Show("Овде можи да внесите Д или Н.", "Предупредување!",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtPlatenDanok.Focus();
            }
        }

        /// <summary>
        /// Same D/N rule as the tax flag. ObjectToControl(CProizvod) also calls this before it
        /// writes the flag, so that call checks the box's previous text.
        /// </summary>
        private void txtAvtKolicina_Leave(object sender, System.EventArgs e)
        {
            if (this.txtAvtKolicina.Text != "D" && this.txtAvtKolicina.Text != "N"
                && this.txtAvtKolicina.Text != "Д" && this.txtAvtKolicina.Text != "Н")
            {
                MessageBox.Show("Овде можи да внесите Д или Н.", "Предупредување!",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtAvtKolicina.Focus();
            }
        }

        /// <summary>
        /// Enter on an empty code box opens the full product list; otherwise it runs the exact,
        /// then partial, code search. Escape clears a non-empty entry with New, and only on an
        /// empty box does it ask the host to close.
        /// </summary>
        private void txtProizvodSifra_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    if (this.txtProizvodSifra.Text.Trim() == "")
                    {
                        PregledAllProizvodi();
                    }
                    else
                    {
                        CProizvod proizvod = colProizvod.FindProizvod(this.txtProizvodSifra.Text.Trim());
                        if (proizvod.ProizvodSifra != "")
                        {
                            ObjectToControl(proizvod);
                            Edit();
                            SendKeys.Send("\t");
                        }
                        else
                        {
                            String znaci = this.txtProizvodSifra.Text.Trim();
                            Boolean find = colProizvod.FindProizvodPoSifra(znaci);
                            if (find == true)
                            {
                                FindPoSifra();
                            }
                            else
                            {
                                SendKeys.Send("\t");
                                if (this.onStatusBarInformacija != null)
                                {
                                    this.onStatusBarInformacija(this, new StatusBarProInfEventArgs(""));
                                }
                            }
                        }

                    }
                    break;
                case ((char)Keys.Escape):
                    if (this.txtProizvodSifra.Text != "")
                    {
                        New();
                    }
                    else
                    {
                        CloseFrm(this, null);
                    }
                    break;
            }
        }

        /// <summary>
        /// The collection is reloaded first, so a list narrowed by an earlier name search shows all
        /// products again.
        /// </summary>
        private void PregledAllProizvodi()
        {
            colProizvod.Initialize();
            ctrAllProizvod.Initialize(colProizvod);
            this.pnlAddCtrl.Visible = true;
            this.ctrAllProizvod.lstViewAllProizvodi.Focus();
        }

        private void txtProizvodBarkod_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\t");
                    break;
                case ((char)Keys.Escape):
                    New();
                    break;
            }
        }
        private void txtProizvodIme_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\t");
                    break;
                case ((char)Keys.Escape):
                    New();
                    break;
            }
        }

        /// <summary>
        /// Enter on an empty box opens the unit list instead of moving on. Otherwise the Tab
        /// keystroke moves focus away, and leaving the box runs txtEdmerka_Leave to check the code.
        /// </summary>
        private void txtEdmerka_KeyPress(object sender, KeyPressEventArgs e)
        {
            Boolean moveOn = true;
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    if (this.txtEdmerka.Text.Trim() == "")
                    {
                        moveOn = false;
                        PregledAllEdMerki();
                    }
                    if (moveOn == true)
                    {
                        SendKeys.Send("\t");
                    }

                    break;
                case ((char)Keys.Escape):
                    New();
                    break;
            }
        }

        /// <summary>
        /// Mirrors the unit box: empty opens the tariff list, and anything else tabs on into the
        /// txtTarifa_Leave check.
        /// </summary>
        private void txtTarifa_KeyPress(object sender, KeyPressEventArgs e)
        {
            Boolean moveOn = true;
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    if (this.txtTarifa.Text.Trim() == "")
                    {
                        moveOn = false;
                        PregledAllTarifi();
                    }
                    if (moveOn == true)
                    {
                        SendKeys.Send("\t");
                    }
                    break;
                case ((char)Keys.Escape):
                    New();
                    break;
            }
        }

        private void txtProdCena_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\t");
                    break;
                case ((char)Keys.Escape):
                    New();
                    break;
            }
        }

        /// <summary>
        /// Enter on an empty box shows a prompt and stays. Otherwise focus moves on, and the hint
        /// shown describes the automatic-quantity box, which is next in tab order.
        /// </summary>
        private void txtPlatenDanok_KeyPress(object sender, KeyPressEventArgs e)
        {
            Boolean moveOn = true;
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    if (this.txtPlatenDanok.Text.Trim() == "")
                    {
                        moveOn = false;
                        MessageBox.Show("Внесете Д или Н.", "Информација",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    if (moveOn == true)
                    {
                        SendKeys.Send("\t");
                        if (this.onStatusBarInformacija != null)
                        {
                            this.onStatusBarInformacija(this, new StatusBarProInfEventArgs("Д - при продажба количината е еднаква на 1, Н - количина по избор"));
                        }
                    }
                    break;
                case ((char)Keys.Escape):
                    New();
                    break;
            }
        }

        /// <summary>
        /// Enter on a filled box jumps straight to the record button instead of sending Tab.
        /// Leaving this box still runs the D/N check.
        /// </summary>
        private void txtAvtKolicina_KeyPress(object sender, KeyPressEventArgs e)
        {
            Boolean moveOn = true;
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    if (this.txtAvtKolicina.Text.Trim() == "")
                    {
                        moveOn = false;
                        MessageBox.Show("Внесете Д или Н.", "Информација",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    if (moveOn == true)
                    {
                        if (this.onStatusBarInformacija != null)
                        {
                            this.onStatusBarInformacija(this, new StatusBarProInfEventArgs(""));
                        }
                        this.btnRecord.Focus();
                    }
                    break;

                case ((char)Keys.Escape):
                    New();
                    break;
            }
        }

        /// <summary>
        /// End proposes a new code and Down runs a name search with the typed text. The status bar
        /// is cleared after every key, including keys neither case handles.
        /// </summary>
        private void txtProizvodSifra_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.End:
                    NovaSifraProizvod();
                    break;
                case Keys.Down:
                    if (this.txtProizvodSifra.Text.Trim() != "")
                    {
                        String znaci = this.txtProizvodSifra.Text.Trim();
                        FindPoIme(znaci);
                    }
                    break;
            }
            if (this.onStatusBarInformacija != null)
            {
                this.onStatusBarInformacija(this, new StatusBarProInfEventArgs(""));
            }

        }
        /// <summary>
        /// Asks the reloaded collection for a code through FindLastProizvod. If that code belongs
        /// to an existing product, the product is loaded without Edit, so the code box stays
        /// unlocked. Otherwise only the code is filled in. An empty answer gives "000001". Input
        /// then continues at the barcode.
        /// </summary>
        private void NovaSifraProizvod()
        {
            colProizvod.Initialize();
            String PozSifra = colProizvod.FindLastProizvod();
            if (PozSifra != "")
            {
                CProizvod proizvod = colProizvod.FindProizvod(PozSifra.Trim());
                if (proizvod.ProizvodSifra != "")
                {
                    ObjectToControl(proizvod);
                }
                else
                {
                    this.txtProizvodSifra.Text = PozSifra.Trim();
                }
            }
            else
            {
                this.txtProizvodSifra.Text = "000001";
            }
            this.txtProizvodBarkod.Focus();
        }
        private void txtEdmerka_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.End:
                    break;
            }
        }

        /// <summary>
        /// Reloads the units, re-enables the list, shows its panel over the form and focuses it so
        /// keyboard selection works at once.
        /// </summary>
        private void PregledAllEdMerki()
        {
            m_collEdMerka.Initialize();
            m_ctrlAllEdMerki.Initialize(m_collEdMerka);
            m_ctrlAllEdMerki.Enabled = true;
            pnlAddAllEdMerki.Visible = true;
            m_ctrlAllEdMerki.lstViewAllMerki.Focus();
        }
        private void txtTarifa_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.End:
                    break;
            }
        }

        /// <summary>
        /// Same sequence as PregledAllEdMerki, for the tariff list and its panel.
        /// </summary>
        private void PregledAllTarifi()
        {
            m_collTarifa.Initialize();
            m_ctrlAllTarifi.Initialize(m_collTarifa);
            m_ctrlAllTarifi.Enabled = true;
            pnlAddAllTarifi.Visible = true;
            m_ctrlAllTarifi.lstViewAllTarifi.Focus();
        }

        /// <summary>
        /// Five fields are required: code, name, unit, tariff and tax flag. Barcode, price and
        /// automatic quantity may be blank; an empty price is stored as 0 by ControlToObject. For
        /// example, a blank name shows the warning, saves nothing and returns focus to the code
        /// box.
        /// </summary>
        private void btnRecord_Click(object sender, System.EventArgs e)
        {
            String sifra = this.txtProizvodSifra.Text.Trim();
            String proizvod = this.txtProizvodIme.Text.Trim();
            String edmerka = this.txtEdmerka.Text.Trim();
            String tarifa = this.txtTarifa.Text.Trim();
            String plDanok = this.txtPlatenDanok.Text.Trim();

            if (sifra != "" && proizvod != "" && edmerka != "" && tarifa != "" && plDanok != "")
            {
                // Save() disables the group box on success, so it is enabled again before New()
                // starts the next product. After a failure the entries stay, to be corrected.
                if (Save())
                {
                    this.m_grpFirmaProperties.Enabled = true;
                    New();
                }
            }
            else
            {
                // The group box is re-enabled so the user can correct the fields.
                MessageBox.Show("Внесовте недоволен број на податоци", "Предупредување!",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.m_grpFirmaProperties.Enabled = true;
                this.txtProizvodSifra.Focus();
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            New();
        }

        /// <summary>
        /// Asks the host to close through CloseFrm, which has no null check.
        /// </summary>
        private void btnIzlez_Click(object sender, System.EventArgs e)
        {
            CloseFrm(this, null);
        }

        /// <summary>
        /// Escape on the exit button starts a fresh entry; it does not exit.
        /// </summary>
        private void btnIzlez_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Escape):
                    New();
                    break;
            }
        }

        private void m_ctrlAllEdMerki_NewEdMerka(object sender, NewEdMerkaEventArgs arg)
        {

        }

        private void m_ctrlAllEdMerki_MoveInAll(object sender, MoveInAllEdMerkiEventArgs arg)
        {

        }

        /// <summary>
        /// The chosen unit is looked up in the collection that PregledAllEdMerki just loaded,
        /// without another reload. Focus then skips ahead to the tariff box.
        /// </summary>
        private void m_ctrlAllEdMerki_SelectOneofAllEdMerki(object sender, SelectFromAllEdMerkiEventArgs arg)
        {
            this.txtEdmerka.Text = arg.Merka;
            this.m_EM = m_collEdMerka.FindEdmerka(arg.Merka);
            this.lblEdmerkaIme.Text = this.m_EM.EdmerkaIme;
            this.pnlAddAllEdMerki.Visible = false;
            this.txtTarifa.Focus();
        }

        /// <summary>
        /// Escape hides the unit list and returns to the unit box, leaving its text unchanged.
        /// </summary>
        private void m_ctrlAllEdMerki_EscapeFromMerki(object sender, EscapeFromEdMerkiEventArgs arg)
        {
            this.pnlAddAllEdMerki.Visible = false;
            this.txtEdmerka.Focus();
        }

        private void m_ctrlAllTarifi_NewTarifi(object sender, NewTarifiEventArgs arg)
        {

        }

        private void m_ctrlAllTarifi_MoveInAll(object sender, MoveInAllTarifiEventArgs arg)
        {

        }

        /// <summary>
        /// Unlike the unit selection, this reloads the tariffs before the lookup. It then shows the
        /// percent, hides the list and moves on to the price.
        /// </summary>
        private void m_ctrlAllTarifi_SelectOneofAllTarifi(object sender, SelectFromAllTarifiEventArgs arg)
        {
            this.txtTarifa.Text = arg.Tarifi;
            m_collTarifa.Initialize();
            this.m_TA = m_collTarifa.FindTarifa(arg.Tarifi);
            this.lblTarifaProcent.Text = this.m_TA.Procent.ToString() + " %";
            this.pnlAddAllTarifi.Visible = false;
            this.txtProdCena.Focus();
        }

        /// <summary>
        /// Escape hides the tariff list and returns to the tariff box.
        /// </summary>
        private void m_ctrlAllTarifi_EscapeFromTarifi(object sender, EscapeFromTarifiEventArgs arg)
        {
            this.pnlAddAllTarifi.Visible = false;
            this.txtTarifa.Focus();
        }

        /// <summary>
        /// Proposes the next code like End in the code box, then clears the status hint that was
        /// shown.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            NovaSifraProizvod();
            if (this.onStatusBarInformacija != null)
            {
                this.onStatusBarInformacija(this, new StatusBarProInfEventArgs(""));
            }
        }

        /// <summary>
        /// Escape on the record button repeats New's form reset but keeps the typed values and
        /// m_Proizvod unchanged. Only the labels are cleared and the code box is unlocked.
        /// </summary>
        private void btnRecord_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Escape):
                    this.m_grpFirmaProperties.Enabled = true;
                    this.lblEdmerkaIme.Text = "";
                    this.lblTarifaProcent.Text = "";
                    this.txtProizvodSifra.Enabled = true;
                    this.txtProizvodSifra.Focus();
                    if (this.onStatusBarInformacija != null)
                    {
                        this.onStatusBarInformacija(this, new StatusBarProInfEventArgs("<Esc>-Излез, <End>-Генерирање на следна шифра, <Enter>-Сите производи"));
                    }
                    break;
            }
        }

        /// <summary>
        /// Same Escape handling as the record button: the typed fields and the product object are
        /// kept, and only the labels, the code lock and the hint are reset.
        /// </summary>
        private void btnCancel_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Escape):
                    this.m_grpFirmaProperties.Enabled = true;
                    this.lblEdmerkaIme.Text = "";
                    this.lblTarifaProcent.Text = "";
                    this.txtProizvodSifra.Enabled = true;
                    this.txtProizvodSifra.Focus();
                    if (onStatusBarInformacija != null)
                    {
                        onStatusBarInformacija(this, new StatusBarProInfEventArgs("<Esc>-Излез, <End>-Генерирање на следна шифра, <Enter>-Сите производи"));
                    }
                    break;
            }
        }
        #endregion

    }
}
