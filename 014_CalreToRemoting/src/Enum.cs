/*
 * Defines the enumerations that the serializable profile and configuration classes store:
 * autostart schedules, barcode symbologies, field assignment kinds, permission kinds, separators
 * and QuickFinder search modes. These values are serialized with the objects, so their numbers
 * carry meaning, not only their names.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;

namespace CalreTo.Remoting
{
    internal enum AutoStart_Modis
    {
        /// <summary>
        /// Interval members carry their period in minutes, from 1 up to 720 for auto_12_stunden,
        /// and -1 stands for no autostart.
        /// </summary>
        kein_autostart = -1,
        auto_1_min = 1,
        auto_2_min = 2,
        auto_5_min = 5,
        auto_10_min = 10,
        auto_15_min = 15,
        auto_20_min = 20,
        auto_30_min = 30,
        auto_jede_stunde = 60,
        auto_2_stunden = 60 * 2,
        auto_4_stunden = 60 * 4,
        auto_8_stunden = 60 * 8,
        auto_12_stunden = 60 * 12,
        /// <summary>
        /// The fixed members start at 60*24*7 = 10080, above every interval value, and rise by 1440
        /// per weekday. Each _12h variant adds 720, so fix_di_12h is 11520 + 720 = 12240.
        /// </summary>
        fix_mo_0h = 60 * 24 * 7,
        fix_mo_12_h = 60 * 24 * 7 + 720,
        fix_di_0h = 60 * 24 * 8,
        fix_di_12h = 60 * 24 * 8 + 720,
        fix_mi_0h = 60 * 24 * 9,
        fix_mi_12h = 60 * 24 * 9 + 720,
        fix_do_0h = 60 * 24 * 10,
        fix_do_12h = 60 * 24 * 10 + 720,
        fix_fr_0h = 60 * 24 * 11,
        fix_fr_12h = 60 * 24 * 11 + 720,
        fix_sa_0h = 60 * 24 * 12,
        fix_sa_12h = 60 * 24 * 12 + 720,
        fix_so_0h = 60 * 24 * 13,
        fix_so_12h = 60 * 24 * 13 + 720,
        fix_0h = 60 * 24 * 14,
        fix_12h = 60 * 24 * 14 + 720
    }

    // Reihenfolge exakt wie im Barcode-Enum sonst Fehler beim Erkennen der Barcodetypen (insb. für QuickFinder etc.)
    internal enum Barcode_Typ {
        All = 0,
        ADD2,
        ADD5,
        BcdMatrix,
        Code128,
        Code39,
        Code93,
        Codeabar,
        DataLogic2of5,
        /// <summary>
        /// The explicit 10 leaves 9 unused, because DataLogic2of5 only counts up to 8.
        /// </summary>
        EAN13 = 10,
        EAN8,
        Iata2of5,
        Industrial2of5,
        Interleaved2of5,
        Inverted2of5,
        Matrix2of5,
        UPCA,
        UPCE							// = 18
    }

    internal enum Berechtigungsart { benutzer = 0, rolle, gruppe }
    /// <summary>
    /// The values do not follow declaration order: leer is 6 and zeitstempel is 7, then suchbegriff
    /// is 8 and barcode_bereich_regex follows as 9.
    /// </summary>
    internal enum Feld_Zuweisungsart { keine_zuweisung = 0, barcode, fester_wert, tagesdatum, barcode_bereich, db_feld, zeitstempel = 7, leer = 6, suchbegriff = 8, barcode_bereich_regex }
    internal enum Logische_Verknuepfung { und = 0, oder }
    internal enum Trennzeichen { kein_trennzeichen, semikolon, komma, tabulator, nullzeichen, pipe }

    internal enum QuickFinder_Suchmodus { normal = 0, selektion = 1, zwischenablage = 2, selektion_und_zwischenablage = 3, eingabeaufforderung = 4, ocr = 5 }
}
