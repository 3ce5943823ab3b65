/*
 * Works out which Belegart and amount inversion apply to a document code, and negates amount
 * values when inversion is on. GetBelegartDefinition produces the kind of betraege_invertieren
 * flag that GetValue takes as input.
 */
using System;
using static CalreTo.Data.AutoIndex.ERechnung.DataSource_Form;
using static CalreTo.Shared.Shared_Tools;

namespace CalreTo.Data.AutoIndex.ERechnung
{
    internal static class Tools
    {
        /// <summary>
        /// Starts from the configured defaults. Only when definitions are enabled and belegcode is
        /// not null does it take the first entry whose code equals belegcode exactly (ordinal,
        /// case-sensitive). With no match, the defaults remain.
        /// </summary>
        internal static void GetBelegartDefinition(Belegart_Definitionen belegart_definitionen, string belegcode, out string belegart, out bool betraege_invertieren)
        {
            belegart              = belegart_definitionen.standard_belegart;
            betraege_invertieren  = belegart_definitionen.standard_betraege_invertieren;

            if (belegart_definitionen.belegarten_definieren_enabled && belegcode != null)
            {
                foreach (var belegart_definition in belegart_definitionen.belegart_definitionen)
                {
                    if (belegart_definition.code.Equals(belegcode))
                    {
                        belegart             = belegart_definition.belegart;
                        betraege_invertieren = belegart_definition.betraege_invertieren;
                        break;
                    }
                }
            }
        }

        internal static string GetValue(string input, XML_Definitions.Sondertyp sondertyp, bool betraege_invertieren)
        {
            string ret_value = input;

            try
            {
                // Only non-empty betrag values are negated, and only when inversion is on: a value
                // parsed as 12.50 comes back as -12.50 in current-culture formatting. A parse
                // failure is logged and the input is returned unchanged.
                if (input != null && input.Length > 0 && ((sondertyp == XML_Definitions.Sondertyp.betrag) & betraege_invertieren))
                {
                    decimal betrag = Decimal_ParseExt(input);

                    betrag *= -1;

                    ret_value = betrag.ToString();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("[CalreTo.Data.AutoIndex.ERechnung.Tools.GetValue()]: Der Wert: \"{0}\" konnte nicht invertiert werden.\r\n-> {1}", input, e.Message);
            }

            return ret_value;
        }
    }
}
