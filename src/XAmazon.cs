/*
 * Holds fixed German message texts, nested so they read as
 * XAmazon.VersandGruppenStamm.Validate.NameLeer; one asks for an Amazon account, one for a name,
 * and one says the name is taken.
 */
namespace CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen
{
    /// <summary>
    /// Texte der Amazon-Stammdaten, die die Validierungsregeln der Versandgruppen zurückgeben.
    /// </summary>
    internal static class XAmazon
    {
        internal static class VersandGruppenStamm
        {
            internal static class Validate
            {
                internal const string KontoUngueltig = "Bitte wählen Sie ein Amazon-Konto aus.";
                internal const string NameLeer = "Bitte geben Sie einen Namen ein.";
                internal const string NameExistiert = "Dieser Name ist bereits vergeben.";
            }
        }
    }
}
