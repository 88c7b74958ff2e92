/*
 * Builds a fixed-layout DevExpress report page with a bold earthquake-stability title, a
 * vertical-load note, two proof-case lines, a hidden logo panel and a project-data block. The
 * constructor lays out every control once. Callers then fill the page through SetEvidence and
 * SetProjectInfo, which overwrite label texts and blank out rows whose values are empty. Many
 * controls are public fields, so callers can also change them directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace ZALRINIX
{
    /// <summary>
    /// Title page of the earthquake stability report: proof cases, vertical-load note, optional
    /// supporter logos and project data. Logos stay hidden until a caller shows
    /// panelLicenceGroupLogos.
    /// </summary>
    public class ReportEvidenceHeader : ReportEmpty
    {
        public ReportEvidenceHeader()
        {
            // Calls the InitializeComponent declared here, which hides the base class's method of
            // that name through new; it sets the Detail height to 2421 and adds all the controls
            // to Detail.
            InitializeComponent();
        }

        /// <summary>
        /// A null array throws a NullReferenceException at desc.Length before any label changes.
        /// Otherwise both case labels lose their designer placeholder text.
        /// </summary>
        public void SetEvidence(string[] desc)
        {
            // Only one or two proof cases fit; any other count, including zero, blanks both lines
            // rather than showing a partial list.
            if (desc.Length == 1)
            {
                xrLabelEvCase1.Text = desc[0];
                xrLabelEvCase2.Text = "";
            }
            else if (desc.Length == 2)
            {
                xrLabelEvCase1.Text = desc[0];
                xrLabelEvCase2.Text = desc[1];
            }
            else
            {
                xrLabelEvCase1.Text = "";
                xrLabelEvCase2.Text = "";
            }
        }

        /// <summary>
        /// Reads customer without a null check, so the caller must pass an object.
        /// </summary>
        public void SetProjectInfo(Customer customer)
        {
            // Name, street and city become separate lines, so the block reads as empty only if all
            // three are blank or whitespace.
            customerData.Lines = new string[] { customer.name, customer.street, customer.city };
            jobNr.Text = customer.jobnr;
            notes.Lines = customer.notes;

            // Each field is cleared together with its caption label, so a blank value never leaves
            // a stray "Kunde:" style heading behind.
            if (string.Empty == customerData.Text.Trim())
            {
                // customerData and its indicator have CanShrink set, so emptying both lets the row
                // collapse when printed.
                customerData.Text = string.Empty;
                customerDataIndicator.Text = string.Empty;
            }

            if (string.Empty == jobNr.Text.Trim())
            {
                jobNr.Text = string.Empty;
                jobNrIndicator.Text = string.Empty;
            }

            if (string.Empty == notes.Text.Trim())
            {
                notes.Text = string.Empty;
                notesIndicator.Text = string.Empty;
            }

            // The indicator texts, not the values, record which rows survived; the heading is
            // dropped only when all three rows were removed.
            if (string.Empty == customerDataIndicator.Text && string.Empty == jobNrIndicator.Text && string.Empty == notesIndicator.Text)
            {
                // Hiding the caption as well as clearing it keeps its bottom border line from
                // printing under an empty block.
                projectDataCaption.Text = string.Empty;
                projectDataCaption.Visible = false;
            }
        }

        /// <summary>
        /// Layout units are tenths of a millimetre (Dpi 254), so 1799 wide is about 18 cm.
        /// </summary>
        new private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportEvidenceHeader));
            this.xrLabelEvidence = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelEvCase1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelEvCase2 = new DevExpress.XtraReports.UI.XRLabel();
            this.notes = new DevExpress.XtraReports.UI.XRLabel();
            this.jobNr = new DevExpress.XtraReports.UI.XRLabel();
            this.notesIndicator = new DevExpress.XtraReports.UI.XRLabel();
            this.jobNrIndicator = new DevExpress.XtraReports.UI.XRLabel();
            this.customerDataIndicator = new DevExpress.XtraReports.UI.XRLabel();
            this.projectDataCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.customerData = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.panelLicenceGroupLogos = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.logo1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.logo3 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.logo2 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.logo4 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.logo5 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.logo6 = new DevExpress.XtraReports.UI.XRPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.panelLicenceGroupLogos,
            this.xrLabel1,
            this.xrPictureBox1,
            this.customerData,
            this.projectDataCaption,
            this.customerDataIndicator,
            this.jobNrIndicator,
            this.notesIndicator,
            this.jobNr,
            this.notes,
            this.xrLabelEvCase2,
            this.xrLabelEvCase1,
            this.xrLabelEvidence});
            this.Detail.Height = 2421;
            // 
            // xrLabelEvidence
            // 
            this.xrLabelEvidence.Dpi = 254F;
            this.xrLabelEvidence.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Bold);
            this.xrLabelEvidence.Location = new System.Drawing.Point(0, 1058);
            this.xrLabelEvidence.Name = "xrLabelEvidence";
            this.xrLabelEvidence.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelEvidence.Size = new System.Drawing.Size(1799, 64);
            this.xrLabelEvidence.Text = "Nachweis der Standsicherheit für den Lastfall Erdbeben";
            this.xrLabelEvidence.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabelEvCase1
            // 
            this.xrLabelEvCase1.Dpi = 254F;
            this.xrLabelEvCase1.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.xrLabelEvCase1.Location = new System.Drawing.Point(0, 1228);
            this.xrLabelEvCase1.Name = "xrLabelEvCase1";
            this.xrLabelEvCase1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelEvCase1.Size = new System.Drawing.Size(1799, 64);
            this.xrLabelEvCase1.Text = " - Nachweis der Standsicherheit für den Lastfall Erdbeben";
            this.xrLabelEvCase1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabelEvCase2
            // 
            this.xrLabelEvCase2.Dpi = 254F;
            this.xrLabelEvCase2.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.xrLabelEvCase2.Location = new System.Drawing.Point(0, 1312);
            this.xrLabelEvCase2.Name = "xrLabelEvCase2";
            this.xrLabelEvCase2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelEvCase2.Size = new System.Drawing.Size(1799, 64);
            this.xrLabelEvCase2.Text = " - Nachweis der Standsicherheit für den Lastfall Erdbeben";
            this.xrLabelEvCase2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // notes
            // 
            this.notes.CanShrink = true;
            this.notes.Dpi = 254F;
            this.notes.Location = new System.Drawing.Point(720, 2096);
            this.notes.Multiline = true;
            this.notes.Name = "notes";
            this.notes.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.notes.Size = new System.Drawing.Size(1037, 64);
            this.notes.Text = "notes";
            // 
            // jobNr
            // 
            this.jobNr.CanShrink = true;
            this.jobNr.Dpi = 254F;
            this.jobNr.Location = new System.Drawing.Point(720, 2011);
            this.jobNr.Name = "jobNr";
            this.jobNr.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.jobNr.Size = new System.Drawing.Size(1037, 85);
            this.jobNr.Text = "jobNr";
            // 
            // notesIndicator
            // 
            this.notesIndicator.CanShrink = true;
            this.notesIndicator.Dpi = 254F;
            this.notesIndicator.Location = new System.Drawing.Point(381, 2096);
            this.notesIndicator.Name = "notesIndicator";
            this.notesIndicator.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.notesIndicator.Size = new System.Drawing.Size(318, 64);
            this.notesIndicator.Text = "Bemerkungen:";
            // 
            // jobNrIndicator
            // 
            this.jobNrIndicator.CanShrink = true;
            this.jobNrIndicator.Dpi = 254F;
            this.jobNrIndicator.Location = new System.Drawing.Point(381, 2011);
            this.jobNrIndicator.Name = "jobNrIndicator";
            this.jobNrIndicator.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.jobNrIndicator.Size = new System.Drawing.Size(318, 85);
            this.jobNrIndicator.Text = "Auftragsnummer:";
            // 
            // customerDataIndicator
            // 
            this.customerDataIndicator.CanShrink = true;
            this.customerDataIndicator.Dpi = 254F;
            this.customerDataIndicator.Location = new System.Drawing.Point(381, 1926);
            this.customerDataIndicator.Name = "customerDataIndicator";
            this.customerDataIndicator.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.customerDataIndicator.Size = new System.Drawing.Size(318, 84);
            this.customerDataIndicator.Text = "Kunde:";
            // 
            // projectDataCaption
            // 
            this.projectDataCaption.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.projectDataCaption.CanShrink = true;
            this.projectDataCaption.Dpi = 254F;
            this.projectDataCaption.Font = new System.Drawing.Font("Times New Roman", 14.25F);
            this.projectDataCaption.Location = new System.Drawing.Point(381, 1842);
            this.projectDataCaption.Name = "projectDataCaption";
            this.projectDataCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.projectDataCaption.Size = new System.Drawing.Size(275, 64);
            this.projectDataCaption.Text = "Projektdaten";
            // 
            // customerData
            // 
            this.customerData.CanShrink = true;
            this.customerData.Dpi = 254F;
            this.customerData.Location = new System.Drawing.Point(720, 1926);
            this.customerData.Multiline = true;
            this.customerData.Name = "customerData";
            this.customerData.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.customerData.Size = new System.Drawing.Size(1037, 85);
            this.customerData.Text = "customerData";
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.Dpi = 254F;
            this.xrPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("xrPictureBox1.Image")));
            this.xrPictureBox1.Location = new System.Drawing.Point(339, 106);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.Size = new System.Drawing.Size(1143, 741);
            this.xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // xrLabel1
            // 
            this.xrLabel1.Dpi = 254F;
            this.xrLabel1.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.xrLabel1.Location = new System.Drawing.Point(0, 1143);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel1.Size = new System.Drawing.Size(1799, 42);
            this.xrLabel1.Text = "Ein Nachweis der Vertikallasten ist separat zu führen.";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // panelLicenceGroupLogos
            // 
            this.panelLicenceGroupLogos.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel2,
            this.logo1,
            this.logo3,
            this.logo2,
            this.logo4,
            this.logo5,
            this.logo6});
            this.panelLicenceGroupLogos.Dpi = 254F;
            this.panelLicenceGroupLogos.Location = new System.Drawing.Point(0, 1439);
            this.panelLicenceGroupLogos.Name = "panelLicenceGroupLogos";
            this.panelLicenceGroupLogos.Size = new System.Drawing.Size(1799, 360);
            this.panelLicenceGroupLogos.Visible = false;
            // 
            // xrLabel2
            // 
            this.xrLabel2.Dpi = 254F;
            this.xrLabel2.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.xrLabel2.Location = new System.Drawing.Point(0, 1);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel2.Size = new System.Drawing.Size(1799, 42);
            this.xrLabel2.Text = "Mit Unterstützung durch:";
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // logo1
            // 
            this.logo1.Dpi = 254F;
            this.logo1.Location = new System.Drawing.Point(21, 64);
            this.logo1.Name = "logo1";
            this.logo1.Size = new System.Drawing.Size(572, 127);
            // 
            // logo3
            // 
            this.logo3.Dpi = 254F;
            this.logo3.Location = new System.Drawing.Point(1206, 64);
            this.logo3.Name = "logo3";
            this.logo3.Size = new System.Drawing.Size(572, 127);
            // 
            // logo2
            // 
            this.logo2.Dpi = 254F;
            this.logo2.Location = new System.Drawing.Point(614, 64);
            this.logo2.Name = "logo2";
            this.logo2.Size = new System.Drawing.Size(571, 127);
            // 
            // logo4
            // 
            this.logo4.Dpi = 254F;
            this.logo4.Location = new System.Drawing.Point(21, 212);
            this.logo4.Name = "logo4";
            this.logo4.Size = new System.Drawing.Size(572, 127);
            // 
            // logo5
            // 
            this.logo5.Dpi = 254F;
            this.logo5.Location = new System.Drawing.Point(614, 212);
            this.logo5.Name = "logo5";
            this.logo5.Size = new System.Drawing.Size(571, 127);
            // 
            // logo6
            // 
            this.logo6.Dpi = 254F;
            this.logo6.Location = new System.Drawing.Point(1206, 212);
            this.logo6.Name = "logo6";
            this.logo6.Size = new System.Drawing.Size(572, 127);
            // 
            // ReportEvidenceHeader
            // 
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "8.1";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        /// <summary>
        /// Disposes the container only when disposing is true and a container exists, and then
        /// always lets the base class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private DevExpress.XtraReports.UI.XRLabel xrLabelEvCase2;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEvCase1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEvidence;
        public DevExpress.XtraReports.UI.XRLabel customerData;
        public DevExpress.XtraReports.UI.XRLabel projectDataCaption;
        public DevExpress.XtraReports.UI.XRLabel customerDataIndicator;
        public DevExpress.XtraReports.UI.XRLabel jobNrIndicator;
        public DevExpress.XtraReports.UI.XRLabel notesIndicator;
        public DevExpress.XtraReports.UI.XRLabel jobNr;
        public DevExpress.XtraReports.UI.XRLabel notes;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        /// <summary>
        /// Sits between the proof lines and the project data, from y 1439 to 1799. It holds a
        /// caption and six logo boxes in a grid of two rows of three, and none of the boxes has an
        /// image set here.
        /// </summary>
        public DevExpress.XtraReports.UI.XRPanel panelLicenceGroupLogos;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        public DevExpress.XtraReports.UI.XRPictureBox logo1;
        public DevExpress.XtraReports.UI.XRPictureBox logo3;
        public DevExpress.XtraReports.UI.XRPictureBox logo2;
        public DevExpress.XtraReports.UI.XRPictureBox logo4;
        public DevExpress.XtraReports.UI.XRPictureBox logo5;
        public DevExpress.XtraReports.UI.XRPictureBox logo6;

    }
}
