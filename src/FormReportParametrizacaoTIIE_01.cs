/*
 * Hosts a ReportViewer that fills the form and feeds it on Load: the embedded report definition,
 * the DT table as its data source, and four header values as report parameters. Callers must set
 * DT and the four properties before the form is shown, because values set after Load are not
 * passed to the report.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace appTIIE
{
    /// <summary>
    /// Shows the parameter table (DT, built by GetParameterization_Portugues) in the report
    /// ReportParametrizacaoTIIE_01.rdlc, with the calibration date, firmware version, serial
    /// number and language passed as report parameters for its header (miFilePrint_Click).
    /// </summary>
    public class FormReportParametrizacaoTIIE_01 : Form
    {
        /// <summary>
        /// Starts as an empty table, so a form shown without DT set gives a report with no rows
        /// rather than a null data source.
        /// </summary>
        private DataTable dt = new DataTable();
        private int iLanguage;
        private DateTime dCalibragem;
        private string sVersaoFirmware;
        private int iNumeroSerie;
        private ReportViewer rpvParametrizacao;

        public DataTable DT { get => dt; set => dt = value; }
        public int ILanguage { get => iLanguage; set => iLanguage = value; }
        public DateTime DCalibragem { get => dCalibragem; set => dCalibragem = value; }
        public string SVersaoFirmware { get => sVersaoFirmware; set => sVersaoFirmware = value; }
        public int INumeroSerie { get => iNumeroSerie; set => iNumeroSerie = value; }

        public FormReportParametrizacaoTIIE_01()
        {
            rpvParametrizacao = new ReportViewer();
            rpvParametrizacao.Dock = DockStyle.Fill;
            rpvParametrizacao.Name = "rpvParametrizacao";
            Controls.Add(rpvParametrizacao);
            ClientSize = new Size(900, 600);
            StartPosition = FormStartPosition.CenterParent;
            Text = ClassLanguages.RetornaMensagem("RelatorioParametros");
            Load += FormReportParametrizacaoTIIE_01_Load;
        }

        private void FormReportParametrizacaoTIIE_01_Load(object sender, EventArgs e)
        {
            // Must match the embedded resource name exactly (default namespace plus file name), or
            // loading the report fails.
            rpvParametrizacao.LocalReport.ReportEmbeddedResource = "appTIIE.ReportParametrizacaoTIIE_01.rdlc";
            // The name must equal the name of the data set declared in the .rdlc file, or the
            // report has no data for it.
            rpvParametrizacao.LocalReport.DataSources.Add(new ReportDataSource("ClassReportDataTable_TIIE_01", dt));
            // Every value goes in as a string, and every name must be declared in the report. The
            // date uses the current culture's short pattern, for example 20/03/2024 under pt-BR
            // but 3/20/2024 under en-US.
            rpvParametrizacao.LocalReport.SetParameters(new ReportParameter[]
            {
                new ReportParameter("ILanguage", iLanguage.ToString()),
                new ReportParameter("DCalibragem", dCalibragem.ToShortDateString()),
                new ReportParameter("SVersaoFirmware", sVersaoFirmware),
                new ReportParameter("INumeroSerie", iNumeroSerie.ToString())
            });
            // Must come last, after the definition, data source and parameters are all set,
            // because it renders from them.
            rpvParametrizacao.RefreshReport();
        }
    }
}
