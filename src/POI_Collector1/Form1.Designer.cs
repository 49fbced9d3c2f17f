namespace POI_Collector1
{
    partial class Form
    {
        #region Vom Windows Form-Designer generierter Code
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

        private void InitializeComponent()
        {
            this.olvTeilort = new BrightIdeasSoftware.OLVColumn();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonKoordSetzen = new System.Windows.Forms.Button();
            this.labelErgebnisse = new System.Windows.Forms.Label();
            this.buttonAdresse = new System.Windows.Forms.Button();
            this.labelDoppelklick = new System.Windows.Forms.Label();
            this.textBoxSpeicherort = new System.Windows.Forms.TextBox();
            this.buttonDeleteNames = new System.Windows.Forms.Button();
            this.buttonPfad = new System.Windows.Forms.Button();
            this.buttonSpeichern = new System.Windows.Forms.Button();
            this.buttonLaden = new System.Windows.Forms.Button();
            this.panelSpeicherort = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.gMap = new GMap.NET.WindowsForms.GMapControl();
            this.labelZustaendigkeit = new System.Windows.Forms.Label();
            this.columnHeaderLkr = new System.Windows.Forms.ColumnHeader();
            this.listViewLkr = new System.Windows.Forms.ListView();
            this.labelLandkreisAdd = new System.Windows.Forms.Label();
            this.textBoxLkr = new System.Windows.Forms.TextBox();
            this.labelNameLkr = new System.Windows.Forms.Label();
            this.buttonAddLkr = new System.Windows.Forms.Button();
            this.buttonDeleteLkr = new System.Windows.Forms.Button();
            this.comboBoxTyp = new System.Windows.Forms.ComboBox();
            this.labelTyp = new System.Windows.Forms.Label();
            this.buttonCollect = new System.Windows.Forms.Button();
            this.olvName = new BrightIdeasSoftware.OLVColumn();
            this.olvNameVerbal = new BrightIdeasSoftware.OLVColumn();
            this.olvGenuss = new BrightIdeasSoftware.OLVColumn();
            this.olvBMA = new BrightIdeasSoftware.OLVColumn();
            this.olvStrasse = new BrightIdeasSoftware.OLVColumn();
            this.olvHausnr = new BrightIdeasSoftware.OLVColumn();
            this.olvPlz = new BrightIdeasSoftware.OLVColumn();
            this.olvOrt = new BrightIdeasSoftware.OLVColumn();
            this.olvLat = new BrightIdeasSoftware.OLVColumn();
            this.olvLon = new BrightIdeasSoftware.OLVColumn();
            this.olvLkr = new BrightIdeasSoftware.OLVColumn();
            this.olvKategorie = new BrightIdeasSoftware.OLVColumn();
            this.olvObjAlsAnrufer = new BrightIdeasSoftware.OLVColumn();
            this.olvGemAusr = new BrightIdeasSoftware.OLVColumn();
            this.olvExtKh = new BrightIdeasSoftware.OLVColumn();
            this.olvAutoPatUebertr = new BrightIdeasSoftware.OLVColumn();
            this.oLV = new BrightIdeasSoftware.ObjectListView();
            this.comboBoxArtikel = new System.Windows.Forms.ComboBox();
            this.labelArtikel = new System.Windows.Forms.Label();
            this.checkBoxBMA = new System.Windows.Forms.CheckBox();
            this.checkBoxOrt = new System.Windows.Forms.CheckBox();
            this.radioButtonDanach = new System.Windows.Forms.RadioButton();
            this.radioButtonDavor = new System.Windows.Forms.RadioButton();
            this.buttonNameOrtschaft = new System.Windows.Forms.Button();
            this.checkBoxStraße = new System.Windows.Forms.CheckBox();
            this.panelStrasseOrt = new System.Windows.Forms.Panel();
            this.buttonKuerzelNach = new System.Windows.Forms.Button();
            this.buttonKuerzelVor = new System.Windows.Forms.Button();
            this.textBoxKuerzel = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBoxGemAusr = new System.Windows.Forms.CheckBox();
            this.checkExtKH = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoPatUebertr = new System.Windows.Forms.CheckBox();
            this.labelFuerAlle = new System.Windows.Forms.Label();
            this.checkBoxObjAlsAnr = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.buttonAltSucheUebertragen = new System.Windows.Forms.Button();
            this.panelSpeicherort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oLV)).BeginInit();
            this.panelStrasseOrt.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // olvTeilort
            // 
            this.olvTeilort.AspectName = "teilort";
            this.olvTeilort.IsVisible = false;
            this.olvTeilort.Text = "Teilort";
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(889, 640);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(112, 23);
            this.buttonSave.TabIndex = 79;
            this.buttonSave.Text = "CSV-Datei erstellen";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.button1_Click_3);
            // 
            // buttonKoordSetzen
            // 
            this.buttonKoordSetzen.Location = new System.Drawing.Point(1172, 12);
            this.buttonKoordSetzen.Name = "buttonKoordSetzen";
            this.buttonKoordSetzen.Size = new System.Drawing.Size(75, 23);
            this.buttonKoordSetzen.TabIndex = 85;
            this.buttonKoordSetzen.Text = "Koord";
            this.buttonKoordSetzen.UseVisualStyleBackColor = true;
            this.buttonKoordSetzen.Click += new System.EventHandler(this.button3_Click);
            // 
            // labelErgebnisse
            // 
            this.labelErgebnisse.AutoSize = true;
            this.labelErgebnisse.Location = new System.Drawing.Point(1144, 391);
            this.labelErgebnisse.Name = "labelErgebnisse";
            this.labelErgebnisse.Size = new System.Drawing.Size(62, 13);
            this.labelErgebnisse.TabIndex = 86;
            this.labelErgebnisse.Text = "Ergebnisse:";
            // 
            // buttonAdresse
            // 
            this.buttonAdresse.Location = new System.Drawing.Point(1172, 35);
            this.buttonAdresse.Name = "buttonAdresse";
            this.buttonAdresse.Size = new System.Drawing.Size(75, 23);
            this.buttonAdresse.TabIndex = 88;
            this.buttonAdresse.Text = "Adresse";
            this.buttonAdresse.UseVisualStyleBackColor = true;
            this.buttonAdresse.Click += new System.EventHandler(this.buttonAdresse_Click);
            // 
            // labelDoppelklick
            // 
            this.labelDoppelklick.BackColor = System.Drawing.SystemColors.Info;
            this.labelDoppelklick.Location = new System.Drawing.Point(462, 357);
            this.labelDoppelklick.Name = "labelDoppelklick";
            this.labelDoppelklick.Size = new System.Drawing.Size(790, 19);
            this.labelDoppelklick.TabIndex = 89;
            this.labelDoppelklick.Text = "Doppelklick auf Karte, um neue Position zu setzen!";
            this.labelDoppelklick.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelDoppelklick.Visible = false;
            // 
            // textBoxSpeicherort
            // 
            this.textBoxSpeicherort.Location = new System.Drawing.Point(60, 7);
            this.textBoxSpeicherort.Name = "textBoxSpeicherort";
            this.textBoxSpeicherort.ReadOnly = true;
            this.textBoxSpeicherort.Size = new System.Drawing.Size(369, 20);
            this.textBoxSpeicherort.TabIndex = 90;
            // 
            // buttonDeleteNames
            // 
            this.buttonDeleteNames.Location = new System.Drawing.Point(12, 640);
            this.buttonDeleteNames.Name = "buttonDeleteNames";
            this.buttonDeleteNames.Size = new System.Drawing.Size(117, 23);
            this.buttonDeleteNames.TabIndex = 91;
            this.buttonDeleteNames.Text = "Namen löschen";
            this.buttonDeleteNames.UseVisualStyleBackColor = true;
            this.buttonDeleteNames.Click += new System.EventHandler(this.buttonDeleteNames_Click);
            // 
            // buttonPfad
            // 
            this.buttonPfad.Location = new System.Drawing.Point(435, 6);
            this.buttonPfad.Name = "buttonPfad";
            this.buttonPfad.Size = new System.Drawing.Size(75, 23);
            this.buttonPfad.TabIndex = 92;
            this.buttonPfad.Text = "Pfad ändern";
            this.buttonPfad.UseVisualStyleBackColor = true;
            this.buttonPfad.Click += new System.EventHandler(this.button1_Click_2);
            // 
            // buttonSpeichern
            // 
            this.buttonSpeichern.Location = new System.Drawing.Point(808, 640);
            this.buttonSpeichern.Name = "buttonSpeichern";
            this.buttonSpeichern.Size = new System.Drawing.Size(75, 23);
            this.buttonSpeichern.TabIndex = 93;
            this.buttonSpeichern.Text = "Speichern";
            this.buttonSpeichern.UseVisualStyleBackColor = true;
            this.buttonSpeichern.Click += new System.EventHandler(this.buttonSpeichern_Click);
            // 
            // buttonLaden
            // 
            this.buttonLaden.Location = new System.Drawing.Point(694, 640);
            this.buttonLaden.Name = "buttonLaden";
            this.buttonLaden.Size = new System.Drawing.Size(108, 23);
            this.buttonLaden.TabIndex = 94;
            this.buttonLaden.Text = "Aus Datei laden";
            this.buttonLaden.UseVisualStyleBackColor = true;
            this.buttonLaden.Click += new System.EventHandler(this.buttonLaden_Click);
            // 
            // panelSpeicherort
            // 
            this.panelSpeicherort.BackColor = System.Drawing.SystemColors.Info;
            this.panelSpeicherort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSpeicherort.Controls.Add(this.label1);
            this.panelSpeicherort.Controls.Add(this.textBoxSpeicherort);
            this.panelSpeicherort.Controls.Add(this.buttonPfad);
            this.panelSpeicherort.Location = new System.Drawing.Point(157, 633);
            this.panelSpeicherort.Name = "panelSpeicherort";
            this.panelSpeicherort.Size = new System.Drawing.Size(521, 36);
            this.panelSpeicherort.TabIndex = 95;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 93;
            this.label1.Text = "Dateipfad:";
            // 
            // gMap
            // 
            this.gMap.Bearing = 0F;
            this.gMap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gMap.CanDragMap = true;
            this.gMap.EmptyTileColor = System.Drawing.Color.Navy;
            this.gMap.GrayScaleMode = false;
            this.gMap.HelperLineOption = GMap.NET.WindowsForms.HelperLineOptions.DontShowHelperLines;
            this.gMap.LevelsKeepInMemory = 5;
            this.gMap.Location = new System.Drawing.Point(461, 7);
            this.gMap.MarkersEnabled = true;
            this.gMap.MaxZoom = 20;
            this.gMap.MinZoom = 2;
            this.gMap.MouseWheelZoomEnabled = true;
            this.gMap.MouseWheelZoomType = GMap.NET.MouseWheelZoomType.MousePositionWithoutCenter;
            this.gMap.Name = "gMap";
            this.gMap.NegativeMode = false;
            this.gMap.PolygonsEnabled = true;
            this.gMap.RetryLoadTile = 0;
            this.gMap.RoutesEnabled = true;
            this.gMap.ScaleMode = GMap.NET.WindowsForms.ScaleModes.Integer;
            this.gMap.SelectedAreaFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(65)))), ((int)(((byte)(105)))), ((int)(((byte)(225)))));
            this.gMap.ShowTileGridLines = false;
            this.gMap.Size = new System.Drawing.Size(791, 369);
            this.gMap.TabIndex = 0;
            this.gMap.Zoom = 0D;
            this.gMap.OnMarkerClick += new GMap.NET.WindowsForms.MarkerClick(this.gMap_OnMarkerClick);
            this.gMap.OnMarkerDoubleClick += new GMap.NET.WindowsForms.MarkerDoubleClick(this.gMap_OnMarkerDoubleClick);
            this.gMap.Load += new System.EventHandler(this.gMap_Load);
            this.gMap.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gMap_MouseDoubleClick);
            // 
            // labelZustaendigkeit
            // 
            this.labelZustaendigkeit.AutoSize = true;
            this.labelZustaendigkeit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelZustaendigkeit.Location = new System.Drawing.Point(12, 9);
            this.labelZustaendigkeit.Name = "labelZustaendigkeit";
            this.labelZustaendigkeit.Size = new System.Drawing.Size(117, 13);
            this.labelZustaendigkeit.TabIndex = 58;
            this.labelZustaendigkeit.Text = "Zuständigkeitsbereiche";
            // 
            // columnHeaderLkr
            // 
            this.columnHeaderLkr.Text = "Landkreis";
            this.columnHeaderLkr.Width = 178;
            // 
            // listViewLkr
            // 
            this.listViewLkr.BackColor = System.Drawing.Color.White;
            this.listViewLkr.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderLkr});
            this.listViewLkr.FullRowSelect = true;
            this.listViewLkr.GridLines = true;
            this.listViewLkr.HideSelection = false;
            this.listViewLkr.Location = new System.Drawing.Point(273, 24);
            this.listViewLkr.Name = "listViewLkr";
            this.listViewLkr.Size = new System.Drawing.Size(182, 119);
            this.listViewLkr.TabIndex = 59;
            this.listViewLkr.UseCompatibleStateImageBehavior = false;
            this.listViewLkr.View = System.Windows.Forms.View.Details;
            // 
            // labelLandkreisAdd
            // 
            this.labelLandkreisAdd.AutoSize = true;
            this.labelLandkreisAdd.Location = new System.Drawing.Point(17, 35);
            this.labelLandkreisAdd.Name = "labelLandkreisAdd";
            this.labelLandkreisAdd.Size = new System.Drawing.Size(111, 13);
            this.labelLandkreisAdd.TabIndex = 60;
            this.labelLandkreisAdd.Text = "Landkreis hinzufügen:";
            // 
            // textBoxLkr
            // 
            this.textBoxLkr.Location = new System.Drawing.Point(69, 54);
            this.textBoxLkr.Name = "textBoxLkr";
            this.textBoxLkr.Size = new System.Drawing.Size(186, 20);
            this.textBoxLkr.TabIndex = 61;
            // 
            // labelNameLkr
            // 
            this.labelNameLkr.AutoSize = true;
            this.labelNameLkr.Location = new System.Drawing.Point(17, 57);
            this.labelNameLkr.Name = "labelNameLkr";
            this.labelNameLkr.Size = new System.Drawing.Size(38, 13);
            this.labelNameLkr.TabIndex = 62;
            this.labelNameLkr.Text = "Name:";
            // 
            // buttonAddLkr
            // 
            this.buttonAddLkr.Location = new System.Drawing.Point(69, 77);
            this.buttonAddLkr.Name = "buttonAddLkr";
            this.buttonAddLkr.Size = new System.Drawing.Size(186, 23);
            this.buttonAddLkr.TabIndex = 63;
            this.buttonAddLkr.Text = "Landkreis Hinzufügen";
            this.buttonAddLkr.UseVisualStyleBackColor = true;
            this.buttonAddLkr.Click += new System.EventHandler(this.buttonAddLkr_Click);
            // 
            // buttonDeleteLkr
            // 
            this.buttonDeleteLkr.Location = new System.Drawing.Point(273, 146);
            this.buttonDeleteLkr.Name = "buttonDeleteLkr";
            this.buttonDeleteLkr.Size = new System.Drawing.Size(182, 23);
            this.buttonDeleteLkr.TabIndex = 64;
            this.buttonDeleteLkr.Text = "Landkreis entfernen";
            this.buttonDeleteLkr.UseVisualStyleBackColor = true;
            this.buttonDeleteLkr.Click += new System.EventHandler(this.buttonDeleteLkr_Click);
            // 
            // comboBoxTyp
            // 
            this.comboBoxTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTyp.Items.AddRange(new object[] {
            "Arztpraxis",
            "Altenheim",
            "Pflegeheim",
            "Soziale Einrichtungen",
            "Bahnübergang",
            "Bankfiliale",
            "Bauernhof",
            "Begräbnisstätte (Groß)",
            "Begräbnisstätte (Klein)",
            "Blutbank",
            "DiskothekClubhaus",
            "Einkaufszentrum",
            "Fernverkehrsbahnhof",
            "Feuerwache / Feuerwehrgerätehaus",
            "Freibad",
            "Fußballplatz",
            "GroßesUnternehmenFirmaIndustrie",
            "JVA",
            "Kindergarten",
            "Krankenhaus",
            "Polizeiwache",
            "Rettungswache",
            "Schule",
            "SportarenaStadion",
            "Strassentunnel",
            "Tankstelle"});
            this.comboBoxTyp.Location = new System.Drawing.Point(87, 180);
            this.comboBoxTyp.Name = "comboBoxTyp";
            this.comboBoxTyp.Size = new System.Drawing.Size(368, 21);
            this.comboBoxTyp.TabIndex = 65;
            // 
            // labelTyp
            // 
            this.labelTyp.AutoSize = true;
            this.labelTyp.Location = new System.Drawing.Point(17, 183);
            this.labelTyp.Name = "labelTyp";
            this.labelTyp.Size = new System.Drawing.Size(25, 13);
            this.labelTyp.TabIndex = 66;
            this.labelTyp.Text = "Typ";
            // 
            // buttonCollect
            // 
            this.buttonCollect.BackColor = System.Drawing.SystemColors.Info;
            this.buttonCollect.Location = new System.Drawing.Point(8, 329);
            this.buttonCollect.Name = "buttonCollect";
            this.buttonCollect.Size = new System.Drawing.Size(210, 47);
            this.buttonCollect.TabIndex = 67;
            this.buttonCollect.Text = "Collect";
            this.buttonCollect.UseVisualStyleBackColor = false;
            this.buttonCollect.Click += new System.EventHandler(this.buttonCollect_Click);
            // 
            // olvName
            // 
            this.olvName.AspectName = "name";
            this.olvName.Text = "Name";
            this.olvName.Width = 202;
            // 
            // olvNameVerbal
            // 
            this.olvNameVerbal.AspectName = "nameverbal";
            this.olvNameVerbal.Text = "Name (verbal)";
            this.olvNameVerbal.Width = 39;
            // 
            // olvGenuss
            // 
            this.olvGenuss.AspectName = "artikel";
            this.olvGenuss.Text = "Genus";
            // 
            // olvBMA
            // 
            this.olvBMA.AspectName = "bma";
            this.olvBMA.CheckBoxes = true;
            this.olvBMA.Text = "BMA";
            this.olvBMA.Width = 40;
            // 
            // olvStrasse
            // 
            this.olvStrasse.AspectName = "adresse";
            this.olvStrasse.Text = "Straße";
            this.olvStrasse.Width = 180;
            // 
            // olvHausnr
            // 
            this.olvHausnr.AspectName = "hausnr";
            this.olvHausnr.Text = "Hausnr";
            this.olvHausnr.Width = 46;
            // 
            // olvPlz
            // 
            this.olvPlz.AspectName = "plz";
            this.olvPlz.Text = "PLZ";
            this.olvPlz.Width = 46;
            // 
            // olvOrt
            // 
            this.olvOrt.AspectName = "ort";
            this.olvOrt.Text = "Ort";
            this.olvOrt.Width = 180;
            // 
            // olvLat
            // 
            this.olvLat.AspectName = "lat";
            this.olvLat.Text = "Lat-Koord.";
            // 
            // olvLon
            // 
            this.olvLon.AspectName = "lon";
            this.olvLon.Text = "Lng-Koord.";
            // 
            // olvLkr
            // 
            this.olvLkr.AspectName = "lkr";
            this.olvLkr.Text = "Landkreis";
            this.olvLkr.Width = 93;
            // 
            // olvKategorie
            // 
            this.olvKategorie.AspectName = "amenity";
            this.olvKategorie.Text = "Kategorie";
            // 
            // olvObjAlsAnrufer
            // 
            this.olvObjAlsAnrufer.AspectName = "objalsanrufer";
            this.olvObjAlsAnrufer.CheckBoxes = true;
            this.olvObjAlsAnrufer.Text = "Obj. als Anrufer";
            // 
            // olvGemAusr
            // 
            this.olvGemAusr.AspectName = "gemeinsamausr";
            this.olvGemAusr.CheckBoxes = true;
            this.olvGemAusr.Text = "Gem. Ausrücken";
            // 
            // olvExtKh
            // 
            this.olvExtKh.AspectName = "externeskh";
            this.olvExtKh.CheckBoxes = true;
            this.olvExtKh.Text = "Externes KH";
            // 
            // olvAutoPatUebertr
            // 
            this.olvAutoPatUebertr.AspectName = "autompatuebertr";
            this.olvAutoPatUebertr.CheckBoxes = true;
            this.olvAutoPatUebertr.Text = "Autom. Patientenübertragung";
            // 
            // oLV
            // 
            this.oLV.AllColumns.Add(this.olvName);
            this.oLV.AllColumns.Add(this.olvNameVerbal);
            this.oLV.AllColumns.Add(this.olvGenuss);
            this.oLV.AllColumns.Add(this.olvBMA);
            this.oLV.AllColumns.Add(this.olvStrasse);
            this.oLV.AllColumns.Add(this.olvHausnr);
            this.oLV.AllColumns.Add(this.olvPlz);
            this.oLV.AllColumns.Add(this.olvOrt);
            this.oLV.AllColumns.Add(this.olvTeilort);
            this.oLV.AllColumns.Add(this.olvLat);
            this.oLV.AllColumns.Add(this.olvLon);
            this.oLV.AllColumns.Add(this.olvLkr);
            this.oLV.AllColumns.Add(this.olvKategorie);
            this.oLV.AllColumns.Add(this.olvObjAlsAnrufer);
            this.oLV.AllColumns.Add(this.olvGemAusr);
            this.oLV.AllColumns.Add(this.olvExtKh);
            this.oLV.AllColumns.Add(this.olvAutoPatUebertr);
            this.oLV.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.DoubleClick;
            this.oLV.CellEditUseWholeCell = false;
            this.oLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvName,
            this.olvNameVerbal,
            this.olvGenuss,
            this.olvBMA,
            this.olvStrasse,
            this.olvHausnr,
            this.olvPlz,
            this.olvOrt,
            this.olvLat,
            this.olvLon,
            this.olvLkr,
            this.olvKategorie,
            this.olvObjAlsAnrufer,
            this.olvGemAusr,
            this.olvExtKh,
            this.olvAutoPatUebertr});
            this.oLV.Cursor = System.Windows.Forms.Cursors.Default;
            this.oLV.FullRowSelect = true;
            this.oLV.GridLines = true;
            this.oLV.HideSelection = false;
            this.oLV.Location = new System.Drawing.Point(0, 413);
            this.oLV.Name = "oLV";
            this.oLV.ShowGroups = false;
            this.oLV.Size = new System.Drawing.Size(1252, 221);
            this.oLV.TabIndex = 68;
            this.oLV.UseCompatibleStateImageBehavior = false;
            this.oLV.View = System.Windows.Forms.View.Details;
            this.oLV.CellEditFinished += new BrightIdeasSoftware.CellEditEventHandler(this.oLV_CellEditFinished);
            this.oLV.Scroll += new System.EventHandler<System.Windows.Forms.ScrollEventArgs>(this.oLV_Scroll);
            this.oLV.SelectedIndexChanged += new System.EventHandler(this.oLV_SelectedIndexChanged);
            this.oLV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.oLV_KeyDown);
            this.oLV.MouseClick += new System.Windows.Forms.MouseEventHandler(this.oLV_MouseClick);
            // 
            // comboBoxArtikel
            // 
            this.comboBoxArtikel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxArtikel.FormattingEnabled = true;
            this.comboBoxArtikel.Items.AddRange(new object[] {
            "der",
            "die",
            "das"});
            this.comboBoxArtikel.Location = new System.Drawing.Point(87, 207);
            this.comboBoxArtikel.Name = "comboBoxArtikel";
            this.comboBoxArtikel.Size = new System.Drawing.Size(368, 21);
            this.comboBoxArtikel.TabIndex = 69;
            // 
            // labelArtikel
            // 
            this.labelArtikel.AutoSize = true;
            this.labelArtikel.Location = new System.Drawing.Point(17, 210);
            this.labelArtikel.Name = "labelArtikel";
            this.labelArtikel.Size = new System.Drawing.Size(36, 13);
            this.labelArtikel.TabIndex = 70;
            this.labelArtikel.Text = "Artikel";
            // 
            // checkBoxBMA
            // 
            this.checkBoxBMA.AutoSize = true;
            this.checkBoxBMA.Location = new System.Drawing.Point(87, 237);
            this.checkBoxBMA.Name = "checkBoxBMA";
            this.checkBoxBMA.Size = new System.Drawing.Size(128, 17);
            this.checkBoxBMA.TabIndex = 71;
            this.checkBoxBMA.Text = "Aktive BMA festlegen";
            this.checkBoxBMA.UseVisualStyleBackColor = true;
            // 
            // checkBoxOrt
            // 
            this.checkBoxOrt.AutoSize = true;
            this.checkBoxOrt.Location = new System.Drawing.Point(66, 8);
            this.checkBoxOrt.Name = "checkBoxOrt";
            this.checkBoxOrt.Size = new System.Drawing.Size(40, 17);
            this.checkBoxOrt.TabIndex = 83;
            this.checkBoxOrt.Text = "Ort";
            this.checkBoxOrt.UseVisualStyleBackColor = true;
            this.checkBoxOrt.CheckedChanged += new System.EventHandler(this.checkBoxOrt_CheckedChanged);
            // 
            // radioButtonDanach
            // 
            this.radioButtonDanach.AutoSize = true;
            this.radioButtonDanach.Location = new System.Drawing.Point(172, 7);
            this.radioButtonDanach.Name = "radioButtonDanach";
            this.radioButtonDanach.Size = new System.Drawing.Size(63, 17);
            this.radioButtonDanach.TabIndex = 81;
            this.radioButtonDanach.TabStop = true;
            this.radioButtonDanach.Text = "Danach";
            this.radioButtonDanach.UseVisualStyleBackColor = true;
            this.radioButtonDanach.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButtonDavor
            // 
            this.radioButtonDavor.AutoSize = true;
            this.radioButtonDavor.Checked = true;
            this.radioButtonDavor.Location = new System.Drawing.Point(112, 7);
            this.radioButtonDavor.Name = "radioButtonDavor";
            this.radioButtonDavor.Size = new System.Drawing.Size(54, 17);
            this.radioButtonDavor.TabIndex = 80;
            this.radioButtonDavor.TabStop = true;
            this.radioButtonDavor.Text = "Davor";
            this.radioButtonDavor.UseVisualStyleBackColor = true;
            this.radioButtonDavor.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // buttonNameOrtschaft
            // 
            this.buttonNameOrtschaft.Enabled = false;
            this.buttonNameOrtschaft.Location = new System.Drawing.Point(241, 4);
            this.buttonNameOrtschaft.Name = "buttonNameOrtschaft";
            this.buttonNameOrtschaft.Size = new System.Drawing.Size(190, 23);
            this.buttonNameOrtschaft.TabIndex = 75;
            this.buttonNameOrtschaft.Text = "Straße und/oder Ort hinzufügen";
            this.buttonNameOrtschaft.UseVisualStyleBackColor = true;
            this.buttonNameOrtschaft.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // checkBoxStraße
            // 
            this.checkBoxStraße.AutoSize = true;
            this.checkBoxStraße.Location = new System.Drawing.Point(5, 8);
            this.checkBoxStraße.Name = "checkBoxStraße";
            this.checkBoxStraße.Size = new System.Drawing.Size(57, 17);
            this.checkBoxStraße.TabIndex = 82;
            this.checkBoxStraße.Text = "Straße";
            this.checkBoxStraße.UseVisualStyleBackColor = true;
            this.checkBoxStraße.CheckedChanged += new System.EventHandler(this.checkBoxStraße_CheckedChanged);
            // 
            // panelStrasseOrt
            // 
            this.panelStrasseOrt.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panelStrasseOrt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelStrasseOrt.Controls.Add(this.checkBoxStraße);
            this.panelStrasseOrt.Controls.Add(this.buttonNameOrtschaft);
            this.panelStrasseOrt.Controls.Add(this.radioButtonDavor);
            this.panelStrasseOrt.Controls.Add(this.radioButtonDanach);
            this.panelStrasseOrt.Controls.Add(this.checkBoxOrt);
            this.panelStrasseOrt.Location = new System.Drawing.Point(461, 382);
            this.panelStrasseOrt.Name = "panelStrasseOrt";
            this.panelStrasseOrt.Size = new System.Drawing.Size(439, 32);
            this.panelStrasseOrt.TabIndex = 96;
            // 
            // buttonKuerzelNach
            // 
            this.buttonKuerzelNach.Location = new System.Drawing.Point(342, 4);
            this.buttonKuerzelNach.Name = "buttonKuerzelNach";
            this.buttonKuerzelNach.Size = new System.Drawing.Size(109, 23);
            this.buttonKuerzelNach.TabIndex = 87;
            this.buttonKuerzelNach.Text = "Begriff nach Name einfügen";
            this.buttonKuerzelNach.UseVisualStyleBackColor = true;
            this.buttonKuerzelNach.Click += new System.EventHandler(this.buttonKuerzelNach_Click);
            // 
            // buttonKuerzelVor
            // 
            this.buttonKuerzelVor.Location = new System.Drawing.Point(224, 4);
            this.buttonKuerzelVor.Name = "buttonKuerzelVor";
            this.buttonKuerzelVor.Size = new System.Drawing.Size(112, 23);
            this.buttonKuerzelVor.TabIndex = 78;
            this.buttonKuerzelVor.Text = "Begriff vor Name einfügen";
            this.buttonKuerzelVor.UseVisualStyleBackColor = true;
            this.buttonKuerzelVor.Click += new System.EventHandler(this.buttonKuerzel_Click);
            // 
            // textBoxKuerzel
            // 
            this.textBoxKuerzel.Location = new System.Drawing.Point(7, 6);
            this.textBoxKuerzel.Name = "textBoxKuerzel";
            this.textBoxKuerzel.Size = new System.Drawing.Size(210, 20);
            this.textBoxKuerzel.TabIndex = 77;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.PeachPuff;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.textBoxKuerzel);
            this.panel1.Controls.Add(this.buttonKuerzelVor);
            this.panel1.Controls.Add(this.buttonKuerzelNach);
            this.panel1.Location = new System.Drawing.Point(0, 382);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(462, 32);
            this.panel1.TabIndex = 97;
            // 
            // checkBoxGemAusr
            // 
            this.checkBoxGemAusr.AutoSize = true;
            this.checkBoxGemAusr.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.checkBoxGemAusr.Location = new System.Drawing.Point(87, 260);
            this.checkBoxGemAusr.Name = "checkBoxGemAusr";
            this.checkBoxGemAusr.Size = new System.Drawing.Size(192, 17);
            this.checkBoxGemAusr.TabIndex = 98;
            this.checkBoxGemAusr.Text = "Gemeinsames Ausrücken festlegen";
            this.checkBoxGemAusr.UseVisualStyleBackColor = true;
            this.checkBoxGemAusr.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkExtKH
            // 
            this.checkExtKH.AutoSize = true;
            this.checkExtKH.Location = new System.Drawing.Point(87, 283);
            this.checkExtKH.Name = "checkExtKH";
            this.checkExtKH.Size = new System.Drawing.Size(179, 17);
            this.checkExtKH.TabIndex = 99;
            this.checkExtKH.Text = "Externes Krankenhaus festlegen";
            this.checkExtKH.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoPatUebertr
            // 
            this.checkBoxAutoPatUebertr.AutoSize = true;
            this.checkBoxAutoPatUebertr.Location = new System.Drawing.Point(87, 306);
            this.checkBoxAutoPatUebertr.Name = "checkBoxAutoPatUebertr";
            this.checkBoxAutoPatUebertr.Size = new System.Drawing.Size(241, 17);
            this.checkBoxAutoPatUebertr.TabIndex = 100;
            this.checkBoxAutoPatUebertr.Text = "Automatische Patientenübertragung festlegen";
            this.checkBoxAutoPatUebertr.UseVisualStyleBackColor = true;
            // 
            // labelFuerAlle
            // 
            this.labelFuerAlle.AutoSize = true;
            this.labelFuerAlle.Location = new System.Drawing.Point(17, 237);
            this.labelFuerAlle.Name = "labelFuerAlle";
            this.labelFuerAlle.Size = new System.Drawing.Size(45, 13);
            this.labelFuerAlle.TabIndex = 101;
            this.labelFuerAlle.Text = "Für Alle:";
            // 
            // checkBoxObjAlsAnr
            // 
            this.checkBoxObjAlsAnr.AutoSize = true;
            this.checkBoxObjAlsAnr.Checked = true;
            this.checkBoxObjAlsAnr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxObjAlsAnr.Location = new System.Drawing.Point(301, 237);
            this.checkBoxObjAlsAnr.Name = "checkBoxObjAlsAnr";
            this.checkBoxObjAlsAnr.Size = new System.Drawing.Size(110, 17);
            this.checkBoxObjAlsAnr.TabIndex = 102;
            this.checkBoxObjAlsAnr.Text = "Objekt als Anrufer";
            this.checkBoxObjAlsAnr.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.IndianRed;
            this.button1.Location = new System.Drawing.Point(225, 329);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(230, 47);
            this.button1.TabIndex = 103;
            this.button1.Text = "Alternative Suche";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // buttonAltSucheUebertragen
            // 
            this.buttonAltSucheUebertragen.Location = new System.Drawing.Point(1007, 640);
            this.buttonAltSucheUebertragen.Name = "buttonAltSucheUebertragen";
            this.buttonAltSucheUebertragen.Size = new System.Drawing.Size(245, 23);
            this.buttonAltSucheUebertragen.TabIndex = 104;
            this.buttonAltSucheUebertragen.Text = "Aus alternativer Suche hierher übertragen";
            this.buttonAltSucheUebertragen.UseVisualStyleBackColor = true;
            this.buttonAltSucheUebertragen.Click += new System.EventHandler(this.button2_Click);
            // 
            // Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 666);
            this.Controls.Add(this.buttonAltSucheUebertragen);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.checkBoxObjAlsAnr);
            this.Controls.Add(this.labelFuerAlle);
            this.Controls.Add(this.checkBoxAutoPatUebertr);
            this.Controls.Add(this.checkExtKH);
            this.Controls.Add(this.checkBoxGemAusr);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelStrasseOrt);
            this.Controls.Add(this.panelSpeicherort);
            this.Controls.Add(this.buttonLaden);
            this.Controls.Add(this.buttonSpeichern);
            this.Controls.Add(this.buttonDeleteNames);
            this.Controls.Add(this.labelDoppelklick);
            this.Controls.Add(this.buttonAdresse);
            this.Controls.Add(this.labelErgebnisse);
            this.Controls.Add(this.buttonKoordSetzen);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.checkBoxBMA);
            this.Controls.Add(this.labelArtikel);
            this.Controls.Add(this.comboBoxArtikel);
            this.Controls.Add(this.oLV);
            this.Controls.Add(this.buttonCollect);
            this.Controls.Add(this.labelTyp);
            this.Controls.Add(this.comboBoxTyp);
            this.Controls.Add(this.buttonDeleteLkr);
            this.Controls.Add(this.buttonAddLkr);
            this.Controls.Add(this.labelNameLkr);
            this.Controls.Add(this.textBoxLkr);
            this.Controls.Add(this.labelLandkreisAdd);
            this.Controls.Add(this.listViewLkr);
            this.Controls.Add(this.labelZustaendigkeit);
            this.Controls.Add(this.gMap);
            this.Name = "Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "POI-Collector by norrovik v1.1";
            this.Load += new System.EventHandler(this.Form_Load);
            this.panelSpeicherort.ResumeLayout(false);
            this.panelSpeicherort.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oLV)).EndInit();
            this.panelStrasseOrt.ResumeLayout(false);
            this.panelStrasseOrt.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GMap.NET.WindowsForms.GMapControl gMap;
        private System.Windows.Forms.Label labelZustaendigkeit;
        private System.Windows.Forms.ColumnHeader columnHeaderLkr;
        private System.Windows.Forms.ListView listViewLkr;
        private System.Windows.Forms.Label labelLandkreisAdd;
        private System.Windows.Forms.TextBox textBoxLkr;
        private System.Windows.Forms.Label labelNameLkr;
        private System.Windows.Forms.Button buttonAddLkr;
        private System.Windows.Forms.Button buttonDeleteLkr;
        private System.Windows.Forms.ComboBox comboBoxTyp;
        private System.Windows.Forms.Label labelTyp;
        private System.Windows.Forms.Button buttonCollect;
        private BrightIdeasSoftware.OLVColumn olvName;
        private BrightIdeasSoftware.OLVColumn olvNameVerbal;
        private BrightIdeasSoftware.OLVColumn olvGenuss;
        private BrightIdeasSoftware.OLVColumn olvBMA;
        private BrightIdeasSoftware.OLVColumn olvStrasse;
        private BrightIdeasSoftware.OLVColumn olvHausnr;
        private BrightIdeasSoftware.OLVColumn olvPlz;
        private BrightIdeasSoftware.OLVColumn olvOrt;
        private BrightIdeasSoftware.OLVColumn olvLat;
        private BrightIdeasSoftware.OLVColumn olvLon;
        private BrightIdeasSoftware.OLVColumn olvLkr;
        private BrightIdeasSoftware.OLVColumn olvKategorie;
        private BrightIdeasSoftware.OLVColumn olvObjAlsAnrufer;
        private BrightIdeasSoftware.OLVColumn olvGemAusr;
        private BrightIdeasSoftware.OLVColumn olvExtKh;
        private BrightIdeasSoftware.OLVColumn olvAutoPatUebertr;
        private BrightIdeasSoftware.ObjectListView oLV;
        private System.Windows.Forms.ComboBox comboBoxArtikel;
        private System.Windows.Forms.Label labelArtikel;
        private System.Windows.Forms.CheckBox checkBoxBMA;
        private System.Windows.Forms.CheckBox checkBoxOrt;
        private System.Windows.Forms.RadioButton radioButtonDanach;
        private System.Windows.Forms.RadioButton radioButtonDavor;
        private System.Windows.Forms.Button buttonNameOrtschaft;
        private System.Windows.Forms.CheckBox checkBoxStraße;
        private System.Windows.Forms.Panel panelStrasseOrt;
        private System.Windows.Forms.Button buttonKuerzelNach;
        private System.Windows.Forms.Button buttonKuerzelVor;
        private System.Windows.Forms.TextBox textBoxKuerzel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBoxGemAusr;
        private System.Windows.Forms.CheckBox checkExtKH;
        private System.Windows.Forms.CheckBox checkBoxAutoPatUebertr;
        private System.Windows.Forms.Label labelFuerAlle;
        private System.Windows.Forms.CheckBox checkBoxObjAlsAnr;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button buttonAltSucheUebertragen;
        private System.Windows.Forms.Button buttonSave;
        private BrightIdeasSoftware.OLVColumn olvTeilort;
        private System.Windows.Forms.Button buttonKoordSetzen;
        private System.Windows.Forms.Label labelErgebnisse;
        private System.Windows.Forms.Button buttonAdresse;
        private System.Windows.Forms.Label labelDoppelklick;
        private System.Windows.Forms.TextBox textBoxSpeicherort;
        private System.Windows.Forms.Button buttonDeleteNames;
        private System.Windows.Forms.Button buttonPfad;
        private System.Windows.Forms.Button buttonSpeichern;
        private System.Windows.Forms.Button buttonLaden;
        private System.Windows.Forms.Panel panelSpeicherort;
        private System.Windows.Forms.Label label1;
    }
}
