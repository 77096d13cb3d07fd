using DevExpress.XtraEditors;
using NotaDeEntrega.DA.ReflectiveDA;
using NotaDeEntrega.Lib.FormHelpers;
using NotaDeEntrega.Model.Entities;
using NotaDeEntrega.Model.Otros;
using NotaDeEntrega.Lib.GeneralHelpers;
using System;
using Alpha.UtilidadesCalnonix.GeneralLIb.Util;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using Microsoft.Reporting.WinForms;
using DevExpress.XtraGrid;
using Alpha.Utilidades.General.Entidades.WebService.Enums;

namespace NotaDeEntregaGenerico.Forms
{
    partial class frmMain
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.btnImprimir = new DevExpress.XtraBars.BarButtonItem();
            this.btnCarpetas = new DevExpress.XtraBars.BarButtonItem();
            this.btnClientes = new DevExpress.XtraBars.BarButtonItem();
            this.btnCargaManual = new DevExpress.XtraBars.BarButtonItem();
            this.btnSalir = new DevExpress.XtraBars.BarButtonItem();
            this.btnGuardarRemito = new DevExpress.XtraBars.BarButtonItem();
            this.btnMail = new DevExpress.XtraBars.BarButtonItem();
            this.togPreimpreso = new DevExpress.XtraBars.BarToggleSwitchItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.togOriginal = new DevExpress.XtraBars.BarToggleSwitchItem();
            this.Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.RV = new Microsoft.Reporting.WinForms.ReportViewer();
            this.btnRegenerarRemito = new DevExpress.XtraBars.BarButtonItem();
            this.barToggleSwitchItem1 = new DevExpress.XtraBars.BarToggleSwitchItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            // 
            // 
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.btnImprimir,
            this.btnCarpetas,
            this.btnClientes,
            this.btnCargaManual,
            this.btnSalir,
            this.btnGuardarRemito,
            this.btnMail,
            this.togPreimpreso,
            this.barEditItem1,
            this.togOriginal});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 21;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.Principal});
            this.ribbonControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit1});
            this.ribbonControl1.Size = new System.Drawing.Size(744, 116);
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // btnImprimir
            // 
            this.btnImprimir.Caption = "Imprimir";
            this.btnImprimir.Glyph = ((System.Drawing.Image)(resources.GetObject("btnImprimir.Glyph")));
            this.btnImprimir.Id = 1;
            this.btnImprimir.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnImprimir.LargeGlyph")));
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnImprimir_ItemClick);
            // 
            // btnCarpetas
            // 
            this.btnCarpetas.Caption = "Carpetas";
            this.btnCarpetas.Glyph = ((System.Drawing.Image)(resources.GetObject("btnCarpetas.Glyph")));
            this.btnCarpetas.Id = 2;
            this.btnCarpetas.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnCarpetas.LargeGlyph")));
            this.btnCarpetas.Name = "btnCarpetas";
            this.btnCarpetas.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCarpetas_ItemClick);
            // 
            // btnClientes
            // 
            this.btnClientes.Caption = "Clientes";
            this.btnClientes.Glyph = ((System.Drawing.Image)(resources.GetObject("btnClientes.Glyph")));
            this.btnClientes.Id = 3;
            this.btnClientes.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnClientes.LargeGlyph")));
            this.btnClientes.Name = "btnClientes";
            this.btnClientes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnClientes_ItemClick);
            // 
            // btnCargaManual
            // 
            this.btnCargaManual.Caption = "Carga Manual";
            this.btnCargaManual.Glyph = ((System.Drawing.Image)(resources.GetObject("btnCargaManual.Glyph")));
            this.btnCargaManual.Id = 4;
            this.btnCargaManual.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnCargaManual.LargeGlyph")));
            this.btnCargaManual.Name = "btnCargaManual";
            this.btnCargaManual.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCargaManual_ItemClick);
            // 
            // btnSalir
            // 
            this.btnSalir.Caption = "Salir";
            this.btnSalir.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSalir.Glyph")));
            this.btnSalir.Id = 5;
            this.btnSalir.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSalir.LargeGlyph")));
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSalir_ItemClick);
            // 
            // btnGuardarRemito
            // 
            this.btnGuardarRemito.Caption = "Guardar Remito";
            this.btnGuardarRemito.Glyph = ((System.Drawing.Image)(resources.GetObject("btnGuardarRemito.Glyph")));
            this.btnGuardarRemito.Id = 6;
            this.btnGuardarRemito.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnGuardarRemito.LargeGlyph")));
            this.btnGuardarRemito.Name = "btnGuardarRemito";
            this.btnGuardarRemito.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGuardarRemito_ItemClick);
            // 
            // btnMail
            // 
            this.btnMail.Caption = "Mail";
            this.btnMail.Glyph = ((System.Drawing.Image)(resources.GetObject("btnMail.Glyph")));
            this.btnMail.Id = 10;
            this.btnMail.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnMail.LargeGlyph")));
            this.btnMail.Name = "btnMail";
            this.btnMail.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnMail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMail_ItemClick);
            // 
            // togPreimpreso
            // 
            this.togPreimpreso.Caption = "Preimpreso";
            this.togPreimpreso.Id = 12;
            this.togPreimpreso.Name = "togPreimpreso";
            this.togPreimpreso.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.togPreimpreso_CheckedChanged);
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "Copias";
            this.barEditItem1.Edit = this.repositoryItemSpinEdit1;
            this.barEditItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("barEditItem1.Glyph")));
            this.barEditItem1.Id = 13;
            this.barEditItem1.Name = "barEditItem1";
            this.barEditItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit1.MaxValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // togOriginal
            // 
            this.togOriginal.Caption = "Original      ";
            this.togOriginal.Id = 20;
            this.togOriginal.Name = "togOriginal";
            this.togOriginal.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.togOriginal_CheckedChanged);
            // 
            // Principal
            // 
            this.Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup2,
            this.ribbonPageGroup3,
            this.ribbonPageGroup4});
            this.Principal.Name = "Principal";
            this.Principal.Text = "Principal";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.btnImprimir);
            this.ribbonPageGroup2.ItemLinks.Add(this.barEditItem1);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Impresión";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.btnCarpetas);
            this.ribbonPageGroup3.ItemLinks.Add(this.btnClientes);
            this.ribbonPageGroup3.ItemLinks.Add(this.btnCargaManual);
            this.ribbonPageGroup3.ItemLinks.Add(this.btnGuardarRemito);
            this.ribbonPageGroup3.ItemLinks.Add(this.btnMail);
            this.ribbonPageGroup3.ItemLinks.Add(this.togPreimpreso, true);
            this.ribbonPageGroup3.ItemLinks.Add(this.togOriginal);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Datos";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.btnSalir);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            // 
            // RV
            // 
            this.RV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RV.LocalReport.EnableExternalImages = true;
            this.RV.LocalReport.ReportPath = "Remito.rdlc";
            this.RV.Location = new System.Drawing.Point(0, 116);
            this.RV.Name = "RV";
            this.RV.Size = new System.Drawing.Size(744, 618);
            this.RV.TabIndex = 2;
            // 
            // btnRegenerarRemito
            // 
            this.btnRegenerarRemito.Caption = "Regenerar Remito";
            this.btnRegenerarRemito.Glyph = ((System.Drawing.Image)(resources.GetObject("btnRegenerarRemito.Glyph")));
            this.btnRegenerarRemito.Id = 7;
            this.btnRegenerarRemito.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnRegenerarRemito.LargeGlyph")));
            this.btnRegenerarRemito.Name = "btnRegenerarRemito";
            this.btnRegenerarRemito.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRegenerarRemito_ItemClick);
            // 
            // barToggleSwitchItem1
            // 
            this.barToggleSwitchItem1.Caption = "Preimpreso";
            this.barToggleSwitchItem1.Id = 12;
            this.barToggleSwitchItem1.Name = "barToggleSwitchItem1";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(744, 734);
            this.Controls.Add(this.RV);
            this.Controls.Add(this.ribbonControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.Text = "Remitos";
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem btnImprimir;
        private DevExpress.XtraBars.BarButtonItem btnCarpetas;
        private DevExpress.XtraBars.BarButtonItem btnClientes;
        private DevExpress.XtraBars.BarButtonItem btnCargaManual;
        private DevExpress.XtraBars.BarButtonItem btnSalir;
        private DevExpress.XtraBars.BarButtonItem btnGuardarRemito;
        private DevExpress.XtraBars.Ribbon.RibbonPage Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private Microsoft.Reporting.WinForms.ReportViewer RV;
        private DevExpress.XtraBars.BarButtonItem btnMail;
        private DevExpress.XtraBars.BarToggleSwitchItem togPreimpreso;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraBars.BarButtonItem btnRegenerarRemito;
        private DevExpress.XtraBars.BarToggleSwitchItem togOriginal;
        private DevExpress.XtraBars.BarToggleSwitchItem barToggleSwitchItem1;
    }
}
