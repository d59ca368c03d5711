namespace Dalleno.DokuStore.GUI
{
  partial class SettingsForm
  {
    private System.ComponentModel.IContainer components = null;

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
      radPageView1 = new Telerik.WinControls.UI.RadPageView();
      tpPaths = new Telerik.WinControls.UI.RadPageViewPage();
      radLabel3 = new Telerik.WinControls.UI.RadLabel();
      txtDeviceDataFolder = new Telerik.WinControls.UI.RadTextBox();
      radLabel2 = new Telerik.WinControls.UI.RadLabel();
      txtDatabaseFolder = new Telerik.WinControls.UI.RadTextBox();
      radLabel1 = new Telerik.WinControls.UI.RadLabel();
      txtAppFolder = new Telerik.WinControls.UI.RadTextBox();
      tpMFT = new Telerik.WinControls.UI.RadPageViewPage();
      txtMFTDefaultInterval = new Telerik.WinControls.UI.RadSpinEditor();
      radLabel9 = new Telerik.WinControls.UI.RadLabel();
      radLabel8 = new Telerik.WinControls.UI.RadLabel();
      grdMFTTestNorm = new Telerik.WinControls.UI.RadGridView();
      radLabel4 = new Telerik.WinControls.UI.RadLabel();
      tpMFTVisualTestAttributes = new Telerik.WinControls.UI.RadPageViewPage();
      radLabel5 = new Telerik.WinControls.UI.RadLabel();
      grdMFTVisualTestAttributes = new Telerik.WinControls.UI.RadGridView();
      tpMFTFunctionalTestAttributes = new Telerik.WinControls.UI.RadPageViewPage();
      radLabel6 = new Telerik.WinControls.UI.RadLabel();
      grdMFTFunctionalTestAttributes = new Telerik.WinControls.UI.RadGridView();
      tpMFTPotentialEqualizationAttributes = new Telerik.WinControls.UI.RadPageViewPage();
      radLabel7 = new Telerik.WinControls.UI.RadLabel();
      grdMFTPotentialEqualizationAttributes = new Telerik.WinControls.UI.RadGridView();
      tpSystemCatalogs = new Telerik.WinControls.UI.RadPageViewPage();
      btnRemoveSystemCatalogItem = new Telerik.WinControls.UI.RadButton();
      btnAddSystemCatalogItem = new Telerik.WinControls.UI.RadButton();
      radLabel10 = new Telerik.WinControls.UI.RadLabel();
      cboSystemCatalogs = new Telerik.WinControls.UI.RadDropDownList();
      grdSystemCatalogItems = new Telerik.WinControls.UI.RadGridView();
      btnSave = new Telerik.WinControls.UI.RadButton();
      btnCancel = new Telerik.WinControls.UI.RadButton();
      ((System.ComponentModel.ISupportInitialize)(radPageView1)).BeginInit();
      radPageView1.SuspendLayout();
      tpPaths.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(radLabel3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(txtDeviceDataFolder)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(radLabel2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(txtDatabaseFolder)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(radLabel1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(txtAppFolder)).BeginInit();
      tpMFT.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(txtMFTDefaultInterval)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(radLabel9)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(radLabel8)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(grdMFTTestNorm)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(grdMFTTestNorm.MasterTemplate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(radLabel4)).BeginInit();
      tpMFTVisualTestAttributes.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(radLabel5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(grdMFTVisualTestAttributes)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(grdMFTVisualTestAttributes.MasterTemplate)).BeginInit();
      tpMFTFunctionalTestAttributes.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(radLabel6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(grdMFTFunctionalTestAttributes)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(grdMFTFunctionalTestAttributes.MasterTemplate)).BeginInit();
      tpMFTPotentialEqualizationAttributes.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(radLabel7)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(grdMFTPotentialEqualizationAttributes)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(grdMFTPotentialEqualizationAttributes.MasterTemplate)).BeginInit();
      tpSystemCatalogs.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(btnRemoveSystemCatalogItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(btnAddSystemCatalogItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(radLabel10)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(cboSystemCatalogs)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(grdSystemCatalogItems)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(grdSystemCatalogItems.MasterTemplate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(btnSave)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(btnCancel)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      SuspendLayout();
      // 
      // radPageView1
      // 
      radPageView1.Controls.Add(tpPaths);
      radPageView1.Controls.Add(tpMFT);
      radPageView1.Controls.Add(tpMFTVisualTestAttributes);
      radPageView1.Controls.Add(tpMFTFunctionalTestAttributes);
      radPageView1.Controls.Add(tpMFTPotentialEqualizationAttributes);
      radPageView1.Controls.Add(tpSystemCatalogs);
      radPageView1.ItemSizeMode = Telerik.WinControls.UI.PageViewItemSizeMode.EqualSize;
      radPageView1.Location = new System.Drawing.Point(3, 3);
      radPageView1.Name = "radPageView1";
      radPageView1.SelectedPage = tpMFTVisualTestAttributes;
      radPageView1.Size = new System.Drawing.Size(570, 320);
      radPageView1.TabIndex = 0;
      radPageView1.Text = "radPageView1";
      ((Telerik.WinControls.UI.RadPageViewStripElement)(radPageView1.GetChildAt(0))).StripButtons = Telerik.WinControls.UI.StripViewButtons.Scroll;
      ((Telerik.WinControls.UI.RadPageViewStripElement)(radPageView1.GetChildAt(0))).ItemSizeMode = Telerik.WinControls.UI.PageViewItemSizeMode.EqualSize;
      // 
      // tpPaths
      // 
      tpPaths.Controls.Add(radLabel3);
      tpPaths.Controls.Add(txtDeviceDataFolder);
      tpPaths.Controls.Add(radLabel2);
      tpPaths.Controls.Add(txtDatabaseFolder);
      tpPaths.Controls.Add(radLabel1);
      tpPaths.Controls.Add(txtAppFolder);
      tpPaths.ItemSize = new System.Drawing.SizeF(145F, 28F);
      tpPaths.Location = new System.Drawing.Point(10, 37);
      tpPaths.Name = "tpPaths";
      tpPaths.Size = new System.Drawing.Size(549, 272);
      tpPaths.Text = "Pfade";
      // 
      // radLabel3
      // 
      radLabel3.Location = new System.Drawing.Point(12, 119);
      radLabel3.Name = "radLabel3";
      radLabel3.Size = new System.Drawing.Size(74, 18);
      radLabel3.TabIndex = 5;
      radLabel3.Text = "Berichtsdaten";
      // 
      // txtDeviceDataFolder
      // 
      txtDeviceDataFolder.Location = new System.Drawing.Point(90, 117);
      txtDeviceDataFolder.Name = "txtDeviceDataFolder";
      txtDeviceDataFolder.ReadOnly = true;
      txtDeviceDataFolder.Size = new System.Drawing.Size(438, 20);
      txtDeviceDataFolder.TabIndex = 4;
      // 
      // radLabel2
      // 
      radLabel2.Location = new System.Drawing.Point(12, 81);
      radLabel2.Name = "radLabel2";
      radLabel2.Size = new System.Drawing.Size(61, 18);
      radLabel2.TabIndex = 3;
      radLabel2.Text = "Datenbank";
      // 
      // txtDatabaseFolder
      // 
      txtDatabaseFolder.Location = new System.Drawing.Point(90, 79);
      txtDatabaseFolder.Name = "txtDatabaseFolder";
      txtDatabaseFolder.ReadOnly = true;
      txtDatabaseFolder.Size = new System.Drawing.Size(438, 20);
      txtDatabaseFolder.TabIndex = 2;
      // 
      // radLabel1
      // 
      radLabel1.Location = new System.Drawing.Point(12, 43);
      radLabel1.Name = "radLabel1";
      radLabel1.Size = new System.Drawing.Size(59, 18);
      radLabel1.TabIndex = 1;
      radLabel1.Text = "Programm";
      // 
      // txtAppFolder
      // 
      txtAppFolder.Location = new System.Drawing.Point(90, 41);
      txtAppFolder.Name = "txtAppFolder";
      txtAppFolder.ReadOnly = true;
      txtAppFolder.Size = new System.Drawing.Size(438, 20);
      txtAppFolder.TabIndex = 0;
      // 
      // tpMFT
      // 
      tpMFT.Controls.Add(txtMFTDefaultInterval);
      tpMFT.Controls.Add(radLabel9);
      tpMFT.Controls.Add(radLabel8);
      tpMFT.Controls.Add(grdMFTTestNorm);
      tpMFT.Controls.Add(radLabel4);
      tpMFT.ItemSize = new System.Drawing.SizeF(145F, 28F);
      tpMFT.Location = new System.Drawing.Point(10, 37);
      tpMFT.Name = "tpMFT";
      tpMFT.Size = new System.Drawing.Size(549, 272);
      tpMFT.Text = "Prüfintervall,Prüfung nach";
      // 
      // txtMFTDefaultInterval
      // 
      txtMFTDefaultInterval.Location = new System.Drawing.Point(90, 26);
      txtMFTDefaultInterval.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
      txtMFTDefaultInterval.Name = "txtMFTDefaultInterval";
      txtMFTDefaultInterval.Size = new System.Drawing.Size(38, 20);
      txtMFTDefaultInterval.TabIndex = 6;
      txtMFTDefaultInterval.TabStop = false;
      // 
      // radLabel9
      // 
      radLabel9.Location = new System.Drawing.Point(134, 28);
      radLabel9.Name = "radLabel9";
      radLabel9.Size = new System.Drawing.Size(32, 18);
      radLabel9.TabIndex = 5;
      radLabel9.Text = "Jahre";
      // 
      // radLabel8
      // 
      radLabel8.Location = new System.Drawing.Point(3, 101);
      radLabel8.Name = "radLabel8";
      radLabel8.Size = new System.Drawing.Size(141, 18);
      radLabel8.TabIndex = 4;
      radLabel8.Text = "Prüfung durchgeführt nach";
      // 
      // grdMFTTestNorm
      // 
      grdMFTTestNorm.Location = new System.Drawing.Point(3, 125);
      grdMFTTestNorm.Name = "grdMFTTestNorm";
      grdMFTTestNorm.Size = new System.Drawing.Size(543, 144);
      grdMFTTestNorm.TabIndex = 3;
      grdMFTTestNorm.Text = "radGridView1";
      grdMFTTestNorm.CellBeginEdit += new Telerik.WinControls.UI.GridViewCellCancelEventHandler(grdMFTTestNorm_CellBeginEdit);
      // 
      // radLabel4
      // 
      radLabel4.Location = new System.Drawing.Point(20, 28);
      radLabel4.Name = "radLabel4";
      radLabel4.Size = new System.Drawing.Size(66, 18);
      radLabel4.TabIndex = 0;
      radLabel4.Text = "Prüfintervall";
      // 
      // tpMFTVisualTestAttributes
      // 
      tpMFTVisualTestAttributes.Controls.Add(radLabel5);
      tpMFTVisualTestAttributes.Controls.Add(grdMFTVisualTestAttributes);
      tpMFTVisualTestAttributes.ItemSize = new System.Drawing.SizeF(145F, 28F);
      tpMFTVisualTestAttributes.Location = new System.Drawing.Point(10, 37);
      tpMFTVisualTestAttributes.Name = "tpMFTVisualTestAttributes";
      tpMFTVisualTestAttributes.Size = new System.Drawing.Size(549, 272);
      tpMFTVisualTestAttributes.Text = "Besichtigung";
      // 
      // radLabel5
      // 
      radLabel5.Location = new System.Drawing.Point(3, 3);
      radLabel5.Name = "radLabel5";
      radLabel5.Size = new System.Drawing.Size(56, 18);
      radLabel5.TabIndex = 1;
      radLabel5.Text = "Merkmale";
      // 
      // grdMFTVisualTestAttributes
      // 
      grdMFTVisualTestAttributes.Location = new System.Drawing.Point(3, 27);
      grdMFTVisualTestAttributes.Name = "grdMFTVisualTestAttributes";
      grdMFTVisualTestAttributes.Size = new System.Drawing.Size(543, 224);
      grdMFTVisualTestAttributes.TabIndex = 0;
      grdMFTVisualTestAttributes.Text = "radGridView1";
      grdMFTVisualTestAttributes.CellBeginEdit += new Telerik.WinControls.UI.GridViewCellCancelEventHandler(grdMFTVisualTestAttributes_CellBeginEdit);
      // 
      // tpMFTFunctionalTestAttributes
      // 
      tpMFTFunctionalTestAttributes.Controls.Add(radLabel6);
      tpMFTFunctionalTestAttributes.Controls.Add(grdMFTFunctionalTestAttributes);
      tpMFTFunctionalTestAttributes.ItemSize = new System.Drawing.SizeF(145F, 28F);
      tpMFTFunctionalTestAttributes.Location = new System.Drawing.Point(10, 37);
      tpMFTFunctionalTestAttributes.Name = "tpMFTFunctionalTestAttributes";
      tpMFTFunctionalTestAttributes.Size = new System.Drawing.Size(549, 272);
      tpMFTFunctionalTestAttributes.Text = "Erproben";
      // 
      // radLabel6
      // 
      radLabel6.Location = new System.Drawing.Point(3, 3);
      radLabel6.Name = "radLabel6";
      radLabel6.Size = new System.Drawing.Size(56, 18);
      radLabel6.TabIndex = 3;
      radLabel6.Text = "Merkmale";
      // 
      // grdMFTFunctionalTestAttributes
      // 
      grdMFTFunctionalTestAttributes.Location = new System.Drawing.Point(3, 27);
      grdMFTFunctionalTestAttributes.Name = "grdMFTFunctionalTestAttributes";
      grdMFTFunctionalTestAttributes.Size = new System.Drawing.Size(543, 224);
      grdMFTFunctionalTestAttributes.TabIndex = 2;
      grdMFTFunctionalTestAttributes.Text = "radGridView1";
      grdMFTFunctionalTestAttributes.CellBeginEdit += new Telerik.WinControls.UI.GridViewCellCancelEventHandler(grdMFTFunctionalTestAttributes_CellBeginEdit);
      // 
      // tpMFTPotentialEqualizationAttributes
      // 
      tpMFTPotentialEqualizationAttributes.Controls.Add(radLabel7);
      tpMFTPotentialEqualizationAttributes.Controls.Add(grdMFTPotentialEqualizationAttributes);
      tpMFTPotentialEqualizationAttributes.ItemSize = new System.Drawing.SizeF(145F, 28F);
      tpMFTPotentialEqualizationAttributes.Location = new System.Drawing.Point(10, 37);
      tpMFTPotentialEqualizationAttributes.Name = "tpMFTPotentialEqualizationAttributes";
      tpMFTPotentialEqualizationAttributes.Size = new System.Drawing.Size(549, 272);
      tpMFTPotentialEqualizationAttributes.Text = "Potentialausgleich";
      // 
      // radLabel7
      // 
      radLabel7.Location = new System.Drawing.Point(3, 3);
      radLabel7.Name = "radLabel7";
      radLabel7.Size = new System.Drawing.Size(56, 18);
      radLabel7.TabIndex = 5;
      radLabel7.Text = "Merkmale";
      // 
      // grdMFTPotentialEqualizationAttributes
      // 
      grdMFTPotentialEqualizationAttributes.Location = new System.Drawing.Point(3, 27);
      grdMFTPotentialEqualizationAttributes.Name = "grdMFTPotentialEqualizationAttributes";
      grdMFTPotentialEqualizationAttributes.Size = new System.Drawing.Size(543, 224);
      grdMFTPotentialEqualizationAttributes.TabIndex = 4;
      grdMFTPotentialEqualizationAttributes.Text = "radGridView1";
      grdMFTPotentialEqualizationAttributes.CellBeginEdit += new Telerik.WinControls.UI.GridViewCellCancelEventHandler(grdMFTPotentialEqualizationAttributes_CellBeginEdit);
      // 
      // tpSystemCatalogs
      // 
      tpSystemCatalogs.Controls.Add(btnRemoveSystemCatalogItem);
      tpSystemCatalogs.Controls.Add(btnAddSystemCatalogItem);
      tpSystemCatalogs.Controls.Add(radLabel10);
      tpSystemCatalogs.Controls.Add(cboSystemCatalogs);
      tpSystemCatalogs.Controls.Add(grdSystemCatalogItems);
      tpSystemCatalogs.ItemSize = new System.Drawing.SizeF(145F, 28F);
      tpSystemCatalogs.Location = new System.Drawing.Point(10, 37);
      tpSystemCatalogs.Name = "tpSystemCatalogs";
      tpSystemCatalogs.Size = new System.Drawing.Size(549, 272);
      tpSystemCatalogs.Text = "Systemkataloge";
      // 
      // btnRemoveSystemCatalogItem
      // 
      btnRemoveSystemCatalogItem.Location = new System.Drawing.Point(436, 62);
      btnRemoveSystemCatalogItem.Name = "btnRemoveSystemCatalogItem";
      btnRemoveSystemCatalogItem.Size = new System.Drawing.Size(110, 24);
      btnRemoveSystemCatalogItem.TabIndex = 4;
      btnRemoveSystemCatalogItem.Text = "Entfernen";
      btnRemoveSystemCatalogItem.Click += new System.EventHandler(btnRemoveSystemCatalogItem_Click);
      // 
      // btnAddSystemCatalogItem
      // 
      btnAddSystemCatalogItem.Location = new System.Drawing.Point(320, 62);
      btnAddSystemCatalogItem.Name = "btnAddSystemCatalogItem";
      btnAddSystemCatalogItem.Size = new System.Drawing.Size(110, 24);
      btnAddSystemCatalogItem.TabIndex = 3;
      btnAddSystemCatalogItem.Text = "Neuer Eintrag";
      btnAddSystemCatalogItem.Click += new System.EventHandler(btnAddSystemCatalogItem_Click);
      // 
      // radLabel10
      // 
      radLabel10.Location = new System.Drawing.Point(14, 25);
      radLabel10.Name = "radLabel10";
      radLabel10.Size = new System.Drawing.Size(44, 18);
      radLabel10.TabIndex = 2;
      radLabel10.Text = "Katalog";
      // 
      // cboSystemCatalogs
      // 
      cboSystemCatalogs.Location = new System.Drawing.Point(78, 25);
      cboSystemCatalogs.Name = "cboSystemCatalogs";
      cboSystemCatalogs.Size = new System.Drawing.Size(182, 20);
      cboSystemCatalogs.TabIndex = 1;
      cboSystemCatalogs.Text = "radDropDownList1";
      cboSystemCatalogs.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(cboSystemCatalogs_SelectedIndexChanged);
      // 
      // grdSystemCatalogItems
      // 
      grdSystemCatalogItems.Location = new System.Drawing.Point(14, 92);
      grdSystemCatalogItems.Name = "grdSystemCatalogItems";
      grdSystemCatalogItems.Size = new System.Drawing.Size(532, 168);
      grdSystemCatalogItems.TabIndex = 0;
      grdSystemCatalogItems.Text = "radGridView1";
      // 
      // btnSave
      // 
      btnSave.Location = new System.Drawing.Point(336, 329);
      btnSave.Name = "btnSave";
      btnSave.Size = new System.Drawing.Size(110, 24);
      btnSave.TabIndex = 1;
      btnSave.Text = "Speichern";
      btnSave.Click += new System.EventHandler(btnSave_Click);
      // 
      // btnCancel
      // 
      btnCancel.Location = new System.Drawing.Point(452, 329);
      btnCancel.Name = "btnCancel";
      btnCancel.Size = new System.Drawing.Size(110, 24);
      btnCancel.TabIndex = 2;
      btnCancel.Text = "Abbrechen";
      btnCancel.Click += new System.EventHandler(btnCancel_Click);
      // 
      // SettingsForm
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(576, 361);
      Controls.Add(btnCancel);
      Controls.Add(btnSave);
      Controls.Add(radPageView1);
      FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "SettingsForm";
      RootElement.ApplyShapeToControl = true;
      ShowIcon = false;
      Text = "Einstellungen";
      ThemeName = "ControlDefault";
      Load += new System.EventHandler(SettingsForm_Load);
      ((System.ComponentModel.ISupportInitialize)(radPageView1)).EndInit();
      radPageView1.ResumeLayout(false);
      tpPaths.ResumeLayout(false);
      tpPaths.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(radLabel3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(txtDeviceDataFolder)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(radLabel2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(txtDatabaseFolder)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(radLabel1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(txtAppFolder)).EndInit();
      tpMFT.ResumeLayout(false);
      tpMFT.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(txtMFTDefaultInterval)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(radLabel9)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(radLabel8)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(grdMFTTestNorm.MasterTemplate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(grdMFTTestNorm)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(radLabel4)).EndInit();
      tpMFTVisualTestAttributes.ResumeLayout(false);
      tpMFTVisualTestAttributes.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(radLabel5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(grdMFTVisualTestAttributes.MasterTemplate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(grdMFTVisualTestAttributes)).EndInit();
      tpMFTFunctionalTestAttributes.ResumeLayout(false);
      tpMFTFunctionalTestAttributes.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(radLabel6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(grdMFTFunctionalTestAttributes.MasterTemplate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(grdMFTFunctionalTestAttributes)).EndInit();
      tpMFTPotentialEqualizationAttributes.ResumeLayout(false);
      tpMFTPotentialEqualizationAttributes.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(radLabel7)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(grdMFTPotentialEqualizationAttributes.MasterTemplate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(grdMFTPotentialEqualizationAttributes)).EndInit();
      tpSystemCatalogs.ResumeLayout(false);
      tpSystemCatalogs.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(btnRemoveSystemCatalogItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(btnAddSystemCatalogItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(radLabel10)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(cboSystemCatalogs)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(grdSystemCatalogItems.MasterTemplate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(grdSystemCatalogItems)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(btnSave)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(btnCancel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
      ResumeLayout(false);
    }

    private Telerik.WinControls.UI.RadPageView radPageView1;
    private Telerik.WinControls.UI.RadPageViewPage tpPaths;
    private Telerik.WinControls.UI.RadButton btnSave;
    private Telerik.WinControls.UI.RadButton btnCancel;
    private Telerik.WinControls.UI.RadLabel radLabel1;
    private Telerik.WinControls.UI.RadTextBox txtAppFolder;
    private Telerik.WinControls.UI.RadLabel radLabel3;
    private Telerik.WinControls.UI.RadTextBox txtDeviceDataFolder;
    private Telerik.WinControls.UI.RadLabel radLabel2;
    private Telerik.WinControls.UI.RadTextBox txtDatabaseFolder;
    private Telerik.WinControls.UI.RadPageViewPage tpMFT;
    private Telerik.WinControls.UI.RadLabel radLabel4;
    private Telerik.WinControls.UI.RadPageViewPage tpMFTVisualTestAttributes;
    private Telerik.WinControls.UI.RadLabel radLabel5;
    private Telerik.WinControls.UI.RadGridView grdMFTVisualTestAttributes;
    private Telerik.WinControls.UI.RadPageViewPage tpMFTFunctionalTestAttributes;
    private Telerik.WinControls.UI.RadLabel radLabel6;
    private Telerik.WinControls.UI.RadGridView grdMFTFunctionalTestAttributes;
    private Telerik.WinControls.UI.RadPageViewPage tpMFTPotentialEqualizationAttributes;
    private Telerik.WinControls.UI.RadLabel radLabel7;
    private Telerik.WinControls.UI.RadGridView grdMFTPotentialEqualizationAttributes;
    private Telerik.WinControls.UI.RadLabel radLabel8;
    private Telerik.WinControls.UI.RadGridView grdMFTTestNorm;
    private Telerik.WinControls.UI.RadLabel radLabel9;
    private Telerik.WinControls.UI.RadSpinEditor txtMFTDefaultInterval;
    private Telerik.WinControls.UI.RadPageViewPage tpSystemCatalogs;
    private Telerik.WinControls.UI.RadButton btnRemoveSystemCatalogItem;
    private Telerik.WinControls.UI.RadButton btnAddSystemCatalogItem;
    private Telerik.WinControls.UI.RadLabel radLabel10;
    private Telerik.WinControls.UI.RadDropDownList cboSystemCatalogs;
    private Telerik.WinControls.UI.RadGridView grdSystemCatalogItems;
  }
}
