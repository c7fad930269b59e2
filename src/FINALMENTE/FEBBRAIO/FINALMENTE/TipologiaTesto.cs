/*
 * Text kinds a Carattere carries; each one sets its own scale in GetValorePerTrackBar.
 */
namespace WindowsFormsApp1
{
    public enum TipologiaTesto
    {
        corpo,
        citazione,
        titoloPrincipale,
        titolo1,
        titolo2,
        titolo3,
        titolo4,
        titolo5,
        titolo6
    }
}
