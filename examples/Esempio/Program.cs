/*
 * Builds an XML Testo element from three Carattere objects, one of them a carriage return, and
 * prints it. It then rebuilds each Carattere from its element and prints its value, its type and
 * the two summary font sizes for 20.
 */
using System;
using System.Drawing;
using System.Xml.Linq;

namespace WindowsFormsApp1
{
    class Program
    {
        static void Main()
        {
            Font font = new Font(FontFamily.GenericSansSerif, 12);
            XElement testo = new XElement("Testo");

            testo.Add(new Carattere("T", font, TipologiaTesto.titolo1, FontStyle.Bold, Color.Yellow, Color.Blue).GetXML());
            testo.Add(new Carattere("\r", font, TipologiaTesto.corpo, FontStyle.Regular, Color.LightGray, Color.Black).GetXML());
            testo.Add(new Carattere("c", font, TipologiaTesto.corpo, FontStyle.Italic, Color.LightGray, Color.Red).GetXML());
            Console.WriteLine(testo);

            foreach (XElement xml in testo.Elements("Carattere"))
            {
                Carattere carattere = new Carattere(xml);
                // After reloading, the carriage return reads as "\n", so it is printed as the two
                // characters \n to keep the output line intact.
                string valore = carattere.Valore == "\n" ? "\\n" : carattere.Valore;
                Console.WriteLine("{0} {1}: riassunto {2}, micro riassunto {3}", valore, carattere.Tipo,
                    carattere.GetFontPerRiassunto(20).Size, carattere.GetFontPerMicroRiassunto(20).Size);
            }
        }
    }
}
