/*
 * Holds one report row: a key ID and four text columns.
 */
namespace appTIIE
{
    class ClassReportDataTable_TIIE_01
    {
        /// <summary>
        /// This marks ID as the primary key for data-bound tools.
        /// </summary>
        [System.ComponentModel.DataObjectField(true)]
        public int ID { get; set; }
        public string Parametro { get; set; }
        public string Subparametro { get; set; }
        public string Descricao { get; set; }
        public string Valor { get; set; }
    }
}
