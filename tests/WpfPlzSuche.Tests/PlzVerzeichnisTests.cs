using System;
using System.IO;
using System.Text;
using Xunit;

namespace WpfPlzSuche.Tests
{
    public class PlzVerzeichnisTests
    {
        [Fact]
        public void Verzeichnis_liegt_im_Ausgabeordner_und_hat_die_Felder_die_GetListFromCsv_liest()
        {
            // MainWindow liest "Content/PLZ_Verzeichnis.csv" relativ zum Arbeitsordner, also zum Ausgabeordner.
            String pfad = Path.Combine(AppContext.BaseDirectory, "Content", "PLZ_Verzeichnis.csv");
            Assert.True(File.Exists(pfad), pfad + " fehlt");

            string[] arrZeilen = File.ReadAllLines(pfad, Encoding.Default);
            // GetListFromCsv liest die Felder 0 (PLZ), 1 (Ort) und 5 (Typ) jeder Zeile.
            Assert.All(arrZeilen, zeile => Assert.True(zeile.Split(';').Length >= 6, zeile));
            int r;
            Assert.Contains(arrZeilen, zeile => Int32.TryParse(zeile.Split(';')[0], out r));
        }
    }
}
