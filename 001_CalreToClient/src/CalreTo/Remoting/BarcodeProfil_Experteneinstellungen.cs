/*
 * Holds one barcode profile's expert settings as plain properties. The parameterless constructor
 * sets the defaults that the client dialog shows when standard values are restored.
 */
namespace CalreTo.Remoting
{
    public class BarcodeProfil_Experteneinstellungen
    {
        public bool import_bild_zu_pdf_uebersteuern { get; set; }
        public int import_bild_zu_pdf_aufloesung { get; set; }
        public int import_bild_zu_pdf_qualitaet { get; set; }

        public bool pdf_text_zu_bild_konvertieren { get; set; }
        public int pdf_text_zu_bild_aufloesung { get; set; }
        public int pdf_text_zu_bild_qualitaet { get; set; }

        public int barcode_erkennung_aufloesung { get; set; }

        public bool werte_indexfelder_uebernehmen { get; set; }
        public bool anmerkungsebenen_verschmelzen { get; set; }
        public bool identische_barcodes_ignorieren { get; set; }
        public bool bereits_verarbeitete_doks_ueberspringen { get; set; }
        public bool doks_in_papierkorb_behalten { get; set; }

        public bool barcode_erkennung_aktiv { get; set; }


        /// <summary>
        /// Sets every property explicitly. Both image conversions start disabled at 300 DPI and 75
        /// % quality, the same values the dialog forces when their checkbox is off, and barcode
        /// detection starts enabled.
        /// </summary>
        public BarcodeProfil_Experteneinstellungen()
        {
            import_bild_zu_pdf_uebersteuern = false;
            import_bild_zu_pdf_aufloesung = 300;
            import_bild_zu_pdf_qualitaet = 75;

            pdf_text_zu_bild_konvertieren = false;
            pdf_text_zu_bild_aufloesung = 300;
            pdf_text_zu_bild_qualitaet = 75;


            // The dialog accepts 50 to 1000 for this value; anything outside that range makes
            // loading into the dialog throw.
            barcode_erkennung_aufloesung = 244;


            werte_indexfelder_uebernehmen = false;
            anmerkungsebenen_verschmelzen = false;
            identische_barcodes_ignorieren = false;
            bereits_verarbeitete_doks_ueberspringen = false;
            doks_in_papierkorb_behalten = false;

            barcode_erkennung_aktiv = true;
        }
    }
}
